/*
 * Connection-status frame without payload: ToBytes emits only the id byte 0x24, and Parse_ returns
 * a new instance without looking at its input.
 */
using System;

namespace Protocol.Frame.Mid
{
    class ConnectStatusMidFrame : MidFrame
    {
        public const Byte frameId = 0x24;
        public override Byte FrameId { get { return frameId; } }

        public static ConnectStatusMidFrame Create()
        {
            return new ConnectStatusMidFrame();
        }
        public static ConnectStatusMidFrame Parse_(Byte[] bytes)
        {
            return new ConnectStatusMidFrame();
        }

        public override byte[] ToBytes()
        {
            return new byte[] { frameId};
        }
    }
}
