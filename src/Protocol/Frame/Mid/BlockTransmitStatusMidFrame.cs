/*
 * Encodes and decodes the four-byte status reply with id 0x23: the id byte, a little-endian
 * two-byte content id and one status byte. Parse_ returns null for shorter input or another id,
 * and ToBytes writes the same layout.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mid
{
    class BlockTransmitStatusMidFrame : MidFrame
    {
        public const Byte frameId = 0x23;
        public override Byte FrameId { get { return frameId; } }

        public readonly UInt16 ContentId;  /// 1~32767
        public readonly Status_ Status;
        public enum Status_
        {
            Success = 0,
            Error,
            NoPermit
        }

        protected BlockTransmitStatusMidFrame(UInt16 contentId, Status_ status)
        {
            ContentId = contentId;
            Status = status;
        }

        public static BlockTransmitStatusMidFrame Create(UInt16 contentId, Status_ status)
        {
            return new BlockTransmitStatusMidFrame(contentId, status);
        }
        public static BlockTransmitStatusMidFrame Parse_(Byte[] bytes)
        {
            // Bytes after the fourth are ignored.
            if (bytes.Length < 4)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                UInt16 contentId = br.ReadUInt16();
                // The byte is cast without a range check, so unknown status numbers survive as
                // undefined enum values.
                Status_ status = (Status_)br.ReadByte();
                return new BlockTransmitStatusMidFrame(contentId, status);
            }
        }

        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(4))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(ContentId);
                    // Status is narrowed to one byte, matching the single byte Parse_ reads.
                    bw.Write((Byte)Status);

                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
