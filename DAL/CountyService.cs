/*
 * Reads and changes County rows through the Entitys context from BaseService, with lookups by city
 * or county code. Each changing method marks entities on the context and then calls Commit once.
 */
namespace BELTEDEX.DAL
{
    using BELTEDEX.Model;
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.SqlClient;
    using System.Linq;

    public class CountyService : BaseService
    {
        // 根据城市编码查询其下的区县集合
        public List<County> GetCountyByCity(Int16 CityCode)
        {
            return Entitys.County.Where(p => p.CityCode.Equals(CityCode)).ToList();
        }

        // 查询区县集合
        public List<County> SelectAll()
        {
            return Entitys.County.ToList();
        }

        // 删除区县集合
        public void Delete(List<County> objlist)
        {
            foreach (var t in objlist)
            {
                // Single throws when no row, or more than one row, has this county code, so one
                // unmatched item stops the loop before Commit is reached.
                var obj = Entitys.County.Single(p => p.CountyCode == t.CountyCode);
                Entitys.County.DeleteObject(obj);
            }
            Commit();
        }

        // 根据区县编码查询区县
        public County SelectByCode(string code)
        {
            // The code must parse to a short; other text throws FormatException or
            // OverflowException.
            short id = System.Convert.ToInt16(code);
            // Returns null when no county has the parsed code.
            return Entitys.County.SingleOrDefault(p => p.CountyCode.Equals(id));
        }

        // 插入区县记录
        public void Add(County obj)
        {
            Entitys.County.AddObject(obj);
            Commit();
        }

        // 更新区县记录
        public void Update(County obj)
        {
            var m = Entitys.County.SingleOrDefault(p => p.CountyCode.Equals(obj.CountyCode));
            // An unknown county code is ignored without error: nothing is copied and Commit is not
            // called.
            if (m != null)
            {
                // Only these four fields are copied onto the tracked entity; the matched county
                // code stays as it is.
                m.CountyNameCH = obj.CountyNameCH;
                m.CountyNameEN = obj.CountyNameEN;
                m.IsMonitored = obj.IsMonitored;
                m.CityCode = obj.CityCode;
                Commit();
            }
        }
    }
}
