/*
 * Keeps parameter rows for each repeater, with each row identified by the pair RepeaterCode and
 * EquipParamCode, in the inherited Entitys context. List adds and list updates go on past failing
 * items: a failed add is detached so later saves do not insert it again, and a failed update is
 * skipped. Updates copy only the non-null fields onto the stored row.
 * UpdateRepeaterParamsByeQueryCommand takes query results keyed by parameter code and matches them
 * against the repeater's stored rows. It updates the rows that match through Modify and inserts a
 * new row for each other key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;

namespace BELTEDEX.DAL
{
    public class RepeaterParamService : BaseService
    {
        #region 信息

        public void Add(RepeaterParam info)
        {
            if (info == null) return;
            Entitys.RepeaterParam.AddObject(info);
            Entitys.SaveChanges();
        }

        /// <summary>
        /// Each item is added and saved on its own, so one failing item does not block the items
        /// after it.
        /// </summary>
        public void Add(List<RepeaterParam> infos)
        {
            foreach (RepeaterParam info in infos)
            {
                try
                {
                    Entitys.RepeaterParam.AddObject(info);
                    Entitys.SaveChanges();
                }
                catch
                {
                    // A failed item is still tracked as Added. Detaching it keeps the next
                    // SaveChanges from trying to insert it again.
                    if (info.EntityState == System.Data.EntityState.Added)
                        Entitys.Detach(info);
                }
            }
        }

        public void Delete(RepeaterParam info)
        {
            if (info == null) return;
            // FirstOrDefault returns null for an unknown pair, so in that case nothing is marked
            // for deletion before Commit.
            RepeaterParam model = Entitys.RepeaterParam.FirstOrDefault(t => t.RepeaterCode == info.RepeaterCode && t.EquipParamCode == info.EquipParamCode);
            if (model != null)
                Entitys.RepeaterParam.DeleteObject(model);
            Commit();
        }

        public void Delete(List<RepeaterParam> infos)
        {
            if (infos == null) return;
            foreach (RepeaterParam info in infos)
            {
                Delete(info);
            }
        }

        /// <summary>
        /// 根据中继台编号删除中继台参数信息
        /// </summary>
        /// <param name="RepeaterCode">中继台编号</param>
        public void DeleteByRepeaterCode(string RepeaterCode)
        {
            // The lookup ends in ToList, so an unknown code gives an empty list and no deletes.
            List<RepeaterParam> repeaterParams = GetRepeaterParamByRepeaterCode(RepeaterCode);
            if (repeaterParams == null) return;
            Delete(repeaterParams);
        }

        public void Modify(RepeaterParam info)
        {
            if (info == null) return;
            // Single throws when the code pair is missing or stored more than once.
            RepeaterParam model = Entitys.RepeaterParam.Single(t => t.RepeaterCode == info.RepeaterCode && t.EquipParamCode == info.EquipParamCode);
            if (model != null)
            {
                // A null field in info means "leave unchanged", so a caller can set just
                // CurrentValue and UpdateTime, as UpdateRepeaterParamsByeQueryCommand does.
                if (info.SetValue != null)
                    model.SetValue = info.SetValue;
                if (info.CurrentValue != null)
                    model.CurrentValue = info.CurrentValue;
                if (info.UpdateTime != null)
                    model.UpdateTime = info.UpdateTime;
                if (info.AlarmEnable != null)
                    model.AlarmEnable = info.AlarmEnable;
                if (info.AlarmLevel != null)
                    model.AlarmLevel = info.AlarmLevel;
                Entitys.SaveChanges();
            }         
        }

        /// <summary>
        /// Changes from every item are collected and written by one SaveChanges call after the
        /// loop. Items whose lookup throws, such as a missing pair, are skipped without notice.
        /// </summary>
        public void Modify(List<RepeaterParam> infos)
        {
            foreach (RepeaterParam info in infos)
            {
                try
                {
                    if (info == null)
                    {
                        continue;
                    }
                    RepeaterParam model = Entitys.RepeaterParam.Single(t => t.RepeaterCode == info.RepeaterCode && t.EquipParamCode == info.EquipParamCode);
                    if (model != null)
                    {
                        if (info.SetValue != null)
                            model.SetValue = info.SetValue;
                        if (info.CurrentValue != null)
                            model.CurrentValue = info.CurrentValue;
                        if (info.UpdateTime != null)
                            model.UpdateTime = info.UpdateTime;
                        if (info.AlarmEnable != null)
                            model.AlarmEnable = info.AlarmEnable;
                        if (info.AlarmLevel != null)
                            model.AlarmLevel = info.AlarmLevel;
                    }
                }
                catch
                { 
                }   
            }
            Entitys.SaveChanges();
        }

        public List<RepeaterParam> GetAll()
        {
            return Entitys.RepeaterParam.Select(p => p).ToList();
        }

        /// <summary>
        /// 根据中继台编号获取相关属性
        /// </summary>
        /// <param name="RepeaterCode">中继台编号</param>
        public List<RepeaterParam> GetRepeaterParamByRepeaterCode(string RepeaterCode)
        {
            // Returns an empty list, not null, when the repeater has no rows.
            return Entitys.RepeaterParam.Where(p => p.RepeaterCode == RepeaterCode).OrderBy(p => p.RepeaterCode).ToList();
        }

        public RepeaterParam GetRepeaterParamByRepeaterCodeAndEquipParamCode(string RepeaterCode, string EquipParamCode)
        {
            // Returns null when the pair is not stored.
            return Entitys.RepeaterParam.Where(p => p.RepeaterCode == RepeaterCode && p.EquipParamCode == EquipParamCode).OrderBy(p => p.RepeaterCode).FirstOrDefault();
        }

        public Dictionary<string, RepeaterParam> GetRepeaterParamDictionary()
        {
            List<RepeaterParam> list = Entitys.RepeaterParam.Select(p => p).ToList();
            Dictionary<string, RepeaterParam> dic = new Dictionary<string, RepeaterParam>();
            foreach (RepeaterParam repeaterParam in list)
            {
                // Only the first row found for each RepeaterCode is kept, so the dictionary maps
                // each repeater to one of its rows, not to all of them.
                if (!dic.Keys.Contains(repeaterParam.RepeaterCode))
                {
                    dic.Add(repeaterParam.RepeaterCode, repeaterParam);
                }
            }
            return dic;
        }

        /// <summary>
        /// 更新中继台属性表
        /// </summary>
        public List<RepeaterParam> UpdateRepeaterParamsByeQueryCommand(string RepeaterCode, Dictionary<string, string> resultForOIDParams)
        {
            // Returns null when there is no repeater code or there are no results.
            if (string.IsNullOrEmpty(RepeaterCode) || resultForOIDParams.Count == 0)
            {
                return null;
            }
            else
            {
                List<RepeaterParam> list = GetRepeaterParamByRepeaterCode(RepeaterCode);
                Dictionary<string, RepeaterParam> dic = new Dictionary<string, RepeaterParam>();
                string key = null;
                foreach (RepeaterParam storedParam in list)
                {
                    // Stored codes are padded to four characters with leading zeros, while result
                    // keys are compared as given, so a result key "0012" matches a stored code
                    // "12".
                    key = storedParam.EquipParamCode.PadLeft(4,'0');
                    // If two stored codes pad to the same key, such as "12" and "012", only the
                    // first is kept.
                    if (!dic.Keys.Contains(key))
                    {
                        dic.Add(key, storedParam);
                    }
                }
                RepeaterParam repeaterParam = null;
                foreach (KeyValuePair<string, string> oidParam in resultForOIDParams)
                {
                    try
                    {
                        key = oidParam.Key;
                        if (dic.Keys.Contains(key))
                        {
                            // Trim removes surrounding whitespace and Replace then removes NUL
                            // characters, so " 25\0" becomes "25".
                            dic[key].CurrentValue = resultForOIDParams[key].Trim().Replace("\0", "");
                            dic[key].UpdateTime = DateTime.Now;
                            // dic[key] is the row loaded from Entitys, so its new values are
                            // already set on the tracked row when Modify looks it up and saves.
                            Modify(dic[key]);
                        }
                        else
                        {
                            repeaterParam = new RepeaterParam();
                            // The new row takes the result key unchanged as its EquipParamCode and
                            // is saved at once, so a failing insert affects only that row.
                            repeaterParam.EquipParamCode = key;
                            repeaterParam.RepeaterCode = RepeaterCode;
                            repeaterParam.CurrentValue = resultForOIDParams[key].Trim().Replace("\0", "");
                            repeaterParam.UpdateTime = DateTime.Now;
                            Entitys.RepeaterParam.AddObject(repeaterParam);
                            Entitys.SaveChanges();
                        }
                    }
                    catch
                    {
                        // repeaterParam still holds the last inserted row after a failure in the
                        // update branch. The Added check keeps an already saved row from being
                        // detached, because only a failed insert is still Added.
                        if (repeaterParam != null && repeaterParam.EntityState == System.Data.EntityState.Added)
                            Entitys.Detach(repeaterParam);
                    }
                }
                // The returned list holds the stored rows loaded before the loop, now carrying the
                // new values. Rows inserted during the loop are not in it.
                return list;
            }
        }
        #endregion
    }
}
