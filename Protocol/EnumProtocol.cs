using System.ComponentModel;

namespace BELTEDEX.Protocol
{
    /// <summary>
    /// 功能协议类型（帧中的功能码）
    /// </summary>
    public enum EnumFunctionProtocolType : byte
    {
        /// <summary>
        /// These values are cast to byte and written as the frame's function code, so each must
        /// equal the device's code. CreateEncoder also switches on them.
        /// </summary>
        [Description("荧光测试")]
        荧光测试 = 0x01,
        [Description("设备参数调试")]
        设备参数调试 = 0x02,
        [Description("软件版本")]
        软件版本 = 0x03,
        [Description("仪器编号")]
        仪器编号 = 0x04,
        [Description("卡槽移动")]
        卡槽移动 = 0x05,
        [Description("条码扫描")]
        条码扫描 = 0x06,
        [Description("蜂鸣器")]
        蜂鸣器 = 0x07,
        [Description("读取ID卡数据")]
        读取ID卡数据 = 0x08,
        [Description("检测ID卡")]
        检测ID卡 = 0x09,
        [Description("数据打印")]
        数据打印 = 0x0A,
        [Description("检测板软件升级")]
        检测板软件升级 = 0x0B,
        [Description("检测板外设错误检查")]
        检测板外设错误检查 = 0x0C,
        [Description("A4打印数据上传")]
        A4打印数据上传 = 0x0D,
        [Description("下发结果说明")]
        下发结果说明 = 0x0E,
        [Description("写入ID卡")]
        写入ID卡 = 0x0F,
        [Description("搜索仪器")]
        搜索仪器 = 0x10,
        [Description("自动获取荧光测试起始位")]
        自动获取荧光测试起始位 = 0x11
    }

    /// <summary>
    /// 搜索仪器命令结果类型：0x01为连接成功，其它值为仪器编号长度（搜索应答）
    /// </summary>
    public enum EnumInstrumentSearchCommandResultType : byte
    {
        /// <summary>
        /// Only 0x00 and 0x01 are named. A reply byte above 1 still casts to this type, since a C#
        /// enum accepts any value of its underlying byte, but it matches no member.
        /// </summary>
        [Description("搜索仪器")]
        搜索仪器 = 0x00,
        [Description("连接成功")]
        连接成功 = 0x01
    }

    /// <summary>
    /// 条码扫描结果类型
    /// </summary>
    public enum EnumBarCodescanningResultType : byte
    {
        [Description("没有读到条码")]
        没有读到条码 = 0x00,
        [Description("读到条码")]
        读到条码 = 0x01
    }

    /// <summary>
    /// 检测ID卡结果类型
    /// </summary>
    public enum EnumCheckExistenceOfIDCardResultType : byte
    {
        [Description("ID卡不存在")]
        ID卡不存在 = 0x00,
        [Description("ID卡存在")]
        ID卡存在 = 0x01
    }

    /// <summary>
    /// 读取ID卡结果类型
    /// </summary>
    public enum EnumReadIDCardResultType : byte
    {
        [Description("读取失败")]
        读取失败 = 0x00,
        [Description("ID卡存在")]
        ID卡存在 = 0x01
    }

    /// <summary>
    /// 写入ID卡结果类型
    /// </summary>
    public enum EnumWriteIDCardResultType : byte
    {
        [Description("ID卡数据写入失败")]
        ID卡数据写入失败 = 0x00,
        [Description("ID卡数据写入成功")]
        ID卡数据写入成功 = 0x01
    }

    /// <summary>
    /// 数据打印结果类型
    /// </summary>
    public enum EnumDataPrintingResultType : byte
    {
        [Description("打印机通讯失败")]
        打印机通讯失败 = 0x00,
        [Description("打印成功")]
        打印成功 = 0x01
    }

    /// <summary>
    /// 收发标志类型
    /// </summary>
    public enum EnumSendReceiveFlagType : byte
    {
        /// <summary>
        /// UnKnown is 0x00, so a default-initialized field of this type reads as UnKnown.
        /// </summary>
        [Description("未知")]
        UnKnown = 0x00,
        [Description("发送")]
        Send = 0x01,
        [Description("接收")]
        Receive = 0x02
    }

