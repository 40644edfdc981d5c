/*
 * Queries the OmcLog message log with optional filters and returns the matching rows as a
 * DataTable, with numeric codes turned into text labels; it can also empty the whole log table.
 */
namespace BELTEDEX.DAL
{
    using BELTEDEX.Common;
    using System;
    using System.Data;
    using System.Linq;

    // 消息日志DAL
    public class LogService : BaseService
    {
        // 按条件查询消息
        public DataTable GetListByQuery(string logOrigin, string sender, string receiver, int infoDirection, int logType, int infoType, DateTime? startDateTime, DateTime? endDateTime)
        {

            // AsEnumerable switches to LINQ to Objects, so every OmcLog row is read and each
            // filter below runs in memory, where string.Contains is case-sensitive.
            var query = Entitys.OmcLog.AsEnumerable();

            if (!string.IsNullOrEmpty(logOrigin))
            {
                query = query.Where(p => p.LogOrigin.Contains(logOrigin));
            }
            if (!string.IsNullOrEmpty(sender))
            {
                query = query.Where(p => p.Sender.Contains(sender));
            }
            if (!string.IsNullOrEmpty(receiver))
            {
                query = query.Where(p => p.Receiver.Contains(receiver));
            }
            // A value of -1 turns a numeric filter off; any other value is cast to byte first, so
            // only its low eight bits count, e.g. 300 becomes 44.
            if (infoDirection != -1)
            {
                query = query.Where(p => p.InfoDirection.Equals((short)(byte)infoDirection));
            }
            if (logType != -1)
            {
                query = query.Where(p => p.LogType.Equals((short)(byte)logType));
            }
            if (infoType != -1)
            {
                query = query.Where(p => p.InfoType.Equals((short)(byte)infoType));
            }
            if (startDateTime.HasValue)
            {
                // Both date bounds are inclusive, and a null bound adds no filter.
                query = query.Where(p => p.LogTime >= startDateTime);
            }
            if (endDateTime.HasValue)
            {
                query = query.Where(p => p.LogTime <= endDateTime);
            }
            // Codes outside the listed values show as 未定义 instead of failing; InfoDirection knows
            // 0 to 3, InfoType 0 to 2 and LogType 0 and 1.
            var selectQuery = query.Select(a => new
            {
                a.LID,
                a.LogTime,
                InfoType = a.InfoType == 0 ? "信息" : (a.InfoType == 1) ? "告警" : (a.InfoType == 2) ? "错误" : "未定义",
                InfoDirection = a.InfoDirection == 0 ? "客户端->服务端" : a.InfoDirection == 1 ? "服务端->设备" : (a.InfoDirection == 2) ? "设备->服务端" : (a.InfoDirection == 3) ? "服务端->客户端" : "未定义",
                a.Sender,
                a.Receiver,
                a.LogOrigin,
                a.InfoContent,
                LogType = a.LogType == 0 ? "信息" : (a.LogType == 1) ? "告警" : "未定义",
            });
            return LINQToDataTable(selectQuery);
        }

        // 清空消息日志表
        public bool ClearAllLog()
        {
            try
            {
                // ExecuteStoreCommand sends the SQL straight to the database without going through
                // tracked entities; any exception here or in Commit is caught and reported as
                // false.
                Entitys.ExecuteStoreCommand("delete from OmcLog");
                this.Commit();
                return true;
            }
            catch
            {
                return false;
            }
        }


    }
}
