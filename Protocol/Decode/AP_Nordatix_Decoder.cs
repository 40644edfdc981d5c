/*
 * Base class for decoders of received AP_Nordatix data: each subclass implements Decode, which
 * returns a success flag, and can use the log builder, packet and device fields declared here.
 */
using System.Collections.Generic;
using System.Text;

namespace BELTEDEX.Protocol.Decode
{
    public abstract class AP_Nordatix_Decoder
    {

        /// <summary>
        /// 解码日志
        /// </summary>
        public StringBuilder sbDecodeResult;
        /// <summary>
        /// 当前解码过程产生的协议包封装对象
        /// </summary>
        protected Protocol.AccessProtocol.AP_Nordatix packet;
        public bool forwardOn = true;
        /// <summary>
        /// 当前设备对象
        /// </summary>
        protected Model.Repeater currRepeater;

        public BELTEDEX.Protocol.AbstractPacket Packet
        {
            get
            {
                return this.packet;
            }
        }
        public Model.Repeater CurrRepeater
        {
            get { return currRepeater; }
        }


        #region 事件托管处理

        public event TransportProtocol.OnUpDateParams _OnUpDateParams;
        public event TransportProtocol.OnGetIDCardContent _OnGetIDCardContent;
        public event TransportProtocol.OnGetFLUORESCENCETestPacket _OnGetFLUORESCENCETestPacket;
        public event TransportProtocol.OnGetPrintDataPacket _OnGetPrintDataPacket;
         #endregion

        /// <summary>
        /// Splits the data into 4-byte big-endian signed integers and stores each as a float,
        /// converting the integer value instead of reinterpreting its bits, so 00 00 01 02 gives
        /// 258.0. Bytes beyond the last full group of four are ignored, so 10 bytes give two
        /// values.
        /// </summary>
        protected List<float> DecodeCommand(byte[] _Data)
        {
            List<float> values = new List<float>();
            for (int i = 0; i < _Data.Length / 4; i += 1)
            {
                float value_f = BitConverterHL.ToInt32(_Data, i * 4, true);
                values.Add(value_f);
            }
            return values;
        }

        public abstract bool Decode(byte[] srcCode);
    }
}
