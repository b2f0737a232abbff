/*
 * A 28-byte frame carrying a 12-byte device UID and a 15-byte IMEI. Create rejects null or wrongly
 * sized arrays, and Parse_ reads both fields and passes them through Create. These are the same
 * two sizes that ActivationFrame.CalcActivationKey requires.
 */
using System.IO;

namespace Protocol.Frame.Mux
{
	public class UidFrame : MuxFrame
	{
		public readonly byte[] STM32DevUID;
		public readonly byte[] SIMComIMEI; 

		public static readonly byte frameId = 0x01;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected UidFrame(byte[] devUid, byte[] imei)
		{
			STM32DevUID = devUid;
			SIMComIMEI = imei;
		}

		public static UidFrame Create(byte[] devUid, byte[] imei)
		{
			if (
				devUid == null ||
				devUid.Length != 12 ||
				imei == null ||
				imei.Length != 15
			) return null;
			return new UidFrame(devUid, imei);
		}

		public static UidFrame Parse_(byte[] bytes)
		{
			if (bytes.Length != 1 + 12 + 15) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != UidFrame.frameId) return null;
				byte[] devUid = br.ReadBytes(12);
				byte[] imei = br.ReadBytes(15);
				return UidFrame.Create(devUid, imei);
			}
		}

		public override byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream(1 + 12 + 15))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					// Both arrays are written raw, with no length prefix, so decoding depends on
					// the fixed sizes that Create enforces.
					wr.Write(STM32DevUID);
					wr.Write(SIMComIMEI);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}
	}
}
