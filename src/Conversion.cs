/*
 * Converts loosely typed values with the invariant culture and turns unreadable input into false
 * or 0 instead of throwing; ToInt clamps the long result to the int range.
 */
using System;
using System.Globalization;

namespace CDBurnerXP
{
    /// <summary>
    /// Conversions that give a default (false, 0) instead of failing.
    /// </summary>
    public static class Conversion
    {
        public static bool ToBoolean(object value)
        {
            try
            {
                // Text such as "yes" is not a boolean format, so it ends as false.
                return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        public static int ToInt(object value)
        {
            // This clamps instead of overflowing: 3000000000 reads as that long and becomes
            // int.MaxValue. A value beyond the long range has already become 0 in ToLong.
            return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, ToLong(value)));
        }

        public static long ToLong(object value)
        {
            try
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0;
            }
            catch (InvalidCastException)
            {
                return 0;
            }
            catch (OverflowException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Cuts text to at most maxLength characters.
        /// </summary>
        public static string Limit(string text, int maxLength)
        {
            // A null text stays null, and Limit("abcdef", 3) gives "abc".
            return text == null || text.Length <= maxLength ? text : text.Substring(0, maxLength);
        }
    }
}
