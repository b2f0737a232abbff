/*
 * Base type of the multiplexer frames, each identified by its first byte. Parse reads that byte
 * and calls the matching subclass's Parse_ with the whole array; the subclass repeats the id and
 * length checks and may return null.
 */
using System;

namespace Protocol.Frame.Mux
{
    abstract public class MuxFrame
    {
        abstract public byte FrameId { get; }
        abstract public byte[] ToBytes();

        protected MuxFrame()
        {
        }

        static public MuxFrame Parse(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentException();

            MuxFrame rtn = null;
            var id = bytes[0];
            // An if/else chain is used because the frameId fields are static readonly, not the
            // constants a switch case label requires; the first matching id wins.
            if (id == IdentFrame.frameId)
                rtn = IdentFrame.Parse_(bytes);
            else if (id == UidFrame.frameId)
                rtn = UidFrame.Parse_(bytes);
            else if (id == PcsDataFrame.frameId)
                rtn = PcsDataFrame.Parse_(bytes);
            else if (id == DataFrame.frameId)
                rtn = DataFrame.Parse_(bytes);
            else if (id == RadioResFrame.frameId)
                rtn = RadioResFrame.Parse_(bytes);
            else if (id == MeasureResFrame.frameId)
                rtn = MeasureResFrame.Parse_(bytes);
            else if (id == CalibAngResFrame.frameId)
                rtn = CalibAngResFrame.Parse_(bytes);
            else if (id == CalibRtcResFrame.frameId)
                rtn = CalibRtcResFrame.Parse_(bytes);
            else if (id == MetrologResFrame.frameId)
                rtn = MetrologResFrame.Parse_(bytes);
            else if (id == CalibAngTResFrame.frameId)
                rtn = CalibAngTResFrame.Parse_(bytes);

            // Null when no listed id matches or the subclass rejects the bytes.
            return rtn;
        }
    }
}
