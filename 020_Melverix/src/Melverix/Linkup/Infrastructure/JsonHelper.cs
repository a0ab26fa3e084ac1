/*
 * Walks a dot-separated path through JSON text, reparsing each value as an object, and returns the
 * last value's text, or empty on any failure.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Melverix.Linkup.Infrastructure
{
    public class JsonHelper
    {
        public static string GetProperty(string json, string propertyPath)
        {
            // 检查参数
            if (string.IsNullOrEmpty(json) || string.IsNullOrEmpty(propertyPath))
            {
                return string.Empty;
            }

            // 分割路径
            string[] pathSegments = propertyPath.Split('.');

            string currentJson = json;

            // 遍历路径
            for (int i = 0; i < pathSegments.Length; i++)
            {
                string segment = pathSegments[i];
                
                // A path such as "a..b" or one with a trailing dot yields an empty segment and
                // stops here.
                if (string.IsNullOrEmpty(segment))
                {
                    return string.Empty;
                }

                try
                {
                    // 解析当前层级
                    JObject jObject = JObject.Parse(currentJson);
                    
                    // 检查属性是否存在
                    if (jObject[segment] == null)
                    {
                        return string.Empty;
                    }

                    // 获取属性值
                    currentJson = jObject[segment].ToString();
                }
                catch (Exception)
                {
                    // 解析失败
                    return string.Empty;
                }
            }

            return currentJson;
        }
    }
}
