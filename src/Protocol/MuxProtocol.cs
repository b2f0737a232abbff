/*
 * Turns received bytes into mux frames and back; one codec per instance carries partial packets
 * across Analyze calls, and each accepted frame is both returned and raised through FrameDetected
 * as it is found.
 */
using System;
using System.Collections.Generic;
using Protocol.Frame.Mux;
using Util;

namespace Protocol
{
    public class MuxProtocol
    {
        readonly PacketCodec mCodec = new PacketCodec();

        public event EventHandler<ReadOnlyEventArgs<MuxFrame>> FrameDetected;

        public MuxProtocol()
        {
        }

        public MuxFrame[] Analyze(byte[] data, int sz)
        {
            var rtn = new List<MuxFrame>();
            foreach (var bytes in mCodec.Unpack(data, sz))
            {
                MuxFrame frame = null;
                // A parse that throws or yields null drops just that frame.
                try { frame = MuxFrame.Parse(bytes); }
                catch (Exception) { }
                if (frame == null)
                    continue;
                rtn.Add(frame);
                // Handlers run inside Analyze, in arrival order, before the array is returned.
                FrameDetected?.Invoke(this, new ReadOnlyEventArgs<MuxFrame>(frame));
            }
            return rtn.ToArray();
        }

        static public byte[] ToPacket(MuxFrame frame)
        {
            return PacketCodec.Pack(frame.ToBytes());
        }
    }
}
