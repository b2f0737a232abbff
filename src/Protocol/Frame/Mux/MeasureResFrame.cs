/*
 * Decodes a measurement response made of up to four mask-led sections in order: discrete flags,
 * counter values, angle values and an optional sensor block. Each section starts with a 16-bit
 * mask, where a set bit i means channel i is present. Entries follow in ascending channel order,
 * and each is tagged with its channel number n. After each section the required size fsize is
 * checked again, so that reading cannot run past the end of the array.
 */
using System;
using System.IO;
using ConversionExtensions;

namespace Protocol.Frame.Mux
{
	internal class MeasureResFrame : MuxFrame
	{
		public struct DscValue
		{
			public Byte n;
			public bool value;
		}

		public struct CntValue
		{
			public byte n;
			public byte measurand;
			public byte unit;
			public float scale;
			public uint value;
		}

		public struct AngValue
		{
			public byte n;
			public byte measurand;
			public byte unit;
			public float ka;
			public float kb;
			public ushort value;
		}

		public struct SensorValue
		{
			public byte n;
			public byte sensor;
			public double value;
		}

		public readonly DscValue[] DscValues;
		public readonly CntValue[] CntValues;
		public readonly AngValue[] AngValues;
		public readonly SensorValue[] SnsValues;

		public static readonly byte frameId = 0x0E;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected MeasureResFrame(DscValue[] dscValues, CntValue[] cntValues, AngValue[] angValues, SensorValue[] sValue)
		{
			DscValues = dscValues;
			CntValues = cntValues;
			AngValues = angValues;
			SnsValues = sValue;
		}

		public static MeasureResFrame Create(DscValue[] dscValues, CntValue[] cntValues, AngValue[] angValues, SensorValue[] sValue)
		{
			return null;
		}

		public static MeasureResFrame Parse_(byte[] bytes)
		{
			// The minimum is the identifier, the discrete mask, the discrete value word and the
			// counter mask: 1 + 2 + 2 + 2 = 7 bytes.
			if (bytes.Length < 1 + 2 + 2 + 2)
				return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != MeasureResFrame.frameId) return null;

				// DiscreteValue

				ushort bmask = br.ReadUInt16();

				int dcount = bmask.NumberOfSetBits();

				// Unlike the other sections, discrete values always get an array, which is empty
				// when bmask is zero.
				DscValue[] dscvals = null;
				dscvals = new DscValue[dcount];
				// Records the channel number of each set bit, so bmask 0x0009 gives n = 0 and n =
				// 3.
				for (byte i = 0, k = 0; i < 16; i++)
					if ((bmask >> i) % 2 != 0) dscvals[k++].n = i;

				ushort dscval = br.ReadUInt16();
				// Each discrete value is bit n of the value word. With dscval 0x0008, channel 3 is
				// true and channel 0 is false.
				for (byte i = 0; i < dscvals.Length; i++)
					dscvals[i].value = (dscval >> dscvals[i].n) % 2 != 0;

				ushort cmask = br.ReadUInt16();
				int ccount = cmask.NumberOfSetBits();

				// The 5 bytes cover the identifier and the two discrete words. Then come the
				// counter mask and 10 bytes per counter, plus 2 bytes for the angle mask read
				// next. Two counters need 5 + 22 + 2 = 29 bytes.
				int fsize = 5 + (2 + 10 * ccount) + 2;
				if (bytes.Length < fsize)
					return null;

				CntValue[] cntvals = null;
				if (cmask != 0)
				{
					cntvals = new CntValue[ccount];
					for (byte i = 0, k = 0; i < 16; i++)
						if ((cmask >> i) % 2 != 0)
						{
							cntvals[k].n = i;
							cntvals[k].measurand = br.ReadByte();
							cntvals[k].unit = br.ReadByte();
							cntvals[k].scale = br.ReadSingle();
							cntvals[k].value = br.ReadUInt32();
							++k;
						}
				}

				ushort amask = br.ReadUInt16();
				int acount = amask.NumberOfSetBits();
				// Each angle takes 12 bytes: two single bytes, two floats and a ushort.
				fsize = 5 + (2 + 10 * ccount) + (2 + 12 * acount);
				if (bytes.Length < fsize)
					return null;
				AngValue[] angvals = null;
				if (amask != 0)
				{
					angvals = new AngValue[acount];
					for (byte i = 0, k = 0; i < 16; i++)
						if ((amask >> i) % 2 != 0)
						{
							angvals[k].n = i;
							angvals[k].measurand = br.ReadByte();
							angvals[k].unit = br.ReadByte();
							angvals[k].ka = br.ReadSingle();
							angvals[k].kb = br.ReadSingle();
							angvals[k].value = br.ReadUInt16();
							++k;
						}
				}

				SensorValue[] sensvals = null;
				// The sensor section is parsed only when its 2-byte mask still fits after the
				// angle data. Otherwise SnsValues stays null and the frame is still returned.
				if (bytes.Length - 2 >= fsize)
				{
					ushort smask = br.ReadUInt16();
					int scount = smask.NumberOfSetBits();
					// Each sensor takes 9 bytes: a sensor byte and a double.
					fsize = 5 + (2 + 10 * ccount) + (2 + 12 * acount) + (2 + 9 * scount);
					if (bytes.Length < fsize)
						return null;

					sensvals = new SensorValue[scount];
					for (byte i = 0, k = 0; i < 16; i++)
						if ((smask >> i) % 2 != 0)
						{
							sensvals[k].n = i;
							sensvals[k].sensor = br.ReadByte();
							sensvals[k].value = br.ReadDouble();
							++k;
						}
				}

				return new MeasureResFrame(dscvals, cntvals, angvals, sensvals);
			}
		}

		public override byte[] ToBytes()
		{
			return null;
		}
	}
}
