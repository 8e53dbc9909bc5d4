/*
 * Pins MD5Crypto to a fixed ciphertext: key "secret" must encrypt "hello world" to it and decrypt
 * it back, while another key or non-Base64 input must throw.
 */
using System;
using System.Security.Cryptography;
using MD5CryptoLibrary;
using Xunit;

namespace Tests
{
    public class MD5CryptoTests
    {
        private const string Encrypted = "Dz59uFclSL+aQ0OYoLWDIg==";

        [Fact]
        public void EncryptGivesTripleDesOfTheMd5Key()
        {
            var crypto = new MD5Crypto("secret");
            // A second instance with another key must not change what the first one produces.
            new MD5Crypto("other");
            Assert.Equal(Encrypted, crypto.Encrypt("hello world"));
        }

        [Fact]
        public void DecryptGivesTheTextBackWithTheSameKey()
        {
            Assert.Equal("hello world", new MD5Crypto("secret").Decrypt(Encrypted));
        }

        [Fact]
        public void DecryptThrowsOnAnotherKeyOrNonBase64Text()
        {
            Assert.ThrowsAny<CryptographicException>(() => new MD5Crypto("other").Decrypt(Encrypted));
            // The space and "!" fall outside the Base64 alphabet.
            Assert.Throws<FormatException>(() => new MD5Crypto("secret").Decrypt("not base64!"));
        }
    }
}
