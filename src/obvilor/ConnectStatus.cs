/*
 * Decodes a byte buffer of connection-status records into ConnectStatus objects and compares them
 * by value. Equals and GetHashCode use the same five fields, and ConnectStatusComparer relies on
 * that.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace obvilor
{
	public class ConnectStatus
	{
		public int link { get; set; }
		public jId mdmjid { get; set; }

		public ushort port { get; set; }
		public bool connected { get; set; }
		public int countConnectionLost { get; set; }

		public bool Equals(ConnectStatus other)
		{
			if (other == null)
				return false;

			// Compares the jId by its Id, not by reference, so records decoded separately can
			// still match.
			return (link == other.link) && (mdmjid.Id == other.mdmjid.Id) && (port == other.port) && (connected == other.connected) && (countConnectionLost == other.countConnectionLost);
		}

		public int GetHashCode(ConnectStatus obj)
		{
			jId jid = obj.mdmjid;

			return jid.Id.GetHashCode() ^ link ^ port ^ countConnectionLost ^ (connected == true ? 1 : 0);
		}

		private static void EnsureAvailable(int i, int needed, int size)
		{
			// Written as needed > size - i so that adding i and needed cannot overflow.
			if (needed > size - i)
				throw new ArgumentException("Connection status data is truncated.", "data");
		}

		public static List<ConnectStatus> Unpack(byte[] data, int size)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			if (size < 0 || size > data.Length)
				throw new ArgumentOutOfRangeException("size");
			int i = 0;
			var list = new List<ConnectStatus>();
			// Each group is a count byte followed by that many records, and size 0 yields an empty
			// list.
			while (i < size)
			{
				var jid = new jId();
				EnsureAvailable(i, 1, size);
				byte count = data[i++];
				for (int k = 0; k < count; k++)
				{
					EnsureAvailable(i, 1, size);
					byte link = data[i++];
					Boolean connected;
					ushort port = 0;
					if (link == 0)
					{
						// A link-0 record needs 15 more bytes: an 8-byte id, a little-endian
						// 2-byte port and 4-byte lost count, then a flag byte. For example, port
						// bytes 0x50 0x00 give 80.
						EnsureAvailable(i, 15, size);
						byte[] jidIn = new byte[8];
						Array.Copy(data, i, jidIn, 0, 8);
						i += 8;
						jid.Assign(jidIn);

						port = (ushort) (data[i++] | (data[i++] << 8));

						int cntConLost = data[i++] | ( data[i++] << 8 ) | ( data[i++] << 16 ) | ( data[i++] << 24 );

						// Only the byte value 1 means connected, and any other value gives false.
						connected = data[i++] == 1;
						list.Add(new ConnectStatus {
							link = link,
							countConnectionLost = cntConLost,
							connected = connected,
							mdmjid = jid,
							port = port
						});
					}
					else
					{
						// Other links carry only the port and the flag, so countConnectionLost
						// stays 0.
						EnsureAvailable(i, 3, size);
						port = (ushort)(data[i++] | (data[i++] << 8));

						connected = data[i++] == 1;
						list.Add(new ConnectStatus {
							link = link,
							connected = connected,
							mdmjid = jid,
							port = port
						});
					}
					
				}
			}

			return list;
		}
	}
}
