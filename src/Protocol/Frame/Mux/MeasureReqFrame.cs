/*
 * A payload-free request frame whose entire encoding is the identifier byte 0x0D. Parse_ accepts
 * that one byte and nothing else.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class MeasureReqFrame : MuxFrame
	{
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected MeasureReqFrame()
		{
		}

		public static MeasureReqFrame Create()
		{
			return new MeasureReqFrame();
		}

		public static MeasureReqFrame Parse_(byte[] bytes)
		{
			if (bytes.Length != 1)
				return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != MeasureReqFrame.frameId) return null;
				return MeasureReqFrame.Create();
			}
		}

		public override byte[] ToBytes()
		{
			// The output is the single identifier byte, the same thing other payload-free frames
			// build with an array literal.
			using (MemoryStream ms = new MemoryStream(1))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}

		public static readonly byte frameId = 0x0D;
	}
}
