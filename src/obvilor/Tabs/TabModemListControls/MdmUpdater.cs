/*
 * Builds a modem's binary configuration image and runs a firmware and configuration update over a
 * stream of mux frames. Update starts a reader thread that feeds incoming bytes to a
 * ProtocolConnector, while UpdaterProcess waits for the modem's ident frame and checks it against
 * the modem list and stored update status in Model.Instance. In the Connect state it uploads
 * firmware (when the version rule allows) and a fresh image; in the Confirm state it verifies the
 * id the modem reports afterwards. BuildBin writes the image field by field with a packed bit
 * block and a closing checksum, SendBlockMux cuts a stream into data frames, and GetId only reads
 * the ident id.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

using Newtonsoft.Json;
using Protocol;
using Protocol.Frame;
using Protocol.Frame.Mux;
using Util;
using Util.Crypt;

namespace obvilor.Tabs.TabModemListControls
{
    public class MdmUpdater
    {
        /// <summary>
        /// Every path below is resolved next to the executing assembly, not the working directory,
        /// so the folders are found however the program is started.
        /// </summary>
        public static readonly string ExecPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static readonly string ConfigRootPath = Path.Combine(ExecPath, "modem");
        public static readonly string FirmwareRootPath = Path.Combine(ExecPath, "firmware");
        public static readonly string LogRootPath = Path.Combine(ExecPath, "log");
        public static readonly string ModemLogRootPath = Path.Combine(LogRootPath, "modem");
        public static readonly string USBLogRootPath = Path.Combine(LogRootPath, "USB");

        /// <summary>
        /// Round-trips the text through Windows-1251 bytes, so the result holds only characters
        /// that encoding can represent; any others are replaced by its fallback character. Callers
        /// encode the result with Windows-1251 again, which gives one byte per character.
        /// </summary>
        public static string UTF8ToWin1251(string sourceStr)
        {
            Encoding srcEncoding = Encoding.UTF8;
            Encoding dstEncoding = Encoding.GetEncoding("Windows-1251");
            byte[] srcBytes = srcEncoding.GetBytes(sourceStr);
            byte[] dstBytes = Encoding.Convert( srcEncoding, dstEncoding, srcBytes );
            
            return dstEncoding.GetString(dstBytes);
        }

        /// <summary>
        /// Returns exactly maxLength characters that always end in at least one '\0'; text longer
        /// than maxLength - 1 is first cut to maxLength - 1 characters. Example with maxLength 5:
        /// ABC becomes ABC plus two NULs, and ABCDEF becomes ABCD plus one NUL.
        /// </summary>
        public static string StringLimit(string sourceStr, int maxLength)
        {
            if(sourceStr.Length > maxLength - 1)
            {
                return sourceStr.Substring(0, maxLength - 1).PadRight(maxLength, '\0');
            }
            return sourceStr.PadRight(maxLength, '\0');
        }
        
        /// <summary>
        /// Packs values into bytes most significant bit first and carries a partial byte between
        /// calls. One instance serves one continuous bit block and is finished with WriteBitFlush.
        /// </summary>
        public class BitWriter
        {
            /// <summary>
            /// Bits collected for the byte that has not been written yet.
            /// </summary>
            private int mBitStore = 0;
            /// <summary>
            /// Free bit positions left in mBitStore, counted down from 8; new bits go just below
            /// the ones already placed.
            /// </summary>
            private int mBitOff = 8;

            /// <summary>
            /// Writes the low `bit` bits of value, highest first, splitting them across byte
            /// boundaries; higher bits of value are masked off, so a value too wide for its field
            /// is cut without notice. Example from a fresh byte: WriteBit(3, 2) stores 0xC0 and
            /// leaves 6 bits free, then WriteBit(5, 3) ORs in 5 &lt;&lt; 3 and leaves 0xE8 with 3
            /// bits free.
            /// </summary>
            public void WriteBit(BinaryWriter writer, int value, int bit)
            {
                int nbits = -1;
                do
                {
                    nbits = Math.Min(mBitOff, bit);
                    mBitOff -= nbits;
                    mBitStore |= ((((value >> (bit - nbits)) & ~(-1 << nbits))) << mBitOff);
                    bit -= nbits;

                    // A byte is emitted only once all 8 positions are filled, and the state then
                    // restarts empty.
                    if (mBitOff == 0)
                    {
                        writer.Write((byte)mBitStore);
                        mBitStore = 0;
                        mBitOff = 8;
                    }
                }
                while (bit != 0);
            }
            /// <summary>
            /// Writes the last partial byte with its unused low bits zero; for the 196 bits in
            /// BuildBin this is a 25th byte holding 4 bits.
            /// </summary>
            public void WriteBitFlush(BinaryWriter writer)
            {
                if (mBitOff != 0) writer.Write((byte)mBitStore);
            }
        }
    
        /// <summary>
        /// Encodes the first 16 characters of tel as 8 packed BCD bytes, two digits per byte, with
        /// the earlier digit in the high nibble; positions past the end of tel get 0xF. Each
        /// character is mapped as c - '0'. Example: 1234 gives 0x12 0x34 followed by six 0xFF
        /// bytes.
        /// </summary>
        private static void WriteTel(BinaryWriter writer, string tel)
        {
            byte bcd = 0;
            for (int i = 0; i < 16; ++i)
            {
                bcd |= (byte)((i < tel.Length ? ((tel[i] - '0')) : 0x0F) << (i % 2 == 0 ? 4 : 0));
                // After each odd index both nibbles are set, so the byte is written and then
                // cleared.
                if ((i + 1) % 2 == 0)
                {
                    writer.Write(bcd);
                    bcd = 0;
                }
            }
        }

        private static int IpToBin(string ip)
        {
            IPAddress ipaddr;
            if(IPAddress.TryParse(ip, out ipaddr) == false)
                ipaddr = new IPAddress(0);

            byte[] addr = ipaddr.GetAddressBytes();
            Array.Reverse(addr);
            return BitConverter.ToInt32(addr, 0);
        }

        /// <summary>
        /// Serialises the configuration for one modem. Each field's offset follows from the order
        /// of writes, so the order must not change. ss decides whether the DNS block is included,
        /// and a nonzero newId replaces the modem's stored id in the image.
        /// </summary>
        public static byte[] BuildBin(JsonCfg cmnCfg, JsonModemCfg mdmCfg, int ss, ulong newId = 0)
        {
            using(MemoryStream ms = new MemoryStream(450))
            using( BinaryWriter writer = new BinaryWriter(ms) )
            {
                string mdmName = null;

                mdmName = UTF8ToWin1251(mdmCfg.ModemName);
                // The name is cut to 19 characters here and StringLimit then pads it to 30, so the
                // name field is always 30 bytes with at least 11 trailing NULs.
                if (mdmName.Length > 19) // aka 20 length max
                {
                    mdmName = mdmName.Substring(0, 19);
                }
                mdmName = StringLimit(mdmName, 30);

                writer.Write(Encoding.GetEncoding("Windows-1251").GetBytes(mdmName));
            
                var DsType = 0x00;

                writer.Write(newId == 0 ? mdmCfg._Id.GetBytes() : new jId(newId).GetBytes());
                writer.Write(cmnCfg.DataService._jId.GetBytes());
                writer.Write(cmnCfg.DataServiceAdd._jId.GetBytes());
                writer.Write(cmnCfg.UpdateService._jId.GetBytes());
                // Two zero uints take 8 bytes after the ids.
                writer.Write((uint)0);
                writer.Write((uint)0);

                // One ushort per SIM: 0xFFFF unless the PIN is enabled and exactly four characters
                // long, otherwise the PIN parsed as a decimal number. So 0123 is written as 123,
                // and a non-numeric PIN makes ushort.Parse throw.
                for (int i = 0; i < mdmCfg.Sim.Length; i++)
                    if(!(mdmCfg.Sim[i].PinCodeEn == true && mdmCfg.Sim[i].PinCode.Length == 4))
                        writer.Write((ushort)0xFFFF);
                    else
                    {
                        mdmName = mdmCfg.Sim[i].PinCode;
                        writer.Write(ushort.Parse(mdmName));
                    }

                writer.Write((byte)60);

                // Twelve numbers in a fixed order, 8 bytes each through WriteTel, 96 bytes in all;
                // Sim needs at least two entries and AlarmTel at least four.
                string[] tel = new string[] { 
                    mdmCfg.Sim[0].Tel, cmnCfg.DataService.Gateway.Tel, cmnCfg.DataServiceAdd.Gateway.Tel, cmnCfg.UpdateService.Gateway.Tel,
                    mdmCfg.Sim[1].Tel, cmnCfg.DataService.Gateway.TelRsv, cmnCfg.DataServiceAdd.Gateway.TelRsv, cmnCfg.UpdateService.Gateway.TelRsv,
                        cmnCfg.AlarmTel[0], cmnCfg.AlarmTel[1], cmnCfg.AlarmTel[2], cmnCfg.AlarmTel[3] };
                // Substring(1) drops the first character of each number, so every entry must hold
                // at least one character; an empty string throws.
                for (int i = 0; i < tel.Length; i++) WriteTel(writer, tel[i].Substring(1));

                // Three 20-byte ASCII fields per SIM, and non-ASCII characters become '?'. Values
                // must be at most 20 characters, because PadRight does not shorten a longer value;
                // such a value would widen the field and move every later offset.
                for (int i = 0; i < mdmCfg.Sim.Length; i++)
                {
                    mdmName = mdmCfg.Sim[i].Apn.PadRight(20, '\0');
                    writer.Write(Encoding.ASCII.GetBytes(mdmName));
                    mdmName = mdmCfg.Sim[i].UserName.PadRight(20, '\0');
                    writer.Write(Encoding.ASCII.GetBytes(mdmName));
                    mdmName = mdmCfg.Sim[i].Password.PadRight(20, '\0');
                    writer.Write(Encoding.ASCII.GetBytes(mdmName));
                }
                tel = null;

                // For a Server system the first address is 0, otherwise -1 (all bytes 0xFF). Each
                // address is a 4-byte int followed by a 2-byte port.
                writer.Write(cmnCfg.SystemType == (byte)JsonCfg._SystemType.Server ? 0 : -1 /* CSA IP ADDR */);
                writer.Write((ushort)mdmCfg.ServerPort);
            
                // Each service gets a main and a reserve endpoint. With an isolated port, the
                // modem's own link port replaces the service port in both. The reserve address is
                // 0 unless the reserve provider is enabled, and both main data addresses are 0 for
                // a Server system.
                writer.Write(cmnCfg.SystemType == (byte)JsonCfg._SystemType.Server ? 0 : IpToBin(cmnCfg.DataService.Ip));
                writer.Write(cmnCfg.DataService.IsolatedPortEn ? (ushort)mdmCfg.LinkPorts[0] : cmnCfg.DataService.Port);
                writer.Write(cmnCfg.RsvInetProviderEn ? IpToBin(cmnCfg.DataService.IpRsv) : 0);
                writer.Write(cmnCfg.DataService.IsolatedPortEn ? (ushort)mdmCfg.LinkPorts[0] : cmnCfg.DataService.Port);
            
                writer.Write(cmnCfg.SystemType == (byte)JsonCfg._SystemType.Server ? 0 : IpToBin(cmnCfg.DataServiceAdd.Ip));
                writer.Write(cmnCfg.DataServiceAdd.IsolatedPortEn ? (ushort)mdmCfg.LinkPortsAdd[0] : cmnCfg.DataServiceAdd.Port);
                writer.Write(cmnCfg.RsvInetProviderEn ? IpToBin(cmnCfg.DataServiceAdd.IpRsv) : 0);
                writer.Write(cmnCfg.DataServiceAdd.IsolatedPortEn ? (ushort)mdmCfg.LinkPortsAdd[0] : cmnCfg.DataServiceAdd.Port);
            
                // The update service address is written for every system type.
                writer.Write(IpToBin(cmnCfg.UpdateService.Ip));
                writer.Write(cmnCfg.UpdateService.Port);
                writer.Write(cmnCfg.RsvInetProviderEn ? IpToBin(cmnCfg.UpdateService.IpRsv) : 0);
                writer.Write(cmnCfg.UpdateService.Port);

                // Twelve zero bytes keep the following fields at their offsets.
                writer.Write((uint)0);
                writer.Write((ushort)0);
                writer.Write((int)0);
                writer.Write((ushort)0);

                // Client and Server give 2, Callback gives 32, anything else gives 1. The second
                // byte adds bit 0 when DSA is off: Client with DsaEn false writes 2 then 3, and
                // Callback writes 32 then 33.
                if (cmnCfg.SystemType == (byte)JsonCfg._SystemType.Client || cmnCfg.SystemType == (byte)JsonCfg._SystemType.Server) DsType = 2;
                else if (cmnCfg.SystemType == (byte)JsonCfg._SystemType.Callback) DsType = 32;
                else DsType = 1;

                writer.Write((byte)DsType);
                writer.Write((byte)(DsType | (cmnCfg.DsaEn ? 0 : 1)));
                writer.Write((byte)32);
                writer.Write((byte)1);
                writer.Write((byte)1);
                writer.Write((byte)1);
                writer.Write((byte)0);
                writer.Write((byte)0);

                // Timeouts are cast to byte, so a value above 255 keeps only its low 8 bits; a
                // disabled timeout is 0.
                writer.Write((byte)(cmnCfg.DataService.NoDataTOEn ? cmnCfg.DataService.NoDataTO : 0));
                writer.Write((byte)(cmnCfg.DataServiceAdd.NoDataTOEn ? cmnCfg.DataServiceAdd.NoDataTO : 0));
                writer.Write((byte)(cmnCfg.UpdateService.NoDataTOEn ? cmnCfg.UpdateService.NoDataTO : 0));
                writer.Write((byte)5);
                writer.Write((byte)10);
                writer.Write((byte)30);
                writer.Write(cmnCfg.NoDataRebootTO);
                writer.Write((byte)10);
                writer.Write((byte)30);
                writer.Write((ushort)240);
                writer.Write((byte)1);
                writer.Write((byte)cmnCfg.NoDsConTO);
                writer.Write((byte)cmnCfg.NoDsConTO);
                writer.Write((ushort)0);

                // Sensor texts take 20 bytes each: at most 19 characters and a trailing NUL.
                mdmName = UTF8ToWin1251(cmnCfg.SensorRaiseText);
                mdmName = StringLimit(mdmName, 20);
                writer.Write(Encoding.GetEncoding("Windows-1251").GetBytes(mdmName));

                mdmName = UTF8ToWin1251(cmnCfg.SensorFallText);
                mdmName = StringLimit(mdmName, 20);
                writer.Write(Encoding.GetEncoding("Windows-1251").GetBytes(mdmName));

                // From ss 73 on, eight 64-byte DNS names (the last two empty) and a selection mask
                // follow, 513 bytes in all. The names must be at most 64 characters, for the same
                // PadRight reason as the APN fields. Example mask: DataService.DnsSelected plus
                // UpdateService.DnsRsvSelected gives 1 | 32 = 33.
                if(ss >= 73)
                {
                    writer.Write(Encoding.ASCII.GetBytes(cmnCfg.DataService.Dns.PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes(cmnCfg.DataService.DnsRsv.PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes(cmnCfg.DataServiceAdd.Dns.PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes(cmnCfg.DataServiceAdd.DnsRsv.PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes(cmnCfg.UpdateService.Dns.PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes(cmnCfg.UpdateService.DnsRsv.PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes("".PadRight(64, '\0')));
                    writer.Write(Encoding.ASCII.GetBytes("".PadRight(64, '\0')));
                    byte dnsSelectedMask = 0;
                    if(cmnCfg.DataService.DnsSelected)          dnsSelectedMask |= 1;
                    if(cmnCfg.DataService.DnsRsvSelected)       dnsSelectedMask |= 2;
                    if(cmnCfg.DataServiceAdd.DnsSelected)       dnsSelectedMask |= 4;
                    if(cmnCfg.DataServiceAdd.DnsRsvSelected)    dnsSelectedMask |= 8;
                    if(cmnCfg.UpdateService.DnsSelected)        dnsSelectedMask |= 16;
                    if(cmnCfg.UpdateService.DnsRsvSelected)     dnsSelectedMask |= 32;
                    writer.Write(dnsSelectedMask);
                }

                // A packed block of 196 bits: 24 full bytes plus a 25th byte holding 4 bits, which
                // WriteBitFlush emits. Widths come only from the third argument, so adding or
                // resizing a field shifts all later bits.
                BitWriter bitWriter = new BitWriter();
                bitWriter.WriteBit(writer, 0, 11);
                bitWriter.WriteBit(writer, 0, 11);
                bitWriter.WriteBit(writer, cmnCfg.RsvGsmOpreratorEn ? 1 : 0, 1);
                bitWriter.WriteBit(writer, 0, 1);
                bitWriter.WriteBit(writer, 3, 2);
                bitWriter.WriteBit(writer, 3, 2);
                bitWriter.WriteBit(writer, 0, 3);
                bitWriter.WriteBit(writer, 2, 4);
                bitWriter.WriteBit(writer, mdmCfg.Sim[0].AutoApnEn ? 0 : 1, 1);
                bitWriter.WriteBit(writer, mdmCfg.Sim[1].AutoApnEn ? 0 : 1, 1);
                bitWriter.WriteBit(writer, 3, 2);
                bitWriter.WriteBit(writer, 3, 2);

                // Access mode is 1 by default, 0 for UserNoneAuthentication and 2 for
                // Authentication; the same value fills three 3-bit fields.
                int mask = 1;
                if (cmnCfg.DsType == (byte)JsonCfg._DsType.UserNoneAuthentication) 
                    mask = 0;
                if (cmnCfg.DsType == (byte)JsonCfg._DsType.Authentication) 
                    mask = 2;

                bitWriter.WriteBit(writer, mask, 3);
                bitWriter.WriteBit(writer, mask, 3);
                bitWriter.WriteBit(writer, mask, 3);
                bitWriter.WriteBit(writer, 1, 1);
                bitWriter.WriteBit(writer, cmnCfg.DsaNecessaryEn ? 1 : 0, 1);
                bitWriter.WriteBit(writer, cmnCfg.NoConTelEnMask, 4);

                // Only the low 12 bits of each UART setting are kept.
                bitWriter.WriteBit(writer, mdmCfg.Uart[0].bits, 12);
                bitWriter.WriteBit(writer, mdmCfg.Uart[1].bits, 12);
                bitWriter.WriteBit(writer, 0x0704, 12);
                bitWriter.WriteBit(writer, 0x0704, 12);
                bitWriter.WriteBit(writer, 0, 7);
                bitWriter.WriteBit(writer, 0, 26);
                bitWriter.WriteBit(writer, 0, 26);
                bitWriter.WriteBit(writer, 0, 2);
                bitWriter.WriteBit(writer, 0, 1);
                bitWriter.WriteBit(writer, cmnCfg.MdmDiagMode, 2);
                bitWriter.WriteBit(writer, 0, 3);
                bitWriter.WriteBit(writer, 0, 3);
                bitWriter.WriteBit(writer, 0, 5);
                bitWriter.WriteBit(writer, 0, 5);
                bitWriter.WriteBit(writer, 0, 1);
                // 0 when no sensor number is enabled, otherwise SensorTrigger + 1. SensorTrigger 0
                // to 2 becomes 1 to 3, while 3 would be masked to 0 by the 2-bit width.
                bitWriter.WriteBit(writer, cmnCfg.SensorTelEnMask == 0 ? 0 : cmnCfg.SensorTrigger + 1, 2);
                
                bitWriter.WriteBit(writer, 0, 1);

                bitWriter.WriteBit(writer, cmnCfg.SensorTelEnMask, 4);

                bitWriter.WriteBit(writer, 0, 1);
                bitWriter.WriteBit(writer, 0, 1);
                bitWriter.WriteBit(writer, 0, 2);

                bitWriter.WriteBitFlush(writer);

                // Placeholder for the checksum byte, so that ToArray already includes it.
                writer.Write((byte)0xFF);

                byte[] packet = ms.ToArray();
                // Starting at 0xFF and subtracting each earlier byte with byte wrap-around makes
                // all bytes, checksum included, sum to 0xFF modulo 256. Example: bytes 0x10 and
                // 0x20 give 0xFF - 0x30 = 0xCF, and 0x10 + 0x20 + 0xCF = 0xFF.
                byte cs = 0xFF;
                for (int i = 0; i < packet.Length - 1; i++) cs -= packet[i];
                
                packet[packet.Length - 1] = cs;

                return packet;
            }
        }

        /// <summary>
        /// Takes every pending frame out of the shared list under its lock and returns the first
        /// one whose FrameId matches, or null. All other frames taken are discarded, and frames
        /// added during the search are dropped by the second Clear. Code adding to the list must
        /// lock on the same list object.
        /// </summary>
        public static MuxFrame FindFrame(List<MuxFrame> frames, byte frameId)
        {
            MuxFrame[] frm;
            lock (frames) { frm = frames.ToArray(); frames.Clear(); }
            MuxFrame f = null;
            for (int i = 0; i < frm.Length && f == null; i ++) if (frm[i].FrameId == frameId) f = frm[i];
            lock (frames) { frames.Clear(); }
            return f;
        }

        /// <summary>
        /// Sends all of inStream on one channel as a series of data frames, each carrying the
        /// stream's total length and its CRC-32. The stream is read twice, so it must be seekable
        /// and have a known Length; an empty stream sends no frame.
        /// </summary>
        private static void SendBlockMux(byte channel, Stream inStream, Stream outStream, int mru)
        {
            uint crc = uint.MaxValue;
            byte[] buf = new byte[1024];
            int nr = -1;
            while ((nr = inStream.Read(buf, 0, buf.Length)) > 0) crc = CRC32._EDB88320.compute(crc, buf, 0, nr);
            crc ^= uint.MaxValue; /* finalize */

            // The chunk size is the frame data limit for the peer's MRU, or the whole stream if
            // that is smaller.
            buf = new byte[Math.Min(PcsDataFrame.GetMaxDataSize(mru), inStream.Length)];
            inStream.Seek(0, SeekOrigin.Begin);
            while ((nr = inStream.Read(buf, 0, buf.Length)) > 0)
            {
                // The short last chunk is trimmed so that its frame carries no stale bytes from
                // the previous read.
                if (nr < buf.Length) Array.Resize(ref buf, nr);
                MuxFrame mf = PcsDataFrame.Create(channel, (uint)inStream.Length, crc, buf);
                byte[] packet = MuxProtocol.ToPacket(mf);
                outStream.Write(packet, 0, packet.Length);
            }
        }

        /// <summary>
        /// The reader thread feeds the connector until the stream ends or throws. It keeps running
        /// after return until the modem or the caller closes the stream.
        /// </summary>
        public static UpdateStatus.Result Update(Stream stream, ref ulong uId, bool checkSS)
        {
            // The reader thread below fills the connector, and UpdaterProcess reads it while
            // writing replies to the same stream from this thread.
            ProtocolConnector pConnector = new ProtocolConnector();
            
            Thread ts = new Thread(delegate()
                {
                    byte[] b = new byte[128];
                    while (true)
                    {
                        int n = -1;
                        try
                        {
                            // Reads up to 128 bytes at a time. A read error or end of stream ends
                            // the loop, and nothing is reported back to the caller.
                            n = stream.Read(b, 0, b.Length);
                        }
                        catch
                        {
                            break;
                        }
                        if (n == 0)
                            break;
                        pConnector.DataReceived(b, n);
                    }
                    b = null;
                });
            ts.Start();
            try
            {
                // An IOException escaping UpdaterProcess becomes Internal; other exceptions reach
                // the caller.
                return UpdaterProcess(pConnector, stream, ref uId, checkSS);
            }
            catch (IOException)
            {
                return UpdateStatus.Result.Internal;
            }
            finally
            {
                ts = null;
            }
        }

        /// <summary>
        /// Runs one session step for a connected modem, chosen by the UpStatus.state of its entry
        /// in Model.Instance.ModemList: Connect uploads, Confirm verifies, and Complete does
        /// nothing and returns Ok. uId works both ways: a nonzero value must match the ident's
        /// ABCH, and once that check passes uId receives the full id.
        /// </summary>
        public static UpdateStatus.Result UpdaterProcess(ProtocolConnector pConnector, Stream stream, ref ulong uId, bool checkSS)
        {
            MuxFrame frame = null;
            ushort mru = 0;
            try
            {
                // Waits up to 30 s for any data, then takes the ident frame from what has arrived;
                // FindFrame discards every other frame received so far.
                if (!pConnector.waitDataEvent.WaitOne(30000) || (frame = FindFrame(pConnector.frames, IdentFrame.frameId)) == null)
                    return UpdateStatus.Result.NoFrameDetected;

                jId id = new jId();
                id.Assign(((IdentFrame)frame).Ident);

                if (uId != 0 && id.ABCH != uId)
                    return UpdateStatus.Result.WrongId;
                uId = id.Id;

                JsonModemCfg modCfg;
                if (!Model.Instance.ModemList.TryGetValue(id.ABCH, out modCfg))
                    return UpdateStatus.Result.Internal;

                // With remote management on, time is synced unless the state is already Connect,
                // and any state other than Confirm or Complete restarts at Connect. With it off,
                // the last result must be Ok and the state one of Connect, Confirm or Complete;
                // otherwise the call returns Misbehavior.
                bool timeSync = modCfg.UpStatus.syncTime;
                if (Model.Instance.Config.MdmRemMngEn)
                {
                    if (modCfg.UpStatus.state != UpdateStatus.State.Connect)
                    {
                        timeSync = true;
                    }
                    if (modCfg.UpStatus.state != UpdateStatus.State.Confirm && modCfg.UpStatus.state != UpdateStatus.State.Complete)
                    {
                        modCfg.UpStatus.state = UpdateStatus.State.Connect;
                    }
                }
                else
                {
                    if (modCfg.UpStatus.result != UpdateStatus.Result.Ok ||
                        (modCfg.UpStatus.state != UpdateStatus.State.Connect &&
                         modCfg.UpStatus.state != UpdateStatus.State.Confirm &&
                         modCfg.UpStatus.state != UpdateStatus.State.Complete))
                    {
                        return UpdateStatus.Result.Misbehavior;
                    }
                }
                if (modCfg.UpStatus.state == UpdateStatus.State.Connect)
                {
                    // The state moves to Upload before the firmware checks, so a Firmware return
                    // leaves it at Upload. With remote management on, the next call resets it to
                    // Connect; with it off, the next call returns Misbehavior.
                    modCfg.UpStatus.state = UpdateStatus.State.Upload;
                    string fwFileName = Model.Instance.Config.FwFileName;
                    byte currSS = Model.Instance.Config.SS;
                    if (string.IsNullOrEmpty(fwFileName) || currSS == 0)
                        return UpdateStatus.Result.Firmware;

                    string fwFullPath = Path.Combine(MdmUpdater.FirmwareRootPath, fwFileName);
                    if (File.Exists(fwFullPath) == false)
                        return UpdateStatus.Result.Firmware;

                    // The modem's MRU sizes the data chunks, and the reply ident carries the
                    // update service's id.
                    mru = ((IdentFrame)frame).MRU;
                    frame = IdentFrame.Create(Model.Instance.Config.UpdateService._jId.GetBytes(), 4096);
                    byte[] packet = MuxProtocol.ToPacket(frame);
                    stream.Write(packet, 0, packet.Length);
                    if (timeSync)
                    {
                        frame = SyncTimeFrame.Create(true, DateTime.UtcNow);
                        packet = MuxProtocol.ToPacket(frame);
                        stream.Write(packet, 0, packet.Length);
                    }
                    // With checkSS, firmware is sent only as an upgrade, and not when the modem is
                    // below 75 while the current release is above 74. Without checkSS it is sent
                    // on any difference. Examples with checkSS: modem 73 and current 74 sends;
                    // modem 74 and current 75 does not; modem 76 and current 75 does not. Without
                    // checkSS, modem 76 and current 75 sends.
                    bool fillingFactory = checkSS && id['S'] < 75 && currSS > 74;
                    if ((checkSS && currSS > id['S'] && !fillingFactory) || (!checkSS && currSS != id['S']))
                    {
                        using (Stream fwStream = File.Open(fwFullPath, FileMode.Open))
                        {
                            SendBlockMux(0x02, fwStream, stream, mru);
                        }
                    }

                    // The stored id takes the modem's reported S and N before the new image is
                    // built.
                    modCfg._Id['S'] = id['S'];
                    modCfg._Id['N'] = id['N'];

                    // This is the expected id after the update. S stays the modem's when the modem
                    // is newer (with checkSS) or in the fillingFactory case, and is the current
                    // release otherwise; N is the modem's, and UpN is then applied. The id is
                    // written into the image, and its S selects the image layout in BuildBin.
                    jId dup = new jId(id.Id);
                    dup['S'] = (checkSS && currSS < id['S'] || fillingFactory) ? id['S'] : currSS;
                    dup['N'] = id['N'];
                    dup.UpN();

                    byte[] bin = BuildBin(Model.Instance.Config, modCfg, dup['S'], dup.Id);
                    // A copy of the image is saved as the 13-digit hex ABCH plus .bin in the modem
                    // folder and then sent on channel 0; firmware goes on channel 2.
                    string binFile = Path.Combine(MdmUpdater.ConfigRootPath, id.ABCH.ToString("X13") + ".bin");
                    File.WriteAllBytes(binFile, bin);
                    using (MemoryStream ms = new MemoryStream(bin))
                    {
                        SendBlockMux(0x00, ms, stream, mru);
                    }
                    // Saving the reported id lets the Confirm step rebuild the expected id on the
                    // next connection.
                    modCfg.UpStatus.id = id;
                    modCfg.UpStatus.state = UpdateStatus.State.Confirm;
                }
                else if (modCfg.UpStatus.state == UpdateStatus.State.Confirm)
                {
                    mru = ((IdentFrame)frame).MRU;
                    frame = IdentFrame.Create(Model.Instance.Config.UpdateService._jId.GetBytes(), 4096);
                    byte[] msg = MuxProtocol.ToPacket(frame);
                    stream.Write(msg, 0, msg.Length);

                    // Rebuilds the expected id from the id saved at upload. S comes from the
                    // current release unless checkSS keeps the saved one (modem newer, or the
                    // fillingFactory case), and UpN is applied. The modem must report exactly this
                    // id; otherwise WrongId is returned and the state stays Confirm.
                    jId dup = modCfg.UpStatus.id;
                    byte currSS = Model.Instance.Config.SS;
                    bool fillingFactory = checkSS && id['S'] < 75 && currSS > 74;
                    if (!checkSS || (currSS >= id['S'] && !fillingFactory))
                        dup['S'] = currSS;
                    dup.UpN();
                    if (dup.Id != id.Id)
                        return UpdateStatus.Result.WrongId;

                    modCfg.UpStatus.id = id;
                    modCfg.UpStatus.state = UpdateStatus.State.Complete;
                }
            }
            catch (IOException)
            {
                return UpdateStatus.Result.Internal;
            }

            return UpdateStatus.Result.Ok;
        }

        /// <summary>
        /// Reads only the modem's ident and returns its id. It returns 0 on a 3 s timeout, a
        /// missing ident frame or an IOException. Frames are parsed here with a separate
        /// MuxProtocol and list instead of a ProtocolConnector.
        /// </summary>
        public static ulong GetId(Stream stream)
        {
            AutoResetEvent waitDataEvent = new AutoResetEvent(false);
            MuxProtocol protocol = new MuxProtocol();
            List<MuxFrame> frames = new List<MuxFrame>(16);
            
            Thread ts = new Thread(delegate()
            {
                byte[] b = new byte[128];
                while (true)
                {
                    int n = -1;
                    try
                    {
                        n = stream.Read(b, 0, b.Length);
                    }
                    catch
                    {
                        break;
                    }
                    MuxFrame[] pp = protocol.Analyze(b, n);
                    if (pp == null || pp.Length == 0)
                    {
                    }
                    else
                        lock (frames){ frames.AddRange(pp);
                            // The event is set only when this batch is all the list holds, which
                            // is the first batch after the list was empty.
                            if (pp.Length == frames.Count) waitDataEvent.Set(); }
                }
                b = null;
            });
            ts.Start();
            MuxFrame frame = null;
            jId id;
            try
            {
                if (!waitDataEvent.WaitOne(3000) || (frame = FindFrame(frames, IdentFrame.frameId)) == null)
                        return 0;

                id = new jId();
                id.Assign(((IdentFrame)frame).Ident);
            }
            catch (IOException)
            {
                return 0;
            }
            finally
            {
                ts = null;
            }

            return id.Id;
        }
    }
}
