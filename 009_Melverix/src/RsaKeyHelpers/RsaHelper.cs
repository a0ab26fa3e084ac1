/*
 * Generates 1024-bit RSA key pairs and encrypts or decrypts text by splitting it into blocks, each
 * processed on its own with RsaEngine. Keys are packed as Base64 of an exponent-length byte, the
 * exponent and the modulus, and UnpackKey reverses that before each operation. Encrypted blocks
 * are hex strings joined by a looked-up separator, and errors come back as strings rather than
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using CryptoPrimitives;
using Resources2;

namespace RsaKeyHelpers
{
    /// <summary>
    /// RSA 密钥生成与分段加密解密
    /// </summary>
    internal static class RsaHelper
    {
        /// <summary>
        /// 生成密钥对，公钥与私钥均为 Base64 字符串
        /// </summary>
        public static RsaKeyPair GenerateKeyPair()
        {
            // A process-wide static setting for every RSACryptoServiceProvider, which makes new
            // providers use the machine key store instead of the user's.
            RSACryptoServiceProvider.UseMachineKeyStore = true;
            // Exports the private parameters too, because D is needed for the private key.
            RSAParameters parameters = new RSACryptoServiceProvider(1024).ExportParameters(true);
            RsaKeyPair keyPair = new RsaKeyPair();
            // Both keys share the modulus and differ only in the exponent: E for the public key, D
            // for the private one.
            keyPair.PublicKey = PackKey(parameters.Exponent, parameters.Modulus);
            keyPair.PrivateKey = PackKey(parameters.D, parameters.Modulus);
            return keyPair;
        }

        /// <summary>
        /// 文本长度是否在单次加密允许的范围之内
        /// </summary>
        public static bool IsWithinRsaBlockLimit(string text)
        {
            // Counts characters, not encoded bytes: 117 returns true, 118 false. A null text
            // throws.
            return 117 >= text.Length;
        }

        /// <summary>
        /// 密钥格式：第一个字节为指数的长度，随后是指数，再后是模数
        /// </summary>
        private static string PackKey(byte[] exponent, byte[] modulus)
        {
            // The length must fit in one byte. For a 1024-bit key, D is at most 128 bytes.
            List<byte> bytes = new List<byte>() { (byte)exponent.Length };
            bytes.AddRange(exponent);
            bytes.AddRange(modulus);
            return Convert.ToBase64String(bytes.ToArray());
        }

        private static void UnpackKey(string key, out byte[] exponent, out byte[] modulus)
        {
            // Example: for 132 bytes with bytes[0] = 3, indexes 1 to 3 become the exponent and
            // indexes 4 to 131 the 128-byte modulus.
            byte[] bytes = Convert.FromBase64String(key);
            exponent = new byte[bytes[0]];
            modulus = new byte[bytes.Length - bytes[0] - 1];
            int exponentIndex = 0;
            int modulusIndex = 0;
            for (int index = 1; index < bytes.Length; index++)
            {
                if (index <= bytes[0])
                {
                    exponent[exponentIndex++] = bytes[index];
                }
                else
                {
                    modulus[modulusIndex++] = bytes[index];
                }
            }
        }

        /// <summary>
        /// 加密，出错时返回错误信息
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            string result = string.Empty;
            try
            {
                byte[] exponentBytes, modulusBytes;
                UnpackKey(key, out exponentBytes, out modulusBytes);
                RsaEngine modulus = new RsaEngine(modulusBytes);
                RsaEngine exponent = new RsaEngine(exponentBytes);
                result = EncryptBlocks(text, exponent, modulus);
            }
            catch (Exception ex)
            {
                // The message is prefixed with a looked-up string, so callers get a string either
                // way and must inspect it to tell failure from ciphertext.
                result = StringLookup.Get(14000) + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 解密，出错时返回错误信息
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            string result = string.Empty;
            try
            {
                byte[] exponentBytes, modulusBytes;
                UnpackKey(key, out exponentBytes, out modulusBytes);
                RsaEngine exponent = new RsaEngine(exponentBytes);
                RsaEngine modulus = new RsaEngine(modulusBytes);
                result = DecryptBlocks(text, exponent, modulus);
            }
            catch (Exception ex)
            {
                result = StringLookup.Get(14000) + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 每段至多 64 个字符且编码后字节数小于模数长度，分别加密，各段的十六进制结果之间以 '@' 分隔
        /// </summary>
        private static string EncryptBlocks(string text, RsaEngine exponent, RsaEngine modulus)
        {
            // Example: 150 characters give blocks of 64, 64 and 22. Empty text runs no iteration
            // and returns an empty string.
            int remaining = text.Length;
            int blockCount = 0;
            int blockLength = 0;
            if (remaining % 64 == 0)
            {
                blockCount = remaining / 64;
            }
            else
            {
                blockCount = remaining / 64 + 1;
            }
            string block = "";
            StringBuilder builder = new StringBuilder();
            for (int index = 0; remaining > 0; index++)
            {
                if (remaining >= 64)
                {
                    blockLength = 64;
                }
                else
                {
                    blockLength = remaining;
                }
                block = text.Substring(text.Length - remaining, blockLength);
                // Shortens the block one character at a time until its encoded length is below the
                // modulus byte length.
                while (Encoding.GetEncoding(StringLookup.Get(14018)).GetByteCount(block) >= modulus.GetBytes().Length)
                {
                    blockLength--;
                    block = text.Substring(text.Length - remaining, blockLength);
                }
                RsaEngine value = new RsaEngine(Encoding.GetEncoding(StringLookup.Get(14018)).GetBytes(block));
                string encrypted = value.ModPow(exponent, modulus).ToHexString();
                // The looked-up separator follows every block, and the trailing one is trimmed
                // below.
                builder.Append(encrypted).Append(StringLookup.Get(14034));
                // Advances by the possibly shortened length, so the next block starts right after
                // the last character used.
                remaining -= blockLength;
            }
            return builder.ToString().TrimEnd(new char[] { '@' });
        }

        private static string DecryptBlocks(string text, RsaEngine exponent, RsaEngine modulus)
        {
            StringBuilder builder = new StringBuilder();
            // Empty entries are dropped, so doubled or trailing '@' characters do not create
            // blocks.
            foreach (string block in text.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each block is read as base-16 text, matching the hex output of EncryptBlocks.
                RsaEngine value = new RsaEngine(block, 16);
                byte[] bytes = value.ModPow(exponent, modulus).GetBytes();
                // Uses the same looked-up encoding as EncryptBlocks. Decoded blocks are joined in
                // order without separators.
                string decrypted = Encoding.GetEncoding(StringLookup.Get(14018)).GetString(bytes);
                builder.Append(decrypted);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 密钥对
        /// </summary>
        public struct RsaKeyPair
        {
            /// <summary>
            /// In a default RsaKeyPair both keys are null until GenerateKeyPair assigns them.
            /// </summary>
            private string _PublicKey;
            private string _PrivateKey;

            public string PublicKey
            {
                get
                {
                    return _PublicKey;
                }
                set
                {
                    _PublicKey = value;
                }
            }

            public string PrivateKey
            {
                get
                {
                    return _PrivateKey;
                }
                set
                {
                    _PrivateKey = value;
                }
            }
        }
    }
}
