/*
 * Encrypts and decrypts strings with TripleDES, using the MD5 hash of a text key as the cipher
 * key. Plain text travels as UTF-8 and cipher text as Base64. Encrypt and Decrypt repeat the same
 * key setup, so a value only round-trips through an instance holding the same key string. Each
 * call builds and disposes its own providers and shares only the key field.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MD5CryptoLibrary
{
    public class MD5Crypto
    {
        /// <summary>
        /// The text key is hashed again on every call. The parameterless constructor leaves it as
        /// set here.
        /// </summary>
        private string key = string.Empty;

        private static string AppName = "";
        private static Int32 ServerAppId = 4;

        public MD5Crypto()
        {
        }

        /// <summary>
        /// Encryption and decryption key
        /// </summary>
        /// <param name="key">Encryption key</param>
        public MD5Crypto(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Data Decryption
        /// </summary>
        /// <param name="inData">Encrypted data</param>
        /// <returns>The decrypted data</returns>
        public string Decrypt(string inData)
        {
            byte[] bytes;
            MD5CryptoServiceProvider md5CryptoServiceProvider = null;
            String outString;

            // Invalid Base64 throws here, before any provider is created.
            bytes = Convert.FromBase64String(inData);

            md5CryptoServiceProvider = new MD5CryptoServiceProvider();

            try
            {
                // MD5 yields 16 bytes for any key length, and TripleDES accepts a key of that
                // size.
                var byteKey = md5CryptoServiceProvider.ComputeHash(
                    Encoding.UTF8.GetBytes(key));

                using (var cryptoServiceProvider = new TripleDESCryptoServiceProvider())
                {
                    cryptoServiceProvider.Key = byteKey;
                    cryptoServiceProvider.Mode = CipherMode.ECB;
                    // Mode and padding must match Encrypt exactly, or decrypting its output fails
                    // or yields wrong text.
                    cryptoServiceProvider.Padding = PaddingMode.PKCS7;

                    using (var decryptor = cryptoServiceProvider.CreateDecryptor())
                    {
                        // A wrong key or altered data can throw a CryptographicException here when
                        // the padding check fails.
                        var retByteArray = decryptor.TransformFinalBlock(
                            bytes, 0, bytes.Length);

                        outString = Encoding.UTF8.GetString(retByteArray);
                    }
                }
            }
            finally
            {
                // This runs even when decryption throws, so the hash provider is released either
                // way.
                md5CryptoServiceProvider?.Dispose();
            }

            return outString;
        }

        /// <summary>
        /// Data Encryption
        /// </summary>
        /// <param name="inData">unencrypted data</param>
        /// <returns>encrypted data</returns>
        public string Encrypt(string inData)
        {
            byte[] bytes;
            MD5CryptoServiceProvider md5CryptoServiceProvider = null;
            String outString;

            bytes = Encoding.UTF8.GetBytes(inData);

            md5CryptoServiceProvider = new MD5CryptoServiceProvider();
            
            try
            {
                var byteKey = md5CryptoServiceProvider.ComputeHash(
                    Encoding.UTF8.GetBytes(key));

                using (var cryptoServiceProvider = new TripleDESCryptoServiceProvider())
                {
                    cryptoServiceProvider.Key = byteKey;
                    cryptoServiceProvider.Mode = CipherMode.ECB;
                    cryptoServiceProvider.Padding = PaddingMode.PKCS7;

                    using (var encryptor = cryptoServiceProvider.CreateEncryptor())
                    {
                        // PKCS7 pads to the next multiple of 8 bytes and adds a full block when
                        // the input is already aligned. For example, 5 input bytes give 8 and 8
                        // give 16, which Base64 turns into 12 and 24 characters.
                        var retByteArray = encryptor.TransformFinalBlock(
                            bytes, 0, bytes.Length);

                        outString = Convert.ToBase64String(retByteArray, 0,
                            retByteArray.Length);
                    }
                }
            }
            finally
            {
                md5CryptoServiceProvider?.Dispose();
            }

            return outString;
        }
    }
} 
