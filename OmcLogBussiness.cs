using System;
using BELTEDEX.DAL;
using BELTEDEX.Model;

namespace BELTEDEX
{
    /// <summary>
    /// 日志更新代理
    /// </summary>
    /// <param name="log">新写入的日志</param>
    public delegate void OnUpDateLog(OmcLog log);

    /// <summary>
    /// 功能：把收发的数据帧写入通信日志(OmcLog)，并通知界面
    /// </summary>
    public class OmcLogBussiness
    {
        private OmcLogService omcLogService = new OmcLogService();

        /// <summary>
        /// 日志更新事件
        /// </summary>
        public event OnUpDateLog _OnUpDateLog;

        /// <summary>
        /// 发送日志（服务端->设备）
        /// </summary>
        public void AddSendLog(byte[] data, Repeater repeater)
        {
            string name = GetRepeaterName(repeater);
            // Direction 1 marks a send and 2 a receive. The device name is the log origin in both
            // directions.
            AddLog(data, "服务端", name, name, 1);
        }

        /// <summary>
        /// 接收日志（设备->服务端）
        /// </summary>
        public void AddReceiveLog(byte[] data, Repeater repeater)
        {
            string name = GetRepeaterName(repeater);
            AddLog(data, name, "服务端", name, 2);
        }

        /// <summary>
        /// 设备名称，没有当前设备时为“未知设备”
        /// </summary>
        private string GetRepeaterName(Repeater repeater)
        {
            return repeater == null ? "未知设备" : repeater.RepeaterNameCH;
        }

        /// <summary>
        /// 写入一条信息类日志，内容为数据帧的十六进制文本
        /// </summary>
        private void AddLog(byte[] data, string sender, string receiver, string logOrigin, short infoDirection)
        {
            // A null frame writes no record and raises no event.
            if (data == null) return;
            // The new ID is the current largest plus one. The frame is stored as spaced hex pairs,
            // e.g. {0x0A, 0xFF} becomes "0A FF".
            OmcLog log = OmcLog.CreateOmcLog(omcLogService.GetMaxLID() + 1, DateTime.Now, sender, receiver, logOrigin,
                infoDirection, BitConverter.ToString(data).Replace("-", " "), 0, 0);
            omcLogService.Add(log);
            // Subscribers are told only after the record has been stored.
            if (_OnUpDateLog != null)
            {
                _OnUpDateLog(log);
            }
        }
    }
}
