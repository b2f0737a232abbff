/*
 * Sends a local configuration file to a remote data service over TCP using Mid frames. Update
 * connects to the chosen service's control address and starts a reader thread that decodes
 * incoming bytes into a shared frame list and signals an event. It then runs a fixed exchange:
 * identification, transfer request, data blocks, final status. Replies reach the main thread only
 * through FindFrame, and the first failed step sets the returned code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Protocol.Frame.Mid;

namespace obvilor
{
    class DsRemoteUpdater
    {
        public enum DsUpdateResult
        {
            Ok = 0,
            ConfigErr,
            IpAddrErr,
            ConnectingErr,
            ConnectionErr,
            IOErr,
            TimeoutErr,
            RemVersErr,
            RemStatusErr,
            Other
        }
        /// <summary>
        /// Snapshots and empties the list, then returns the first frame with the id or null; other
        /// frames are dropped, so each call sees only replies that arrived after the previous call.
        /// </summary>
        static MidFrame FindFrame(System.Collections.Generic.List<MidFrame> frames, byte frameId)
        {
            MidFrame[] fs;
            lock (frames) { fs = frames.ToArray(); frames.Clear(); }
            MidFrame frame = null;
            for (int itr = 0; itr < fs.Length && frame == null; ++itr) if (fs[itr].FrameId == frameId) frame = fs[itr];
            lock (frames) frames.Clear();
            return frame;
        }
        public static DsUpdateResult Update(string configFilePath, int svcN)
        {
            lock (ConnectToDs.locker)
            {
                // svcN 0 selects DataService and 1 selects DataServiceAdd; any other index throws
                // IndexOutOfRangeException before any check.
                JsonCfg.Service svc = new JsonCfg.Service[] { Model.Instance.Config.DataService, Model.Instance.Config.DataServiceAdd }[svcN];
                if (!File.Exists(configFilePath) || svc.IpCtl == null || svc.PortCtl == 0)
                    return DsUpdateResult.ConfigErr;

                IPAddress ipAddress;
                if (!IPAddress.TryParse(svc.IpCtl, out ipAddress)) return DsUpdateResult.IpAddrErr;

                TcpClient client = new TcpClient();
                NetworkStream netStream;
                try 
                { 
                    // A failed connect closes the client and returns ConnectingErr before any
                    // reader thread exists.
                    client.Connect(ipAddress, svc.PortCtl);
                    netStream = client.GetStream();
                }
                catch{ client.Close(); return DsUpdateResult.ConnectingErr; }

                // Асинхронный приём
                byte[] readBuf = new byte[1024];
                Protocol.MidProtocol protocol = new Protocol.MidProtocol();
                DsUpdateResult err = DsUpdateResult.Ok;
                AutoResetEvent waitHandler = new AutoResetEvent(false);
                List<MidFrame> frames = new List<MidFrame>(16);
                // The reader loops until Read throws, then records IOErr only if no other code is
                // set yet.
                Thread thrReader = new Thread(new ThreadStart(
                   () =>
                   {
                       while (true)
                       {
                           int readed = -1;
                           try { readed = netStream.Read(readBuf, 0, readBuf.Length); }
                           catch { if (err == DsUpdateResult.Ok) err = DsUpdateResult.IOErr; return; }
                           MidFrame[] fds = protocol.Analyze(readBuf, readed);
                           if (fds == null || fds.Length == 0) continue;
                           lock (frames)
                           {
                               frames.AddRange(fds);
                               // Signals only when this batch is all the list holds. Example: the
                               // list is empty and two frames are decoded, so Count 2 equals
                               // fds.Length and the waiter wakes; a second batch added before
                               // FindFrame empties the list does not signal again.
                               if (fds.Length == frames.Count) waitHandler.Set();
                           }
                       }
                   }
                   ));
                thrReader.Start();

                try
                {
                    // Запрос на подключение
                    MidFrame frm = IdentMidFrame.Create(Model.Instance.Config.UpdateService._jId.GetBytes(), 4096);
                    byte[] rsp = protocol.ToPacket(frm);
                    netStream.Write(rsp, 0, rsp.Length);
                    // The wait result is ignored; FindFrame decides whether a reply arrived within
                    // the 6 seconds.
                    waitHandler.WaitOne(6000);
                    frm = FindFrame(frames, IdentMidFrame.frameId);
                    if (frm == null && err != DsUpdateResult.IOErr) { err = DsUpdateResult.TimeoutErr; client.Close(); throw new Exception(); }
                    // The reply id must equal the configured service id bytes, otherwise
                    // RemVersErr.
                    if(!((IdentMidFrame)frm).Id.SequenceEqual(svc._jId.GetBytes())) { err = DsUpdateResult.RemVersErr; client.Close(); throw new Exception(); }
                    
                    // Передача файла
                    using (FileStream fs = File.Open(configFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // Запрос на передачу
                        frm = BlockTransmitRequestMidFrame.Create(1, BlockTransmitRequestMidFrame.Command_.Request, BitConverter.GetBytes(fs.Length));
                        rsp = protocol.ToPacket(frm);
                        netStream.Write(rsp, 0, rsp.Length);
                        waitHandler.WaitOne(6000);
                        frm = FindFrame(frames, BlockTransmitStatusMidFrame.frameId);
                        if (frm == null && err != DsUpdateResult.IOErr) { err = DsUpdateResult.TimeoutErr; client.Close(); throw new Exception(); }
                        if (((BlockTransmitStatusMidFrame)frm).Status != BlockTransmitStatusMidFrame.Status_.Success){ err = DsUpdateResult.RemStatusErr; client.Close(); throw new Exception(); }
                        // Передача данных
                        int sendLen;
                        // Example: a 2500-byte file goes out as 1024, 1024 and 452 bytes; the last
                        // chunk is copied into an exact-size buffer. An empty file sends no data
                        // frames.
                        byte[] sendBuf = new byte[Math.Min(1024, fs.Length)];
                        while ((sendLen = fs.Read(sendBuf, 0, sendBuf.Length)) > 0)
                        {
                            if (sendLen != sendBuf.Length)
                            {
                                byte[] buf = new byte[sendLen];
                                Array.Copy(sendBuf, buf, sendLen);
                                sendBuf = buf;
                            }
                            frm = BlockTransmitRequestMidFrame.Create(1, BlockTransmitRequestMidFrame.Command_.Data, sendBuf);
                            rsp = protocol.ToPacket(frm);
                            netStream.Write(rsp, 0, rsp.Length);
                        }
                        // Blocks are not acknowledged one by one; only one status reply is awaited
                        // after the last block.
                        waitHandler.WaitOne(6000);
                        frm = FindFrame(frames, BlockTransmitStatusMidFrame.frameId);
                        if (frm == null && err != DsUpdateResult.IOErr) { err = DsUpdateResult.TimeoutErr; client.Close(); throw new Exception(); }
                        if (((BlockTransmitStatusMidFrame)frm).Status != BlockTransmitStatusMidFrame.Status_.Success){ err = DsUpdateResult.RemStatusErr; client.Close(); throw new Exception(); }
                    }
                }
                catch { if (err == DsUpdateResult.Ok) err = DsUpdateResult.IOErr; }
                // Закрытие обрывает чтение исключением: результат берём до закрытия
                DsUpdateResult rtn = err;
                client.Close();
                return rtn;
            }
        }        
    }       
}
