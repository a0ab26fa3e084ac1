/*
 * Holds process-wide client settings in one eagerly created instance: a window title read once
 * from the resource string table at construction, and a server base URL that is normalised when
 * set.
 */
using System;

namespace AppSettings
{
    internal class AppConfig
    {
        static readonly AppConfig instance = new AppConfig();

        string title;

        string baseUrl;

        /// <summary>
        /// 获取标题
        /// </summary>
        public String Title { get => title; private set => title = value; }

        /// <summary>
        /// 获取链接服务器地址
        /// </summary>
        public String GetBaseUrl() => baseUrl;
        /// <summary>
        /// 设置链接服务器地址
        /// </summary>
        public void SetBaseUrl(String e)
        {
            baseUrl = e;
            if (!String.IsNullOrEmpty(baseUrl))
            {
                // Every trailing slash is trimmed, so a value ending in "//" is stored with none.
                // Null or empty input is stored unchanged.
                baseUrl = baseUrl.TrimEnd('/');
            }
        }

        AppConfig()
        {
            Title = ResourceStrings.Strings.Get(490);
        }

        public static AppConfig GetInstance() => instance;
    }
}
