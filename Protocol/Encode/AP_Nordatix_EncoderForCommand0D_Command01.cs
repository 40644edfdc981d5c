/*
 * Builds outgoing frames for two function types, A4 print-data upload and fluorescence test. Each
 * Encode creates a command unit, nests it in MAP_A, then NP_A, then an AP_Nordatix frame that
 * carries the function-type byte, and escapes the frame bytes for sending. The created command
 * unit and frame stay in the inherited fields _MAP_CDU and _AP_Nordatix after the call.
 */
using System.Linq;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;

namespace BELTEDEX.Protocol.Encode
{
    public class AP_Nordatix_EncoderForCommand0D : AP_Nordatix_Encoder
    {
        public AP_Nordatix_EncoderForCommand0D()
            : base()
        {
            // Sets the function type of this encoder when it is constructed, before any Encode
            // call.
            InitializeComponent();
        }
        public override void InitializeComponent()
        {
            enumFunctionProtocolType = EnumFunctionProtocolType.A4打印数据上传;
        }
        public MAP_CDU CreateMAP_CDU(AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct)
        {
            MAP_CDU_Command0D oMAP_CDU_Command0D = new MAP_CDU_Command0D(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            oMAP_CDU_Command0D.AP_Nordatix_A4PrintDataStruct = AP_Nordatix_A4PrintDataStruct;
            // The unit is stored in _MAP_CDU as well as returned, so that field holds the most
            // recently built command.
            _MAP_CDU = oMAP_CDU_Command0D;
            return _MAP_CDU;
        }
        /// <summary>
        /// Wraps the command unit as MAP_A inside NP_A inside AP_Nordatix, then escapes the
        /// finished frame. The escaping must run last so that it covers the fields the outer layers
        /// add.
        /// </summary>
        public byte[] Encode(AP_Nordatix_A4PrintDataStruct AP_Nordatix_A4PrintDataStruct)
        {
            MAP_A _MAP_A = new MAP_A(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _MAP_CDU = CreateMAP_CDU(AP_Nordatix_A4PrintDataStruct);
            _MAP_A.MAP_CDU = _MAP_CDU;
            NP_A _NP_A = new NP_A();
            _NP_A.NP_PDU = _MAP_A;
            _AP_Nordatix = new AccessProtocol.AP_Nordatix(NetworkProtocol.NetworkProtocolType.AP_Nordatix);

            _AP_Nordatix.FunctionProtocolType = (byte)_EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = _NP_A;
            byte[] dataTemp = AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            // LINQ ToArray returns a new array holding the escaped bytes.
            return dataTemp.ToArray();

        }
    }
    public class AP_Nordatix_EncoderForCommand01 : AP_Nordatix_Encoder
    {
        public override void InitializeComponent()
        {
            enumFunctionProtocolType = EnumFunctionProtocolType.荧光测试;
        }
        /// <summary>
        /// Unlike the A4 encoder, this method does not store the unit; Encode assigns it to
        /// _MAP_CDU itself.
        /// </summary>
        public MAP_CDU CreateMAP_CDU(EnumFLUORESCENCETestCommandType enumFLUORESCENCETestCommandType)
        {
            MAP_CDU oMapCdu = new MAP_CDU(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            // The numeric value of the command type becomes the single command-identity byte.
            oMapCdu.CommandIdentity = (byte)enumFLUORESCENCETestCommandType;
            return oMapCdu;
        }
        /// <summary>
        /// Uses the same nesting and escaping as the A4 encoder, but the inner unit is a plain
        /// MAP_CDU whose only field set here is the command byte.
        /// </summary>
        public byte[] Encode(EnumFLUORESCENCETestCommandType enumFLUORESCENCETestCommandType)
        {
            MAP_A _MAP_A = new MAP_A(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _MAP_CDU = CreateMAP_CDU(enumFLUORESCENCETestCommandType);
            _MAP_A.MAP_CDU = _MAP_CDU;
            NP_A _NP_A = new NP_A();
            _NP_A.NP_PDU = _MAP_A;
            _AP_Nordatix = new AccessProtocol.AP_Nordatix(NetworkProtocol.NetworkProtocolType.AP_Nordatix);

            _AP_Nordatix.FunctionProtocolType = (byte)_EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = _NP_A;
            byte[] dataTemp = AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            return dataTemp.ToArray();

        }
    }
}
