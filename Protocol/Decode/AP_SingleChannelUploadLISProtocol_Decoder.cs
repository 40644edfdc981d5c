/*
 * Wraps raw bytes in an AP_SingleChannelUploadLISProtocol packet, keeps it for
 * CurrAP_SingleChannelUploadLISProtocol and hands it to any _OnGetPrintDataPacket subscriber.
 */
using BELTEDEX.Model;
namespace BELTEDEX.Protocol.Decode
{
    using System.Text;

    /// <summary>
    /// LIS单通道结果上传协议解码类
    /// </summary>
    public class AP_SingleChannelUploadLISProtocol_Decoder
    {
        public StringBuilder sbDecodeResult;
        protected AbstractPacket packet;
        public AbstractPacket Packet
        {
            get { return packet; }
        }
        protected Repeater currRepeater;
        public Repeater CurrRepeater
        {
            get { return currRepeater; }
        }
        protected BELTEDEX.Protocol.ApplicationProtocol.AP_SingleChannelUploadLISProtocol currAP_SingleChannelUploadLISProtocol;
        public BELTEDEX.Protocol.ApplicationProtocol.AP_SingleChannelUploadLISProtocol CurrAP_SingleChannelUploadLISProtocol
        {
            get { return currAP_SingleChannelUploadLISProtocol; }
        }
        public bool Decode(byte[] srcCode)
        {
            currAP_SingleChannelUploadLISProtocol = new BELTEDEX.Protocol.ApplicationProtocol.AP_SingleChannelUploadLISProtocol(srcCode, BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_SingleChannelUploadLISProtocol);
            // The event is raised synchronously, so the handler runs before Decode returns; with
            // no subscriber the packet is only stored.
            if (_OnGetPrintDataPacket != null)
                _OnGetPrintDataPacket(currAP_SingleChannelUploadLISProtocol);
            // Returns true for any input, since Decode itself never inspects srcCode.
            return true;
        }

        public event BELTEDEX.TransportProtocol.OnGetPrintDataPacket _OnGetPrintDataPacket;
    }
}
