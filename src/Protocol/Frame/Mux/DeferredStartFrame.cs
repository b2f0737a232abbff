/*
 * A command frame with no payload: ToBytes produces the single identifier byte 0x17, and instances
 * come from Create.
 */
namespace Protocol.Frame.Mux
{
	internal class DeferredStartFrame : MuxFrame
	{
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected DeferredStartFrame()
		{
		}

		public static DeferredStartFrame Create()
		{
			return new DeferredStartFrame();
		}

		public static DeferredStartFrame Parse_(byte[] bytes)
		{
			return null;
		}

		public override byte[] ToBytes()
		{
			return new byte[1] {
				frameId
			};
		}

		public static readonly byte frameId = 0x17;
	}
}
