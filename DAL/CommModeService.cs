/*
 * Reads every CommMode row from the inherited entity context into a list, with no filtering or
 * ordering.
 */
using BELTEDEX.Model;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.DAL
{
    public class CommModeService : BaseService
    {
        /// <summary>
        /// 获取全部通讯模式
        /// </summary>
        /// <returns></returns>
        public List<CommMode> GetAll()
        {
            return this.Entitys.CommMode.ToList();
        }
    }
}
