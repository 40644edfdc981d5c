/*
 * Decodes one received AP_Nordatix frame and hands the result to listeners. Decode un-escapes the
 * raw bytes and wraps them in an AP_Nordatix packet. Only if the packet passes verification does
 * it dispatch on the function type to one command decoder, which reads the payload from
 * AP_PDU.NP_PDU.MAP_CDU.Data. The numbers land in DecodeResult, the text in sbDecodeResult, and
 * one of five events carries the decoder or the results to subscribers. All of this state is
 * replaced on each call, so the properties describe only the last frame, and concurrent calls
 * would share these fields.
 */
using System.Collections.Generic;
using System.Text;
using BELTEDEX.Protocol.Decode;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.NetworkProtocol;

using BELTEDEX.Model;
using BELTEDEX.BLL;
using BELTEDEX.TransportProtocol;


namespace BELTEDEX.Protocol.Decode
{
    /// <summary>
    /// AP-Nordatix协议解码器工厂
    /// </summary>
    public class AP_Nordatix_DecoderFactory
    {
        /// <summary>
        /// 解码结果数据
        /// </summary>
        protected List<float> decodeResult = new List<float>();
        /// <summary>
        /// 解码结果字符
        /// </summary>
        public StringBuilder sbDecodeResult;
        /// <summary>
        /// 构造方法
        /// </summary>
        public AP_Nordatix_DecoderFactory()
        {
            this.InitializeComponent();
        }
        public void InitializeComponent()
        {
             
        }

        /// <summary>
        /// 解码结果数据
        /// </summary>
        public List<float> DecodeResult
        {
            get
            {
                return decodeResult;
            }
        }
        /// <summary>
        /// Kept after Decode returns, but Decode disposes it first, so Packet returns an already
        /// disposed object.
        /// </summary>
        protected AP_Nordatix packet;
        public AbstractPacket Packet
        {
            get
            {
                return packet;
            }
        }
        /// <summary>
        /// Decode sets this to null at its start.
        /// </summary>
        protected Repeater currRepeater;
        public Repeater CurrRepeater
        {
            get
            {
                return currRepeater;
            }
        }

        #region 事件处理
        /// <summary>
        /// Each event is raised synchronously inside Decode, on the caller's thread, after the
        /// decoder has filled its results.
        /// </summary>
        public event OnUpDateParams _OnUpDateParams;
        public event OnGetIDCardContent _OnGetIDCardContent;
        public event OnGetFLUORESCENCETestPacket _OnGetFLUORESCENCETestPacket;
        public event OnGetPrintDataPacket _OnGetPrintDataPacket;
        public event OnGetFInstrumentSearchPacket _OnGetFInstrumentSearchPacket;
        #endregion

