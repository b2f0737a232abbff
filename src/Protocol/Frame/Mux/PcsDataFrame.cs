/*
 * Video/PCS data fragment with id 0x04 and a 10-byte header: the id, a channel index, the total
 * payload size and the total checksum (four bytes each), followed by this fragment's data. Split
 * cuts a payload into fragments sized from the MRU and stamps each with the full length and CRC,
 * which PcsCollector uses for reassembly. Parse_ and ToBytes convert single fragments.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Video or PCS Data Fragment
    /// </summary>
    public class PcsDataFrame : MuxFrame
    {
        public static readonly byte frameId = 0x04;
        public override byte FrameId { get { return frameId; } }

        public readonly byte ChannelIndex;
        public readonly uint TotalSize;
        public readonly uint TotalChecksum;
        public readonly byte[] Data;

        protected PcsDataFrame(byte chIdx, uint totalSize, uint totalChecksum, byte[] data)
        {
            ChannelIndex = chIdx;
            TotalSize = totalSize;
            TotalChecksum = totalChecksum;
            Data = data;
        }

        public static PcsDataFrame Create(byte chIdx, uint totalSize, uint totalChecksum, byte[] data)
        {
            return new PcsDataFrame(chIdx, totalSize, totalChecksum, data);
        }
        public static PcsDataFrame Parse_(byte[] bytes)
        {
            // A header-only frame is valid and gets an empty Data array.
            if (bytes.Length < 10)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                var chIdx = br.ReadByte();
                // BitConverter reads in the machine's byte order, while ToBytes writes through
                // BinaryWriter, which is little-endian.
                var totalSize = BitConverter.ToUInt32(br.ReadBytes(4), 0);
                var totalChecksum = BitConverter.ToUInt32(br.ReadBytes(4), 0);
                var data = br.ReadBytes(bytes.Length - 10);
                return Create(chIdx, totalSize, totalChecksum, data);
            }
        }

        public override byte[] ToBytes()
        {
            // A null Data, as Split produces for empty input, serialises as the header alone.
            using (var strm = new MemoryStream(10 + ((Data == null) ? 0 : Data.Length)))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    bw.Write(ChannelIndex);
                    bw.Write(TotalSize);
                    bw.Write(TotalChecksum);
                    if ( Data != null )
                         bw.Write(Data);
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }

        /// <summary>
        /// Largest data size per fragment for an MRU: the 10-byte header is subtracted and the rest
        /// halved, so mru 64 gives 27 and mru 11 gives 0; below 10 the result is -1.
        /// </summary>
        static public int GetMaxDataSize(int mru)
        {
            if (mru < 10)
                return -1;
            return (mru - 10) / 2;
        }

        static public PcsDataFrame[] Split(byte chIdx, byte[] data, int mru)
        {
            // Null or empty input still produces one header-only frame with size and checksum 0.
            if (data == null || data.Length == 0)
                return new []{  Create(chIdx, 0, 0, null) };

            // mru is reused to hold the chunk size; an MRU that leaves no room for a single data
            // byte returns null.
            if ((mru = GetMaxDataSize(mru)) < 1)
                return null;

            // CRC-32 over the whole payload, with the usual 0xFFFFFFFF start and a final
            // inversion.
            uint crc32 = Util.Crypt.CRC32._EDB88320.compute(0xFFffFFff, data, 0, data.Length);
            crc32 ^= 0xFFffFFff;

            // Ceiling division: 60 bytes with a chunk size of 27 need 3 fragments.
            var rtn = new PcsDataFrame[data.Length / mru + ((data.Length % mru == 0) ? 0 : 1)];
            for (int i = 0; i < rtn.Length; i++)
            {
                // The last fragment takes the remainder, giving 27, 27 and 6 bytes in the example
                // above.
                var part = new byte[(i + 1) * mru > data.Length ?
                    data.Length - i * mru :
                    mru];
                Array.Copy(data, i * mru, part, 0, part.Length);
                rtn[i] = Create(chIdx, (uint)data.Length, crc32, part);
            }

            return rtn;
        }
    }
}
