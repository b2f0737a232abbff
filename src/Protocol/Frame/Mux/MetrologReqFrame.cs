/*
 * A payload-free request frame: ToBytes yields just the identifier byte 0x15, and instances come
 * from Create.
 */
namespace Protocol.Frame.Mux
{
	internal class MetrologReqFrame : MuxFrame
	{
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected MetrologReqFrame()
		{
		}

		public static MetrologReqFrame Create()
		{
			return new MetrologReqFrame();
		}

		public static MetrologReqFrame Parse_(byte[] bytes)
		{
			return null;
		}

		public override byte[] ToBytes()
		{
			return new byte[1] {
				frameId
			};
		}

		public static readonly byte frameId = 0x15;
	}
}