        #region 解码总方法
        public virtual List<float> Decode(byte[] dataIn, NetworkProtocol.NetworkProtocolType np = NetworkProtocol.NetworkProtocolType.AP_Nordatix)
        {
            // These are new objects rather than cleared ones, so lists and builders handed out by
            // earlier calls keep their content.
            decodeResult = new List<float>();
            sbDecodeResult = new StringBuilder();
            currRepeater = null;

            // Escape sequences are undone before parsing; the packet is built from the restored
            // bytes, not from dataIn.
            byte[] dataPreHandle = AP_Nordatix_TransferredMeaning.TransferredForReceive(dataIn);

            packet = new AP_Nordatix(dataPreHandle);
            // A frame that fails verification raises no event and returns an empty list.
            if (packet.IsVerifyPass)
            {
                // An unknown function type matches no case and leaves the result empty. Each case
                // builds a new decoder, so no decoder state carries over between frames.
                switch (packet.FunctionProtocolType)
                {
                    case (byte)EnumFunctionProtocolType.荧光测试:
                        #region 获取探测板硬件信息
                        {
                            AP_Nordatix_DecoderForCommand01 aP_A_Decoder01 = new AP_Nordatix_DecoderForCommand01();
                            aP_A_Decoder01.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            // The decoder's list itself is stored, not a copy, so handlers and the
                            // caller share one list.
                            this.decodeResult = aP_A_Decoder01.DecodeResult;

                            sbDecodeResult.AppendLine(aP_A_Decoder01.ToString());

                            if (_OnGetFLUORESCENCETestPacket != null)
                                _OnGetFLUORESCENCETestPacket(aP_A_Decoder01);      //事件（荧光测试数据）                   
                        }
                        #endregion
                        break;
                    case (byte)EnumFunctionProtocolType.条码扫描:
                        #region 荧光计数结果数据
                        {
                            AP_Nordatix_DecoderForCommand06 aP_A_Decoder06 = new AP_Nordatix_DecoderForCommand06();
                            aP_A_Decoder06.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            this.decodeResult = aP_A_Decoder06.DecodeResult;
                            sbDecodeResult.AppendLine(aP_A_Decoder06.ToString());

                            if (_OnUpDateParams != null)
                                _OnUpDateParams(decodeResult, sbDecodeResult.ToString());       //事件（荧光测试数据）
                        }
                        #endregion
                        break;
                    case (byte)EnumFunctionProtocolType.读取ID卡数据:
                        #region 读卡片数据（新卡片）
                        {
                            AP_Nordatix_DecoderForCommand08 aP_A_Decoder08 = new AP_Nordatix_DecoderForCommand08();
                            // This case does not copy DecodeResult, so Decode returns an empty
                            // list for it.
                            aP_A_Decoder08.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            sbDecodeResult.AppendLine(aP_A_Decoder08.ToString());

                            if (_OnGetIDCardContent != null)
                                _OnGetIDCardContent(aP_A_Decoder08);        //事件（卡片内容）
                        }
                        #endregion
                        break;

                    case (byte)EnumFunctionProtocolType.检测ID卡:
                        #region 新卡片自定义峰
                        {
                            AP_Nordatix_DecoderForCommand09 aP_A_Decoder09 = new AP_Nordatix_DecoderForCommand09();
                            aP_A_Decoder09.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            this.decodeResult = aP_A_Decoder09.DecodeResult;
                            sbDecodeResult.AppendLine(aP_A_Decoder09.ToString());

                            if (_OnUpDateParams != null)
                                _OnUpDateParams(decodeResult, sbDecodeResult.ToString());       //事件（荧光测试数据）
                        }
                        #endregion
                        break;
                    case (byte)EnumFunctionProtocolType.数据打印:
                        #region 卡测试命令
                        {
                            AP_Nordatix_DecoderForCommand0A aP_A_Decoder0A = new AP_Nordatix_DecoderForCommand0A();
                            aP_A_Decoder0A.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            this.decodeResult = aP_A_Decoder0A.DecodeResult;
                            sbDecodeResult.AppendLine(aP_A_Decoder0A.ToString());

                            if (_OnUpDateParams != null)
                                _OnUpDateParams(decodeResult, sbDecodeResult.ToString());       //事件（荧光测试数据）
                        }
                        #endregion
                        break;

                    case (byte)EnumFunctionProtocolType.写入ID卡:
                        #region  定量测试结果（将此包代替结果上传包）
                        {
                            AP_Nordatix_DecoderForCommand0F aP_A_Decoder0F = new AP_Nordatix_DecoderForCommand0F();
                            aP_A_Decoder0F.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            this.decodeResult = aP_A_Decoder0F.DecodeResult;
                            sbDecodeResult.AppendLine(aP_A_Decoder0F.ToString());

                            if (_OnUpDateParams != null)
                                _OnUpDateParams(decodeResult, sbDecodeResult.ToString());       //事件（荧光测试数据）
                        }
                        #endregion
                        break;

                    case (byte)EnumFunctionProtocolType.搜索仪器:
                        #region 搜索仪器
                        {
                            // This decoder's DecodeResult stays empty; the instrument number
                            // reaches handlers through the decoder object.
                            AP_Nordatix_DecoderForCommand10 aP_A_Decoder10 = new AP_Nordatix_DecoderForCommand10();
                            aP_A_Decoder10.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            this.decodeResult = aP_A_Decoder10.DecodeResult;

                            sbDecodeResult.AppendLine(aP_A_Decoder10.ToString());
                            if (_OnGetFInstrumentSearchPacket != null)
                                _OnGetFInstrumentSearchPacket(aP_A_Decoder10);
                        }
                        #endregion
                        break;

                    case (byte)EnumFunctionProtocolType.软件版本:
                        #region 单通道数据包
                        {
                            // decodeResult is not taken from this decoder, so the event below
                            // passes an empty list along with the decoder's text.
                            AP_Nordatix_DecoderForCommand03 aP_A_Decoder03 = new AP_Nordatix_DecoderForCommand03();
                            aP_A_Decoder03.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            sbDecodeResult.AppendLine(aP_A_Decoder03.ToString());

                            if (_OnUpDateParams != null)
                                _OnUpDateParams(decodeResult, sbDecodeResult.ToString());       //事件（荧光测试数据）
                        }
                        #endregion
                        break;
                    case (byte)EnumFunctionProtocolType.A4打印数据上传:
                        #region 打印数据指令
                        {
                            AP_Nordatix_DecoderForCommand0D aP_A_Decoder0D = new AP_Nordatix_DecoderForCommand0D();
                            aP_A_Decoder0D.Decode(this.packet.AP_PDU.NP_PDU.MAP_CDU.Data);
                            // Only the text and the event carry this packet's content; the
                            // returned list is empty.
                            sbDecodeResult.AppendLine(aP_A_Decoder0D.ToString());

                            if (_OnGetPrintDataPacket != null)
                                _OnGetPrintDataPacket(aP_A_Decoder0D);				//事件（打印数据）												
                        }
                        #endregion
                        break;
                } 
            }
            // The packet is disposed on every path, after all events have returned.
            packet.Dispose();
            dataPreHandle = null;

            // This is the same list object that DecodeResult returns.
            return decodeResult;
        }
        #endregion
    }
}
