/*
 * An encode-only frame that sends AngN with the doubles A and C as 18 bytes. Parse_ throws
 * InvalidOperationException, so the frame can be built and serialized but not decoded.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibAngTWriteFrame : MuxFrame
	{
		public readonly byte AngN;
		public readonly double A;
		public readonly double C;

		public static readonly byte frameId = 0x19;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibAngTWriteFrame(byte angN, double a, double c)
		{
			AngN = angN;
			A = a;
			C = c;
		}

		public static CalibAngTWriteFrame Create(byte angN, double a, double c)
		{
			return new CalibAngTWriteFrame(angN, a, c);
		}

		public static CalibAngTWriteFrame Parse_(byte[] bytes)
		{
			throw new InvalidOperationException();
		}

		public override byte[] ToBytes()
		{
			// 1 + 1 + 8 + 8 = 18 bytes is only the starting capacity, and ToArray returns just the
			// bytes actually written.
			using (MemoryStream ms = new MemoryStream(1 + 1 + 8 + 8))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					wr.Write(AngN);
					wr.Write(A);
					wr.Write(C);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}
	}
}
