/*
 * Reads and changes user records, each user's single user-group link, group rights and departments
 * through the Entitys context and Commit inherited from BaseService. Login runs the typed password
 * through Encrypt.Encode and matches it against the stored value. A matched user is then recorded
 * in LoginUser, and Update refreshes that record when the logged-in user is edited. Deletions and
 * role changes stage removals and additions on the context before one Commit call. Several lookups
 * use Single or SingleOrDefault, so a duplicate UserCode or more than one group link per user
 * makes them throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;
using BELTEDEX.Common;

namespace BELTEDEX.DAL
{
    public class UserService : BaseService
    {
        /// <summary>
        /// Stored passwords must already be in encoded form, since the plain one is never compared.
        /// On a match the current user is set as a side effect before true is returned.
        /// </summary>
        public bool CheckLogin(string UserCode, string login_Pwd)
        {
            string pwd = Encrypt.Encode(login_Pwd);
            User user = Entitys.User.Where(p => p.UserCode.Equals(UserCode) && p.UserPassword.Equals(pwd)).FirstOrDefault();
            if (user != null)
            {
                LoginUser.SetCurrentUser(user);
                return true;
            }
            else
                return false;         
        }

        public IQueryable<User> SelectAll()
        {
            // Sorted by UserCode descending; the IQueryable is not run until the caller enumerates
            // it.
            return Entitys.User.OrderByDescending(p => p.UserCode);
        }

        public User SelectByUserCode(string UserCode)
        {
            // Single throws when no user, or more than one user, has this code, unlike
            // SelectByName, which returns null when none matches.
            return Entitys.User.Where(p => p.UserCode == UserCode).Single();
        }

        public User SelectByName(string name)
        {
            return Entitys.User.Where(p => p.UserNameCH == name).SingleOrDefault();
        }

        public void DeleteUser(string UserCode)
        {
            if (UserCode == null)
                return;
            
            // A code with no matching user does nothing and commits nothing.
            User user = Entitys.User.Where(p => p.UserCode == UserCode).FirstOrDefault();
            
            if (user != null)
            {
                Entitys.User.DeleteObject(user);
                Commit();
            }
        }

        public void Add(User user)
        {
            if (user == null)
                return;

            Entitys.User.AddObject(user);
            Commit();
        }

        public List<Dept> GetUserDept()
        {
            // Returns only departments whose DeptLevel equals 3, loaded into a list at once.
            return Entitys.Dept.Where(p => p.DeptLevel == 3).ToList();
        }

        public string Delete(List<User> userLst)
        {
            string msg = string.Empty;
            bool isAdministrator = false;
            //删权限
            foreach (User user in userLst)
            {
                isAdministrator = false;
                // A user in the "Administrators" group is skipped, not deleted, and msg is
                // overwritten for each one, so only the last skipped name is reported while the
                // other users are still removed.
                foreach (UserAndGroup ug in user.UserAndGroup)
                {
                    if (ug.UserGroupCode.Equals("Administrators"))
                    {
                        msg = user.UserNameCH+ "为系统管理员，无法删除！";
                        isAdministrator = true;
                        break;
                    }
                }
                if (isAdministrator) continue;
                //删除权限设置
                var info = Entitys.UserAndGroup.Where(p => p.UserCode == user.UserCode).SingleOrDefault();
                // The group link is staged for removal before the user row; the SingleOrDefault
                // above throws if this user has more than one link.
                if (info != null)
                {
                    Entitys.UserAndGroup.DeleteObject(info);
                }

                var result = Entitys.User.Where(p => p.UserCode == user.UserCode).SingleOrDefault();
                Entitys.User.DeleteObject(result);
            }
            // An empty msg means no administrator was met; Commit still runs even when every user
            // in the list was skipped.
            if (msg == string.Empty) msg = "删除成功！";
            Commit();
            return msg;
        }

        public void DeleteUserMessage(string UserCode, List<string> modules)
        {
        }
       
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="inSys_User"></param>
        public void Update(User inSys_User)
        {
            // Single throws if the code is not found. Every listed field is copied as given,
            // including UserPassword, so the caller must supply the password in the encoded form
            // that CheckLogin compares against.
            var result = Entitys.User.Single(t => t.UserCode == inSys_User.UserCode);

            result.UserCode = inSys_User.UserCode;
            result.UserNameCH = inSys_User.UserNameCH;
            result.UserNameEN = inSys_User.UserNameEN;
            result.UserDesc = inSys_User.UserDesc;
            result.UserPassword = inSys_User.UserPassword;
            result.DeptCode = inSys_User.DeptCode;
            result.IsUnavailable = inSys_User.IsUnavailable;
            result.IsLogined = inSys_User.IsLogined;
            Commit();

            if (result != null)
            {
                // Only an edit to the logged-in user replaces LoginUser's record; edits to other
                // users leave it unchanged.
                if (LoginUser.CurrentUser != null)
                {
                    if (result.UserCode == LoginUser.CurrentUser.UserCode)
                    {
                        LoginUser.SetCurrentUser(result);
                    }
                }
            }
        }

        #region 用户权限相关

        public void UpdateUserRole(User user, UserGroup userGroup)
        {
            // A user keeps at most one group link: the old one is removed and a new one added, and
            // the single Commit below saves both changes.
            var info = Entitys.UserAndGroup.Where(p => p.UserCode == user.UserCode).SingleOrDefault();

            if (info != null)
            {
                Entitys.UserAndGroup.DeleteObject(info);
            }

            UserAndGroup ug = new UserAndGroup();
            // IDs are assigned by hand as the current maximum plus one: with a highest ID of 7 the
            // new link gets 8, and an empty table gives 1.
            ug.ID = GetUserAndGroupMaxLID() + 1;
            ug.UserCode = user.UserCode;
            ug.UserGroupCode = userGroup.UserGroupCode;
            Entitys.UserAndGroup.AddObject(ug);
            Commit();
        }
        public UserGroup GetUserGroup(string UserCode)
        {
            //先取得此职员的用户组
            var info = Entitys.UserAndGroup.Where(p => p.UserCode == UserCode).SingleOrDefault();
            // A user with no group link yields null rather than an exception.
            if (info == null) return null;

            return Entitys.UserGroup.Where(p => p.UserGroupCode == info.UserGroupCode).SingleOrDefault();
        }
        public int GetUserAndGroupMaxLID()
        {
            var last = Entitys.UserAndGroup.OrderByDescending(p => p.ID).FirstOrDefault();
            int maxId = 0;
            if (last != null)
            {
                maxId = (int)last.ID;
            }

            return maxId;
        }

        /// <summary>
        /// 查看职员是否有某个功能的权限
        /// </summary>
        /// <param name="UserGroupCode">用户组代码</param>
        /// <param name="FuncCode">功能代码</param>
        /// <returns></returns>
        public bool GetAccess(string UserGroupCode, string FuncCode)
        {
            // Only a row with HasRight true grants access; a missing row or one with HasRight
            // false both give false, and more than one matching row throws.
            var info = Entitys.UserGroupRight.Where(p => p.UserGroupCode == UserGroupCode
                                            && p.FuncCode == FuncCode && p.HasRight).SingleOrDefault();
            if (info == null)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
