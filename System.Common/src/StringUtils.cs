using System;
using System.Text;

namespace System.Common
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public class StringUtils
    {
        private const string Chars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static readonly Random random = new Random();

        /// <summary>
        /// Returns a random string of letters and digits.
        /// </summary>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static string RndString(int length)
        {
            StringBuilder sb = new StringBuilder(length);
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    sb.Append(Chars[random.Next(Chars.Length)]);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the number left-padded with zeros to the given width.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="width">The width.</param>
        /// <returns></returns>
        public static string FillNumber(int value, int width)
        {
            return value.ToString().PadLeft(width, '0');
        }
    }
}
