using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELTEDEX.Common;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("database")]
    public class UserServiceTests
    {
        /// <summary>
        /// A department, the groups Administrators and Operators, one function M1/F1/FUNC1 that
        /// Operators may use, and the users admin and u1 (password "pw") in those groups.
        /// </summary>
        internal static void AddUsers()
        {
            UserService users = new UserService();
            // These rows go in before any user or right: users refer to D1, F1 to M1 and FUNC1 to
            // F1. One Commit saves them together.
            users.Entitys.Dept.AddObject(Dept.CreateDept("D1", "D0", "检验科", "Lab", 3));
            users.Entitys.ModuleCode.AddObject(ModuleCode.CreateModuleCode("M1", "系统管理", "System"));
            users.Entitys.FormCode.AddObject(FormCode.CreateFormCode("F1", "用户管理", "Users", "M1"));
            users.Entitys.SysFunc.AddObject(SysFunc.CreateSysFunc("FUNC1", "添加用户", "Add user", "F1"));
            users.Commit();
            UserGroupService groups = new UserGroupService();
            groups.Add(UserGroup.CreateUserGroup("Administrators", "管理员", "Administrators"));
            groups.Add(UserGroup.CreateUserGroup("Operators", "操作员", "Operators"));
            // Only Operators gets FUNC1; Administrators has no right row, so GetAccess for it is
            // false.
            groups.Add(UserGroupRight.CreateUserGroupRight("Operators", "FUNC1", true));
            foreach (string code in new[] { "admin", "u1" })
            {
                User user = User.CreateUser(code, code + "名", code, "D1", false, false);
                // The password is stored encoded; CheckLogin is given the plain "pw".
                user.UserPassword = Encrypt.Encode("pw");
                users.Add(user);
            }
            users.UpdateUserRole(users.SelectByUserCode("admin"), groups.SelectByUserGroupCode("Administrators"));
            users.UpdateUserRole(users.SelectByUserCode("u1"), groups.SelectByUserGroupCode("Administrators"));
            // A later UpdateUserRole replaces the earlier one, so u1 ends up in Operators only.
            users.UpdateUserRole(users.SelectByUserCode("u1"), groups.SelectByUserGroupCode("Operators"));
        }

        [Fact]
        public void UsersLogInGetRightsAndAreDeleted()
        {
            using (new TestDb())
            {
                AddUsers();
                UserService users = new UserService();
                Assert.False(users.CheckLogin("u1", "wrong"));
                // A passing CheckLogin sets LoginUser.CurrentUser and CurrentUserGroup, which the
                // next asserts read.
                Assert.True(users.CheckLogin("u1", "pw"));
                Assert.Equal("u1", LoginUser.CurrentUser.UserCode);
                Assert.Equal("Operators", LoginUser.CurrentUserGroup.UserGroupCode);
                // Rights are taken from the logged-in user's group.
                Assert.True(LoginUser.GetAccessByMoudle("FUNC1"));
                Assert.False(users.GetAccess("Administrators", "FUNC1"));
                Assert.Equal("Operators", users.GetUserGroup("u1").UserGroupCode);
                Assert.Equal("检验科", users.GetUserDept().Single().DeptNameCH);
                Assert.Equal("操作员", new UserGroupService().GetUserGroupRightBy_UserGroupCode_FuncCode("Operators", "FUNC1").UserGroup.UserGroupNameCH);

                User changed = User.CreateUser("u1", "张三", "Zhang", "D1", false, true);
                changed.UserPassword = Encrypt.Encode("pw");
                // Updating the logged-in user also refreshes LoginUser.CurrentUser.
                users.Update(changed);
                Assert.Equal("张三", LoginUser.CurrentUser.UserNameCH);
                Assert.Equal("u1", new UserService().SelectByName("张三").UserCode);

                using (TreeView tree = new TreeView())
                {
                    new ModuleService().InitModuleData(tree);
                    Assert.Equal("添加用户", tree.Nodes["M1"].Nodes["F1"].Nodes["FUNC1"].Text);
                }

                // A group cannot be deleted while a user is still in it; it can once u1 is gone.
                Assert.False(new UserGroupService().Delete(new UserGroupService().SelectByName("操作员")));
                UserService deleter = new UserService();
                // Every user but admin is deleted; admin is refused, and the message uses its
                // UserNameCH.
                Assert.Equal("admin名为系统管理员，无法删除！", deleter.Delete(deleter.SelectAll().ToList()));
                Assert.Equal(new[] { "admin" }, new UserService().SelectAll().Select(u => u.UserCode));
                Assert.True(new UserGroupService().Delete(new UserGroupService().SelectByName("操作员")));
                Assert.Equal(new[] { "管理员" }, new UserGroupService().SelectAll().Select(g => g.UserGroupNameCH));
            }
        }
    }
}
