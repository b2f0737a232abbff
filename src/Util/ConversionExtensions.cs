using System;
using System.Text;

namespace ConversionExtensions
{
    public static class StringExt
    {
        /// <summary>
        /// Packs decimal digits two per byte, the first digit in the high nibble.
        /// A non-digit or an odd length throws FormatException.
        /// </summary>
        public static byte[] StrBCD2Bin(this string str)
        {
            if (str.Length % 2 != 0)
                throw new FormatException("Odd number of BCD digits");
            byte[] rtn = new byte[str.Length / 2];
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c < '0' || c > '9')
                    throw new FormatException(string.Format("Illegal BCD digit '{0}'", c));
                rtn[i / 2] |= (byte)((c - '0') << (i % 2 == 0 ? 4 : 0));
            }
            return rtn;
        }

        /// <summary>
        /// Hex digits to bytes, the first pair is byte 0.
        /// </summary>
        public static byte[] StrHEX2Bin(this string str)
        {
            if (str.Length % 2 != 0)
                throw new FormatException("Odd number of hex digits");
            byte[] rtn = new byte[str.Length / 2];
            for (int i = 0; i < str.Length; i++)
            {
                int v = Uri.IsHexDigit(str[i]) ? Uri.FromHex(str[i]) : -1;
                if (v < 0)
                    throw new FormatException(string.Format("Illegal hex digit '{0}'", str[i]));
                rtn[i / 2] |= (byte)(v << (i % 2 == 0 ? 4 : 0));
            }
            return rtn;
        }
    }

    public static class ByteArrayExt
    {
        /// <summary>
        /// Upper-case hex, no separators.
        /// </summary>
        public static string Bin2StrHEX(this byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// Hex dump for the log: 16 bytes per line.
        /// </summary>
        public static string LogBytes(this byte[] data)
        {
            var sb = new StringBuilder(data.Length * 3 + data.Length / 8);
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("X2"));
                sb.Append((i % 16 == 15 || i == data.Length - 1) ? "\r\n" : " ");
            }
            return sb.ToString();
        }
    }

    public static class BitExt
    {
        public static int NumberOfSetBits(this ushort value)
        {
            int n = 0;
            for (; value != 0; value &= (ushort)(value - 1))
                n++;
            return n;
        }
    }
}
