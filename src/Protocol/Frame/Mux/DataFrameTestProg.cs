/*
 * Variant of the channel data frame with id 0x01 that places 19 bytes between the channel byte and
 * the data. ToBytes fills those bytes with zeros and Parse_ skips them unread. Create rejects null
 * or empty data, and Parse_ goes through Create, so every frame carries at least one data byte.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// MuxData Fragment (channnel 6, channel data)
    /// </summary>
    public class DataFrameTestProg : MuxFrame
    {
        public static readonly byte frameId = 0x01;
        public override byte FrameId { get { return frameId; } }

        public readonly byte Channel;
        public readonly byte[] Data;

        protected DataFrameTestProg(byte channel, byte[] data)
        {
            Channel = channel;
            Data = data;
        }

        public static DataFrameTestProg Create(byte channel, byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            return new DataFrameTestProg(channel, data);
        }
        public static DataFrameTestProg Parse_(byte[] bytes)
        {
            // 22 = id + channel + 19 skipped bytes + one data byte.
            if (bytes == null || bytes.Length < 22)
                return null;
            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                var ch = br.ReadByte();
                // The 19 bytes are discarded without inspection.
                br.ReadBytes(19);
                // Length minus the 21 header bytes, so a 25-byte input gives 4 data bytes.
                var dat = br.ReadBytes(bytes.Length - 21);
                return Create(ch, dat);
            }
        }

        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(21 + Data.Length))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(Channel);
                    // Nineteen zero bytes fill the gap that Parse_ skips.
                    bw.Write(new byte[19]);
                    bw.Write(Data);
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
    }
}
