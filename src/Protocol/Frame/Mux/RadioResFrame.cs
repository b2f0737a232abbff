/*
 * Decodes a 115-byte radio status frame. After the identifier, RadioInfo reads SIM and GSM status
 * bytes, a balance, signal quality, one serving-cell record and six neighbour-cell records. It
 * reads them straight from a BinaryReader in wire order. The exact length check in Parse_ ensures
 * the reader holds enough bytes before the struct constructor consumes them.
 */
using System.IO;
using ConversionExtensions;

namespace Protocol.Frame.Mux
{
	internal class RadioResFrame : MuxFrame
	{
		public struct RadioInfo
		{
			public byte simcard_number;
			public byte gsm_cpin;
			public byte gsm_creg;

			public byte gsm_balance_curr;
			public uint gsm_balance;

			public byte gsm_csq_ber;
			public byte gsm_csq_rssi;

			// serving cell
			public struct _cell0
			{
				public ushort bcch;
				public byte rxl;
				public byte rxq;
				public ushort mcc, mnc, bsic, cellid, rla, txp, lac;
				public ushort TA;
			};
			public _cell0 cell0;

			// 6 next cells
			public struct _cell
			{
				public byte index;
				public ushort bcch;
				public byte rxl;
				public ushort bsic;
				public ushort cellid;
				public ushort mcc, mnc, lac;
			};
			public readonly _cell[] cell;

			/// <summary>
			/// The order of these reads is the wire order, so changing it changes the decoded
			/// layout. It consumes 10 status bytes, 20 serving-cell bytes and 14 bytes for each of
			/// the six neighbours.
			/// </summary>
			public RadioInfo(BinaryReader reader)
			{
				simcard_number = reader.ReadByte();
				gsm_cpin = reader.ReadByte();
				gsm_creg = reader.ReadByte();

				gsm_balance_curr = reader.ReadByte();
				gsm_balance = reader.ReadUInt32();

				gsm_csq_ber = reader.ReadByte();
				gsm_csq_rssi = reader.ReadByte();

				cell0.bcch = reader.ReadUInt16();
				cell0.rxl = reader.ReadByte();
				cell0.rxq = reader.ReadByte();
				cell0.mcc = reader.ReadUInt16();
				cell0.mnc = reader.ReadUInt16();
				cell0.bsic = reader.ReadUInt16();
				cell0.cellid = reader.ReadUInt16();
				cell0.rla = reader.ReadUInt16();
				cell0.txp = reader.ReadUInt16();
				cell0.lac = reader.ReadUInt16();
				cell0.TA = reader.ReadUInt16();

				// The number of neighbour records is fixed at six, with no count byte on the wire.
				cell = new _cell[6];
				for (int i = 0; i < cell.Length; i++)
				{
					cell[i].index = reader.ReadByte();
					cell[i].bcch = reader.ReadUInt16();
					cell[i].rxl = reader.ReadByte();
					cell[i].bsic = reader.ReadUInt16();
					cell[i].cellid = reader.ReadUInt16();
					cell[i].mcc = reader.ReadUInt16();
					cell[i].mnc = reader.ReadUInt16();
					cell[i].lac = reader.ReadUInt16();
				}
			}
		}

		public readonly RadioInfo Info;

		public static readonly byte frameId = 0x0B;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected RadioResFrame(RadioInfo info)
		{
			Info = info;
		}

		public static RadioResFrame Create(RadioInfo info)
		{
			return new RadioResFrame(info);
		}

		public static RadioResFrame Parse_(byte[] bytes)
		{
			// 1 identifier byte + 10 status bytes + 20 serving-cell bytes + 6 × 14 neighbour bytes
			// = 115.
			if (bytes.Length != 1 + 1 + 1 + 1 + 1 + 4 + 1 + 1 + (20 + 84))
				return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != RadioResFrame.frameId) return null;
				RadioInfo info = new RadioInfo(br);
				return RadioResFrame.Create(info);
			}
		}

		public override byte[] ToBytes()
		{
			return null;
		}
	}
}
