/*
 * Handles a staff-account list: each handler takes the first selected list item, reads its JObject
 * tag and stops silently if there is no selection or the tag is not a JObject. LoadAccountDetails
 * copies that JSON into the control's fields and fills the detail panel, radios and permission
 * list. The other handlers read the operator id under key 5610, ask for confirmation or open a
 * dialog, then put the owner, item, dialog and new JSON payload into a small state object. They
 * queue that object's Execute through BeginInvokeAction, so the change runs after the handler
 * returns.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using WeChat.Forms;

namespace WeChat.Controls.Settings
{
    public partial class AccountEdit : UserControl
    {
        /// <summary>
        /// Overwrites the shared fields (operatorId, password, expiryTime, loginLimit and others)
        /// for the newly selected account before any control is updated, so the panel always shows
        /// one account's values.
        /// </summary>
        void LoadAccountDetails(object b, EventArgs c)
        {
            if (GetSelectedItemCount(GetSelectedItems(accountList)) == 0)
            {
                return;
            }
            // Only the first selected item is used, even when several are selected.
            ListViewItem lvi = (ListViewItem)GetSelectedItem(GetSelectedItems(accountList), 0);
            JObject jObject = GetItemTag(lvi) as JObject;
            if (jObject == null)
            {
                return;
            }
            operatorId = GetJsonValue(jObject, LookupString(5610)).ToString();
            limitValue = GetJsonValue(jObject, LookupString(49126)).ToString();
            password = GetJsonValue(jObject, LookupString(34620)).ToString();
            accountName = GetJsonValue(jObject, LookupString(160238)).ToString();
            contactName = GetJsonValue(jObject, LookupString(160264)).ToString();
            displayName = GetJsonValue(jObject, LookupString(40718)).ToString();
            expiryTime = CheckLong(GetJsonValue(jObject, LookupString(160286)));
            loginLimit = CheckInt(GetJsonValue(jObject, LookupString(160320)));
            departmentCode = (string)CheckString(GetJsonValue(jObject, LookupString(160348)));
            // pendingStatusText is set here but not read by any code in this file.
            pendingStatusText = (string)LookupString(160380);
            SetText(statusLabel, GetSessionToken());
            BringToFront2(detailPanel);
            SetText(limitBox, limitValue);
            // The lock radio is checked when the password is empty or matches the
            // LookupString(8402) string, and the unlock radio when it matches LookupString(43516);
            // any other value leaves both radios as they were for the previously shown account.
            if (IsNullOrEmptyString(password) || CompareStrings(password, LookupString(8402)) == 0)
            {
                SetRadioChecked(lockRadio, true);
                SetRadioChecked(unlockRadio, false);
            }
            else if (CompareStrings(password, LookupString(43516)) == 0)
            {
                SetRadioChecked(lockRadio, false);
                SetRadioChecked(unlockRadio, true);
            }
            SetText(accountBox, accountName);
            SetText(contactBox, contactName);
            SetText(displayNameBox, displayName);
            // An account whose id matches the LookupString(34218) string shows the hint, gets
            // every permission shown and a disabled list, and returns before ShowPermissions;
            // other accounts get an editable list built from the value read into expiryTime.
            if (CompareStrings(operatorId, LookupString(34218)) == 0)
            {
                SetVisible(hintLabel, true);
                ShowAllPermissions();
                SetEnabled(permissionList, false);
                return;
            }
            SetVisible(hintLabel, false);
            SetEnabled(permissionList, true);
            ShowPermissions(expiryTime);
        }

        /// <summary>
        /// The state object is created before the selection checks, so an early return simply drops
        /// it.
        /// </summary>
        void DeleteOperator(object b, EventArgs c)
        {
            DeleteOperatorState state = new DeleteOperatorState();
            state.owner = this;
            if (GetSelectedItemCount(GetSelectedItems(accountList)) == 0)
            {
                return;
            }
            state.lvi = (ListViewItem)GetSelectedItem(GetSelectedItems(accountList), 0);
            JObject jObject = GetItemTag(state.lvi) as JObject;
            if (null == jObject)
            {
                return;
            }
            state.deloperatorid = GetJsonValue(jObject, LookupString(5610)).ToString();
            // The id that gets the fixed permission view in LoadAccountDetails cannot be deleted
            // here: a message is shown and nothing is queued.
            bool flag = CompareStrings(state.deloperatorid, LookupString(34218)) == 0;
            if (flag)
            {
                ShowMessage(GetAccountSetting(), GetSecuritySetting());
                return;
            }
            string text = (string)GetSecuritySetting();
            string message = (string)GetCurrentAccount();
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            // Button2 (No) is the default button, so pressing Enter does not confirm; only an
            // explicit Yes queues the delete.
            DialogResult dialogResult = ShowMessageDialog(this, message, text, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }
            // The state carries the list item as well as the id, so Execute has both when it runs
            // later.
            BeginInvokeAction(new Action(state.Execute), null, null);
        }

        void ChangePassword(object b, EventArgs c)
        {
            // PasswordTarget keeps the owner and target id, and PasswordChange wraps it with the
            // new password, so the id is read before the dialog opens.
            PasswordTarget targetState = new PasswordTarget();
            targetState.owner = this;
            if (GetSelectedItemCount(GetSelectedItems(accountList)) == 0)
            {
                return;
            }
            ListViewItem lvi = (ListViewItem)GetSelectedItem(GetSelectedItems(accountList), 0);
            JObject jObject = GetItemTag(lvi) as JObject;
            if (null == jObject)
            {
                return;
            }
            targetState.target = GetJsonValue(jObject, LookupString(5610)).ToString();
            frmSetPassword frmSetPassword = new frmSetPassword();
            bool flag = ShowDialogOwned(frmSetPassword, this) == DialogResult.OK;
            if (!flag)
            {
                return;
            }
            PasswordChange change = new PasswordChange();
            change.targetState = targetState;
            // The new password is read from the dialog only after it closes with OK.
            change.newpass = (string)GetPassword(frmSetPassword);
            BeginInvokeAction(new Action(change.Execute), null, null);
        }

        void EditDepartment(object b, EventArgs c)
        {
            DepartmentEdit edit = new DepartmentEdit();
            edit.owner = this;
            if (GetSelectedItemCount(GetSelectedItems(accountList)) == 0)
            {
                return;
            }
            edit.lvi = (ListViewItem)GetSelectedItem(GetSelectedItems(accountList), 0);
            // The account JObject stays on the edit state together with the list item and the
            // dialog.
            edit.account = GetItemTag(edit.lvi) as JObject;
            if (null == edit.account)
            {
                return;
            }
            string target = GetJsonValue(edit.account, LookupString(5610)).ToString();
            edit.frm = new frmSetDepartment();
            bool flag = ShowDialogOwned(edit.frm, this) == DialogResult.OK;
            if (!flag)
            {
                return;
            }
            DepartmentSaveState save = new DepartmentSaveState();
            save.edit = edit;
            // Even after OK, a department id of 0 or an empty department name ends the handler
            // without queuing anything.
            if (GetSelectedDepartmentId(save.edit.frm) == 0 || IsNullOrEmptyString(GetSelectedDepartmentName(save.edit.frm)))
            {
                return;
            }
            save.jObject = new JObject();
            // The department id is sent under key 160320, the key LoadAccountDetails reads into
            // loginLimit, together with the operator id under 5610.
            AddJsonProperty(save.jObject, LookupString(160320), IntToJToken(GetSelectedDepartmentId(save.edit.frm)));
            AddJsonProperty(save.jObject, LookupString(5610), ToJToken(target));
            BeginInvokeAction(new Action(save.Execute), null, null);
        }

        void EditLoginLimit(object b, EventArgs c)
        {
            LoginLimitEdit edit = new LoginLimitEdit();
            edit.owner = this;
            if (GetSelectedItemCount(GetSelectedItems(accountList)) == 0)
            {
                return;
            }
            ListViewItem lvi = (ListViewItem)GetSelectedItem(GetSelectedItems(accountList), 0);
            edit.account = GetItemTag(lvi) as JObject;
            if (null == edit.account)
            {
                return;
            }
            string target = GetJsonValue(edit.account, LookupString(5610)).ToString();
            edit.frm = new frmSetLoginLimit();
            // The dialog is prefilled from the account's current values under keys 160406, 160434
            // and 160450, the same keys used for the payload below.
            SetPositionLimit(edit.frm, CheckInt(GetJsonValue(edit.account, LookupString(160406))));
            SetIpList(edit.frm, CheckString(GetJsonValue(edit.account, LookupString(160434))));
            SetMacList(edit.frm, CheckString(GetJsonValue(edit.account, LookupString(160450))));
            bool flag = ShowDialogOwned(edit.frm, this) == DialogResult.OK;
            if (!flag)
            {
                return;
            }
            LoginLimitSaveState save = new LoginLimitSaveState();
            save.edit = edit;
            save.jObject = new JObject();
            // The payload holds the dialog's position limit, IP list and MAC list, and the
            // operator id under 5610 tells Execute which account to update.
            AddJsonProperty(save.jObject, LookupString(160406), IntToJToken(GetPositionLimit(save.edit.frm)));
            AddJsonProperty(save.jObject, LookupString(160434), ToJToken(GetIpList(save.edit.frm)));
            AddJsonProperty(save.jObject, LookupString(160450), ToJToken(GetMacList(save.edit.frm)));
            AddJsonProperty(save.jObject, LookupString(5610), ToJToken(target));
            BeginInvokeAction(new Action(save.Execute), null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization; base.Dispose always runs.
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
