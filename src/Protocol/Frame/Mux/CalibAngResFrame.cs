/*
 * A decode-only 10-byte frame holding the identifier, AngN, a 32-bit device timestamp and two
 * signed 16-bit values, A15 and C15. The timestamp is turned into a DateTime by
 * SyncTimeFrame.ToDateTime. ToBytes throws, so the frame can be parsed but never serialized.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibAngResFrame : MuxFrame
	{
		public readonly byte AngN;
		public readonly DateTime Timestamp;
		public readonly short A15;
		public readonly short C15;

		public static readonly byte frameId = 0x10;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibAngResFrame(byte angN, DateTime ts, short a15, short c15)
		{
			AngN = angN;
			Timestamp = ts;
			A15 = a15;
			C15 = c15;
		}

		public static CalibAngResFrame Create(byte angN, DateTime ts, short a15, short c15)
		{
			return new CalibAngResFrame(angN, ts, a15, c15);
		}

		public static CalibAngResFrame Parse_(byte[] bytes)
		{
			// 1 + 1 + 4 + 2 + 2 = 10 bytes, and any other length gives null.
			if (bytes.Length != 1 + 1 + 4 + 2 + 2) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CalibAngResFrame.frameId) return null;
				byte angN = br.ReadByte();
				uint ts = br.ReadUInt32();
				short a15 = br.ReadInt16();
				short c15 = br.ReadInt16();
				return CalibAngResFrame.Create(angN, SyncTimeFrame.ToDateTime(ts), a15, c15);
			}
		}

		public override byte[] ToBytes()
		{
			throw new InvalidOperationException();
		}
	}
}
