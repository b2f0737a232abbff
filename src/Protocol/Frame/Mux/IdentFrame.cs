/*
 * Mux-level identification frame with id 0x00, exactly 11 bytes: an eight-byte ident and a
 * two-byte MRU. Create enforces the ident length and a minimum MRU of 64, and Parse_ goes through
 * Create, so decoded frames obey the same limits. The MRU is converted with BitConverter in both
 * directions and so uses the machine's byte order.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    public class IdentFrame : MuxFrame
    {
        public static readonly byte frameId = 0x00;
        public override byte FrameId { get { return frameId; } }

        public readonly byte[] Ident;
        public readonly ushort MRU;  /// Byte quantity is support by headend transmitter in one packet for uplink.
        /// <summary>
        /// Returns a fresh array on each call, so a caller that modifies it does not affect later
        /// calls.
        /// </summary>
        static public byte[] LocalBtId { get { return new byte[] { 0x10, 0x00, 0x20, 0x00, 0x00, 0x00, 0x00, 0x00 }; } }

        protected IdentFrame(byte[] ident, ushort mru)
        {
            Ident = ident;
            MRU = mru;
        }

        public static IdentFrame Create(byte[] ident, ushort mru)
        {
            if (ident == null || ident.Length != 8)
                return null;

            // MRU values below 64 are refused: 63 yields null, 64 is accepted.
            if (mru < 64)
                return null;

            return new IdentFrame(ident, mru);
        }
        public static IdentFrame Parse_(byte[] bytes)
        {
            // Length must be exact; shorter and longer inputs are both rejected.
            if (bytes.Length != 11)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                var ident = br.ReadBytes(8);
                var mru = BitConverter.ToUInt16(br.ReadBytes(2), 0);

                return Create(ident, mru);
            }
        }

        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(11))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(Ident);
                    bw.Write(BitConverter.GetBytes(MRU));
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
