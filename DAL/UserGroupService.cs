/*
 * Manages user groups and their function rights through the Entitys context. Delete checks
 * UserAndGroup links before it removes a group together with its UserGroupRight rows, and the two
 * Add overloads insert either a group or a single right.
 */
namespace BELTEDEX.DAL
{
    using BELTEDEX.Model;
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.SqlClient;
    using System.Linq;

    // 用户组DAL
    public class UserGroupService : BaseService
    {
        // 查询集合
        public List<UserGroup> SelectAll()
        {
            // Groups are ordered by UserGroupDesc, not by name or code.
            return Entitys.UserGroup.OrderBy(p => p.UserGroupDesc).ToList();
        }

        // 根据名称查询条件查询
        public UserGroup SelectByName(string role_Name)
        {
            // Matches on UserGroupNameCH; SingleOrDefault throws if two groups share that name.
            return Entitys.UserGroup.SingleOrDefault(p => p.UserGroupNameCH.Equals(role_Name));
        }

        // 根据编码查询条件查询
        public UserGroup SelectByUserGroupCode(string UserGroupCode)
        {
            return Entitys.UserGroup.SingleOrDefault(p => p.UserGroupCode.Equals(UserGroupCode));
        }

        // 删除用户组
        public bool Delete(UserGroup role)
        {
            List<Model.UserAndGroup> uagls = Entitys.UserAndGroup.Where(s => s.UserGroupCode.Equals(role.UserGroupCode)).ToList();
            // A group still linked to any user is left untouched and false is returned, with
            // nothing deleted or committed.
            if (uagls.Count == 0)
            {
                // 级联删除对应的权限作用表
                var rightlist = Entitys.UserGroupRight.Where(p => p.UserGroupCode.Equals(role.UserGroupCode)).ToList();
                // The rights and then the group are marked deleted on the context before the
                // single Commit below.
                for (int i = rightlist.Count - 1; i >= 0; i--)
                    Entitys.UserGroupRight.DeleteObject(rightlist[i]);

                // 删除本身角色
                var obj = Entitys.UserGroup.SingleOrDefault(p => p.UserGroupCode == role.UserGroupCode);
                Entitys.UserGroup.DeleteObject(obj);
                Commit();
                return true;
            }
            else
            {
                return false;
            }
        }

        // 添加
        public void Add(UserGroup role)
        {
            Entitys.UserGroup.AddObject(role);
            Commit();
        }

        // 更新
        public void Update(UserGroup role)
        {
            var obj = Entitys.UserGroup.SingleOrDefault(p => p.UserGroupCode == role.UserGroupCode);
            // Only UserGroupNameCH is copied from the argument; no other field is updated.
            obj.UserGroupNameCH = role.UserGroupNameCH;
            Commit();
        }

        // 查询用户组权限
        public UserGroupRight GetUserGroupRightBy_UserGroupCode_FuncCode(string UserGroupCode, string FuncCode)
        {
            // The group code and function code pair is expected to be unique; SingleOrDefault
            // gives null when the pair is absent and throws on duplicates.
            return Entitys.UserGroupRight.Where(p => p.UserGroupCode.Equals(UserGroupCode) && p.FuncCode.Equals(FuncCode)).SingleOrDefault();
        }

        // 插入用户组权限表
        public void Add(UserGroupRight userGroupRight)
        {
            Entitys.UserGroupRight.AddObject(userGroupRight);
            Commit();
        }

    }
}
