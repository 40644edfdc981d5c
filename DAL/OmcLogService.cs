/*
 * Stores, updates and reads OmcLog records through the inherited Entitys context, with each record
 * identified by its Int64 LID. Adding a single record shortens InfoContent before saving, while
 * adding a list queues every record and saves them once without that check. Deletes and updates
 * find the stored record by LID. Reads return one record by LID, all records in LogTime order, or
 * the largest LID as an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class OmcLogService : BaseService
    {
        #region 信息

        public void Add(OmcLog info)
        {
            if (info == null) return;
            // InfoContent is cut to its first 1000 characters, so a 1500-character text keeps
            // characters 0 to 999 and shorter texts stay unchanged.
            if (info.InfoContent.Length > 1000)
            {
                info.InfoContent = info.InfoContent.Remove(1000);
            }
            Entitys.OmcLog.AddObject(info);
            Entitys.SaveChanges();
        }

        /// <summary>
        /// Content length is not limited here as it is in the single Add, and all items are written
        /// by one SaveChanges call after the loop.
        /// </summary>
        public void Add(List<OmcLog> infos)
        {
            foreach (OmcLog info in infos)
            {
                Entitys.OmcLog.AddObject(info);
            }
            Entitys.SaveChanges();
        }

        public void Delete(OmcLog info)
        {
            if (info == null) return;
            // Single throws when no log has this LID, so an unknown LID raises an exception
            // instead of being ignored.
            OmcLog model = Entitys.OmcLog.Single(t => t.LID == info.LID);
            if (model != null)
                Entitys.OmcLog.DeleteObject(model);
            Commit();
        }

        public void Delete(List<OmcLog> infos)
        {
            if (infos == null) return;
            foreach (OmcLog info in infos)
            {
                // Each log is deleted and committed separately, so an exception on one log stops
                // the loop before the rest.
                Delete(info);
            }
          }

        /// <summary>
        /// The fields of info are copied to the stored log with the same LID and saved.
        /// </summary>
        public void Modify(OmcLog info)
        {
            if (info == null) return;
            // Single throws if the LID is not stored, so the copy and save only happen for an
            // existing log.
            OmcLog model = Entitys.OmcLog.Single(t => t.LID == info.LID);
            if (model != null)
            {
                model.LogTime = info.LogTime;
                model.Sender = info.Sender;
                model.Receiver = info.Receiver;
                model.LogOrigin = info.LogOrigin;
                model.InfoDirection = info.InfoDirection;
                model.InfoContent = info.InfoContent;
                model.LogType = info.LogType;
                model.InfoType = info.InfoType;
                Entitys.SaveChanges();
            }         
        }

        /// <summary>
        /// The text is converted to the Int64 LID before the lookup; text that is not a number
        /// throws.
        /// </summary>
        public OmcLog GetByOmcLogLID(string OmcLogLID)
        {
            long lid = Convert.ToInt64(OmcLogLID);
            return Entitys.OmcLog.Where(p => p.LID.Equals(lid)).FirstOrDefault();
        }

        public List<OmcLog> GetAll()
        {
            return Entitys.OmcLog.OrderBy(p => p.LogTime).ToList();
        }

        public int GetMaxLID()
        {
            // The record with the highest LID is found by sorting in descending order. An empty
            // table leaves the result at 0.
            OmcLog info = Entitys.OmcLog.OrderByDescending(p => p.LID).FirstOrDefault();
            int lid = 0;
            if (info != null)
            {
                // The Int64 LID is narrowed to int, so a stored LID of 42 is returned as 42.
                lid = (int)info.LID;
            }
            return lid;
        }
        #endregion    
    }
}
