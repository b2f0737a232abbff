/*
 * Table-driven reflected CRC-32: a 256-entry table built once from 0xEDB88320, and update
 * functions that pass bytes through it. Neither compute seeds nor inverts the register, so callers
 * such as PacketCodec start from 0xFFFFFFFF and XOR the result with 0xFFFFFFFF.
 */
using System;
using System.IO;

namespace Util.Crypt
{
    public static class CRC32
    {
        /// <summary>
        /// Reflected table of the polynomial 0x04C11DB7 (0xEDB88320).
        /// </summary>
        public static readonly uint[] CRC32_04C11DB7_table = MakeTable(0xEDB88320);

        static uint[] MakeTable(uint poly)
        {
            uint[] t = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? (c >> 1) ^ poly : c >> 1;
                t[i] = c;
            }
            return t;
        }

        /// <summary>
        /// Reflected CRC-32 update; the caller seeds and inverts the register.
        /// </summary>
        public static class _EDB88320
        {
            public static uint compute(uint crc, byte[] buf, int offset, int count)
            {
                for (int i = offset; i < offset + count; i++)
                    crc = CRC32_04C11DB7_table[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
                return crc;
            }

            public static ulong compute(ulong crc, Stream s)
            {
                // Only the low 32 bits of crc are used, and the stream is read until Read returns
                // 0.
                uint c = (uint)crc;
                byte[] buf = new byte[1024];
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                    c = compute(c, buf, 0, n);
                return c;
            }
        }
    }
}
