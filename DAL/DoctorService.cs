/*
 * Reads and writes Doctor rows through the Entitys context inherited from BaseService, and every
 * add, delete or edit saves before it returns. Lookups return the first match or null, and
 * GetMaxID reports the highest ID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class DoctorService : BaseService
    {
        public void Add(Doctor info)
        {
            if (info == null) return;
            Entitys.Doctor.AddObject(info);
            Entitys.SaveChanges();
        }

        /// <summary>
        /// All items are queued first and then saved with one SaveChanges call; a null list throws
        /// at the foreach instead of returning.
        /// </summary>
        public void Add(List<Doctor> infos)
        {
            foreach (Doctor info in infos)
            {
                Entitys.Doctor.AddObject(info);
            }
            Entitys.SaveChanges();
        }

        /// <summary>
        /// The stored row is found by ID, so the argument need not be the tracked instance; when no
        /// row matches, Commit still runs.
        /// </summary>
        public void Delete(Doctor info)
        {
            if (info == null) return;
            Doctor result = Entitys.Doctor.SingleOrDefault(t => t.ID == info.ID);
            if (result != null) Entitys.Doctor.DeleteObject(result);
            Commit();
        }

        /// <summary>
        /// Each item goes through the single-item Delete, so null items are skipped and each one is
        /// committed separately.
        /// </summary>
        public void Delete(List<Doctor> infos)
        {
            if (infos == null) return;
            foreach (Doctor info in infos)
            {
                Delete(info);
            }
        }

        /// <summary>
        /// Only DoctorNameCN is copied onto the stored row.
        /// </summary>
        public void Modify(Doctor info)
        {
            if (info == null) return;
            Doctor result = Entitys.Doctor.Where(p => p.ID == info.ID).FirstOrDefault();
            if (result != null)
            {
                result.DoctorNameCN = info.DoctorNameCN;
                Entitys.SaveChanges();
            }
        }

        public Doctor GetByDoctorID(int DoctorID)
        {
            return Entitys.Doctor.Where(p => p.ID.Equals(DoctorID)).FirstOrDefault();
        }

        public Doctor GetByName(string name)
        {
            return Entitys.Doctor.Where(p => p.DoctorNameCN.Equals(name)).FirstOrDefault();
        }

        public List<Doctor> GetAll()
        {
            return Entitys.Doctor.OrderBy(p => p.ID).ToList();
        }

        /// <summary>
        /// An empty table gives 0; for IDs 3 and 7 the descending order puts 7 first, so 7 is
        /// returned.
        /// </summary>
        public int GetMaxID()
        {
            var result = Entitys.Doctor.OrderByDescending(p =>p.ID).FirstOrDefault();
            int max = 0;
            if (result != null)
            {
                max = (int)result.ID;
            }
            return max;
        }
    }
}
