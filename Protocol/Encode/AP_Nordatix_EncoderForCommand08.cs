/*
 * Builds the outgoing frame for the read-ID-card-data command. The start address and length go
 * into a MAP_CDU_Command08, which is wrapped in a MAP_A, then an NP_A, then an AP_Nordatix frame
 * tagged with the function type, and the frame bytes are passed through TransferredForSend. Each
 * Encode call replaces the encoder's stored _MAP_CDU and _AP_Nordatix.
 */
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using System.Linq;

namespace BELTEDEX.Protocol.Encode
{
    /// <summary>
    /// 协议编码类
    /// </summary>
    public class AP_Nordatix_EncoderForCommand08 : AP_Nordatix_Encoder
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AP_Nordatix_EncoderForCommand08()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化编码数据
        /// </summary>
        public override void InitializeComponent()
        {
            //--------FunctionProtocolData----------
            //读取ID卡数据
            enumFunctionProtocolType = EnumFunctionProtocolType.读取ID卡数据;
        }

        /// <summary>
        /// 创建应用单元
        /// </summary>
        /// <returns>应用数据单元</returns>
        public MAP_CDU CreateMAP_CDU(ushort ReadIDCardDataLength, ushort ReadIDCardStartAddress)
        {
            MAP_CDU_Command08 command = new MAP_CDU_Command08();
            command.ReadIDCardDataLength = ReadIDCardDataLength;
            command.ReadIDCardStartAddress = ReadIDCardStartAddress;
            _MAP_CDU = command;
            return _MAP_CDU;
        }

        /// <summary>
        /// 编码输入的命令码
        /// </summary>
        /// <param name="ReadIDCardStartAddress">读取ID卡起始地址</param>
        /// <param name="ReadIDCardDataLength">读取ID卡数据长度</param>
        /// <returns>命令数组</returns>
        public byte[] Encode(ushort ReadIDCardStartAddress, ushort ReadIDCardDataLength)
        {
            MAP_A map_A = new MAP_A();
            // CreateMAP_CDU takes length first and address second, the reverse of Encode's
            // parameter order, so the arguments are swapped here on purpose.
            _MAP_CDU = this.CreateMAP_CDU(ReadIDCardDataLength, ReadIDCardStartAddress);
            map_A.MAP_CDU = _MAP_CDU;

            NP_A np_A = new NP_A();
            np_A.NP_PDU = map_A;

            // A new frame is made on each call, so nothing carries over from an earlier Encode.
            _AP_Nordatix = new AP_Nordatix();
            _AP_Nordatix.FunctionProtocolType = (byte)_EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = np_A;

            // The returned bytes are the transformed frame, not the raw _AP_Nordatix.Data.
            var transFormData = AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            return transFormData.ToArray();
        }

    }
}
