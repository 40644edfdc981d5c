/*
 * Returns every MonitorProtocol row from the Entitys context as a list, with no filter or order.
 */
namespace BELTEDEX.DAL
{
    using BELTEDEX.Model;
    using System.Collections.Generic;
    using System.Data.Objects.SqlClient;
    using System.Linq;

    public class MonitorProtocolService : BaseService
    {
        // 查询集合
        public List<MonitorProtocol> GetAll()
        {
            return Entitys.MonitorProtocol.ToList();
        }
    }
}
