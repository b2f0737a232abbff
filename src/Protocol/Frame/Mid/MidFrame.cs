/*
 * Base type of the MID-layer frames; each subclass exposes its id byte and serialises itself.
 * Parse reads the first byte and passes the whole array, id included, to the matching subclass's
 * Parse_, which re-checks the id and its own length.
 */
using System;

namespace Protocol.Frame.Mid
{
    public abstract class MidFrame
    {
        abstract public Byte FrameId { get; }
        abstract public Byte[] ToBytes();

        protected MidFrame()
        {
        }

        static public MidFrame Parse(Byte[] bytes)
        {
            // Null or empty input throws instead of returning null, since there is no id byte to
            // switch on.
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentException();

            MidFrame rtn = null;
            // Case labels need constants, so only classes whose frameId is const can appear here;
            // RgAddMidFrame and RgDelMidFrame declare theirs static readonly and are not listed.
            switch (bytes[0])
            {
                case IdentMidFrame.frameId:
                    rtn = IdentMidFrame.Parse_(bytes);
                    break;
                case RgUpdtMidFrame.frameId:
                    rtn = RgUpdtMidFrame.Parse_(bytes);
                    break;
                case MsgMidFrame.frameId:
                    rtn = MsgMidFrame.Parse_(bytes);
                    break;
                case BlockTransmitStatusMidFrame.frameId:
                    rtn = BlockTransmitStatusMidFrame.Parse_(bytes);
                    break;
                case BlockTransmitRequestMidFrame.frameId:
                    rtn = BlockTransmitRequestMidFrame.Parse_(bytes);
                    break;
                case ConnectStatusMidFrame.frameId:
                    rtn = ConnectStatusMidFrame.Parse_(bytes);
                    break;
            }

            // Null for an unknown id or when the chosen Parse_ rejects the bytes.
            return rtn;
        }
    }
}
