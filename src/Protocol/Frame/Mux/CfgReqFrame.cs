/*
 * A request frame with no payload: its whole encoding is the identifier byte 0x06, and Parse_
 * accepts that single byte and nothing else.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
	public class CfgReqFrame : MuxFrame
	{
		public static readonly byte frameId = 0x06;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CfgReqFrame()
		{
		}

		public static CfgReqFrame Create()
		{
			return new CfgReqFrame();
		}

		public static CfgReqFrame Parse_(byte[] bytes)
		{
			if (bytes.Length != 1) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CfgReqFrame.frameId) return null;
				return CfgReqFrame.Create();
			}
		}

		public override byte[] ToBytes()
		{
			return new byte[1] { frameId };
		}
	}
}
