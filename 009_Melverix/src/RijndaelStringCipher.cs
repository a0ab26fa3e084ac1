/*
 * Encrypts and decrypts strings with RijndaelManaged under a key and IV fixed at construction,
 * using the algorithm's default mode and padding. Encrypt turns UTF-8 text into Base64 ciphertext
 * and Decrypt reverses it. Both return null for null or empty input.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

/// <summary>
///     加密解密
/// </summary>
internal class RijndaelStringCipher
{
    //密钥
    private byte[] _key;
    //向量
    private byte[] _iv;

    public RijndaelStringCipher(byte[] key, byte[] iv)
    {
        _key = key;
        _iv = iv;
    }

    // <summary>
    // 加密字符串
    // </summary>
    // <param name="decryptString">待加密的字符串</param>
    // <returns></returns>
    public string Encrypt(string decryptString)
    {
        if (string.IsNullOrEmpty(decryptString))
            return null;

        byte[] bytesBuff;
        using (var aes = new RijndaelManaged())
        {
            // The setters throw CryptographicException unless the key is 16, 24 or 32 bytes and
            // the IV matches the 16-byte default block size.
            aes.Key = _key;
            aes.IV = _iv;
            var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    using (var sw = new StreamWriter(cs, Encoding.UTF8))
                    {
                        sw.Write(decryptString);
                    }
                    // Disposing the writer first closes the CryptoStream, which writes the final
                    // padded block. ToArray still works on the closed MemoryStream.
                    bytesBuff = ms.ToArray();
                }
            }
        }
        return Convert.ToBase64String(bytesBuff, 0, bytesBuff.Length);
    }

    /// <summary>
    ///  解密字符串
    /// </summary>
    /// <param name="encryptString">待解密的字符串</param>
    /// <returns></returns>
    public string Decrypt(string encryptString)
    {
        if (string.IsNullOrEmpty(encryptString))
            return null;

        // Throws FormatException when the text is not valid Base64.
        var bytesBuff = Convert.FromBase64String(encryptString);
        string plaintext = null;
        using (var aes = new RijndaelManaged())
        {
            aes.Key = _key;
            aes.IV = _iv;
            var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

            using (var ms = new MemoryStream(bytesBuff))
            {
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                {
                    using (var sr = new StreamReader(cs, Encoding.UTF8))
                    {
                        // The final block's padding is checked during the read, so a different key
                        // or IV usually ends in a CryptographicException here.
                        plaintext = sr.ReadToEnd();
                    }
                }
            }
        }
        return plaintext;
    }
}
