/*
 * A two-byte frame that carries a single OutEn flag, stored as one byte after the identifier 0x12.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibRtcReqFrame : MuxFrame
	{
		public readonly bool OutEn;

		public static readonly byte frameId = 0x12;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibRtcReqFrame(bool outEn)
		{
			OutEn = outEn;
		}

		public static CalibRtcReqFrame Create(bool outEn)
		{
			return new CalibRtcReqFrame(outEn);
		}

		public static CalibRtcReqFrame Parse_(byte[] bytes)
		{
			if (bytes.Length != 1 + 1) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CalibRtcReqFrame.frameId) return null;
				// Any non-zero byte reads as true, so both 0x01 and 0xFF decode to true, whereas
				// ToBytes writes only 1 or 0.
				bool outEn = ((br.ReadByte() != 0) ? true : false);
				return CalibRtcReqFrame.Create(outEn);
			}
		}

		public override byte[] ToBytes()
		{
			return new byte[1 + 1]{
				frameId,
				(byte)(OutEn ? 1 : 0)
			};
		}
	}
}
