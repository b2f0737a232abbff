/*
 * Identification frame with id 0x01, holding an eight-byte id followed by a two-byte MRU value, 11
 * bytes in all. Parse_ checks the minimum length and the id byte, then reads the fields in order.
 * ToBytes writes the Id array as given, so the output is 11 bytes only when Id has exactly eight.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Indentification Fragment (channel 7, MID-layer data, bidirectional)
    /// </summary>
    class IdentMidFrame : MidFrame
    {
        public const Byte frameId = 0x01;
        public override Byte FrameId { get { return frameId; } }

        public readonly Byte[] Id;  /// Hexadecimal number 8bytoes
        public readonly UInt16 Mru;

        protected IdentMidFrame(Byte[] id, UInt16 mru)
        {
            Id = id;
            Mru = mru;
        }

        public static IdentMidFrame Create(Byte[] id, UInt16 mru)
        {
            return new IdentMidFrame(id, mru);
        }
        public static IdentMidFrame Parse_(Byte[] bytes)
        {
            // Shorter input is rejected; bytes beyond the eleventh are ignored.
            if (bytes.Length < 1 + 8 + 2)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                Byte[] id = br.ReadBytes(8);
                // BinaryReader reads the value little-endian, matching how BinaryWriter writes Mru
                // in ToBytes.
                UInt16 mru = br.ReadUInt16();
                return new IdentMidFrame(id, mru);
            }
        }

        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(1 + 8 + 2))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(Id);
                    bw.Write(Mru);
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
