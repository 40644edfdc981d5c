/*
 * Stores, removes and looks up EquipManufacturer rows keyed by EquipManufacturerCode through the
 * inherited Entitys context. Single adds save at once, list adds save once for the whole batch,
 * and list deletes commit item by item.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class EquipManufacturerService : BaseService
    {
        public void Add(EquipManufacturer info)
        {
            if (info == null) return;
            Entitys.EquipManufacturer.AddObject(info);
            Entitys.SaveChanges();
        }

        public void Add(List<EquipManufacturer> infos)
        {
            foreach (EquipManufacturer info in infos)
            {
                Entitys.EquipManufacturer.AddObject(info);
            }
            Entitys.SaveChanges();
        }

        /// <summary>
        /// SingleOrDefault matches on the code, so the argument need not be the tracked instance;
        /// it throws if two rows share that code.
        /// </summary>
        public void Delete(EquipManufacturer info)
        {
            if (info == null) return;
            EquipManufacturer result = Entitys.EquipManufacturer.SingleOrDefault(t => t.EquipManufacturerCode == info.EquipManufacturerCode);
            if (result != null) Entitys.EquipManufacturer.DeleteObject(result);
            Commit();
        }

        public void Delete(List<EquipManufacturer> infos)
        {
            if (infos == null) return;
            foreach (EquipManufacturer info in infos)
            {
                Delete(info);
            }
        }

        public void Modify(EquipManufacturer info)
        {
            if (info == null) return;
            EquipManufacturer result = Entitys.EquipManufacturer.SingleOrDefault(t => t.EquipManufacturerCode == info.EquipManufacturerCode);
            if (result != null)
            {
                Entitys.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the first row whose code equals the argument, or null when none does.
        /// </summary>
        public EquipManufacturer GetByEquipManufacturerLID(short EquipManufacturerCode)
        {
            return Entitys.EquipManufacturer.Where(p => p.EquipManufacturerCode.Equals(EquipManufacturerCode)).FirstOrDefault();
        }

        /// <summary>
        /// Rows come back in ascending code order.
        /// </summary>
        public List<EquipManufacturer> GetAll()
        {
            return Entitys.EquipManufacturer.OrderBy(p => p.EquipManufacturerCode).ToList();
        }
    }
}
