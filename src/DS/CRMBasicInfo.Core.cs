/*
 * The CRM window's designer sets the customer list's name from a hidden string, which arrives
 * empty; DataSet refuses an empty name, so the name given at construction stays then.
 */
using System.Data;

namespace WeChat.DS
{
    public partial class CRMBasicInfo : DataSet
    {
        public new string DataSetName
        {
            get { return base.DataSetName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    base.DataSetName = value;
                }
            }
        }
    }
}
