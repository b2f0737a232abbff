/*
 * Parses the uplink message frame with id 0x21: one id byte, one format byte, then the message
 * bytes. The frame can only be read; ToBytes throws.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Message Fragment (up-link, MID-data, channel 7)
    /// </summary>
    class MsgMidFrame : MidFrame
    {
        public const Byte frameId = 0x21;
        public override Byte FrameId { get { return frameId; } }
        public readonly Byte mFormat;
        public readonly Byte[] mMessage;

        protected MsgMidFrame(Byte format, Byte[] message)
        {
            mFormat = format;
            mMessage = message;
        }

        static public MsgMidFrame Parse_(Byte[] bytes)
        {
            // At least one message byte is required.
            if (bytes.Length < 1 + 1 + 1)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                Byte format = br.ReadByte();
                // Asking for the full stream length makes BinaryReader return whatever remains,
                // which is everything after the two header bytes.
                Byte[] message = br.ReadBytes((int)(br.BaseStream.Length));
                return new MsgMidFrame(format, message);
            }
        }
        public override byte[] ToBytes()
        {
            // This frame exists only in the parse direction.
            throw new InvalidOperationException();
        }
    }
}
