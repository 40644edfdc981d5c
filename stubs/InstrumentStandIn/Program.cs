// Stand-in for: an analyzer device (荧光免疫定量分析仪) that BELTEDEX finds by UDP broadcast and talks to over UDP.
// These machines have no analyzer, so this console program plays one: it listens on bindIP:port and answers every
// command frame with a reply frame built from its own state (Analyzer.cs), in the form the program's decoders read
// (AP_Nordatix_DecoderFactory.Decode, FmInstrumentSearch). Not part of the program; README.md, "Stand-ins (`stubs/`)".
//
//   mono stubs/InstrumentStandIn/bin/Debug/net48/InstrumentStandIn.exe <instrumentNumber> [port=6601] [bindIP=0.0.0.0]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BELTEDEX.Protocol;
using BELTEDEX.Protocol.AccessProtocol;
using BELTEDEX.Protocol.MonitoringApplicationProtocol;
using BELTEDEX.Protocol.NetworkProtocol;

namespace BELTEDEX.Stubs.InstrumentStandIn
{
    /// <summary>
    /// 仪器替身：在UDP端口上收命令帧，按功能码应答
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("用法: InstrumentStandIn.exe <仪器编号> [端口, 默认6601] [绑定IP, 默认0.0.0.0]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 6601;
            IPAddress bindIP = args.Length > 2 ? IPAddress.Parse(args[2]) : IPAddress.Any;
            Analyzer analyzer;
            try
            {
                analyzer = new Analyzer(args[0]);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // The program's UdpProvider binds the device's port number on 0.0.0.0 with ReuseAddress; so does this.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.EnableBroadcast = true;
            socket.Bind(new IPEndPoint(bindIP, port));
            Console.WriteLine("仪器替身 {0} (V{1}) 监听 {2}:{3}", analyzer.InstrumentNumber, analyzer.VersionText, bindIP, port);

            byte[] buffer = new byte[65536];
            byte[] lastReply = null;
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int count = socket.ReceiveFrom(buffer, ref from);
                byte[] received = buffer.Take(count).ToArray();
                // A reply of its own that comes back (e.g. bound to 0.0.0.0 next to nobody) is not a command.
                if (lastReply != null && received.SequenceEqual(lastReply)) continue;

                AP_Nordatix command = new AP_Nordatix(AP_Nordatix_TransferredMeaning.TransferredForReceive(received));
                if (command.AP_PDU == null)
                {
                    Console.WriteLine("{0:HH:mm:ss} 忽略 {1} 字节 (不是命令帧) 来自 {2}", DateTime.Now, count, from);
                    continue;
                }
                byte function = command.FunctionProtocolType;
                byte[] payload = analyzer.Reply(function, command.AP_PDU.NP_PDU.MAP_CDU.Data);
                string name = Enum.IsDefined(typeof(EnumFunctionProtocolType), function) ? ((EnumFunctionProtocolType)function).ToString() : "?";
                if (payload == null)
                {
                    Console.WriteLine("{0:HH:mm:ss} 0x{1:X2} {2} 来自 {3}: 不应答", DateTime.Now, function, name, from);
                    continue;
                }
                lastReply = Frame(function, payload);
                // Replies go to the sender's address on the configured port: the search dialog sends from an
                // ephemeral port but listens on that port; the device link sends from it.
                IPEndPoint to = new IPEndPoint(((IPEndPoint)from).Address, port);
                socket.SendTo(lastReply, to);
                Console.WriteLine("{0:HH:mm:ss} 0x{1:X2} {2} 来自 {3}: 应答 {4} 字节到 {5}", DateTime.Now, function, name, from, lastReply.Length, to);
            }
        }

        /// <summary>
        /// 应答帧：AP_Nordatix（功能码同命令）→ NP_A → MAP_A → 数据单元，数据单元的字节即解码器读的数据
        /// </summary>
        public static byte[] Frame(byte function, byte[] payload)
        {
            MAP_A map = new MAP_A(NetworkProtocolType.AP_Nordatix) { MAP_CDU = new PayloadCDU(payload) };
            NP_A np = new NP_A() { NP_PDU = map };
            AP_Nordatix frame = new AP_Nordatix(NetworkProtocolType.AP_Nordatix) { FunctionProtocolType = function, AP_PDU = np };
            return AP_Nordatix_TransferredMeaning.TransferredForSend(frame.Serialize());
        }
    }

    /// <summary>
    /// 应答数据单元：MAP_CDU.Serialize 只写命令字节，这里写出整段应答数据
    /// </summary>
    public class PayloadCDU : MAP_CDU
    {
        private readonly byte[] payload;

        public PayloadCDU(byte[] payload)
            : base(NetworkProtocolType.AP_Nordatix)
        {
            this.payload = payload;
        }

        public override byte[] Serialize()
        {
            return payload.ToArray();
        }
    }
}
