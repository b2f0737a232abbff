/*
 * A 10-byte request frame that carries a read mode and a begin/end pair of 32-bit timestamps.
 * Create rejects a range whose begin comes after its end. Parse_ returns null on a wrong length, a
 * wrong identifier or such a range.
 */
using System;
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class ArchReqFrame : MuxFrame
	{
		private byte ReadMode;
		private uint TimestampBegin;
		private uint TimestampEnd;

		public static readonly byte frameId = 0x07;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected ArchReqFrame(byte readMode, uint tcBeg, uint tcEnd)
		{
			ReadMode = readMode;
			TimestampBegin = tcBeg;
			TimestampEnd = tcEnd;
		}

		public static ArchReqFrame Create(byte readMode, uint tcBeg, uint tcEnd)
		{
			// Equal timestamps pass, so a single-instant range is allowed, while (100, 50) gives
			// null.
			if (tcBeg > tcEnd) return null;
			return new ArchReqFrame(readMode, tcBeg, tcEnd);
		}

		public static ArchReqFrame Parse_(byte[] bytes)
		{
			if (bytes.Length != 1 + 1 + 4 + 4) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != ArchReqFrame.frameId) return null;
				byte readMode = br.ReadByte();
				uint TimestampBegin = BitConverter.ToUInt32(br.ReadBytes(4), 0);
				uint TimestampEnd = BitConverter.ToUInt32(br.ReadBytes(4), 0);
				return ArchReqFrame.Create(readMode, TimestampBegin, TimestampEnd);
			}
		}

		public override byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream(1 + 1 + 4 + 4))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					wr.Write(ReadMode);
					// The timestamps are written as BitConverter bytes, the same conversion Parse_
					// uses to read them back.
					wr.Write(BitConverter.GetBytes(TimestampBegin));
					wr.Write(BitConverter.GetBytes(TimestampEnd));
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}
	}
}
