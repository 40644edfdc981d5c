/*
 * Stores, looks up and removes EquipParam rows, which are identified by the pair of EquipParamCode
 * and MonitorProtocolCode. The single-row Add saves at once, while the list Add stages every row
 * and saves once at the end. The list Delete instead calls the single Delete for each item, so
 * each removal gets its own Commit. GetEquipParamDictionary builds a lookup keyed on that same
 * pair in text form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class EquipParamService : BaseService
    {

		///<summary>
		///添加
		///</summary>
		public void Add(EquipParam info)
		{
			if (info == null) return;
			Entitys.EquipParam.AddObject(info);
			this.Entitys.SaveChanges();
		}
        public void Add(List<EquipParam> infos)
		{
			// A null list throws on this loop, while the single-row Add returns on null.
			foreach (EquipParam info in infos)
			{
				Entitys.EquipParam.AddObject(info);
			}


			this.Entitys.SaveChanges();
		}

		///<summary>
		///删除
		///</summary>
        public void Delete(EquipParam info)
		{
			if (info == null) return;
			var del = Entitys.EquipParam.Single(t => t.EquipParamCode == info.EquipParamCode && t.MonitorProtocolCode == info.MonitorProtocolCode);
			if (del != null) Entitys.EquipParam.DeleteObject(del);
			Commit();
		}

		///<summary>
		///批量删除
		///</summary>
		public void Delete(List<EquipParam> infos)
		{
			if (infos == null) return;

            foreach (EquipParam info in infos)
			{
				Delete(info);
			}
		}

		///<summary>
		///修改
		///</summary>
		public void Modify(EquipParam info)
		{
			if (info == null) return;
			var modify = Entitys.EquipParam.Single(t => t.EquipParamCode == info.EquipParamCode && t.MonitorProtocolCode == info.MonitorProtocolCode);
			if (modify != null)
			{
                // Only TransRate is copied, and only when the incoming value has one; all other
                // fields of info are ignored.
                if (info.TransRate.HasValue) modify.TransRate = info.TransRate;                
                   Entitys.SaveChanges();
			}
		}

		///<summary>
		///查询实体（通过编码）
		///</summary>
                    public EquipParam GetByEquipParamCode(string EquipParamCode)
		{
            // Matches on the code alone, so when the same code exists under several protocols, the
            // first row found is returned.
            return Entitys.EquipParam.Where(p => p.EquipParamCode.Equals(EquipParamCode)).FirstOrDefault();
		}

        public EquipParam GetByMonitorProtocolCodeAndEquipParamCode(Int16 MonitorProtocolCode, string EquipParamCode)
        {
            return Entitys.EquipParam.Where(p => p.EquipParamCode.Equals(EquipParamCode) && p.MonitorProtocolCode.Equals(MonitorProtocolCode)).FirstOrDefault();
        }

        public EquipParam GetByName(string EquipParamNameCH)
        {
            return Entitys.EquipParam.Where(p => p.EquipParamNameCH.Equals(EquipParamNameCH)).FirstOrDefault();
        }
            public List<EquipParam> GetAll()
		{
			var query = from p in Entitys.EquipParam
            select p;
			return query.ToList();
		}

            public Dictionary<string, EquipParam> GetEquipParamDictionary()
		{
			var query = from p in Entitys.EquipParam
            select p;
            var list = query.ToList();
            var dictionary = new Dictionary<string, EquipParam>();
            foreach (var v in list)
            {
                // The code is trimmed and padded to four digits, so protocol 3 with code " 12"
                // gives the key "3_0012"; longer codes keep their full length.
                string paddedCode = v.EquipParamCode.Trim().PadLeft(4, '0');
                string key = string.Format("{0}_{1}", v.MonitorProtocolCode, paddedCode);
               
                // On a duplicate key the first row read is kept and later rows are skipped.
                if (!dictionary.Keys.Contains(key))
                {
                    dictionary.Add(key, v);
                }
            }
            return dictionary;
		}


      }
}
