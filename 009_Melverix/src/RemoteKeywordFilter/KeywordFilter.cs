/*
 * Process-wide singleton that checks text against a list of blocked keywords. Constructing it
 * starts a background load: the list is fetched over HTTP, the body is parsed as
 * NormalResult<string>, its Data is decrypted with a RijndaelStringCipher and split on commas. A
 * failure at any step falls back to a built-in list. Until that load finishes keywords is null,
 * and ContainsBlockedKeyword returns false for every string.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RemoteKeywordFilter
{
    class KeywordFilter
    {
        #region 单例模式


        /// <summary>
        /// Created eagerly on first use of the type, which also starts the keyword load.
        /// </summary>
        private static KeywordFilter instance = new KeywordFilter();

        /// <summary>
        /// 获取类的单例
        /// </summary>
        /// <returns></returns>
        public static KeywordFilter Instance() => instance;


        #endregion

        #region 服务

        Melverix.Linkup.Common.HttpRequestHelper httpRequestHelper = new Melverix.Linkup.Common.HttpRequestHelper();

        /// <summary>
        /// 当前加解密服务
        /// </summary>
        static RijndaelStringCipher cipher;
        #endregion

        #region 属性及字段

        /// <summary>
        /// 违规关键词列表
        /// </summary>
        string[] keywords;


        #endregion
        #region 方法

        KeywordFilter()
        {
            #region 获取加解密服务
            byte[] key = new byte[32]; // 密钥占位
            byte[] iv = new byte[16]; // 向量占位
            // The cipher is static but is assigned here in the instance constructor, before
            // BeginLoadKeywords runs, because LoadKeywords uses it to decrypt.
            cipher = new RijndaelStringCipher(key, iv);
            #endregion
            BeginLoadKeywords();
        }

        /// <summary>
        /// The constructor does not wait for this, so the singleton can be used before any keywords
        /// are loaded.
        /// </summary>
        async void BeginLoadKeywords()
        {
            await System.Threading.Tasks.Task.Run(LoadKeywords);
        }
        void LoadDefaultKeywords()
        {
            // Replaces the whole array with a fixed built-in list of 36 entries.
            keywords = new string[] { Resources2.StringLookup.OvO7wkKGx2(18276), Resources2.StringLookup.OvO7wkKGx2(18284), Resources2.StringLookup.OvO7wkKGx2(18292), Resources2.StringLookup.OvO7wkKGx2(18300), Resources2.StringLookup.OvO7wkKGx2(18308), Resources2.StringLookup.OvO7wkKGx2(18316), Resources2.StringLookup.OvO7wkKGx2(18324), Resources2.StringLookup.OvO7wkKGx2(18332), Resources2.StringLookup.OvO7wkKGx2(18342), Resources2.StringLookup.OvO7wkKGx2(18350), Resources2.StringLookup.OvO7wkKGx2(18358), Resources2.StringLookup.OvO7wkKGx2(18366), Resources2.StringLookup.OvO7wkKGx2(18374), Resources2.StringLookup.OvO7wkKGx2(18384), Resources2.StringLookup.OvO7wkKGx2(18392), Resources2.StringLookup.OvO7wkKGx2(18400), Resources2.StringLookup.OvO7wkKGx2(18408), Resources2.StringLookup.OvO7wkKGx2(18416), Resources2.StringLookup.OvO7wkKGx2(18424), Resources2.StringLookup.OvO7wkKGx2(18434), Resources2.StringLookup.OvO7wkKGx2(18442), Resources2.StringLookup.OvO7wkKGx2(18454), Resources2.StringLookup.OvO7wkKGx2(18462), Resources2.StringLookup.OvO7wkKGx2(18470), Resources2.StringLookup.OvO7wkKGx2(18478), Resources2.StringLookup.OvO7wkKGx2(18486), Resources2.StringLookup.OvO7wkKGx2(18494), Resources2.StringLookup.OvO7wkKGx2(18502), Resources2.StringLookup.OvO7wkKGx2(18510), Resources2.StringLookup.OvO7wkKGx2(18518), Resources2.StringLookup.OvO7wkKGx2(18528), Resources2.StringLookup.OvO7wkKGx2(18536), Resources2.StringLookup.OvO7wkKGx2(18544), Resources2.StringLookup.OvO7wkKGx2(18552), Resources2.StringLookup.OvO7wkKGx2(18560), Resources2.StringLookup.OvO7wkKGx2(18568) };

        }

        /// <summary>
        /// 当前字符问题是否违规
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public bool ContainsBlockedKeyword(string c)
        {
            if (string.IsNullOrEmpty(c))
            {
                return false;
            }
            // keywords stays null until the background load assigns it, so calls made before then
            // return false.
            if(keywords == null || keywords.Length == 0)
            {
                return false;
            }
            foreach (string item in keywords)
            {
                // Ordinal, case-sensitive substring match, and the first hit returns true; e.g.
                // "abcd" matches a keyword "bc" but not "BC".
                if (c.Contains(item))
                {
                    return true;
                }
            }
            return false;
        }

        void LoadKeywords()
        {
            var response = httpRequestHelper.Request(new Melverix.Linkup.Common.HttpRequestArgs(Resources2.StringLookup.OvO7wkKGx2(18576)));
            // An unsuccessful HTTP response falls back to the built-in list.
            if (!response.Successful)
            {
                LoadDefaultKeywords();
                return;
            }
            Melverix.Linkup.ApiContract.NormalResult<string> result;
            try
            {
                // Malformed JSON throws here and is caught below, which loads the defaults.
                result = Newtonsoft.Json.JsonConvert.DeserializeObject<Melverix.Linkup.ApiContract.NormalResult<string>>(response.Content);
            }
            catch
            {
                LoadDefaultKeywords();
                return;
            }
            // A body of JSON null deserializes to null, so it is treated the same as a failed
            // result.
            if (result == null || !result.Successful)
            {
                LoadDefaultKeywords();
                return;
            }
            try
            {
                // Decrypted text is comma separated; empty entries are dropped,
                // e.g. "a,,b," gives ["a","b"].
                string[] words = cipher.Decrypt(result.Data).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Assigned only after decryption and splitting both succeed, so a failure never
                // leaves a partial list. An empty decrypted string gives an empty array, which
                // makes every check return false.
                keywords = words;
            }
            catch
            {
                LoadDefaultKeywords();
            }

        }

        #endregion



    }
}
