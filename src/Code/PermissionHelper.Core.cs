using System;
using System.Collections.Generic;

namespace WeChat.Code
{
    /// <summary>
    /// One operator permission: its code, the name the lists show and its bit.
    /// </summary>
    public class PermissionItem
    {
        public string Code;
        public string Name;
        public Permission Target;

        public override string ToString()
        {
            return Name;
        }
    }

    public partial class PermissionHelper
    {
        private static Dictionary<string, PermissionItem> permissions;

        /// <summary>
        /// Every single-bit permission, keyed by its code (the name of its Permission bit).
        /// </summary>
        public static Dictionary<string, PermissionItem> GetPermissions()
        {
            if (permissions == null)
            {
                Dictionary<string, PermissionItem> all = new Dictionary<string, PermissionItem>();
                foreach (Permission value in Enum.GetValues(typeof(Permission)))
                {
                    long bits = (long)value;
                    if (bits == 0 || (bits & (bits - 1)) != 0)
                        continue;
                    string code = value.ToString();
                    all[code] = new PermissionItem { Code = code, Name = code, Target = value };
                }
                permissions = all;
            }
            return permissions;
        }

        /// <summary>
        /// The bit of the permission with this code or name; None when there is none.
        /// </summary>
        public static Permission GetTarget(string name)
        {
            foreach (PermissionItem item in GetPermissions().Values)
            {
                if (item.Code == name || item.Name == name)
                    return item.Target;
            }
            return Permission.None;
        }
    }
}
