/*
 * Uploads a local configuration file over TCP to the control address of one of two configured
 * services. The upload follows a fixed sequence: connect, ident exchange, block-transfer request
 * carrying the file length, the file sent in data frames, then a final status. A reader thread
 * parses incoming bytes into frames in a shared list and signals an AutoResetEvent. The calling
 * thread waits on that event and takes the frame it expects through FindFrame. Both threads write
 * the shared err, and the first error stays recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;

using Protocol;
using Protocol.Frame.Mid;

/// <summary>
/// Сервис обновления конфигурационного файла DataService.
/// </summary>
namespace obvilor.Tabs.TabServiceSettingsControls
{
    class DsRemoteUpdater
    {

        /// <summary>
        /// Результаты обновлении DataService
        /// </summary>
        public enum DsUpdateResult
        {
            Ok = 0,
            ConfigErr,       //Ошибка в файле конфигурации
            IpAddrErr,       //Ошибка в IP адресе в конфиге
            ConnectingErr,   //Ошибка соединения
            ConnectionErr,   //Ошибка соединения
            IOErr,           //Ошибка I/O
            TimeoutErr,      //Таймаут
            RemVersErr,      //Разные версии
            RemStatusErr,    //Ошибка записи на удаленной машине
            Other
        }

        #region FindFrame()
        /// <summary>
        /// Returns the first frame with the given id, or null, and empties the shared list. Any
        /// other frames that were queued, matching or not, are dropped.
        /// </summary>
        private static MidFrame FindFrame(List<MidFrame> frames, byte frameId)
        {
            MidFrame[] fs;
            lock (frames) 
            {
                fs = frames.ToArray(); frames.Clear(); 
            }
            MidFrame r = null;
            for (int i = 0; i < fs.Length && r == null; i++)
            {
                if (fs[i].FrameId == frameId)
                    r = fs[i];
            }
            // Frames the reader thread added while the snapshot was being searched are cleared
            // here as well.
            lock (frames) { frames.Clear(); }
            return r;
        }
        #endregion

        /// <summary>
        /// Обновляет конфигурационный файл DataService или системной базы
        /// </summary>
        public static DsUpdateResult Update(string configFilePath, int svcN)
        {
            // svcN 0 picks DataService and 1 picks DataServiceAdd; any other value throws
            // IndexOutOfRangeException from the array index.
            JsonCfg.Service dsAll = new JsonCfg.Service[] { Model.Instance.Config.DataService, Model.Instance.Config.DataServiceAdd}[svcN];
            if (File.Exists(configFilePath) == false || dsAll.IpCtl == null || dsAll.PortCtl == 0)
                return DsUpdateResult.ConfigErr;

            IPAddress remoteAddr;
            if (IPAddress.TryParse(dsAll.IpCtl, out remoteAddr) == false)
                return DsUpdateResult.IpAddrErr;
            
            TcpClient tcpClient = new TcpClient();
            NetworkStream netStream;
            try
            {
                // Connect and GetStream failures both map to ConnectingErr, with the client closed
                // before returning.
                tcpClient.Connect(remoteAddr, dsAll.PortCtl);
                netStream = tcpClient.GetStream();
            }
            catch
            {
                tcpClient.Close();
                return DsUpdateResult.ConnectingErr;
            }

            byte[] readBuf = new byte[1024];
            MidProtocol protocol = new Protocol.MidProtocol();
            DsUpdateResult err = DsUpdateResult.Ok;
            AutoResetEvent waitHandler = new AutoResetEvent(false);
            List<MidFrame> frames = new List<MidFrame>(16);

            // Runs until Read throws, which records IOErr, or returns 0, which ends the thread
            // silently and leaves the waits below to time out.
            Thread du = new Thread(() => 
            {
                int receivedLength = -1;
                while (true)
                {
                    try
                    {
                        receivedLength = netStream.Read(readBuf, 0, readBuf.Length);
                    }
                    catch
                    {
                        err = DsUpdateResult.IOErr;
                        return;
                    }

                    if (receivedLength <= 0)
                        return;
                    
                    MidFrame[] midFrames = protocol.Analyze(readBuf, receivedLength);

                    if (midFrames == null || midFrames.Length == 0)
                        continue;

                    lock(frames)
                    {
                        frames.AddRange(midFrames);
                        // The counts are equal only when the list was empty before this batch, so
                        // the event is set once per batch that lands on an empty list. For
                        // example, 2 frames into an empty list gives 2 == 2 and sets it; 1 frame
                        // onto 1 queued gives 2 != 1 and does not.
                        if(midFrames.Length == frames.Count)
                            waitHandler.Set();
                    }
                }
                
            });
            du.Start();

            try
            {
                //IdentRequest[DsAll]
                byte[] reqBuf = protocol.ToPacket
                    (IdentMidFrame.Create(Model.Instance.Config.UpdateService._jId.GetBytes(), 4096));
                netStream.Write(reqBuf, 0, reqBuf.Length);

                // The wait result is ignored; after up to 6000 ms FindFrame alone decides whether
                // a response arrived.
                waitHandler.WaitOne(6000);
                IdentMidFrame identResp = (IdentMidFrame)FindFrame(frames, IdentMidFrame.frameId);
                if(identResp == null)
                {
                    if (err != DsUpdateResult.IOErr)
                        err = DsUpdateResult.TimeoutErr;
                    // Every failure throws into the catch below, which keeps err; the connection is
                    // then closed and err returned.
                    throw new Exception();
                }

                // The remote reply must carry the same id bytes as the selected service's
                // configured _jId; a mismatch reports RemVersErr.
                if(identResp.Id.SequenceEqual(dsAll._jId.GetBytes()) == false)
                {
                    err = DsUpdateResult.RemVersErr;
                    throw new Exception();
                }
                
                //BlockTransmitRequest[Request]
                using (FileStream fStr = File.Open(configFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The request carries the file length as the 8 bytes from
                    // BitConverter.GetBytes(long), in machine byte order.
                    reqBuf = protocol.ToPacket(BlockTransmitRequestMidFrame.Create(0x01,
                        Protocol.Frame.Mid.BlockTransmitRequestMidFrame.Command_.Request, BitConverter.GetBytes(fStr.Length)));

                    netStream.Write(reqBuf, 0, reqBuf.Length);

                    waitHandler.WaitOne(6000);                    
                    BlockTransmitStatusMidFrame btsmf = (BlockTransmitStatusMidFrame)FindFrame(frames, BlockTransmitStatusMidFrame.frameId);
                    if (btsmf == null)
                    {
                        if (err != DsUpdateResult.IOErr)
                            err = DsUpdateResult.TimeoutErr;
                        throw new Exception();
                    }
                    
                    if (btsmf.Status != BlockTransmitStatusMidFrame.Status_.Success)
                    {
                        err = DsUpdateResult.RemStatusErr;
                        throw new Exception();
                    }
                    
                    //BlockTransmitRequest[Data]
                    int readLength = -1;
                    // Chunks are at most 1024 bytes. An empty file gives a zero-length buffer, so
                    // no data frames are sent before the final status wait.
                    byte[] readFBuf = new byte[Math.Min(1024, fStr.Length)];
                    while((readLength = fStr.Read(readFBuf, 0, readFBuf.Length)) > 0)
                    {
                        // A short read is copied into an exact-size array so the frame carries
                        // only the bytes read; a 2500-byte file goes out as 1024, 1024 and 452.
                        if(readLength != readFBuf.Length)
                        {
                            byte[] copy = new byte[readLength];
                            Array.Copy(readFBuf, copy, readLength);
                            readFBuf = copy;
                        }

                        reqBuf = protocol.ToPacket(BlockTransmitRequestMidFrame.Create(0x01,
                            Protocol.Frame.Mid.BlockTransmitRequestMidFrame.Command_.Data, readFBuf));
                        netStream.Write(reqBuf, 0, reqBuf.Length);
                    }

                    //BlockTransmitRequest[Status]
                    waitHandler.WaitOne(6000);
                    btsmf = (BlockTransmitStatusMidFrame)FindFrame(frames, BlockTransmitStatusMidFrame.frameId);
                    if (btsmf == null)
                    {
                        if (err != DsUpdateResult.IOErr)
                            err = DsUpdateResult.TimeoutErr;
                        throw new Exception();
                    }

                    if (btsmf.Status != BlockTransmitStatusMidFrame.Status_.Success)
                    {
                        err = DsUpdateResult.RemStatusErr;
                        throw new Exception();
                    }
                }
             
            }
            catch
            {
                // An exception thrown while err is still Ok comes from a write or from file
                // access, not from a protocol check, and is reported as IOErr.
                if (err == DsUpdateResult.Ok)
                    err = DsUpdateResult.IOErr;
            }
            // Closing the socket also ends the reader thread's blocking Read, which then sets
            // IOErr: the result is taken before closing.
            DsUpdateResult rtn = err;
            tcpClient.Close();

            return rtn;
        }

    }
}
