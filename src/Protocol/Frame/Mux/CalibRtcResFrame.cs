/*
 * A decode-only 10-byte frame holding the identifier, a 32-bit device timestamp, a 4-byte float
 * Ppm and a Cycle byte. The timestamp is converted by SyncTimeFrame.ToDateTime, and ToBytes throws
 * InvalidOperationException.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibRtcResFrame : MuxFrame
	{
		public readonly DateTime Timestamp;
		public readonly float Ppm;
		public readonly byte Cycle;

		public static readonly byte frameId = 0x13;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibRtcResFrame(DateTime ts, float ppm, byte cycle)
		{
			Timestamp = ts;
			Ppm = ppm;
			Cycle = cycle;
		}

		public static CalibRtcResFrame Create(DateTime ts, float ppm, byte cycle)
		{
			return new CalibRtcResFrame(ts, ppm, cycle);
		}

		public static CalibRtcResFrame Parse_(byte[] bytes)
		{
			// 1 + 4 + 4 + 1 = 10 bytes, where the timestamp comes before Ppm and Cycle.
			if (bytes.Length != 1 + 4 + 4 + 1) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CalibRtcResFrame.frameId) return null;
				uint ts = br.ReadUInt32();
				float ppm = br.ReadSingle();
				byte cycle = br.ReadByte();
				return CalibRtcResFrame.Create(SyncTimeFrame.ToDateTime(ts), ppm, cycle);
			}
		}

		public override byte[] ToBytes()
		{
			throw new InvalidOperationException();
		}
	}
}
