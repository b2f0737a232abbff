/*
 * Time synchronisation frame with id 0x03, exactly six bytes: the id, a flag byte whose bit 0 is
 * Force, and a four-byte count of seconds since the Unix epoch. ToUnixTime and ToDateTime convert
 * between DateTime and that count. ToBytes writes the count little-endian through BinaryWriter,
 * and Parse_ reads it back with BitConverter.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// SyncTime Fragment (channnel 6, channel data)
    /// </summary>
    internal class SyncTimeFrame : MuxFrame
    {
        public static readonly byte frameId = 0x03;
        public override byte FrameId { get { return frameId; } }

        public readonly bool Force;
        public readonly DateTime Time;

        /// <summary>
        /// The epoch is in UTC, so ToDateTime results carry DateTimeKind.Utc.
        /// </summary>
        public static readonly DateTime UNIXTimeBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        protected SyncTimeFrame(bool force, DateTime time)
        {
            Force = force;
            Time = time;
        }

        public static SyncTimeFrame Create(bool force, DateTime time)
        {
            return new SyncTimeFrame(force, time);
        }
        public static SyncTimeFrame Parse_(byte[] bytes)
        {
            // Any other length is rejected.
            if (bytes.Length != 6)
                return null;

            using (var strm = new MemoryStream(bytes))
            {
                var br = new BinaryReader(strm);
                if (br.ReadByte() != frameId)
                    return null;

                // Only bit 0 is read; the other flag bits are ignored.
                var force = ((br.ReadByte() & 0x01) != 0);
                var time = ToDateTime(BitConverter.ToUInt32(br.ReadBytes(4), 0));

                return Create(force, time);
            }
        }
        
        public override byte[] ToBytes()
        {
            using (var strm = new MemoryStream(6))
            {
                var bw = new BinaryWriter(strm);
                try
                {
                    bw.Write(frameId);
                    // Convert.ToByte writes true as 1 and false as 0.
                    bw.Write(Convert.ToByte(Force));
                    bw.Write(ToUnixTime(Time));
                    return strm.ToArray();
                }
                catch { }
            }
            return null;// never execute.
        }
        static public uint ToUnixTime(DateTime dt)
        {
            // DateTime subtraction ignores Kind, so a local time is counted as if it were UTC. The
            // cast cuts off fractional seconds: 1.9 seconds after the base gives 1.
            return (uint)(dt - UNIXTimeBase).TotalSeconds;
        }
        static public DateTime ToDateTime(uint unixTime)
        {
            // For example 86400 gives midnight one day after the base.
            return UNIXTimeBase.AddSeconds(unixTime);
        }
    }
}
