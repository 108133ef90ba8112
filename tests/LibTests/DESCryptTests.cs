using System;
using galralix.security.descrypt;
using Xunit;

namespace Tests.LibTests
{
    public class DESCryptTests
    {
        [Fact]
        public void EncryptsAndDecryptsWithKeyAndIV()
        {
            string sCipher = DESCrypt.EncryptDES("收银 POS 123", "12345678", "abcdefgh");
            Assert.NotEqual("收银 POS 123", sCipher);
            Assert.Equal("收银 POS 123", DESCrypt.DecryptDES(sCipher, "12345678", "abcdefgh"));
            Assert.Equal("收银 POS 123", DESCrypt.DecryptDES(DESCrypt.EncryptDES("收银 POS 123", "87654321"), "87654321"));
        }

        [Fact]
        public void RefusesKeyThatIsNotEightBytes()
        {
            Assert.Throws<Exception>(() => DESCrypt.EncryptDES("data", "1234567"));
            Assert.ThrowsAny<Exception>(() => DESCrypt.DecryptDES("data", "123456789", "abcdefgh"));
        }
    }
}
