/*
 * Reassembles PCS data fragments into one buffer while computing its CRC-32 along the way. Partial
 * buffers are kept in a dictionary keyed by each frame's TotalChecksum. Put appends a fragment's
 * data at the buffer's current offset, so fragments must arrive in order. Once the buffer is full
 * the final CRC is formed and the entry is dropped; the returned object then holds the finished
 * value in Crc32.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Frame.Mux
{
    public class PcsCollector
    {
        /// <summary>
        /// Progress of one reassembly: the channel, the bytes written so far, the running CRC and
        /// the target buffer.
        /// </summary>
        public class FragmentDataBuffer
        {
            public byte ChIdx;
            public uint Offset;
            public uint Crc32;
            public byte[] Buffer;
        }

        /// <summary>
        /// Keyed by checksum only, so a transfer on another channel with the same checksum replaces
        /// the pending one.
        /// </summary>
        readonly Dictionary<uint, FragmentDataBuffer> mFragmentData = new Dictionary<uint, FragmentDataBuffer>();
        public FragmentDataBuffer Put(PcsDataFrame frame)
        {
            FragmentDataBuffer rtn = null;
            // Rejects fragments without data, total sizes too large for an array, and fragments
            // larger than the whole payload.
            if (frame.Data == null || frame.TotalSize > int.MaxValue || frame.Data.Length > frame.TotalSize)
                return null;
            if (mFragmentData.TryGetValue(frame.TotalChecksum, out rtn))
            {
                // A pending entry that differs in size or channel, or that this fragment would
                // overflow, is discarded, and reassembly restarts with this fragment.
                if (rtn.Buffer.Length != frame.TotalSize ||
                    rtn.ChIdx != frame.ChannelIndex ||
                    rtn.Offset + frame.Data.Length > rtn.Buffer.Length)
                {
                    mFragmentData.Remove(frame.TotalChecksum);
                    rtn = null;
                }
            }
            if (rtn == null)
            {
                rtn = new FragmentDataBuffer();
                rtn.ChIdx = frame.ChannelIndex;
                // Usual CRC-32 start value; the bitwise inverse is applied once all bytes are in.
                rtn.Crc32 = 0xFFffFFff;
                rtn.Buffer = new byte[frame.TotalSize];
                mFragmentData.Add(frame.TotalChecksum, rtn);
            }

            if (rtn != null)
            {
                foreach (var bt in frame.Data)
                {
                    rtn.Buffer[rtn.Offset++] = bt;
                    // Table-driven update: the low byte of CRC XOR data indexes the table, and the
                    // CRC shifted right by 8 is XORed into the result.
                    rtn.Crc32 = (Util.Crypt.CRC32.CRC32_04C11DB7_table[(rtn.Crc32 ^ bt) & 0xFF] ^ (rtn.Crc32 >> 8));
                }
                // Completion check: a TotalSize of 10 sent as fragments of 4, 4 and 2 brings
                // Offset to 4, 8 and then 10, which completes it.
                if (rtn.Offset == rtn.Buffer.Length)
                {
                    rtn.Crc32 ^= 0xFFffFFff;
                    mFragmentData.Remove(frame.TotalChecksum);
                }
            }
            // Returns the partial or finished buffer; it is finished when Offset equals
            // Buffer.Length.
            return rtn; 
        }
    }
}
