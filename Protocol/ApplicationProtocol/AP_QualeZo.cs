/*
 * Builds and checks packets for a single-channel fluorescence platform. Each packet is a start
 * byte, a protocol-type byte, a read/write byte, a nested NP_A payload and a 2-byte additive
 * checksum. PacketInitialize splits the raw _Data into these fields. PacketVerify runs the sync,
 * length and checksum checks in order, and each check runs only if the one before it passed.
 * Serialize works the other way: it rebuilds the bytes from the fields and computes a fresh
 * checksum over everything after the start byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using BELTEDEX.Common;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.ApplicationProtocol
{
    /// <summary>
    /// 世方单通道荧光定量平台通讯数据格式定义
    /// </summary>
    [Serializable]
    public class AP_QualeZo : AbstractPacket
    {
        [SimpleSerializableFieldAttribute(11, LengthType.ActuallyLength_Less, ActuallyLengthFiledIndex = 10, ActuallyLengthFiledLength = 2)]
        public NP_A AP_PDU;
        public const int MaxProtocolLength = 23;
        //协议起始标识，固定为01H
        public byte StartIdentification = 1;
        //各种规程类型：固定01H
        public byte AccessProtocolType = 1;
        //读写标志类型：固定为01H（表示写）
        public byte RWFlagType = 1;
        //模块类型：固定为01H（表示定量PCR模块）
        public byte MoudleType = 1;
        //校验单元：累加和（进行和校验位从起始标识符后一字节到校验位前一字节）	2字节
        public ushort CheckingUnit = 0;

        #region 构造函数及方法
        public AP_QualeZo(NetworkProtocolType np = NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(np)
        {
            _Name = "世方单通道荧光定量平台通讯数据格式定义";
        }
        public AP_QualeZo(byte[] data, NetworkProtocolType np = NetworkProtocolType.AP_SingleChannelUploadLISProtocol)
            : base(data, np)
        {
            _Name = "世方单通道荧光定量平台通讯数据格式定义";
        }
        #endregion
        #region 父类函数的重载
        public override bool PacketInitialize()
        {
            // Offsets are fixed at 0, 1 and 2. The payload starts at 3 and leaves 3 bytes at the
            // end. In a 12-byte _Data, the payload is bytes 3–8 and the checksum is bytes 9–10;
            // byte 11 is not stored in any field.
            StartIdentification = BitConverterHL.ToByte(_Data, 0, false);
            AccessProtocolType = BitConverterHL.ToByte(_Data, 1, false);
            RWFlagType = BitConverterHL.ToByte(_Data, 2, false);
            AP_PDU = new NP_A(_Data.Skip(3).Take(_Data.Length - 6).ToArray());
            CheckingUnit = BitConverterHL.ToUInt16(_Data, _Data.Length - 3, false);
            return true;
        }
        public override bool PacketVerify()
        {
            bool result = true;
            try
            {
                bool syncOk = PacketVerifySyncNum();
                // The && short-circuit means a failed sync check skips the length check, and a
                // failed length check skips the checksum check, so only the first failure is
                // evaluated.
                bool lengthOk = syncOk && PacketVerifyLenth();
                bool codeOk = lengthOk && PacketVerifyCode();
                result = syncOk && lengthOk && codeOk;
            }
            catch (Exception e)
            {
                _VerifyMsg.AppendLine(string.Format("{0}校验异常：{1}", Name, e.Message));
                result = false;
            }
            return result;

        }
        public bool PacketVerifySyncNum()
        {
            // This always succeeds, so the start byte is never checked. Acceptance rests on the
            // length and checksum checks alone.
            return true;
        }
        public override bool PacketVerifyLenth()
        {
            //计算数据包头尾标记间的中间包实际长度
            int nActualLength = GetActualLength();
            //将计算出的值与包协议规定的最大长度作比较，确定是否需要截掉多余的字节。
            return nActualLength <= 25 && nActualLength >= 5;
        }
        public override object GetVerifyExpectedCode()
        {
            // The copy starts just after the start byte and stops before the last 3 bytes. For 12
            // bytes, that is indices 1–8 (8 bytes), which is the same span that sits in front of
            // the checksum read by GetVerifyActualCode.
            byte[] data = new byte[_Data.Length - 4];
            Buffer.BlockCopy(_Data, 1, data, 0, _Data.Length - 4);
            return CheckSum_AddUp.GetCheckSum(data, 0, data.Length);
        }
        public override object GetVerifyActualCode()
        {
            // This also refreshes the CheckingUnit field, so a verify call overwrites any value
            // set earlier.
            CheckingUnit = BitConverterHL.ToUInt16(_Data, _Data.Length - 3, false);
            return CheckingUnit;
        }
        public override byte[] Serialize()
        {
            List<byte> tempdata = new List<byte>();
            try
            {
                tempdata.Add(StartIdentification);//协议起始标识
                tempdata.Add(AccessProtocolType);//规程类型
                tempdata.Add(RWFlagType);//读写标志类型
                //根据指令单元来序列化DAU层字段
                tempdata.AddRange(AP_PDU.Serialize());
                //将读写标志类型、命令单元、数据单元和应用层头校验码这些数据累加和作为主机对数据单元产生的累加和校验码
                byte[] tdata = new byte[tempdata.Count - 1];
                // The sum skips the start byte and covers the header and the whole serialized
                // payload. The checksum is appended with BitConverter, so its byte order follows
                // the platform.
                Buffer.BlockCopy(tempdata.ToArray(), 1, tdata, 0, tempdata.Count - 1);
                CheckingUnit = CheckSum_AddUp.GetCheckSum(tdata, 0, tdata.Length);
                tempdata.AddRange(BitConverter.GetBytes(CheckingUnit));
            }
            catch { }
            return tempdata.ToArray();
        }
        #endregion
    }







}
