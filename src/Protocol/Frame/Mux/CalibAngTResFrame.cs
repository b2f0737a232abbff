/*
 * A decode-only 22-byte frame with the same shape as the 16-bit variant, except that A and C are
 * doubles. The timestamp goes through SyncTimeFrame.ToDateTime, and ToBytes throws
 * InvalidOperationException.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibAngTResFrame : MuxFrame
	{
		public readonly byte AngN;
		public readonly DateTime Timestamp;
		public readonly double A;
		public readonly double C;

		public static readonly byte frameId = 0x18;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibAngTResFrame(byte angN, DateTime ts, double a, double c)
		{
			AngN = angN;
			Timestamp = ts;
			A = a;
			C = c;
		}

		public static CalibAngTResFrame Create(byte angN, DateTime ts, double a, double c)
		{
			return new CalibAngTResFrame(angN, ts, a, c);
		}

		public static CalibAngTResFrame Parse_(byte[] bytes)
		{
			// 1 + 1 + 4 + 8 + 8 = 22 bytes.
			if (bytes.Length != 1 + 1 + 4 + 8 + 8) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CalibAngTResFrame.frameId) return null;
				byte angN = br.ReadByte();
				uint ts = br.ReadUInt32();
				// BinaryReader reads each double as 8 little-endian bytes in IEEE 754 format.
				double a = br.ReadDouble();
				double c = br.ReadDouble();
				return CalibAngTResFrame.Create(angN, SyncTimeFrame.ToDateTime(ts), a, c);
			}
		}

		public override byte[] ToBytes()
		{
			throw new InvalidOperationException();
		}
	}
}
