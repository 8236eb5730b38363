// Stand-in for the maker's parsing and PIN helpers: numbers in the invariant culture, and the
// one-way encoding of a PIN before it is sent to the server (SHA-256, upper-case hex).
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace CommonUtilities
{
    public static class ParseHelper
    {
        public static bool TryParse(string text, out int value)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        public static bool TryParse(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public static bool TryParse(string text, out decimal value)
        {
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }

    public static class PasswordEncryptor
    {
        public static string Encrypt(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty))).Replace("-", string.Empty);
            }
        }
    }
}
