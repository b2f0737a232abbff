/*
 * Builds, parses and serializes a fixed 14-byte frame made of the identifier byte, an 8-byte setup
 * ID, a one-byte function code and a 4-byte activation key. Create is the only place that
 * validates, and Parse_ passes its decoded fields back through it. Parse_ returns null when the
 * length, the identifier or a field size is wrong. CalcActivationKey derives a key from a 12-byte
 * device UID, a 15-byte IMEI, an 8-byte ID and the private salt by running a CRC over their
 * concatenation.
 */
using System;
using System.IO;
using Util.Crypt;

namespace Protocol.Frame.Mux
{
	public class ActivationFrame : MuxFrame
	{
		public readonly byte[] setupID;			// Длинное имя модели МНГ на латинице, 8 байт
		public readonly byte setupFunc;			// Функциональный код прошивки
		public readonly uint activationKey;		// Ключ активации

		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		/// <summary>
		/// Protected, so instances come only from Create or Parse_, which both apply the 8-byte
		/// check on the setup ID.
		/// </summary>
		protected ActivationFrame(byte[] _setupID, byte _setupFunc, uint _activationKey)
		{
			setupID = _setupID;
			setupFunc = _setupFunc;
			activationKey = _activationKey;
		}

		public static ActivationFrame Create(
			byte[] _setupID,
			byte _setupFunc,
			uint _activationKey
		)
		{
			if (
				_setupID == null
				|| _setupID.Length != 8
			) return null;

			return new ActivationFrame(
				_setupID,
				_setupFunc,
				_activationKey
			);
		}

		public static ActivationFrame Parse_(byte[] bytes)
		{
			// 1 + 8 + 1 + 4 = 14 bytes: identifier, setup ID, function code and key.
			if (bytes.Length != 1 + 8 + 1 + 4) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != ActivationFrame.frameId) return null;
				byte[] uid = br.ReadBytes(8);
				byte func = br.ReadByte();
				uint key = BitConverter.ToUInt32(br.ReadBytes(4), 0);
				// Parse_ goes through Create, so a parsed frame has to meet the same rules as one
				// built in code.
				return ActivationFrame.Create(uid, func, key);
			}
		}

		public override byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream(1 + 8 + 1 + 4))
			{
				BinaryWriter wr = new BinaryWriter(ms);
				try
				{
					wr.Write(frameId);
					wr.Write(setupID);
					wr.Write(setupFunc);
					// BinaryWriter writes the uint as 4 little-endian bytes, which completes the
					// 14-byte layout.
					wr.Write(activationKey);
					return ms.ToArray();
				}
				catch { };
			}
			return null;
		}

		public static uint CalcActivationKey(byte[] devUid, byte[] imei, byte[] id)
		{
			// When any input is null or has the wrong size, this method throws ArgumentException,
			// whereas the frame factories return null.
			if (
				devUid == null || devUid.Length != 12
				|| imei == null || imei.Length != 15
				|| id == null || id.Length != 8
			)
				throw new ArgumentException();

			int i;

			// 12 + 15 + 8 + 64 salt bytes = 99 bytes, hashed in that order.
			int length = devUid.Length + imei.Length + id.Length + salt.Length;
			byte[] buffer = new byte[length];

			i = 0;
			Array.Copy(devUid, 0, buffer, i, devUid.Length); i += devUid.Length;
			Array.Copy(imei, 0, buffer, i, imei.Length); i += imei.Length;
			Array.Copy(id, 0, buffer, i, id.Length); i += id.Length;
			Array.Copy(salt, 0, buffer, i, salt.Length); i += salt.Length;

			uint actKey = CRC32._EDB88320.compute(0xFFFFFFFF, buffer, 0, buffer.Length);
			// The key returned is the bitwise inverse of what compute returned.
			actKey ^= 0xFFFFFFFF;

			return actKey;
		}

		public static readonly byte frameId = 0x02;
		private static readonly byte[] salt = new byte[] {
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00,

		};
	}
}
