/*
 * A two-byte request frame made of the identifier followed by one AngN byte. Parse_ accepts
 * exactly that layout, and ToBytes builds it directly as an array.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
	internal class CalibAngReqFrame : MuxFrame
	{
		public readonly byte AngN;

		public static readonly byte frameId = 0x0F;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CalibAngReqFrame(byte angN)
		{
			AngN = angN;
		}

		public static CalibAngReqFrame Create(byte angN)
		{
			return new CalibAngReqFrame(angN);
		}

		/// <summary>
		/// Returns null unless the array is exactly 2 bytes long and its first byte is 0x0F.
		/// </summary>
		public static CalibAngReqFrame Parse_(byte[] bytes)
		{
			if (bytes.Length != 1 + 1) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CalibAngReqFrame.frameId) return null;
				byte angN = br.ReadByte();
				return CalibAngReqFrame.Create(angN);
			}
		}

		public override byte[] ToBytes()
		{
			return new byte[1 + 1]{
				frameId,
				AngN
			};
		}
	}
}
