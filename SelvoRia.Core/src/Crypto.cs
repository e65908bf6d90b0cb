/*
 * Encrypts strings to Base64 with AES-256-CBC under a fixed key, and with RSA under an embedded
 * public key. Each AES result starts with a fresh random 16-byte IV, which DecryptBase64ToString
 * splits off again, so both AES methods must keep that layout. The RSA key is parsed on first use
 * and cached.
 */
using System.Security.Cryptography;
using System.Text;

namespace SelvoRia.Core;

/// <summary>AES-256-CBC symmetric encryption plus RSA public-key encryption.</summary>
public static class Crypto
{
    /// <summary>
    /// Used as ASCII bytes, so it must stay exactly 32 ASCII characters; AES rejects any other key
    /// length at 256 bits.
    /// </summary>
    public const string Key = "REPLACE_WITH_32_CHAR_AES_KEY____";

    private const string ObfuscatedRsaKey = "MIGfMA0GCSqGSIb3DQREZGRESEBAQUAA4GNADCBiQKBgQCpAXeU39E3vzEwWmskl8MqKb/" +
        "R/2QVCmG5VZk0ZNHrjvSEIa3aJw1egjBo30UUY3HRE5555PIaTHC4DwWNZSah1q790BLLCNzD1AIcKA+OGU/" +
        "G8MWbqrf/7gaJSJ6TRWTRE675765WJo1BjnkisJ0FXd5UlYCQvhfsxwuHFnb5qK95wxJoREZGRESOzh+" +
        "wDJup0o/QIDAQAB";

    private static RSA? _rsaPublicKey;

    public static string EncryptStringToBase64(string plainText)
    {
        using var aes = Aes.Create();
        aes.BlockSize = 128;
        aes.KeySize = 256;
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        aes.Key = Encoding.ASCII.GetBytes(Key);
        aes.GenerateIV();

        using var encryptor = aes.CreateEncryptor();
        byte[] plain = Utf8NoBom.GetBytes(plainText);
        byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);

        // PKCS7 always adds 1 to 16 bytes, so a 5-byte plaintext gives 16 cipher bytes, 32 bytes
        // with the IV and 44 Base64 characters.
        var combined = new byte[aes.IV.Length + cipher.Length];
        Buffer.BlockCopy(aes.IV, 0, combined, 0, aes.IV.Length);
        Buffer.BlockCopy(cipher, 0, combined, aes.IV.Length, cipher.Length);
        return Convert.ToBase64String(combined);
    }

    public static string DecryptBase64ToString(string cipherTextBase64)
    {
        byte[] combined = Convert.FromBase64String(cipherTextBase64);

        using var aes = Aes.Create();
        aes.BlockSize = 128;
        aes.KeySize = 256;
        aes.Mode = CipherMode.CBC;
        aes.Padding = PaddingMode.PKCS7;
        aes.Key = Encoding.ASCII.GetBytes(Key);
        // Matches the IV-first layout written by EncryptStringToBase64.
        aes.IV = combined.Take(16).ToArray();

        using var decryptor = aes.CreateDecryptor();
        byte[] body = combined.Skip(16).ToArray();
        byte[] plain = decryptor.TransformFinalBlock(body, 0, body.Length);
        return Utf8NoBom.GetString(plain);
    }

    public static string EncryptRsaStringToBase64(string plainText)
    {
        RSA rsa = GetRsaPublicKey();
        byte[] bytes = Utf8NoBom.GetBytes(plainText);
        // PKCS#1 v1.5 limits input to the modulus size minus 11 bytes; longer UTF-8 text makes
        // Encrypt throw.
        byte[] cipher = rsa.Encrypt(bytes, RSAEncryptionPadding.Pkcs1);
        return Convert.ToBase64String(cipher);
    }

    private static RSA GetRsaPublicKey()
    {
        if (_rsaPublicKey is not null)
        {
            return _rsaPublicKey;
        }

        // Three fixed substrings are stripped before the text is Base64-decoded as
        // SubjectPublicKeyInfo.
        string keyPart = ObfuscatedRsaKey
            .Replace("REZGRES", "")
            .Replace("HRE5555", "")
            .Replace("TRWTRE675765", "");

        byte[] keyInfo = Convert.FromBase64String(keyPart);
        _rsaPublicKey = RSA.Create();
        _rsaPublicKey.ImportSubjectPublicKeyInfo(keyInfo, out _);
        return _rsaPublicKey;
    }

    private static readonly UTF8Encoding Utf8NoBom = new(encoderShouldEmitUTF8Identifier: false);
}
