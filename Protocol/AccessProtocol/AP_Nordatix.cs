/*
 * Builds and parses frames of the Nordatix access protocol. A frame is STX, a two-byte length, the
 * function, instrument and company type bytes, the NP_A payload, a two-byte checksum and ETX.
 * Serialize assembles that layout from the public fields and marks the packet as sent, while
 * PacketInitialize splits received bytes back into those fields and marks it as received.
 * PacketVerify, PacketVerifyLenth and the two code getters check a received frame, and the
 * checksum covers every byte between STX and the checksum itself.
 */
using BELTEDEX.Protocol.AccessProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace BELTEDEX.Protocol.AccessProtocol
{
    public class AP_Nordatix : AbstractPacket
    {
        public const int MaxProtocolLength = 1500;
        #region 公有属性
        public BELTEDEX.Protocol.NetworkProtocol.NP_A AP_PDU;
        public byte AccessProtocolType = 0x01;//协议类型
        public byte StartIdentification = AP_Nordatix_TransferredMeaning.STX;//起始字节
        public UInt16 FrameDataLength = 0x09;//数据长度  从功能协议类型开始校验和前一个字节
        public byte FunctionProtocolType = 0x07;//功能协议类型
        public byte InstrumentProtocolType = 0x00;//仪器协议类型
        public byte CompanyProtocolType = 0x01;//公司协议类型
        public UInt16 CheckingUnit = 0x0000;//校验单元  从功能协议类型开始到校验和的前一字节求和码
        public byte EndIdentification = AP_Nordatix_TransferredMeaning.ETX;//结束字节
        #endregion

        #region 增加的属性
        public EnumSendReceiveFlagType EnumSendReceiveFlagType = EnumSendReceiveFlagType.UnKnown;
        #endregion
        public AP_Nordatix(BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType np = BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(np)
        {
            _Name = "Nordatix协议";
        }
        public AP_Nordatix(byte[] data, BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType np = BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            : base(data, np)
        {
            _Name = "Nordatix协议";
        }
        public override bool PacketInitialize()
        {
            this.EnumSendReceiveFlagType = EnumSendReceiveFlagType.Receive;

            // Nine bytes is a frame with an empty payload: STX, two length bytes, three type
            // bytes, two checksum bytes and ETX.
            if (_Data == null || _Data.Length < 9)//剔除小于最短协议数据长度的数据
            {
                return false;
            }

            StartIdentification = BitConverterHL.ToByte(_Data, 0, false);
            FrameDataLength = BitConverterHL.ToUInt16(_Data, 1, true);
            FunctionProtocolType = BitConverterHL.ToByte(_Data, 3, false);
            InstrumentProtocolType = BitConverterHL.ToByte(_Data, 4, false);
            CompanyProtocolType = BitConverterHL.ToByte(_Data, 5, false);

            // The payload is whatever lies between the 6-byte header and the 3-byte trailer,
            // measured from the array length rather than from FrameDataLength. For example, a
            // 12-byte frame gives a 3-byte payload at offsets 6 to 8.
            AP_PDU = new NetworkProtocol.NP_A(_Data.Skip(6).Take(_Data.Length - 9).ToArray());

            // The checksum sits at Length-3 and Length-2, and the end byte is last. Length and
            // checksum are read high byte first, as Serialize writes them.
            CheckingUnit = BitConverterHL.ToUInt16(_Data, _Data.Length - 3, true);
            EndIdentification = BitConverterHL.ToByte(_Data, _Data.Length - 1, false);

            return true;
        }
        /// <summary>
        /// 协议校验
        /// </summary>
        public override bool PacketVerify()
        {
            bool ret = true;

            try
            {
                bool bStatus_PacketVerifySyncNum = PacketVerifySyncNum();
                bool bStatus_PacketVerifyCheckingUnit = true;
                bool bStatus_PacketVerifyCode = PacketVerifyCode();

                if (bStatus_PacketVerifySyncNum
                    && bStatus_PacketVerifyCheckingUnit
                    && bStatus_PacketVerifyCode)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                // An exception raised during the checks is recorded in _VerifyMsg together with
                // the packet name, and the check counts as failed.
                _VerifyMsg.AppendLine(string.Format("{0}校验异常：{1}", Name, ex.Message));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 协议起始序列号校验
        /// </summary>
        /// <returns>true表示起始序列号正确，false表示起始序列号校验失败</returns>
        public bool PacketVerifySyncNum()
        {
            bool ret = true;

            // Reads the fields that PacketInitialize fills from the received bytes, so it runs
            // after parsing; the frame must open with STX and close with ETX.
            if (StartIdentification == AP_Nordatix_TransferredMeaning.STX && EndIdentification == AP_Nordatix_TransferredMeaning.ETX)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 测试数据帧长度获取检验
        /// </summary>
        public override bool PacketVerifyLenth()
        {
            bool ret = true;
            int len = GetActualLength();

            // Accepts actual lengths from 9 up to MaxProtocolLength + 2 = 1502 inclusive, so 1502
            // passes and 1503 fails. Each failing check only clears ret, so it is never set back
            // to true.
            if (len > AP_Nordatix.MaxProtocolLength + 2)//判断数据最大长度是否超出设定值
            {
                ret = false;
            }

            if (len < 9)//剔除小于起始字节代表的最短协议数据长度
            {
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// 获取待校验码
        /// </summary>
        /// <returns></returns>
        public override object GetVerifyExpectedCode()
        {
            // Sums Length - 4 bytes starting at offset 1, which skips STX, the two checksum bytes
            // and ETX. For an 11-byte frame that is offsets 1 to 7, the same span that Serialize
            // sums.
            byte[] btTemp = new byte[_Data.Length - 4];
            Buffer.BlockCopy(_Data, 1, btTemp, 0, _Data.Length - 4);
            return CheckSum_Complement.GetCheckSum(btTemp, 0, btTemp.Length);
        }
        /// <summary>
        /// 获取实际传输的校验码，根据具体通信报文截取
        /// </summary>
        public override object GetVerifyActualCode()
        {
            // Reads the transmitted checksum from offsets Length-3 and Length-2 and also stores it
            // in CheckingUnit.
            CheckingUnit = BitConverterHL.ToUInt16(_Data, _Data.Length - 3, true);
            return CheckingUnit;
        }

        /// <summary>
        /// 组包
        /// </summary>
        /// <returns></returns>
        public override byte[] Serialize()
        {
            List<byte> myList = new List<byte>();
            try
            {
                this.EnumSendReceiveFlagType = EnumSendReceiveFlagType.Send;

                myList.Add(StartIdentification);
                myList.Add(FunctionProtocolType);
                myList.Add(InstrumentProtocolType);
                myList.Add(CompanyProtocolType);
                // Without a payload the frame comes out at the 9-byte minimum.
                if (AP_PDU != null)
                    myList.AddRange(AP_PDU.Serialize());

                // At this point the list holds STX, the three type bytes and the payload. The
                // length is Count minus STX, plus 2 for the length field and 2 for the checksum,
                // so it counts every byte except STX and ETX. For example, a 2-byte payload gives
                // Count 6 and length 9 in an 11-byte frame.
                FrameDataLength = (UInt16)(myList.Count - 1 + 2 + 2);
                // Inserted right after STX, so the checksum span below starts with the length
                // bytes.
                myList.InsertRange(1, BitConverterHL.GetBytes(FrameDataLength, false));
                //校验码
                byte[] btTemp = new byte[myList.Count - 1];
                // Copies everything after STX, meaning the length, the type bytes and the payload,
                // as the checksum input; neither the checksum nor ETX is in the list yet.
                Buffer.BlockCopy(myList.ToArray(), 1, btTemp, 0, myList.Count - 1);
                CheckingUnit = CheckSum_Complement.GetCheckSum(btTemp, 0, btTemp.Length);
                myList.AddRange(BitConverterHL.GetBytes(CheckingUnit, false));

                myList.Add(EndIdentification);
            }
            catch
            {
                // A layer that fails gives no frame.
                return null;
            }
            return myList.ToArray();
        }
    }
}
