/*
 * A two-byte frame carrying one Status byte after the identifier 0x09. Parse_ and ToBytes use the
 * same layout, so either one reverses the other.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
	public class StatusFrame : MuxFrame
	{
		public readonly byte Status;

		public static readonly byte frameId = 0x09;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected StatusFrame(byte status)
		{
			Status = status;
		}

		public static StatusFrame Create(byte status)
		{
			return new StatusFrame(status);
		}

		public static StatusFrame Parse_(byte[] bytes)
		{
			// Returns null for any other length or identifier.
			if (bytes.Length != 1 + 1) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != StatusFrame.frameId) return null;
				byte status = br.ReadByte();
				return StatusFrame.Create(status);
			}
		}

		public override byte[] ToBytes()
		{
			return new byte[1 + 1]{
				frameId,
				Status
			};
		}
	}
}
