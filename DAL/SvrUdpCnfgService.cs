/*
 * Lists, finds, adds and deletes server UDP configuration rows, using the IpAddr string as the key
 * for matching.
 */
namespace BELTEDEX.DAL
{
    using BELTEDEX.Common;
    using BELTEDEX.Model;
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.SqlClient;
    using System.Linq;

    public class SvrUdpCnfgService : BaseService
    {
        // 查询集合
        public List<SvrUdpCnfg> GetAll()
        {
            return Entitys.SvrUdpCnfg.ToList();
        }

        // 删除
        public void Delete(List<SvrUdpCnfg> objlist)
        {
            foreach (var t in objlist)
            {
                // Single throws unless exactly one row has this IpAddr, which stops the loop
                // before Commit runs.
                var obj = Entitys.SvrUdpCnfg.Single(p => p.IpAddr == t.IpAddr);
                Entitys.SvrUdpCnfg.DeleteObject(obj);
            }
            Commit();
        }

        // 根据IP地址查询
        public SvrUdpCnfg SelectByCode(string code)
        {
            // The IP text must match exactly; null is returned when no row does.
            return Entitys.SvrUdpCnfg.SingleOrDefault(p =>p.IpAddr == code);
        }

        // 添加
        public void Add(SvrUdpCnfg obj)
        {
            Entitys.SvrUdpCnfg.AddObject(obj);
            this.Commit();
        }
    }
}
