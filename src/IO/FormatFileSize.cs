using System;
using System.Globalization;

namespace CDBurnerXP.IO
{
    /// <summary>
    /// Turns sizes into text such as "4.38 GB".
    /// </summary>
    public static class FormatFileSize
    {
        private static readonly string[] m_Units = { "bytes", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// A data block on disc holds 2048 bytes.
        /// </summary>
        public static long BlocksToDataBytes(long blocks)
        {
            return blocks * 2048;
        }

        /// <summary>
        /// Binary units: 1 KB is 1024 bytes.
        /// </summary>
        public static string Format(long bytes)
        {
            return Format(bytes, 1024);
        }

        /// <summary>
        /// Decimal units as printed on discs: 1 KB is 1000 bytes.
        /// </summary>
        public static string FormatDecimal(long bytes)
        {
            return Format(bytes, 1000);
        }

        private static string Format(long bytes, int unitSize)
        {
            double value = bytes;
            int unit = 0;
            while (Math.Abs(value) >= unitSize && unit < m_Units.Length - 1)
            {
                value /= unitSize;
                unit++;
            }
            return (unit == 0 ? bytes.ToString(CultureInfo.CurrentCulture) : value.ToString("0.##", CultureInfo.CurrentCulture)) + " " + m_Units[unit];
        }
    }
}
