/*
 * Builds the byte frame for the write-ID-card command. The start address, data length and
 * parameter bytes go into a MAP_CDU_Command0F. That unit is wrapped in MAP_A, MAP_A in NP_A, and
 * NP_A in AP_Nordatix together with the function protocol type. The resulting Data is passed
 * through AP_Nordatix_TransferredMeaning.TransferredForSend. Encode calls CreateMAP_CDU itself,
 * and both store the last built unit in _MAP_CDU.
 */
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Protocol.Encode
{
    /// <summary>
    /// 写入ID卡（命令码0F） 编码器类定义。
    /// </summary>
    public class AP_Nordatix_EncoderForCommand0F : AP_Nordatix_Encoder
    {

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AP_Nordatix_EncoderForCommand0F()
        {
            // The function protocol type is set at construction, before Encode writes it into the
            // AP_Nordatix header.
            this.InitializeComponent();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化函数
        /// </summary>
        public override void InitializeComponent()
        {
            enumFunctionProtocolType = EnumFunctionProtocolType.写入ID卡;
                      
        }

        /// <summary>
        /// 编码函数
        /// 创建MAP_CDU
        /// </summary>
        /// <returns>MAP_CDU</returns>
        public MAP_CDU CreateMAP_CDU( ushort WriteIDCardStartAddress,
ushort WriteIDCardDataLength,
List<byte> ParamValue)
        {
            // Built for the AP_Nordatix network type, matching the outer layers Encode creates.
            MAP_CDU_Command0F m_MAP_CDU = new MAP_CDU_Command0F(NetworkProtocolType.AP_Nordatix);
            m_MAP_CDU.WriteIDCardStartAddress = WriteIDCardStartAddress;
            m_MAP_CDU.WriteIDCardDataLength = WriteIDCardDataLength;
            m_MAP_CDU.ParamValue = ParamValue;
            // Kept on the encoder so the last built command unit stays available after the call.
            this._MAP_CDU = m_MAP_CDU;
            return this._MAP_CDU;
        }


        /// <summary>
        /// 编码函数
        /// 返回byte数组，该编码结果可以直接往网络上发送
        /// </summary>
        /// <returns>byte数组</returns>        
        public byte[] Encode(ushort WriteIDCardStartAddress,
ushort WriteIDCardDataLength,
List<byte> ParamValue)
        {
            MAP_A mMAP_A = new MAP_A(NetworkProtocolType.AP_Nordatix);
            this._MAP_CDU = this.CreateMAP_CDU(WriteIDCardStartAddress,
WriteIDCardDataLength,
ParamValue);
            mMAP_A.MAP_CDU = this._MAP_CDU;
            NP_A mNP_A = new NP_A();
            // The layers are nested inside out, so each outer layer is given a fully built inner
            // one.
            mNP_A.NP_PDU = mMAP_A;
      
            this._AP_Nordatix = new AP_Nordatix(NetworkProtocolType.AP_Nordatix);
            this._AP_Nordatix.FunctionProtocolType = (byte)this._EnumFunctionProtocolType;
            this._AP_Nordatix.AP_PDU = mNP_A;
            // Data is read only after all layers and the function type have been set.
            byte[] ret = AccessProtocol.AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            return ret.ToArray<byte>();
        }
        #endregion
    }
}