    /// <summary>
    /// 打印命令类型：0x00只发命令字节，其它值带打印数据长度和数据
    /// </summary>
    public enum EnumPrintCommandType : byte
    {
        /// <summary>
        /// The 0A encoder casts this value to byte and uses it as the command unit's
        /// CommandIdentity.
        /// </summary>
        [Description("查询打印机状态")]
        查询打印机状态 = 0x00,
        [Description("打印数据")]
        打印数据 = 0x01
    }

    /// <summary>
    /// 荧光测试命令类型
    /// </summary>
    public enum EnumFLUORESCENCETestCommandType : byte
    {
        [Description("停止测试")]
        停止测试 = 0x00,
        [Description("开始测试")]
        开始测试 = 0x01
    }

    /// <summary>
    /// ID卡定量曲线模式：0 = 线，126 = 点
    /// </summary>
    public enum EnumIDCard_CurveMode : byte
    {
        /// <summary>
        /// 点 is 0x7E (126), not 0x01, so compare against the member rather than treating the mode
        /// as a flag.
        /// </summary>
        [Description("线")]
        线 = 0x00,
        [Description("点")]
        点 = 0x7E
    }

    /// <summary>
    /// ID卡ID码（质控ID码），取值0x00~0x7F，各值由卡片定义，显示为数值
    /// </summary>
    public enum EnumIDCard_ProductCode : byte
    {
    }

    /// <summary>
    /// ID卡物种类，一个字节代表一个物种类，取值0x00~0xFF，各值由卡片定义，显示为数值
    /// </summary>
    public enum EnumIDCard_SpeciesClassType : byte
    {
    }

    /// <summary>
    /// 荧光免疫定量分析仪的反应卡针对的样本类型(0:血浆,1:全血)
    /// </summary>
    public enum EnumSampleType : byte
    {
        /// <summary>
        /// 0 is also the default value, so an unset field of this type reads as 血浆.
        /// </summary>
        [Description("血浆")]
        血浆 = 0x00,
        [Description("全血")]
        全血 = 0x01
    }

    /// <summary>
    /// 种类类型：犬猫兔鼠
    /// </summary>
    public enum EnumAnimalClassType : byte
    {
        [Description("犬")]
        犬 = 0x00,
        [Description("猫")]
        猫 = 0x01,
        [Description("兔")]
        兔 = 0x02,
        [Description("鼠")]
        鼠 = 0x03
    }

    /// <summary>
    /// 宠物性别类型，各值由仪器定义，显示为数值
    /// </summary>
    public enum EnumPetSexType : byte
    {
    }

    /// <summary>
    /// 峰值名称，各值由卡片定义，显示为数值
    /// </summary>
    public enum EnumPeakName : byte
    {
    }

    /// <summary>
    /// 曲线分段数量（最多5段）
    /// </summary>
    public enum EnumNumberOfSegmentations : byte
    {
        /// <summary>
        /// There is no zero member, so default(EnumNumberOfSegmentations) is 0 and matches no named
        /// count.
        /// </summary>
        [Description("1段")]
        一段 = 0x01,
        [Description("2段")]
        二段 = 0x02,
        [Description("3段")]
        三段 = 0x03,
        [Description("4段")]
        四段 = 0x04,
        [Description("5段")]
        五段 = 0x05
    }

    /// <summary>
    /// 分段数据处理方式，各值由卡片定义，显示为数值
    /// </summary>
    public enum EnumSegmentationDataProcessMethod : byte
    {
    }

    /// <summary>
    /// 对数处理
    /// </summary>
    public enum EnumLOGARITHMICProcess : byte
    {
        [Description("不做对数处理")]
        不做对数处理 = 0x00,
        [Description("对数处理")]
        对数处理 = 0x01
    }

    /// <summary>
    /// T线/C线判读
    /// </summary>
    public enum EnumTCLineJudge : byte
    {
        [Description("不判读")]
        不判读 = 0x00,
        [Description("判读")]
        判读 = 0x01
    }

    /// <summary>
    /// 温度补偿状态
    /// </summary>
    public enum EnumTemperatureCompensationStatus : byte
    {
        [Description("不补偿")]
        不补偿 = 0x00,
        [Description("补偿")]
        补偿 = 0x01
    }

    /// <summary>
    /// 峰值提取算法，各值由卡片定义，显示为数值
    /// </summary>
    public enum EnumPeakExtractionAlgorithm : byte
    {
    }
}
