// Stand-in for the maker's SOD.Common.SystemBin: turns a device serial number (the bytes read
// from a device's system.bin) into the text shown for it. Only the members the program calls.
using System;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SOD.Common
{
    public static class SystemBin
    {
        /// <summary>
        /// The serial as text when its bytes are printable ASCII (trailing zero bytes ignored);
        /// otherwise a FormatException.
        /// </summary>
        public static string GetASCIISerialString(byte[] serial)
        {
            byte[] text = serial.Reverse().SkipWhile(b => b == 0).Reverse().ToArray();
            if (text.Length == 0 || text.Any(b => b < 0x20 || b > 0x7E))
                throw new FormatException("The serial number is not ASCII text.");
            return Encoding.ASCII.GetString(text);
        }

        /// <summary>
        /// The serial as one decimal number: its bytes read as an unsigned big-endian integer.
        /// </summary>
        public static string GetLongSerialString(byte[] serial)
        {
            byte[] littleEndian = serial.Reverse().Concat(new byte[] { 0 }).ToArray();
            return new BigInteger(littleEndian).ToString();
        }
    }
}
