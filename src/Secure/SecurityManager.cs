using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Secure
{
    /// <summary>
    /// Encrypts the values of SecurePlayerPrefs with AES and the game's own key, as Base64 text
    /// </summary>
    public static class SecurityManager
    {
        private const int IVSize = 16;

        private static readonly byte[] Key = SHA256.HashData(Encoding.UTF8.GetBytes("StarterPack.SecurePlayerPrefs"));

        public static string Encrypt(int value)
        {
            return Encrypt(value.ToString(CultureInfo.InvariantCulture));
        }

        public static string Encrypt(float value)
        {
            return Encrypt(value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static string Encrypt(string value)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), aes.IV);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        /// <summary>
        /// Returns false, with value 0, when the text does not decrypt or parse
        /// </summary>
        public static bool Decrypt(string text, out int value)
        {
            string plain;
            Decrypt(text, out plain);
            return int.TryParse(plain, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Returns false, with value 0, when the text does not decrypt or parse
        /// </summary>
        public static bool Decrypt(string text, out float value)
        {
            string plain;
            Decrypt(text, out plain);
            return float.TryParse(plain, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Returns false, with an empty value, when the text does not decrypt
        /// </summary>
        public static bool Decrypt(string text, out string value)
        {
            value = string.Empty;
            try
            {
                byte[] data = Convert.FromBase64String(text);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Key;
                    value = Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(IVSize), data.AsSpan(0, IVSize)));
                }
                return true;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is CryptographicException)
            {
                return false;
            }
        }
    }
}
