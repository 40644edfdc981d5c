using System;
using System.Linq;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.Encode
{
    /// <summary>
    /// 下发结果说明（命令码0E） 编码器类定义。
    /// </summary>
    public class AP_Nordatix_EncoderForCommand0E : AP_Nordatix_Encoder
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AP_Nordatix_EncoderForCommand0E()
        {
            // The base constructor has already called the override, so this second call only sets
            // the same value again.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        public override void InitializeComponent()
        {
            enumFunctionProtocolType = EnumFunctionProtocolType.下发结果说明;
        }

        /// <summary>
        /// 创建MAP_CDU，长度字段取子项名称和结果说明的GBK字节数
        /// </summary>
        /// <param name="SubItemName">子项名称</param>
        /// <param name="ResultData">结果说明</param>
        /// <returns>MAP_CDU</returns>
        public MAP_CDU CreateMAP_CDU(string SubItemName, string ResultData)
        {
            MAP_CDU_Command0E m_MAP_CDU = new MAP_CDU_Command0E(NetworkProtocolType.AP_Nordatix);
            // The length fields hold byte counts, not character counts. The name length is one
            // byte (0 to 255) and the result length two bytes (0 to 65535).
            m_MAP_CDU.SubItemNameLength = (byte)BitConverterHL.GetBytes(SubItemName).Length;
            m_MAP_CDU.SubItemName = SubItemName;
            m_MAP_CDU.ResultDataLength = (UInt16)BitConverterHL.GetBytes(ResultData).Length;
            m_MAP_CDU.ResultData = ResultData;
            this._MAP_CDU = m_MAP_CDU;
            return this._MAP_CDU;
        }

        /// <summary>
        /// 编码函数
        /// 返回byte数组，该编码结果可以直接往网络上发送
        /// </summary>
        /// <param name="SubItemName">子项名称</param>
        /// <param name="ResultData">结果说明</param>
        /// <returns>byte数组</returns>
        public byte[] Encode(string SubItemName, string ResultData)
        {
            MAP_A mMAP_A = new MAP_A(NetworkProtocolType.AP_Nordatix);
            // Calls the string overload of CreateMAP_CDU, not the virtual parameterless one, so
            // the command factory is bypassed.
            mMAP_A.MAP_CDU = this.CreateMAP_CDU(SubItemName, ResultData);
            NP_A mNP_A = new NP_A();
            mNP_A.NP_PDU = mMAP_A;

            this._AP_Nordatix = new AP_Nordatix(NetworkProtocolType.AP_Nordatix);
            this._AP_Nordatix.FunctionProtocolType = (byte)this._EnumFunctionProtocolType;
            this._AP_Nordatix.AP_PDU = mNP_A;
            byte[] ret = AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            return ret.ToArray<byte>();
        }
    }
}
