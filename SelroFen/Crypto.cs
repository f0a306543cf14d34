/*
 * Password-based string encryption. EncryptStringAES draws a fresh salt, derives keys through
 * CreateAes, encrypts the UTF-8 text and appends an HMAC over the salt and ciphertext.
 * DecryptStringAES derives the same keys from the stored salt and checks the HMAC before it
 * decrypts. Both sides must call CreateAes with the same password and salt, because the keys
 * themselves are never stored.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SelroFen
{
    /// <summary>
    /// AES encryption of the password-protected (.xmlEnc) data files. The AES key, IV and an
    /// HMAC-SHA256 key are derived from the password with PBKDF2 and a random salt; the result is
    /// Base64 of salt + ciphertext + HMAC, so a wrong password is always recognised.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// The layout is fixed: bytes 0-15 are the salt and the last 32 are the HMAC-SHA256.
        /// Encryption and decryption must therefore agree on these sizes and on the iteration
        /// count.
        /// </summary>
        private const int SaltSize = 16;
        private const int MacSize = 32;
        private const int Iterations = 10000;

        public static string EncryptStringAES(string plainText, string password)
        {
            // An empty string is refused with ArgumentNullException, just as null is.
            if (string.IsNullOrEmpty(plainText))
                throw new ArgumentNullException("plainText");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password");

            // A new random salt on each call makes the keys, and so the output, differ even for
            // the same text and password.
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            byte[] macKey;
            using (Aes aes = CreateAes(password, salt, out macKey))
            using (MemoryStream outStream = new MemoryStream())
            {
                outStream.Write(salt, 0, salt.Length);
                // Disposing the CryptoStream writes the final padded block, so the ciphertext is
                // complete only after this using block ends. ToArray still works on the closed
                // MemoryStream.
                using (CryptoStream cryptStream = new CryptoStream(outStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    cryptStream.Write(plainBytes, 0, plainBytes.Length);
                }

                byte[] saltAndCipher = outStream.ToArray();
                byte[] mac;
                using (HMACSHA256 hmac = new HMACSHA256(macKey))
                {
                    mac = hmac.ComputeHash(saltAndCipher);
                }

                // Example: 5 bytes of text pad to one 16-byte AES block, giving 16 + 16 + 32 = 64
                // bytes, or 88 Base64 characters.
                byte[] allBytes = new byte[saltAndCipher.Length + MacSize];
                Array.Copy(saltAndCipher, allBytes, saltAndCipher.Length);
                Array.Copy(mac, 0, allBytes, saltAndCipher.Length, MacSize);
                return (Convert.ToBase64String(allBytes));
            }
        }

        /// <summary>
        /// Throws CryptographicException when the password is wrong or the data was changed, and
        /// FormatException when the text is not Base64.
        /// </summary>
        public static string DecryptStringAES(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException("cipherText");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password");

            byte[] allBytes = Convert.FromBase64String(cipherText.Trim());
            // The smallest real output is 64 bytes (salt, one block and HMAC), so 48 bytes or
            // fewer cannot hold any ciphertext.
            if (allBytes.Length <= SaltSize + MacSize)
                throw new CryptographicException("Encrypted data is too short");

            byte[] salt = new byte[SaltSize];
            Array.Copy(allBytes, salt, SaltSize);
            int macStart = allBytes.Length - MacSize;

            byte[] macKey;
            using (Aes aes = CreateAes(password, salt, out macKey))
            {
                byte[] mac;
                using (HMACSHA256 hmac = new HMACSHA256(macKey))
                {
                    // The HMAC covers bytes 0 up to macStart, the salt and ciphertext, matching
                    // what EncryptStringAES signed.
                    mac = hmac.ComputeHash(allBytes, 0, macStart);
                }

                // Every byte is compared without stopping at the first mismatch, so the check
                // takes the same time wherever the values differ.
                int difference = 0;
                for (int i = 0; i < MacSize; i++)
                    difference |= mac[i] ^ allBytes[macStart + i];
                if (difference != 0)
                    throw new CryptographicException("Wrong password or damaged file");

                // Decryption reads only the bytes between the salt and the HMAC.
                using (MemoryStream inStream = new MemoryStream(allBytes, SaltSize, macStart - SaltSize))
                using (CryptoStream cryptStream = new CryptoStream(inStream, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(cryptStream, Encoding.UTF8))
                {
                    return (reader.ReadToEnd());
                }
            }
        }

        private static Aes CreateAes(string password, byte[] salt, out byte[] macKey)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(password, salt, Iterations))
            {
                // With Aes.Create's default 256-bit key and 128-bit block, this takes 32 key
                // bytes, then 16 IV bytes, then 32 HMAC key bytes. Each call continues the same
                // PBKDF2 output, so the three never overlap.
                aes.Key = keyBytes.GetBytes(aes.KeySize / 8);
                aes.IV = keyBytes.GetBytes(aes.BlockSize / 8);
                macKey = keyBytes.GetBytes(32);
            }
            return (aes);
        }
    }
}
