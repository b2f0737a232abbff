/*
 * Wraps a frame into a flagged, escaped packet with a CRC-32 trailer, and turns a byte stream back
 * into checked frames. Pack is static; Unpack keeps the current packet's bytes, the in-packet flag
 * and a pending escape in instance fields, so one instance must serve one stream, fed in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Util.Crypt;

namespace Protocol
{
    /// <summary>
    /// Framing shared by the mux and mid protocols:
    /// 0x7E, frame bytes + inverted CRC-32 of them (little-endian), 0x7E;
    /// 0x7E and 0x7D inside are sent as 0x7D, byte ^ 0x20.
    /// </summary>
    public class PacketCodec
    {
        const byte Flag = 0x7E;
        const byte Esc = 0x7D;
        /// <summary>
        /// 2 * (4096 + 4) = 8200 unescaped bytes; past this the packet is dropped and bytes are
        /// ignored until the next flag.
        /// </summary>
        const int MaxPacket = 2 * (4096 + 4);

        readonly MemoryStream mBuf = new MemoryStream();
        bool mInPacket;
        bool mEscaped;

        static public byte[] Pack(byte[] frame)
        {
            // Seed 0xFFFFFFFF and final inversion; the four CRC bytes then follow the frame, low
            // byte first.
            uint crc = CRC32._EDB88320.compute(0xFFFFFFFF, frame, 0, frame.Length) ^ 0xFFFFFFFF;
            var ms = new MemoryStream(frame.Length * 2 + 10);
            ms.WriteByte(Flag);
            foreach (byte b in frame)
                WriteEscaped(ms, b);
            for (int i = 0; i < 4; i++)
                WriteEscaped(ms, (byte)(crc >> (8 * i)));
            ms.WriteByte(Flag);
            return ms.ToArray();
        }

        static void WriteEscaped(Stream s, byte b)
        {
            if (b == Flag || b == Esc)
            {
                s.WriteByte(Esc);
                s.WriteByte((byte)(b ^ 0x20));
            }
            else
                s.WriteByte(b);
        }

        /// <summary>
        /// Frames (without checksum) of the packets completed by data[0..sz);
        /// a partial packet is kept until the next call.
        /// </summary>
        public List<byte[]> Unpack(byte[] data, int sz)
        {
            var rtn = new List<byte[]>();
            for (int i = 0; i < sz; i++)
            {
                byte b = data[i];
                if (b == Flag)
                {
                    // At least 4 CRC bytes plus one frame byte are needed, and a flag right after
                    // an escape leaves a broken packet that is not checked. Each flag both closes
                    // one packet and opens the next, so back-to-back packets can share one flag.
                    if (mBuf.Length >= 5 && !mEscaped)
                    {
                        byte[] pkt = mBuf.ToArray();
                        int n = pkt.Length - 4;
                        uint crc = CRC32._EDB88320.compute(0xFFFFFFFF, pkt, 0, n) ^ 0xFFFFFFFF;
                        // A mismatch drops the packet without any report.
                        if (crc == BitConverter.ToUInt32(pkt, n))
                        {
                            Array.Resize(ref pkt, n);
                            rtn.Add(pkt);
                        }
                    }
                    // Reset on every flag, whether or not a packet was taken, so the next packet
                    // starts empty.
                    mBuf.SetLength(0);
                    mEscaped = false;
                    mInPacket = true;
                }
                else if (mInPacket)
                {
                    if (b == Esc)
                        mEscaped = true;
                    else
                    {
                        mBuf.WriteByte(mEscaped ? (byte)(b ^ 0x20) : b);
                        mEscaped = false;
                    }
                    if (mBuf.Length > MaxPacket)
                    {
                        mBuf.SetLength(0);
                        mInPacket = false;
                    }
                }
            }
            return rtn;
        }
    }
}
