/*
 * Computes MD5 digests as hex text. The file method gives lowercase and rethrows failures with a
 * new message. The string method hashes UTF-8 bytes and gives uppercase. The stream method gives
 * uppercase too. The same bytes therefore compare equal only if the text is compared
 * case-insensitively.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Melverix.Linkup.Common
{
    public class IOHelper
    {
        /// <summary>
        /// 返回文件流MD5值
        /// </summary>
        /// <param name="fileName">String</param>
        /// <returns>String</returns>
        public static String GetMD5HashFromFile(String fileName)
        {
            FileStream file = null;
            try
            {
                // This constructor requests read access only. A missing or exclusively locked file
                // fails and lands in the catch below.
                file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                Byte[] retVal = md5.ComputeHash(file);
                StringBuilder sb = new StringBuilder();
                // MD5's 16 bytes become 32 hex characters; "x2" pads, so 0x0a gives "0a".
                for (Int32 i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Only the message is carried over; the original exception type and stack trace
                // are not kept.
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
            finally
            {
                // Runs on success and failure alike. The stream is null here when opening it
                // threw.
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                }
            }
        }

        /// <summary>
        /// 获得字符串MD5
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static String GetMD5HashFromString(String str)
        {
            // Null or empty input returns an empty string, not the digest of empty data.
            if (String.IsNullOrEmpty(str))
            {
                return String.Empty;
            }

            Byte[] bytes = Encoding.UTF8.GetBytes(str);
            MD5 md5 = new MD5CryptoServiceProvider();
            Byte[] md5Bytes = md5.ComputeHash(bytes);
            String string16 = "";
            for (Int32 i = 0; i < md5Bytes.Length; i++)
            {
                string16 += md5Bytes[i].ToString("x2");
            }

            // Uppercased, unlike the lowercase file digest.
            return string16.ToUpper();
        }

        /// <summary>
        /// 获得流MD5
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static String GetMD5HashFromStream(Stream stream)
        {
            // ComputeHash reads from the stream's current position to its end. The stream is
            // neither rewound nor closed, so the caller still owns it.
            MD5 md5 = new MD5CryptoServiceProvider();
            Byte[] retVal = md5.ComputeHash(stream);
            StringBuilder sb = new StringBuilder();
            for (Int32 i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }

            return sb.ToString().ToUpper();
        }
    }
}
