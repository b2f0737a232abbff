// Stand-in for the data service's control port (DataService.IpCtl:PortCtl): Mid frames framed by
// the project's MidProtocol. It answers the connection-status query from a status file and takes
// a configuration upload into a file.
//
//   mono stubs/bin/DataService.exe <port> <service id, 16 hex digits> <status file> <received file>
//
// Status file, one modem a line:  <modem id, 16 hex digits> <service port> <state> <losses> [<port> <state>]...
// state 1 is connected, 0 not; losses is the modem's total count of lost connections, answered as
// the losses since the previous query; the pairs after it are the modem's links 1, 2...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using obvilor;
using Protocol;
using Protocol.Frame.Mid;

static class DataService
{
    const ushort Mru = 4096;
    const int ChunkSize = 512;

    static jId mId;
    static string mStatusFile;
    static string mReceivedFile;
    static readonly Dictionary<string, int> mLossesReported = new Dictionary<string, int>();

    static int Main(string[] args)
    {
        if (args.Length != 4 || !mId.Assign(args[1]))
        {
            Console.Error.WriteLine("usage: DataService.exe <port> <service id, 16 hex digits> <status file> <received file>");
            return 2;
        }
        mStatusFile = args[2];
        mReceivedFile = args[3];

        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("data service {0} listening on {1}", mId.Id.ToString("X16"), listener.LocalEndpoint);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)).Start();
        }
    }

    static void Serve(TcpClient client)
    {
        var protocol = new MidProtocol();
        var buf = new byte[1024];
        long expected = -1;
        var upload = new MemoryStream();
        try
        {
            NetworkStream strm = client.GetStream();
            int n;
            // Runs until the program closes the connection.
            while ((n = strm.Read(buf, 0, buf.Length)) > 0)
                foreach (MidFrame frame in protocol.Analyze(buf, n))
                {
                    var answer = new List<MidFrame>();
                    if (frame is ConnectStatusMidFrame)
                    {
                        byte[] status = BuildStatus();
                        answer.Add(BlockTransmitRequestMidFrame.Create(2, BlockTransmitRequestMidFrame.Command_.Request, BitConverter.GetBytes(status.Length)));
                        for (int i = 0; i < status.Length; i += ChunkSize)
                            answer.Add(BlockTransmitRequestMidFrame.Create(2, BlockTransmitRequestMidFrame.Command_.Data, status.Skip(i).Take(ChunkSize).ToArray()));
                        Console.WriteLine("connection status: {0} bytes sent", status.Length);
                    }
                    else if (frame is IdentMidFrame)
                    {
                        answer.Add(IdentMidFrame.Create(mId.GetBytes(), Mru));
                        Console.WriteLine("ident from {0}", BitConverter.ToString(((IdentMidFrame)frame).Id));
                    }
                    else if (frame is BlockTransmitRequestMidFrame req && req.Command == BlockTransmitRequestMidFrame.Command_.Request)
                    {
                        expected = req.Data.Length >= 8 ? BitConverter.ToInt64(req.Data, 0) : BitConverter.ToInt32(req.Data, 0);
                        upload.SetLength(0);
                        answer.Add(BlockTransmitStatusMidFrame.Create(req.ContentId, BlockTransmitStatusMidFrame.Status_.Success));
                    }
                    else if (frame is BlockTransmitRequestMidFrame data)
                    {
                        upload.Write(data.Data, 0, data.Data.Length);
                        if (expected < 0 || upload.Length > expected)
                        {
                            expected = -1;
                            answer.Add(BlockTransmitStatusMidFrame.Create(data.ContentId, BlockTransmitStatusMidFrame.Status_.Error));
                        }
                        else if (upload.Length == expected)
                        {
                            expected = -1;
                            File.WriteAllBytes(mReceivedFile, upload.ToArray());
                            answer.Add(BlockTransmitStatusMidFrame.Create(data.ContentId, BlockTransmitStatusMidFrame.Status_.Success));
                            Console.WriteLine("configuration: {0} bytes stored in {1}", upload.Length, mReceivedFile);
                        }
                    }
                    foreach (MidFrame f in answer)
                    {
                        byte[] packet = protocol.ToPacket(f);
                        strm.Write(packet, 0, packet.Length);
                    }
                }
        }
        catch (IOException)
        {
        }
        client.Close();
    }

    /// <summary>
    /// One group a modem: the count of its records, a link-0 record (id, port, losses since the
    /// previous query, state) and a record (port, state) for each further link.
    /// </summary>
    static byte[] BuildStatus()
    {
        var ms = new MemoryStream();
        var bw = new BinaryWriter(ms);
        foreach (string line in File.ReadAllLines(mStatusFile))
        {
            string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0)
                continue;
            var id = new jId();
            id.Assign(p[0]);
            int losses = int.Parse(p[3]);
            mLossesReported.TryGetValue(p[0], out int reported);
            mLossesReported[p[0]] = losses;

            bw.Write((byte)(1 + (p.Length - 4) / 2));
            bw.Write((byte)0);
            bw.Write(id.GetBytes());
            bw.Write(ushort.Parse(p[1]));
            bw.Write(losses - reported);
            bw.Write(byte.Parse(p[2]));
            for (int k = 4; k + 1 < p.Length; k += 2)
            {
                bw.Write((byte)(k / 2 - 1));
                bw.Write(ushort.Parse(p[k]));
                bw.Write(byte.Parse(p[k + 1]));
            }
        }
        return ms.ToArray();
    }
}
