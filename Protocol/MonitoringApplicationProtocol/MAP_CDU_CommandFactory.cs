/*
 * Picks and creates the command-unit subclass for a function type, so callers can work with the
 * MAP_CDU base type without naming the numbered subclasses. Each call returns a new object, and
 * nothing is cached or shared between calls.
 */
using System;

namespace BELTEDEX.Protocol.MonitoringApplicationProtocol
{
    public class MAP_CDU_CommandFactory
    {
        /// <summary>
        /// Maps each function type to its command unit, always using the AP_Nordatix protocol. A
        /// type with no case throws NotSupportedException. That exception, like any other thrown
        /// here, is caught and rethrown as a plain Exception with the function type in the message.
        /// </summary>
        public static MAP_CDU CreateMAP_CDU(EnumFunctionProtocolType info)
        {
            // Every listed case assigns this and the default throws, so a normal return is never
            // null.
            MAP_CDU oMapCdu = null;
            try
            {
                switch (info)
                {
                    // Each listed type creates its own numbered subclass. A new function type
                    // needs a case here, or the default rejects it.
                    case EnumFunctionProtocolType.荧光测试:
                        oMapCdu = new MAP_CDU_Command01(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.设备参数调试:                 		//请求当前设备参数
                        oMapCdu = new MAP_CDU_Command02(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.软件版本:
                        oMapCdu = new MAP_CDU_Command03(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.仪器编号:
                        oMapCdu = new MAP_CDU_Command04(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break; 
                    case EnumFunctionProtocolType.卡槽移动:
                        oMapCdu = new MAP_CDU_Command05(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.条码扫描:
                        oMapCdu = new MAP_CDU_Command06(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.蜂鸣器:
                        oMapCdu = new MAP_CDU_Command07(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.读取ID卡数据:
                        oMapCdu = new MAP_CDU_Command08(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.检测ID卡:
                        oMapCdu = new MAP_CDU_Command09(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.数据打印:
                        oMapCdu = new MAP_CDU_Command0A(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        // The print unit is the only one given a CommandIdentity here. With 0x01,
                        // its Serialize writes the length and parameter bytes, not just the
                        // command byte.
                        oMapCdu.CommandIdentity = 0x01;
                        break;
                    case EnumFunctionProtocolType.检测板软件升级:
                        oMapCdu = new MAP_CDU_Command0B(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.检测板外设错误检查:
                        oMapCdu = new MAP_CDU_Command0C(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.A4打印数据上传:
                        oMapCdu = new MAP_CDU_Command0D(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.下发结果说明:
                        oMapCdu = new MAP_CDU_Command0E(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.写入ID卡:
                        oMapCdu = new MAP_CDU_Command0F(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.搜索仪器:
                        oMapCdu = new MAP_CDU_Command10(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    case EnumFunctionProtocolType.自动获取荧光测试起始位:
                        oMapCdu = new MAP_CDU_Command11(NetworkProtocol.NetworkProtocolType.AP_Nordatix);
                        break;
                    default:
                        throw new NotSupportedException("未实现的命令单元！");
                }
            }
            catch (Exception ex)
            {
                // The original exception is not kept as InnerException; only its message text
                // survives. Example: for an unmapped type, the message is the wrapper text with
                // the type name in the brackets, followed by the NotSupportedException message.
                throw new Exception(string.Format("绑定【{0}】命令单元异常" + ex.Message, info));
            }
            return oMapCdu;
        }
    }
}
