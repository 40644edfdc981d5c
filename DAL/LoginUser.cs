/*
 * Keeps the logged-in user and that user's group in static fields for the whole application, and
 * answers module permission checks against that group. SetCurrentUser must run first. Until then
 * CurrentUser and CurrentUserGroup are null and every module check returns false.
 */
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    /// <summary>
    /// 当前登陆用户
    /// </summary>
    public static class LoginUser
    {
        /// <summary>
        /// 当前登陆用户
        /// </summary>
        private static User _currentUser;
        /// <summary>
        /// 当前用户所属用户组
        /// </summary>
        private static UserGroup _currentUserGroup;
        /// <summary>
        /// 是否超级管理员
        /// </summary>
        public static bool IS_Admin = false;

        /// <summary>
        /// 设置当前登陆的用户
        /// </summary>
        /// <param name="_User"></param>
        public static void SetCurrentUser(User _User)
        {
            _currentUser = _User;
            UserService userService = new UserService();
            // The group is looked up once here and cached, so a later change to the user's group
            // is not seen until SetCurrentUser runs again.
            _currentUserGroup = userService.GetUserGroup(_currentUser.UserCode);
        }

        /// <summary>
        /// 获取当前登陆的用户
        /// </summary>
        public static User CurrentUser
        {
            get { return _currentUser; }
        }

        /// <summary>
        /// 获取当前登陆用户所属的用户组
        /// </summary>
        public static UserGroup CurrentUserGroup
        {
            get { return _currentUserGroup; }
        }

        /// <summary>
        /// 是否有该功能模块的权限
        /// </summary>
        /// <param name="funcCode">功能模块代码</param>
        /// <returns></returns>
        public static bool GetAccessByMoudle(string funcCode)
        {
            if (_currentUserGroup == null)
                return false;

            // Access is queried afresh through a new UserService on each call, keyed by the cached
            // group's code and the module code.
            UserService _userService = new UserService();
            return _userService.GetAccess(LoginUser.CurrentUserGroup.UserGroupCode, funcCode);
        }
    }
}
