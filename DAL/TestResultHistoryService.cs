/*
 * Adds, updates, deletes and queries TestResultHistory rows. Row deletions go one at a time
 * through Delete(TestResultHistory), which commits each row, whereas ClearAll removes the whole
 * table with one store command. Modify finds its target by SerialNember and TestRsultNameCH rather
 * than by ID. The methods with optional filters load the table and filter it in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class TestResultHistoryService : BaseService
    {

		///<summary>
		///添加
		///</summary>
		public void Add(TestResultHistory info)
		{
			if (info == null) return;
			Entitys.TestResultHistory.AddObject(info);
			this.Entitys.SaveChanges();
		}
        public void Add(List<TestResultHistory> infos)
		{
			// Every row is staged first and then saved together with a single SaveChanges call.
			foreach (TestResultHistory info in infos)
			{
				Entitys.TestResultHistory.AddObject(info);
			}


			this.Entitys.SaveChanges();
		}

		///<summary>
		///删除
		///</summary>
        public void Delete(TestResultHistory info)
		{
			if (info == null) return;
            // Single throws when no row has this ID.
            var del = Entitys.TestResultHistory.Single(t => t.ID == info.ID);
			if (del != null) Entitys.TestResultHistory.DeleteObject(del);
			Commit();
		}

		///<summary>
		///批量删除
		///</summary>
		public void Delete(List<TestResultHistory> infos)
		{
			if (infos == null) return;

			foreach (TestResultHistory info in infos)
			{
				Delete(info);
			}
		}

        ///<summary>
        ///删除
        ///</summary>
        public void Delete(string repeaterCode)
        {
            // When repeaterCode is null or empty, no filter is applied, so every row in the table
            // is deleted one at a time.
            IEnumerable<TestResultHistory> hists = Entitys.TestResultHistory.AsEnumerable();

            if (!string.IsNullOrEmpty(repeaterCode))
                hists = hists.Where(p => p.RepeaterCode.Equals(repeaterCode));
            if (hists == null ) return;
            
                // Each Delete commits on its own, so the rows are read in full before the first one.
                foreach (TestResultHistory info in hists.ToList())
                {
                    Delete(info);
                }
        }

        /// <summary>
        /// 清除所有数据
        /// </summary>
        public bool ClearAll()
        {
            try
            {             
                // Runs the SQL directly against the database; any exception here or in Commit is
                // caught and reported as false.
                Entitys.ExecuteStoreCommand("delete from TestResultHistory");
                Commit();
                return true;
            }
            catch
            {
                return false;
            }
        }

		///<summary>
		///修改
		///</summary>
		public void Modify(TestResultHistory info)
		{
			if (info == null) return;
            // The row to update is found by SerialNember and TestRsultNameCH, not by ID; if none
            // matches, nothing is saved.
            TestResultHistory _TestResultHistory = GetBySerialNemberAndItemName(info.SerialNember, info.TestRsultNameCH);
            if (_TestResultHistory != null)
            {
                _TestResultHistory.RepeaterCode = info.RepeaterCode;
                _TestResultHistory.MonitorProtocolCode = info.MonitorProtocolCode;
                _TestResultHistory.SourceData = info.SourceData;
                _TestResultHistory.OperateTime = info.OperateTime;
                _TestResultHistory.DetectionTime = info.DetectionTime;
                _TestResultHistory.TestRsultNameCH = info.TestRsultNameCH;
                _TestResultHistory.TestRsultNameEN = info.TestRsultNameEN;
                _TestResultHistory.ResultDescription = info.ResultDescription;
                _TestResultHistory.ClinicalSymptom = info.ClinicalSymptom;
                _TestResultHistory.DiagnosticOpinion = info.DiagnosticOpinion;
                _TestResultHistory.Doctor = info.Doctor;
                // TestRsultNameCH and SerialNember are written back with the same values the
                // lookup matched on.
                _TestResultHistory.SerialNember = info.SerialNember;
                 Entitys.SaveChanges();
            }
		}

		///<summary>
		///查询实体（通过ID）
		///</summary>
            public TestResultHistory GetByTestResultHistoryID(int TestResultHistoryID)
		{
            return Entitys.TestResultHistory.Where(p => p.ID.Equals(TestResultHistoryID)).FirstOrDefault();
		}

        public TestResultHistory GetBySerialNemberAndItemName(string SerialNember, string ItemName)
        {
            // When several rows share this pair, the first one returned is used.
            return Entitys.TestResultHistory.Where(p => p.SerialNember.Equals(SerialNember) && p.TestRsultNameCH.Equals(ItemName)).FirstOrDefault();
        }              

        public TestResultHistory GetByName(string name)
        {
            return Entitys.TestResultHistory.Where(p => p.TestRsultNameCH.Equals(name)).FirstOrDefault();
        }
            public List<TestResultHistory> GetAll()
		{
            return Entitys.TestResultHistory.OrderBy(p=>p.ID).ToList();
		}

        public int GetMaxID()
        {
            // Reads the row with the highest ID, so with IDs 4 and 9 stored the result is 9; an
            // empty table yields 0.
            TestResultHistory _TestResultHistory = Entitys.TestResultHistory.OrderByDescending(p => p.ID).FirstOrDefault();
            int maxid = 0;
            if (_TestResultHistory != null)
            {
                maxid = (int)_TestResultHistory.ID;
            }
            return maxid;
        }

        public List<TestResultHistory> GetListByQuery(string repeaterCode, DateTime? startDateTime, DateTime? endDateTime)
        {
            // AsEnumerable makes the filters below run in memory over every row read from the
            // table, not inside the database query.
            IEnumerable<TestResultHistory> hists = Entitys.TestResultHistory.AsEnumerable();

            if (!string.IsNullOrEmpty(repeaterCode))
                hists = hists.Where(p => p.RepeaterCode.Equals(repeaterCode));
            if (startDateTime.HasValue)
                hists = hists.Where(p => p.DetectionTime >= startDateTime);
            if (endDateTime.HasValue)
                hists = hists.Where(p => p.DetectionTime <= endDateTime);

            // The newest detections come first, and ties are ordered by TestRsultNameCH.
            return hists.OrderByDescending(x => x.DetectionTime).ThenBy(x => x.TestRsultNameCH).ToList();
        }
      }
}
