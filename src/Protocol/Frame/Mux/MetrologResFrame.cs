/*
 * A decode-only 27-byte frame holding the identifier, a 16-byte zero-padded ASCII name, two
 * version bytes, a 32-bit device timestamp and a 32-bit Hash. The timestamp is converted through
 * SyncTimeFrame.ToDateTime, and ToBytes throws InvalidOperationException.
 */
using System;
using System.IO;
using System.Text;

namespace Protocol.Frame.Mux
{
	internal class MetrologResFrame : MuxFrame
	{
		public readonly string Name;
		public readonly byte VersionX;
		public readonly byte VersionY;
		public readonly DateTime Timestamp;
		public readonly uint Hash;

		public static readonly byte frameId = 0x16;
		public override byte FrameId
		{
			get
			{
				return frameId;
			}
		}

		protected MetrologResFrame(string name, byte verX, byte verY, DateTime ts, uint hash)
		{
			Name = name;
			VersionX = verX;
			VersionY = verY;
			Timestamp = ts;
			Hash = hash;
		}

		public static MetrologResFrame Create(string name, byte verX, byte verY, DateTime ts, uint hash)
		{
			return new MetrologResFrame(name, verX, verY, ts, hash);
		}

		public static MetrologResFrame Parse_(byte[] bytes)
		{
			// 1 + 16 + 1 + 1 + 4 + 4 = 27 bytes.
			if (bytes.Length != 27) return null;
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				BinaryReader br = new BinaryReader(ms);
				if (br.ReadByte() != MetrologResFrame.frameId) return null;
				byte[] _name = br.ReadBytes(16);

				int i = 0;
				// Stops at the first zero byte so the padding is dropped. If there is no zero
				// byte, all 16 bytes form the name.
				for (i = 0; i < _name.Length && _name[i] != 0; i++)
					;

				string name = System.Text.Encoding.ASCII.GetString(_name, 0, i);
				byte verX = br.ReadByte();
				byte verY = br.ReadByte();
				uint ts = br.ReadUInt32();
				uint hash = br.ReadUInt32();
				return MetrologResFrame.Create(name, verX, verY, SyncTimeFrame.ToDateTime(ts), hash);
			}
		}

		public override byte[] ToBytes()
		{
			throw new InvalidOperationException();
		}
	}
}
