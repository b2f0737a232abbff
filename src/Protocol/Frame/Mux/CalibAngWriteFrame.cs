/*
 * An encode-only frame that sends AngN with the signed 16-bit values A15 and C15 as 6 bytes.
 * Parse_ throws InvalidOperationException, so this type is never decoded.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibAngWriteFrame : MuxFrame
	{
		public readonly byte AngN;
		public readonly short A15;
		public readonly short C15;

		public static readonly byte frameId = 0x11;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibAngWriteFrame(byte angN, short a15, short c15)
		{
			AngN = angN;
			A15 = a15;
			C15 = c15;
		}

		public static CalibAngWriteFrame Create(byte angN, short a15, short c15)
		{
			return new CalibAngWriteFrame(angN, a15, c15);
		}

		public static CalibAngWriteFrame Parse_(byte[] bytes)
		{
			throw new InvalidOperationException();
		}

		public override byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream(1 + 1 + 2 + 2))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					wr.Write(AngN);
					// Each short is written as 2 little-endian bytes, giving 1 + 1 + 2 + 2 = 6
					// bytes in total.
					wr.Write(A15);
					wr.Write(C15);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}
	}
}
