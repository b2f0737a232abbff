/*
 * Registration-update frame with id 0x14: an id byte, eight BCD bytes and a sync flag byte. Create
 * builds a digit string from the first 13 id characters, ss as two digits and n, then converts it
 * with StrBCD2Bin. Parse_ checks that every id byte holds two decimal nibbles. ToBytes writes the
 * flag through BinaryWriter as one byte, 1 or 0, and Parse_ reads any nonzero byte back as true.
 */
using System;
using System.IO;
using ConversionExtensions;

namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Registration Update Fragment (up-link, MID-data, channel 7)
    /// </summary>
    class RgUpdtMidFrame : MidFrame
    {
        public const Byte frameId = 0x14;
        public override Byte FrameId { get { return frameId; } }

        public readonly Byte[] mId;  /// BCD
        public readonly bool mSynch;

        protected RgUpdtMidFrame(Byte[] id, bool synch)
        {
            mId = id;
            mSynch = synch;
        }

        static public RgUpdtMidFrame Create(String id, Byte ss, Byte n, bool synch)
        {
            if (id.Length < 13)
                return null;
            try
            {
                // For example id "1234567890123", ss 5 and n 7 give "1234567890123" + "05" + "7" =
                // "1234567890123057".
                id = id.Substring(0, 13) + ss.ToString("00") + n;
                return new RgUpdtMidFrame(id.StrBCD2Bin(), synch);
            }
            catch (FormatException)
            {
            }
            return null;

        }
        static public RgUpdtMidFrame Parse_(Byte[] bytes)
        {
            // Needs the id byte, eight BCD bytes and the flag byte; extra bytes are ignored.
            if (bytes.Length < 1 + 8 + 1)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                var id = br.ReadBytes(8);
                bool synch;
                // Rejects any byte with a high or low nibble above 9, such as 0x1A, since BCD
                // digits run from 0 to 9.
                foreach (var b in id)
                    if ((b >> 4) > 9 || (b & 0x0f) > 9)
                        return null;
                // Any nonzero byte counts as synchronised.
                synch = br.ReadByte() != 0x00;
                return new RgUpdtMidFrame(id, synch);
            }
        }


        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(1 + mId.Length))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(mId);
                    bw.Write(mSynch);
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }

}
