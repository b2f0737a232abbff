/*
 * A two-byte request frame that carries a single SimN byte after the identifier 0x0A.
 */
using System.IO;
using ConversionExtensions;

namespace Protocol.Frame.Mux
{
	internal class RadioReqFrame : MuxFrame
	{
		public readonly byte SimN;

		public static readonly byte frameId = 0x0A;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected RadioReqFrame(byte simN)
		{
			SimN = simN;
		}

		public static RadioReqFrame Create(byte simN)
		{
			return new RadioReqFrame(simN);
		}

		public static RadioReqFrame Parse_(byte[] bytes)
		{
			// Returns null for any length other than 2, or for a first byte other than 0x0A.
			if (bytes.Length != 1 + 1) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != RadioReqFrame.frameId) return null;
				byte simN = br.ReadByte();
				return RadioReqFrame.Create(simN);
			}
		}

		public override byte[] ToBytes()
		{
			return new byte[1 + 1]{
				frameId,
				SimN
			};
		}
	}
}
