using System;
using System.Linq;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public static class Utils
    {
        static readonly Random _random = new Random();

        /// <summary>
        /// "0A1BFF" as bytes
        /// </summary>
        public static byte[] HexStringToByte(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        /// <summary>
        /// The meter's id: the digits of its serial number
        /// </summary>
        public static int SerialNumberToId(string serialNumber)
        {
            var digits = new string((serialNumber ?? "").Where(char.IsDigit).ToArray());
            return digits.Length > 0 && int.TryParse(digits, out int id) ? id : (serialNumber ?? "").GetHashCode() & 0x7FFFFFFF;
        }

        /// <summary>
        /// A serial number for a meter that did not tell its own
        /// </summary>
        public static string GenerateRandomSerialNumber() => $"S{_random.Next(100000, 999999)}";
    }
}
