using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin.Shared
{
    public static class StringHelper
    {
        /// <summary>The text between the first start and the next end after it; "" when either is missing.</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
                return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string SplitFirst(this string text, string separator, bool ignoreCase)
        {
            int i = text.IndexOf(separator, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            return i < 0 ? text : text.Substring(0, i);
        }

        public static string SplitLast(this string text, string separator, bool ignoreCase)
        {
            int i = text.LastIndexOf(separator, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            return i < 0 ? text : text.Substring(i + separator.Length);
        }

        public static string SplitBeforeLast(this string text, string separator)
        {
            int i = text.LastIndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? text : text.Substring(0, i);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        public static string ReplaceFirst(this string text, string oldValue, string newValue)
        {
            int i = text.IndexOf(oldValue, StringComparison.Ordinal);
            return i < 0 ? text : text.Substring(0, i) + newValue + text.Substring(i + oldValue.Length);
        }

        public static string ReplaceByEmpty(this string text, params string[] values)
        {
            foreach (string value in values)
                text = text.Replace(value, "");
            return text;
        }

        /// <summary>
        /// Keeps the phone's digits (and a leading +) and puts the format's country code in front where the number
        /// lacks it; "" when initials are set and the number after the code starts with none of them.
        /// </summary>
        public static string FormatPhone(string phone, string phoneFormat, string filterPhoneInitial)
        {
            string code = phoneFormat.GetBetween(Module1.SERT("죳", 1899153627), Module1.SERT("ې", 1811154681));
            string number = (phone.TrimStart().StartsWith("+") ? "+" : "") + new string(phone.Where(char.IsDigit).ToArray());
            if (!number.StartsWith(code, StringComparison.Ordinal))
                number = code + number;

            string rest = number.Substring(code.Length);
            if (!string.IsNullOrEmpty(filterPhoneInitial)
                && !filterPhoneInitial.Split(Module1.SERT("꼂", 622899001), StringSplitOptions.None).Any(x => rest.StartsWith(x, StringComparison.Ordinal)))
                return "";
            return number;
        }

        /// <summary>Decrypts base64 text with the RSA key pair that the key container named key holds.</summary>
        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }
    }
}
