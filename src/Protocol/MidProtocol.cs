/*
 * Turns received bytes into mid frames and back; the instance's own codec keeps partial packets
 * between Analyze calls.
 */
using System;
using System.Collections.Generic;
using Protocol.Frame.Mid;

namespace Protocol
{
    public class MidProtocol
    {
        readonly PacketCodec mCodec = new PacketCodec();

        public MidFrame[] Analyze(byte[] data, int sz)
        {
            var rtn = new List<MidFrame>();
            foreach (var bytes in mCodec.Unpack(data, sz))
            {
                MidFrame frame = null;
                // A frame whose parse throws or yields null is skipped, so one bad frame does not
                // lose the others of the batch.
                try { frame = MidFrame.Parse(bytes); }
                catch (Exception) { }
                if (frame != null)
                    rtn.Add(frame);
            }
            return rtn.ToArray();
        }

        public byte[] ToPacket(MidFrame frame)
        {
            return PacketCodec.Pack(frame.ToBytes());
        }
    }
}
