/*
 * Reads and changes Province rows through the inherited Entitys context. GetAllProvince returns
 * only provinces whose IsMonitored flag is true, while SelectAll returns every one, and each write
 * ends with a Commit call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using BELTEDEX.Model;
using BELTEDEX.DAL;

namespace BELTEDEX.DAL
{
    public class ProvinceService : BaseService
    {
        /// <summary>
        /// 获取所有可使用的省(省的状态有是否监控，由后台系统设置)
        /// </summary>
        public List<Province> GetAllProvince()
        {
            var query = from p in Entitys.Province where p.IsMonitored == true select p;
            return query.ToList();
        }

		public List<Province> SelectAll()
		{
			return Entitys.Province.ToList();
		}

		public void Delete(List<Province> objlist)
		{
			foreach (var obj in objlist)
			{
				// An unknown code makes Single throw, which leaves the loop before Commit is
				// reached.
				var m = Entitys.Province.Single(t => t.ProvinceCode == obj.ProvinceCode);
				Entitys.Province.DeleteObject(m);
			}
			Commit();
		}

		public BELTEDEX.Model.Province SelectByCode(string code)
		{
			// Text outside the short range, or that is not a number, throws.
			Int16 id = Convert.ToInt16(code);
			return this.Entitys.Province.SingleOrDefault(p => p.ProvinceCode.Equals(id));
		}

		public void Add(Model.Province obj)
		{
            Entitys.Province.AddObject(obj);
			Commit();
		}

        public void Update(Model.Province obj)
        {
            // The province is matched by ProvinceCode, and both names and the monitoring flag are
            // copied; when no province matches, nothing is changed and Commit is skipped.
            BELTEDEX.Model.Province p = this.Entitys.Province.SingleOrDefault(p1 => p1.ProvinceCode.Equals(obj.ProvinceCode));

            if (p != null)
            {
                p.ProvinceNameCH = obj.ProvinceNameCH;
                p.ProvinceNameEN = obj.ProvinceNameEN;
                p.IsMonitored = obj.IsMonitored;
                Commit();
            }
        }
    }
}
