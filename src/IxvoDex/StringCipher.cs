/*
 * Encrypts strings to Base64 text with AES and decrypts them back, using one static key and IV
 * that both methods share. Encrypt puts the IV bytes in front of the ciphertext before Base64
 * encoding. Decrypt skips that many leading bytes and decrypts the rest with the same static IV.
 * Both methods catch cipher failures, write the message to the console and return a fallback
 * string instead of throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxvoDex
{
    public static class StringCipher
    {
        /// <summary>
        /// Encrypt and Decrypt read these same arrays, so text only round-trips while both see
        /// identical bytes.
        /// </summary>
        private static readonly byte[] Key = new byte[32];
        private static readonly byte[] IV = new byte[16];

        public static string Encrypt(string plainText)
        {
            var plainBytes = Encoding.UTF8.GetBytes(plainText);
            try
            {
                using (var cryptoProvider = new AesManaged())
                {
                    cryptoProvider.Key = Key;
                    cryptoProvider.IV = IV;

                    using (var ms = new MemoryStream())
                    {
                        using (var cs = new CryptoStream(ms, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            cs.Write(plainBytes, 0, plainBytes.Length);
                            // Writes the final padded block into ms; without it, ms.ToArray would
                            // miss the last block.
                            cs.FlushFinalBlock();

                            var cipherBytes = ms.ToArray();

                            // Layout is IV then ciphertext, for example 16 IV bytes plus one
                            // 16-byte block for a 5-byte input, giving 32 bytes before Base64.
                            var combineIvAndCipher = new byte[IV.Length + cipherBytes.Length];

                            // Copy the IV to the beginning of the combined byte array
                            Buffer.BlockCopy(IV, 0, combineIvAndCipher, 0, IV.Length);

                            // Copy the ciphertext to the combined byte array immediately following the IV
                            Buffer.BlockCopy(cipherBytes, 0, combineIvAndCipher, IV.Length, cipherBytes.Length);

                            return Convert.ToBase64String(combineIvAndCipher);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try yields an empty string rather than an exception.
                Console.WriteLine("Encryption failed: " + ex.Message);
                return string.Empty;
            }
        }

        public static string Decrypt(string cipherText)
        {
            // This runs outside the try, so malformed Base64 throws FormatException to the caller
            // instead of returning the fallback.
            var ciphertextBytes = Convert.FromBase64String(cipherText);
            try
            {
                using (var cryptoProvider = new AesManaged())
                {
                    cryptoProvider.Key = Key;
                    cryptoProvider.IV = IV;

                    using (var ms = new MemoryStream(ciphertextBytes))
                    {
                        // Skips the IV prefix that Encrypt wrote, so only the ciphertext reaches
                        // the decryptor.
                        ms.Seek(IV.Length, SeekOrigin.Begin);

                        using (var cs = new CryptoStream(ms, cryptoProvider.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            if (ciphertextBytes.Length >= IV.Length)
                            {
                                // The buffer size is an upper bound, because padding makes the
                                // ciphertext longer than the plaintext. In the 32-byte example the
                                // buffer is 16 bytes and Read returns 5, and only those bytes are
                                // decoded.
                                var plainTextBytes = new byte[ciphertextBytes.Length - IV.Length];
                                var decryptedByteCount = cs.Read(plainTextBytes, 0, plainTextBytes.Length);

                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                            else
                                return string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Decryption failed: " + ex.Message);
                // Any decryption failure returns this fixed marker string, which callers receive
                // as if it were decrypted text.
                return "Old Encryption";
            }
        }
    }
}
