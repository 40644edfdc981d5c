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

                AP_Nordatix command = new AP_Nordatix(FromSendForm(received));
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
            return ToReceiveForm(frame.Serialize());
        }

        /// <summary>
        /// Escapes a frame the way AP_Nordatix_TransferredMeaning.TransferredForReceive undoes it: 0xAA → 1B E8,
        /// 0x55 → 1B E7, 0x1B → 1B 00 (first and last byte kept). TransferredForSend writes these pairs
        /// byte-swapped (E8 1B, E7 1B, 00 1B), which the receive side does not read back.
        /// </summary>
        public static byte[] ToReceiveForm(byte[] frame)
        {
            List<byte> output = new List<byte>() { frame[0] };
            for (int i = 1; i < frame.Length - 1; i++)
            {
                if (frame[i] == AP_Nordatix_TransferredMeaning.ETX) output.AddRange(new byte[] { 0x1B, 0xE8 });
                else if (frame[i] == AP_Nordatix_TransferredMeaning.STX) output.AddRange(new byte[] { 0x1B, 0xE7 });
                else if (frame[i] == AP_Nordatix_TransferredMeaning.ESC) output.AddRange(new byte[] { 0x1B, 0x00 });
                else output.Add(frame[i]);
            }
            output.Add(frame[frame.Length - 1]);
            return output.ToArray();
        }

        /// <summary>
        /// Undoes AP_Nordatix_TransferredMeaning.TransferredForSend as the program writes it (pairs E8 1B, E7 1B,
        /// 00 1B), so a command's length, checksum and data bytes come back as sent.
        /// </summary>
        public static byte[] FromSendForm(byte[] data)
        {
            if (data.Length < 2) return data;
            List<byte> output = new List<byte>() { data[0] };
            for (int i = 1; i < data.Length - 1; i++)
            {
                byte value = data[i];
                if (i + 1 < data.Length - 1 && data[i + 1] == AP_Nordatix_TransferredMeaning.ESC)
                {
                    if (value == 0xE8) { value = AP_Nordatix_TransferredMeaning.ETX; i++; }
                    else if (value == 0xE7) { value = AP_Nordatix_TransferredMeaning.STX; i++; }
                    else if (value == 0x00) { value = AP_Nordatix_TransferredMeaning.ESC; i++; }
                }
                output.Add(value);
            }
            output.Add(data[data.Length - 1]);
            return output.ToArray();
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
