/*
 * Builds and reads the block-transfer request frame with id 0x22. Its layout is one id byte, a
 * two-byte content id, one command byte, then the data bytes. Create only stores the values,
 * Parse_ decodes a byte array, and ToBytes writes the same layout with BinaryWriter, which stores
 * the content id little-endian.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Channel request fragment (channel 7, MID-layer data)
    /// </summary>
    class BlockTransmitRequestMidFrame : MidFrame
    {
        public const Byte frameId = 0x22;
        public override Byte FrameId { get { return frameId; } }

        public readonly UInt16 ContentId;  /// 1~32767
        public readonly Command_ Command;
        public readonly Byte[] Data;
        /// <summary>
        /// Each command is written as a single byte holding its numeric value.
        /// </summary>
        public enum Command_
        {
            Request = 0,
            Data,
            DataNeedAck,
            DataLastAck
        }

        protected BlockTransmitRequestMidFrame(UInt16 contentId, Command_ cmd, Byte[] dat)
        {
            ContentId = contentId;
            Command = cmd;
            Data = dat;
        }

        public static BlockTransmitRequestMidFrame Create(UInt16 contentId, Command_ cmd, Byte[] dat)
        {
            return new BlockTransmitRequestMidFrame(contentId, cmd, dat);
        }
        public static BlockTransmitRequestMidFrame Parse_(Byte[] bytes)
        {
            // Four bytes is the header alone, so a frame without data still parses and gets an
            // empty Data array.
            if (bytes.Length < 1 + 2 + 1)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                UInt16 contentId = br.ReadUInt16();
                // The byte is cast without a check, so values outside the enum are kept as they
                // are.
                Command_ cmd = (Command_)br.ReadByte();
                // Everything after the four-byte header is taken as data.
                Byte[] dat = br.ReadBytes(bytes.Length - 1 - 2 - 1);

                return new BlockTransmitRequestMidFrame(contentId, cmd, dat);
            }
        }

        public override byte[] ToBytes()
        {
            // Data must be non-null, because its length sizes the stream before the try block is
            // entered.
            using (var strm = new MemoryStream(1 + 2 + 1 + Data.Length))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(ContentId);
                    bw.Write((Byte)Command);
                    bw.Write(Data);

                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
