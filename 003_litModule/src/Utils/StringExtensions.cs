using System;
using System.Text;

namespace lit.Module.utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// Drops a leading UTF-8 byte order mark: the one-character string that
        /// Encoding.UTF8.GetString keeps at the front when the bytes began with the BOM.
        /// </summary>
        public static string RemoveUtf8BOM(this string text)
        {
            string preamble = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());
            return text.StartsWith(preamble, StringComparison.Ordinal) ? text.Substring(preamble.Length) : text;
        }
    }
}
