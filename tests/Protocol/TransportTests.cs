using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using BELTEDEX.BLL;
using BELTEDEX.Model;
using BELTEDEX.SystemConfiguration;
using BELTEDEX.TransportProtocol;
using Xunit;
using static BELTEDEX.Tests.ProtocolTestData;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// UDP on loopback, the settings file and the serial classes below the port (issue 4, job 5).
    /// One class: the tests share MonitorConfigurationService.strFile and run one after another.
    /// </summary>
    public class TransportTests
    {
        static readonly string ShippedConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "BELTEDEXConfig.ini");

        static int FreePort()
        {
            // Port 0 lets the system pick a free number. The socket closes again so the test can
            // bind that port.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        /// <summary>Binds the port without address reuse (Mono sets it on every socket), so no other socket can bind it.</summary>
        static UdpClient TakePort(int port)
        {
            UdpClient taken = new UdpClient();
            // Reuse must be off before Bind for the exclusive hold to take effect.
            taken.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 0);
            taken.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            return taken;
        }

        [Fact]
        public void UdpProviderSendsAndReceivesOnLoopback()
        {
            string saved = MonitorConfigurationService.strFile;
            int port = FreePort();
            byte[] request = Escape(Frame(0x10, 0x00));
            byte[] reply = Escape(Frame(0x10, 0x01));
            UdpProvider provider = null;
            using (UdpClient device = new UdpClient())
            {
                try
                {
                    MonitorConfigurationService.strFile = ShippedConfig;
                    // Reuse lets the provider bind the same port number beside this socket.
                    device.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                    device.Client.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), port));
                    // If the request is lost, the background task ends after 5 s instead of
                    // blocking.
                    device.Client.ReceiveTimeout = 5000;
                    Task.Run(() =>
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        device.Receive(ref from);
                        device.Send(reply, reply.Length, from);
                    });

                    provider = new UdpProvider("127.0.0.2", port);
                    // The shipped file has UDPRecvTimeout 6, read here as 6000.
                    Assert.Equal(6000, provider.RecvTimeout);
                    byte[] sent = null, frame = null;
                    List<byte[]> received = new List<byte[]>();
                    provider._OnDataSendCompleted += d => sent = d;
                    provider._OnDataRecvCompleted += d => received.Add(d);
                    provider.RegisterGetFrameData(d => frame = d);
                    bool ok = false;
                    ModalDialogs.Run(() => ok = provider.Start(request));

                    Assert.True(ok);
                    Assert.Equal(request, sent);
                    Assert.Equal(reply, received.Single());
                    // The frame handler gets the whole escaped reply.
                    Assert.Equal(reply, frame);
                }
                finally
                {
                    if (provider != null) provider.Close();
                    MonitorConfigurationService.strFile = saved;
                }
            }
        }

        [Fact]
        public void UdpProviderReportsATakenPortAndASilentDeviceAndConnects()
        {
            string saved = MonitorConfigurationService.strFile;
            int port = FreePort();
            byte[] request = Escape(Frame(0x10, 0x00));
            UdpProvider provider = null;
            try
            {
                MonitorConfigurationService.strFile = ShippedConfig;
                using (TakePort(port))
                    provider = new UdpProvider("127.0.0.2", port);
                Assert.False(provider.NetState);
                // the port is free again: Start builds the client (and sends nothing)
                Assert.False(provider.Start(request));
                using (UdpClient device = new UdpClient())
                {
                    device.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                    device.Client.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), port));
                    device.Client.ReceiveTimeout = 5000;
                    // the device does not answer
                    provider.RecvTimeout = 300;
                    bool ok = true;
                    ModalDialogs.Run(() => ok = provider.Start(request));
                    Assert.False(ok);

                    provider.Close();
                    // After Close, Connect fails with this message instead of returning false.
                    Assert.Equal("网络连接初始化失败，请检查网络连接配置！", Assert.Throws<Exception>(() => provider.Connect("127.0.0.2", port)).Message);
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    // The request sent above is still unanswered and queued. It is read off here
                    // so the task below answers the next datagram.
                    device.Receive(ref from);
                    // now it answers the test command
                    Task.Run(() =>
                    {
                        device.Receive(ref from);
                        // A single 01 byte is enough for Connect to report success.
                        device.Send(new byte[] { 0x01 }, 1, from);
                    });
                    Assert.True(provider.Connect("127.0.0.2", port));
                }
            }
            finally
            {
                if (provider != null) provider.Close();
                MonitorConfigurationService.strFile = saved;
            }
        }

        [Fact]
        public void UDPBroadcastProviderCountsDeviceRepliesAfterEachRound()
        {
            int port = FreePort();
            byte[] request = Escape(Frame(0x10, 0x00));
            byte[] reply = Escape(Frame(0x10, Concat(new byte[] { 0x05 }, Gbk("SN001"))));
            UDPBroadcastProvider provider = null;
            using (TakePort(port))
                Assert.Single(ModalDialogs.Run(() => provider = new UDPBroadcastProvider("127.0.0.1", port, "127.0.0.1", 5)));
            Assert.False(provider.NetState);
            provider.Close();

            provider = new UDPBroadcastProvider("127.0.0.1", port, "127.0.0.1", 5);
            int failures = 0;
            try
            {
                // the device answers the first send a little later, not the second; the host hears its own sends
                provider._OnDataSendCompleted += d =>
                {
                    // numSend is still 0 when the first send's event fires, so only the first
                    // round gets a reply.
                    if (provider.numSend == 0) Task.Run(() =>
                    {
                        // The delay makes the reply come after the send, within the round.
                        Thread.Sleep(20);
                        using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
                            device.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, port));
                    });
                };
                // This is raised once per round without a device reply, which is one of the two
                // rounds here.
                provider.OnMsmEvent += (d, ok) => Interlocked.Increment(ref failures);
                Assert.True(provider.Start(request, 2));
                Thread listener = ModalDialogs.Field<Thread>(provider, "threadReceive");
                // The send thread ends after its rounds, and its counters are read only after the
                // join.
                Assert.True(ModalDialogs.Field<Thread>(provider, "threadSend").Join(5000));
                Assert.Equal(2, provider.numSend);
                // Only the device's reply counts; the echoes of the two sends do not.
                Assert.Equal(1, provider.numReceive);
                Assert.Equal(1, failures);
                // started again after its rounds: the same listener
                Assert.True(provider.Start(request, 1));
                Assert.Same(listener, ModalDialogs.Field<Thread>(provider, "threadReceive"));
            }
            finally
            {
                provider.Close();
            }
        }

        [Fact]
        public void UDPBroadcastProviderSendsAndHearsOnLoopback()
        {
            int port = FreePort();
            byte[] request = Escape(Frame(0x10, 0x00));
            byte[] reply = Escape(Frame(0x10, Concat(new byte[] { 0x05 }, Gbk("SN001"))));
            ManualResetEvent sentEvent = new ManualResetEvent(false), echoEvent = new ManualResetEvent(false), remoteEvent = new ManualResetEvent(false);
            List<byte[]> remoteData = new List<byte[]>();
            EndPoint remote = null;
            UDPBroadcastProvider provider = new UDPBroadcastProvider("127.0.0.1", port, "127.0.0.1", 5);
            try
            {
                Assert.True(provider.NetState);
                provider._OnDataSendCompleted += d => sentEvent.Set();
                provider._OnDataRecvCompleted += d => { if (d.SequenceEqual(request)) echoEvent.Set(); };
                // This runs on the listener thread, so the list is locked on both sides.
                provider._OnGetFrameDataAndRemoteEP += (d, ep) => { lock (remoteData) remoteData.Add(d); remote = ep; remoteEvent.Set(); };
                Assert.True(provider.Start(request, 1));
                Assert.True(sentEvent.WaitOne(5000));
                // the send reaches this host's own listener, which reports it but does not take it for a device
                Assert.True(echoEvent.WaitOne(5000));

                using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
                    device.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, port));
                Assert.True(remoteEvent.WaitOne(5000));
                // The reported endpoint is the device's, not the host's.
                Assert.Equal(IPAddress.Parse("127.0.0.2"), ((IPEndPoint)remote).Address);
                lock (remoteData) Assert.Equal(reply, remoteData.Single());
            }
            finally
            {
                provider.Close();
            }
        }

        [Fact]
        public void ConfigurationIsReadAndSaved()
        {
            string saved = MonitorConfigurationService.strFile;
            string dir = Path.Combine(Path.GetTempPath(), "beltedex-config-" + Guid.NewGuid().ToString("N"));
            try
            {
                MonitorConfigurationService service = new MonitorConfigurationService();
                MonitorConfigurationService.strFile = Path.Combine(dir, "config", "BELTEDEXConfig.ini");
                // A missing file throws rather than giving defaults.
                Assert.Throws<Exception>(() => service.GetConfiguration());

                // saving creates the folder and the file
                Assert.True(service.SaveConfiguration(new MonitorConfiguration { UDPRecvTimeout = 3, LocalIP = "127.0.0.9", LocalPort = 7001 }));
                MonitorConfiguration read = service.GetConfiguration();
                Assert.Equal(3, read.UDPRecvTimeout);
                Assert.Equal("127.0.0.9", read.LocalIP);
                Assert.Equal(7001, read.LocalPort);

                // the shipped file: read, then saved over in place, its link section kept
                File.Copy(ShippedConfig, MonitorConfigurationService.strFile, true);
                read = service.GetConfiguration();
                Assert.Equal(6, read.UDPRecvTimeout);
                Assert.Equal("127.0.0.1", read.LocalIP);
                Assert.Equal(6601, read.LocalPort);
                read.LocalPort = 6602;
                Assert.True(service.SaveConfiguration(read));
                Assert.Equal(6602, service.GetConfiguration().LocalPort);
                string[] lines = File.ReadAllLines(MonitorConfigurationService.strFile);
                // The key is rewritten in place, not appended. The link section's Port=8050 is a
                // separate key and stays.
                Assert.Single(lines, l => l.StartsWith("LocalPort="));
                Assert.Contains("Port=8050", lines);

                // With the file held exclusively, saving returns false rather than throwing.
                using (File.Open(MonitorConfigurationService.strFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.False(service.SaveConfiguration(read));
            }
            finally
            {
                MonitorConfigurationService.strFile = saved;
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SerialProviderCutsFramesFromTheByteStream()
        {
            // the constructor opens the port, which cannot be done here: the receiver is driven directly
            SerialPortProvider port = (SerialPortProvider)FormatterServices.GetUninitializedObject(typeof(SerialPortProvider));
            // No constructor ran, so the finalizer is kept from running on fields that were never
            // set.
            GC.SuppressFinalize(port);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // The buffer is set by hand because no constructor ran.
            typeof(SerialPortProvider).GetField("_buf", flags).SetValue(port, new byte[5000]);
            typeof(SerialPortProvider).GetField("_isTriggerMode", flags).SetValue(port, true);
            MethodInfo handleData = typeof(SerialPortProvider).GetMethod("HandleData", flags);
            List<byte[]> frames = new List<byte[]>();
            // a handler that fails on a frame does not leave that frame in the buffer
            port._onGetFrameData += f => { frames.Add(f); if (frames.Count == 1) throw new InvalidOperationException(); };

            byte[] first = Escape(Frame(0x10, Concat(new byte[] { 0x05 }, Gbk("SN001"))));
            byte[] second = Escape(Frame(0x10, 0x01));
            // Bytes go in one at a time, as from the port. The leading 00 13 and the stray AA
            // between frames must be dropped.
            foreach (byte b in Concat(new byte[] { 0x00, 0x13 }, first, new byte[] { 0xAA }, second))
                handleData.Invoke(port, new object[] { b });

            // Both frames arrive whole, the first one even though its handler threw.
            Assert.Equal(new[] { first, second }, frames);
        }

        [Fact]
        public void StatusbarShowsTheLinkState()
        {
            StatusbarManager statusbar = new StatusbarManager();
            // no serial port opens on these machines
            Assert.Equal("串口打开失败|通信方式：UART|端口号：COM7|波特率：115200|",
                statusbar.GetCommModeInfo(new Repeater { CommModeCode = 0, SerialPortName = "COM7" }));

            // The expected network text depends on whether this machine has a non-loopback
            // interface up with an address.
            bool connected = NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && (n.OperationalStatus == OperationalStatus.Up || n.OperationalStatus == OperationalStatus.Unknown)
                && n.GetIPProperties().UnicastAddresses.Count > 0);
            Assert.Equal((connected ? "网络正常" : "网络异常") + "|通信方式：UDP|IP地址：127.0.0.1|端口号：8050|",
                statusbar.GetCommModeInfo(new Repeater { CommModeCode = 1, EquipIP = "127.0.0.1", EquipPort = 8050 }));
        }
    }
}
