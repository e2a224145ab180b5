using Xunit;

public class PasswordCipherTests
{
    [Fact]
    public void SaltedSecretComesBackWithTheSameKey()
    {
        TripleDesCipher cipher = new TripleDesCipher();
        cipher.Init();
        string key = "0123456789abcdefghijklmn", iv = "12345678", err;
        string stored = cipher.EncodeWithSalt(cipher.EncryptTripleDes("secret", key, iv, out err));
        Assert.DoesNotContain("secret", stored);
        Assert.Equal("secret", cipher.DecryptTripleDes(cipher.DecodeWithSalt(stored), key, iv, out err));
    }
}
