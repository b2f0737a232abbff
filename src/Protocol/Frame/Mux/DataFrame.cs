/*
 * Channel data frame with id 0x05: an id byte, a channel byte, then at least one data byte. Create
 * returns null for null or empty data, and Parse_ goes through Create, so neither produces a frame
 * without data.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// MuxData Fragment (channnel 6, channel data)
    /// </summary>
    public class DataFrame : MuxFrame
    {
        public static readonly byte frameId = 0x05;
        public override byte FrameId { get { return frameId; } }

        public readonly byte Channel;
        public readonly byte[] Data;

        protected DataFrame(byte channel, byte[] data)
        {
            Channel = channel;
            Data = data;
        }

        public static DataFrame Create(byte channel, byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            return new DataFrame(channel, data);
        }
        public static DataFrame Parse_(byte[] bytes)
        {
            // Three bytes is the two-byte header plus the smallest allowed payload.
            if (bytes == null || bytes.Length < 3)
                return null;
            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                var ch = br.ReadByte();
                // Takes all bytes after the two-byte header.
                var dat = br.ReadBytes(bytes.Length - 2);
                return Create(ch, dat);
            }
        }

        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(2 + Data.Length))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(Channel);
                    bw.Write(Data);
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
