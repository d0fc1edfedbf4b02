namespace WeChat.Code
{
    /// <summary>
    /// 权限判断
    /// </summary>
    public partial class PermissionHelper
    {
        /// <summary>
        /// True when value holds every bit of permission.
        /// </summary>
        public static bool CheckPermission(Permission value, Permission permission)
        {
            return (value & permission) == permission;
        }

        public static bool CheckSitePermission(SitePermission value, SitePermission permission)
        {
            return (value & permission) == permission;
        }
    }
}
