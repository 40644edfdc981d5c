using System.Collections.Generic;
using System.Net;
using BELTEDEX.Protocol.Decode;

namespace BELTEDEX.TransportProtocol
{
    /// <summary>
    /// 数据发送完成
    /// </summary>
    public delegate void OnDataSendCompleted(byte[] dataMsm);

    /// <summary>
    /// 数据接收完成
    /// </summary>
    public delegate void OnDataRecvCompleted(byte[] dataMsm);

    /// <summary>
    /// 获取到数据帧及发送方地址
    /// </summary>
    public delegate void OnGetFrameDataAndRemoteEP(byte[] data, EndPoint remoteEP);

    /// <summary>
    /// 解码后的参数更新
    /// </summary>
    public delegate void OnUpDateParams(List<float> values, string decodeResult);

    /// <summary>
    /// 获取到荧光测试数据包
    /// </summary>
    public delegate void OnGetFLUORESCENCETestPacket(AP_Nordatix_DecoderForCommand01 decoder);

    /// <summary>
    /// 获取到ID卡内容
    /// </summary>
    public delegate void OnGetIDCardContent(AP_Nordatix_DecoderForCommand08 decoder);

    /// <summary>
    /// 获取到打印数据包（A4打印数据解码器或LIS单通道上传协议包）
    /// </summary>
    public delegate void OnGetPrintDataPacket(object packet);

    /// <summary>
    /// 获取到搜索仪器应答包
    /// </summary>
    public delegate void OnGetFInstrumentSearchPacket(AP_Nordatix_DecoderForCommand10 decoder);
}
