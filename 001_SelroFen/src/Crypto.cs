using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SelroFen
{
    /// <summary>
    /// AES encryption of the password-protected (.xmlEnc) data files. The key and IV are derived
    /// from the password with PBKDF2 and a random salt; the result is Base64 of salt + ciphertext.
    /// </summary>
    public static class Crypto
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public static string EncryptStringAES(string plainText, string password)
        {
            if (string.IsNullOrEmpty(plainText))
                throw new ArgumentNullException("plainText");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password");

            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            using (Aes aes = CreateAes(password, salt))
            using (MemoryStream outStream = new MemoryStream())
            {
                outStream.Write(salt, 0, salt.Length);
                using (CryptoStream cryptStream = new CryptoStream(outStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    cryptStream.Write(plainBytes, 0, plainBytes.Length);
                }
                return (Convert.ToBase64String(outStream.ToArray()));
            }
        }

        /// <summary>
        /// Throws (CryptographicException, FormatException) when the text was not encrypted with
        /// this password.
        /// </summary>
        public static string DecryptStringAES(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException("cipherText");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password");

            byte[] allBytes = Convert.FromBase64String(cipherText.Trim());
            if (allBytes.Length <= SaltSize)
                throw new CryptographicException("Encrypted data is too short");

            byte[] salt = new byte[SaltSize];
            Array.Copy(allBytes, salt, SaltSize);

            using (Aes aes = CreateAes(password, salt))
            using (MemoryStream inStream = new MemoryStream(allBytes, SaltSize, allBytes.Length - SaltSize))
            using (CryptoStream cryptStream = new CryptoStream(inStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(cryptStream, Encoding.UTF8))
            {
                return (reader.ReadToEnd());
            }
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                aes.Key = keyBytes.GetBytes(aes.KeySize / 8);
                aes.IV = keyBytes.GetBytes(aes.BlockSize / 8);
            }
            return (aes);
        }
    }
}
