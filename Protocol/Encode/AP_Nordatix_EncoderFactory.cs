/*
 * Builds outgoing AP_Nordatix frames. EncodeCommand nests a command CDU inside MAP_A, wraps that
 * in NP_A and then in an AP_Nordatix frame, and escapes the frame bytes for sending. The Encode
 * overloads instead take a per-command encoder from CreateEncoder and return what it produces.
 */
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;
using System.Linq;

namespace BELTEDEX.Protocol.Encode
{
    public class AP_Nordatix_EncoderFactory
    {
        /// <summary>
        /// Holds the frame built by the latest EncodeCommand call and is null before the first
        /// call. CreateEncoder and Encode do not change it.
        /// </summary>
        protected AP_Nordatix _AP_Nordatix;
        public AP_Nordatix Packet { get { return _AP_Nordatix; } }

        public AP_Nordatix_EncoderFactory()
        {
            InitializeComponent();
        }

        public void InitializeComponent()
        {
        }

        public byte[] EncodeCommand(EnumFunctionProtocolType EnumFunctionProtocolType, NetworkProtocolType np = NetworkProtocolType.AP_Nordatix)
        {
            // The monitoring layer is always built with AP_Nordatix, and np only sets its
            // MonitorProtocolCode fields.
            MAP_A map_a = new MAP_A(NetworkProtocolType.AP_Nordatix);
            map_a.MonitorProtocolCode = np;
            map_a.MAP_CDU = MAP_CDU_CommandFactory.CreateMAP_CDU(EnumFunctionProtocolType);
            map_a.MAP_CDU.MonitorProtocolCode = np;

            NP_A np_a = new NP_A();
            np_a.MonitorProtocolCode = np;
            np_a.NP_PDU = map_a;

            _AP_Nordatix = new AP_Nordatix(NetworkProtocolType.AP_Nordatix);
            // The enum's numeric value goes into the frame as its function byte.
            _AP_Nordatix.FunctionProtocolType = (byte)EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = np_a;

            //数据转义
            byte[] dataOut = AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            // ToArray returns a new copy of the escaped bytes.
            return dataOut.ToArray();
        }

        public virtual AP_Nordatix_Encoder CreateEncoder(EnumFunctionProtocolType enumFunctionProtocolType)
        {
            // Created first as the fallback for function types that have no case below, and
            // discarded when a case matches.
            AP_Nordatix_Encoder encoder = new AP_Nordatix_Encoder(enumFunctionProtocolType);
            switch (enumFunctionProtocolType)
            {
                case EnumFunctionProtocolType.荧光测试:
                    encoder = new AP_Nordatix_EncoderForCommand01();
                    break;
                case EnumFunctionProtocolType.读取ID卡数据:
                    encoder = new AP_Nordatix_EncoderForCommand08();
                    break;
                case EnumFunctionProtocolType.A4打印数据上传:
                    encoder = new AP_Nordatix_EncoderForCommand0D();
                    break;
                case EnumFunctionProtocolType.写入ID卡:
                    encoder = new AP_Nordatix_EncoderForCommand0F();
                    break;
                case EnumFunctionProtocolType.下发结果说明:
                    encoder = new AP_Nordatix_EncoderForCommand0E();
                    break;
            }
            return encoder;
        }
        
        public virtual byte[] Encode(EnumFunctionProtocolType enumFunctionProtocolType)
        {
            // Encodes with whatever default content the chosen encoder supplies, while the next
            // overload passes in the caller's MAP_CDU.
            AP_Nordatix_Encoder encoder = CreateEncoder(enumFunctionProtocolType);
            return encoder.Encode();
        }

        public virtual byte[] Encode(EnumFunctionProtocolType enumFunctionProtocolType, MAP_CDU inPutMAP_CDU)
        {
            AP_Nordatix_Encoder encoder = CreateEncoder(enumFunctionProtocolType);
            return encoder.Encode(inPutMAP_CDU);
        }

    }
}
