/*
 * A frame carrying a 16-bit mask and one 32-bit value for each set bit in the mask. Create
 * enforces that count and stores null values when the mask is zero. Parse_ reads the mask first,
 * then as many values as the mask has set bits, and hands them back to Create.
 */
using System.IO;
using ConversionExtensions;

namespace Protocol.Frame.Mux
{
	internal class CntValSetFrame : MuxFrame
	{
		public readonly ushort Mask;
		public readonly uint[] Values;

		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected CntValSetFrame(ushort mask, uint[] values)
		{
			Mask = mask;
			Values = values;
		}

		public static CntValSetFrame Create(ushort mask, uint[] values)
		{
			// For example, mask 0x0005 has two set bits, so exactly two values are required. Mask
			// 0 accepts any values array, including null.
			if (
				mask != 0
				&& (
					values == null
					|| (BitExt.NumberOfSetBits(mask) != values.Length)
				)
			) return null;

			return new CntValSetFrame(mask, mask == 0 ? null : values);
		}

		public static CntValSetFrame Parse_(byte[] bytes)
		{
			if (bytes.Length < 1 + 2)
				return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != CntValSetFrame.frameId) return null;
				ushort mask = br.ReadUInt16();
				var nSet = BitExt.NumberOfSetBits(mask);

				// Bytes beyond 3 + 4 per set bit are not rejected and are simply left unread.
				if (bytes.Length < 1 + 2 + (4 * nSet))
					return null;

				uint[] values = new uint[nSet];
				for (int i = 0; i < nSet; i++)
					values[i] = br.ReadUInt32();

				return Create(mask, values);
			}
		}

		public override byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream(1 + 2))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					wr.Write(Mask);
					// The null check on Values covers the zero-mask case, where the output is just
					// the identifier and the mask.
					for (int i = 0; Values != null && i < Values.Length; i++)
						wr.Write(Values[i]);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}

		public static readonly byte frameId = 0x0C;
	}
}
