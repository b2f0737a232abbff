// Stand-in for a modem calling back for a remote update: it connects to the program's listener
// (UpdateService.Port) on loopback and speaks mux frames through the project's MuxProtocol.
// It sends its IdentFrame, takes the PcsDataFrame chunks (channel 2 firmware when sent, channel 0
// the configuration image), checks each total CRC-32 and the image's checksum byte, restarts and
// calls again with its new id (S from the firmware header when it took firmware, N moved on as
// jId.UpN does). Exit code 0 only when every check passed.
//
//   mono stubs/bin/Modem.exe <port> <modem id, 16 hex digits>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using obvilor;
using Protocol;
using Protocol.Frame.Mux;

static class Modem
{
    const ushort Mru = 1024;

    static int Main(string[] args)
    {
        var id = new jId();
        if (args.Length != 2 || !id.Assign(args[1]))
        {
            Console.Error.WriteLine("usage: Modem.exe <port> <modem id, 16 hex digits>");
            return 2;
        }
        int port = int.Parse(args[0]);
        try
        {
            int ss = -1;
            using (NetworkStream strm = Call(port, id))
            {
                var protocol = new MuxProtocol();
                var collector = new PcsCollector();
                var buf = new byte[1024];
                bool imageTaken = false;
                while (!imageTaken)
                {
                    int n = strm.Read(buf, 0, buf.Length);
                    if (n == 0)
                        throw new IOException("connection closed before the image");
                    foreach (var frame in protocol.Analyze(buf, n).OfType<PcsDataFrame>())
                    {
                        PcsCollector.FragmentDataBuffer block = collector.Put(frame);
                        if (block == null || block.Offset != block.Buffer.Length)
                            continue;
                        if (block.Crc32 != frame.TotalChecksum)
                            return Fail("channel {0}: CRC-32 {1:X8}, expected {2:X8}", block.ChIdx, block.Crc32, frame.TotalChecksum);
                        if (block.ChIdx == (byte)PcsChannel.McSoftware)
                        {
                            Match m = Regex.Match(Encoding.ASCII.GetString(block.Buffer, 0, Math.Min(18, block.Buffer.Length)), @"^ProModemGSM: v(\d{1,3}) ");
                            if (!m.Success)
                                return Fail("firmware without a version header");
                            ss = int.Parse(m.Groups[1].Value);
                            Console.WriteLine("firmware: {0} bytes, S {1}", block.Buffer.Length, ss);
                        }
                        else if (block.ChIdx == (byte)PcsChannel.Config)
                        {
                            byte sum = 0;
                            foreach (byte b in block.Buffer)
                                sum += b;
                            if (sum != 0xFF)
                                return Fail("image checksum: bytes sum to {0:X2}", sum);
                            Console.WriteLine("configuration image: {0} bytes", block.Buffer.Length);
                            imageTaken = true;
                        }
                    }
                }
            }

            // Restart with the new firmware and configuration.
            Thread.Sleep(1000);
            if (ss >= 0)
                id['S'] = ss;
            id.UpN();
            using (NetworkStream strm = Call(port, id))
            {
                var protocol = new MuxProtocol();
                var buf = new byte[1024];
                int n;
                while ((n = strm.Read(buf, 0, buf.Length)) > 0)
                    if (protocol.Analyze(buf, n).OfType<IdentFrame>().Any())
                    {
                        Console.WriteLine("call back taken");
                        return 0;
                    }
            }
            return Fail("no answer to the call back");
        }
        catch (Exception e) when (e is IOException || e is SocketException)
        {
            return Fail("{0}", e.Message);
        }
    }

    static NetworkStream Call(int port, jId id)
    {
        var client = new TcpClient();
        client.ReceiveTimeout = 60000;
        client.Connect(IPAddress.Loopback, port);
        NetworkStream strm = client.GetStream();
        byte[] packet = MuxProtocol.ToPacket(IdentFrame.Create(id.GetBytes(), Mru));
        strm.Write(packet, 0, packet.Length);
        Console.WriteLine("called as {0}", id.Id.ToString("X16"));
        return strm;
    }

    static int Fail(string format, params object[] args)
    {
        Console.Error.WriteLine(format, args);
        return 1;
    }
}
