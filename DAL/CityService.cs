/*
 * Reads and changes City rows through the inherited Entitys context, and each write method ends
 * with one Commit call after its changes are staged.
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
	public class CityService:BaseService
	{
        
        public List<City> GetCityByProvince(Int16 ProvinceCode)
        {
            var query = from p in Entitys.City where p.ProvinceCode.Equals(ProvinceCode) select p;
            return query.ToList();
        }

		public List<City> SelectAll()
		{
			return Entitys.City.ToList();
		}

		public void Delete(List<City> objlist)
		{
			foreach (var obj in objlist)
			{
				// Single throws when no stored city has this code, so an unknown code stops the
				// loop before Commit is reached.
				var m = Entitys.City.Single(t => t.CityCode == obj.CityCode);
				Entitys.City.DeleteObject(m);
			}
			Commit();
		}

		public City SelectByCode(string code)
		{
			// Text that is not a number, or that lies outside the short range, throws here.
			short id = Convert.ToInt16(code);
			return this.Entitys.City.SingleOrDefault(p => p.CityCode.Equals(id));
		}

		public void Add(City obj)
		{
			Entitys.City.AddObject(obj);
			Commit();
		}

        public void Update(BELTEDEX.Model.City obj)
        {
            // Only the two names, the monitoring flag and the province are copied; an unknown code
            // changes nothing and skips Commit.
            City c = this.Entitys.City.SingleOrDefault(p => p.CityCode.Equals(obj.CityCode));

            if (c != null)
            {
                c.CityNameCH = obj.CityNameCH;
                c.CityNameEN = obj.CityNameEN;
                c.IsMonitored = obj.IsMonitored;
                c.ProvinceCode = obj.ProvinceCode;
                Commit();
            }
        }
	}
}
