/*
 * Reads and writes EquipSort rows through the inherited Entitys context, with each row identified
 * by EquipSortCode. Adds queue rows with AddObject and save them with SaveChanges. Deletes find
 * each row by code, mark it with DeleteObject and then call Commit. Reads return one row by code,
 * or all rows ordered by code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class EquipSortService : BaseService
    {
        #region 信息

        public void Add(EquipSort info)
        {
            if (info == null) return;
            Entitys.EquipSort.AddObject(info);
            Entitys.SaveChanges();
        }

        /// <summary>
        /// All items are queued first and then written by a single SaveChanges call at the end.
        /// </summary>
        public void Add(List<EquipSort> infos)
        {
            foreach (EquipSort info in infos)
            {
                Entitys.EquipSort.AddObject(info);
            }
            Entitys.SaveChanges();
        }

        public void Delete(EquipSort info)
        {
            if (info == null) return;
            // Single throws when no row, or more than one row, has this code, so an unknown code
            // raises an exception rather than being skipped.
            EquipSort model = Entitys.EquipSort.Single(t => t.EquipSortCode == info.EquipSortCode);
            if (model != null)
                Entitys.EquipSort.DeleteObject(model);
            Commit();
        }

        public void Delete(List<EquipSort> infos)
        {
            if (infos == null) return;
            foreach (EquipSort info in infos)
            {
                // Each item is removed and committed on its own, so an exception on one item stops
                // the loop before the later items.
                Delete(info);
            }
          }

        public void Modify(EquipSort info)
        {
            if (info == null) return;
            EquipSort model = Entitys.EquipSort.Single(t => t.EquipSortCode == info.EquipSortCode);
            if (model != null)
            {
                Entitys.SaveChanges();
            }         
        }

        public EquipSort GetByEquipSortLID(byte EquipSortCode)
        {
            // FirstOrDefault returns null when no row has the code.
            return Entitys.EquipSort.Where(p => p.EquipSortCode.Equals(EquipSortCode)).FirstOrDefault();
        }

        public List<EquipSort> GetAll()
        {
            return Entitys.EquipSort.OrderBy(p => p.EquipSortCode).ToList();
        }
        #endregion    
    }
}
