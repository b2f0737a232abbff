/*
 * An encode-only 6-byte frame that carries Ppm and Cycle, with no timestamp. Parse_ throws
 * InvalidOperationException.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibRtcWriteFrame : MuxFrame
	{
		public readonly float Ppm;
		public readonly byte Cycle;

		public static readonly byte frameId = 0x14;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibRtcWriteFrame(float ppm, byte cycle)
		{
			Ppm = ppm;
			Cycle = cycle;
		}

		public static CalibRtcWriteFrame Create(float ppm, byte cycle)
		{
			return new CalibRtcWriteFrame(ppm, cycle);
		}

		public static CalibRtcWriteFrame Parse_(byte[] bytes)
		{
			throw new InvalidOperationException();
		}

		public override byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream(1 + 4 + 1))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					// The float is written as 4 bytes, so the output is 1 + 4 + 1 = 6 bytes.
					wr.Write(Ppm);
					wr.Write(Cycle);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}
	}
}
