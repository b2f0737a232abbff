/*
 * Builds the registration-delete frame with id 0x11; this type only creates it and never parses
 * it. Create keeps the first 13 characters of the id string, pads them with '0' to 16 characters
 * and converts them with StrBCD2Bin. ToBytes writes the id byte followed by the converted bytes.
 */
using System;
using System.IO;
using ConversionExtensions;

namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Registration Del Fragment (downlink, MID-level data
    /// </summary>
    class RgDelMidFrame : MidFrame
    {
        public static readonly Byte frameId = 0x11;
        public override Byte FrameId { get { return frameId; } }

        private readonly Byte[] mId;  /// BCD

        protected RgDelMidFrame(Byte[] id)
        {
            mId = id;
        }

        static public RgDelMidFrame Create(String id)
        {
            // Ids shorter than 13 characters yield null; longer ones are cut to 13.
            if (id.Length < 13)
                return null;
            try
            {
                // For example "1234567890123XYZ" becomes "1234567890123000".
                id = id.Substring(0, 13).PadRight(16, '0');
                return new RgDelMidFrame(id.StrBCD2Bin());
            }
            catch (FormatException)
            {
            }
            // Reached only after a FormatException from the conversion, which becomes a null
            // result.
            return null;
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
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
