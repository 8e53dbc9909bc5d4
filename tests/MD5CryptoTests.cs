using System;
using System.Security.Cryptography;
using MD5CryptoLibrary;
using Xunit;

namespace Tests
{
    // One class: the key is a static field that every MD5Crypto shares.
    public class MD5CryptoTests
    {
        private const string Encrypted = "Dz59uFclSL+aQ0OYoLWDIg==";

        [Fact]
        public void EncryptGivesTripleDesOfTheMd5Key()
        {
            Assert.Equal(Encrypted, new MD5Crypto("secret").Encrypt("hello world"));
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
            Assert.Throws<FormatException>(() => new MD5Crypto("secret").Decrypt("not base64!"));
        }
    }
}
