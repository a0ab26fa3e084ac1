/*
 * Pulls search keywords out of a visited URL by testing it against a fixed list of search engines
 * built in the static constructor. Each entry holds a regular expression for the address, the
 * query parameter name, a keyword separator and a query URL template. Parse URL-decodes the input
 * and tries the entries in list order. The first entry whose pattern matches and whose parameter
 * is found fills the result's keywords, name and template. SearchEngineParseResult.Success depends
 * only on Keyword being non-empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Melverix.Linkup.Client.Core
{
    public static class SearchEngineParse
    {
        private static List<SearchEngineEntry> _searchEngineList;
        static SearchEngineParse()
        {
            _searchEngineList = new List<SearchEngineEntry>();
            var baidu = new SearchEngineEntry
            {
                Name = "百度搜索"
            };
            // The marker is matched as a regular expression against the decoded URL in Parse.
            baidu.SetDomainMarker(@"^(http|https)://www.baidu.com*");
            // Marker "wd" is the query name in this entry's Url.
            baidu.SetKeywordMarker("wd");
            // Only this entry splits on a space; every other entry keeps the '+' default.
            baidu.SetKeywordSeparator(' ');
            // {0} in Url is where the keyword goes.
            baidu.Url = "https://www.baidu.com/s?wd={0}";
            _searchEngineList.Add(baidu);

            var google = new SearchEngineEntry
            {
                Name = @"谷歌搜索"
            };
            google.SetDomainMarker(@"^(http|https)://www.google.*");
            google.SetKeywordMarker(@"q");
            google.Url = @"https://www.google.com/search?q={0}";
            _searchEngineList.Add(google);

            var googleHk = new SearchEngineEntry
            {
                Name = @"谷歌搜索"
            };
            googleHk.SetDomainMarker(@"^(http|https)://www.google.com.hk/search*");
            googleHk.SetKeywordMarker(@"q");
            googleHk.Url = @"https://www.google.com.hk/search?q={0}";
            _searchEngineList.Add(googleHk);

            var bing = new SearchEngineEntry
            {
                Name = @"必应搜索"
            };
            bing.SetDomainMarker(@"^(http|https)://www.bing.com/search*");
            bing.SetKeywordMarker(@"q");
            bing.Url = @"https://global.bing.com/search?q={0}";
            _searchEngineList.Add(bing);

            var sogou = new SearchEngineEntry
            {
                Name = @"搜狗搜索"
            };
            sogou.SetDomainMarker(@"^(http|https)://www.sogou.com*");
            sogou.SetKeywordMarker(@"query");
            sogou.Url = @"https://www.sogou.com/web?query={0}";
            _searchEngineList.Add(sogou);

            var so = new SearchEngineEntry
            {
                Name = @"360搜索"
            };
            so.SetDomainMarker(@"^(http|https)://www.so.com/s*");
            so.SetKeywordMarker(@"q");
            so.Url = @"https://www.so.com/s?ie=utf-8&q={0}";
            _searchEngineList.Add(so);

            var youdao = new SearchEngineEntry
            {
                Name = @"有道翻译"
            };
            youdao.SetDomainMarker(@"^(http|https)://www.youdao.com/result*");
            youdao.SetKeywordMarker(@"q");
            youdao.Url = @"http://www.youdao.com/result?lang=en&word={0}";
            _searchEngineList.Add(youdao);
        }

        public static SearchEngineParseResult Parse(string url)
        {
            var result = new SearchEngineParseResult();

            //无需解析
            if (string.IsNullOrEmpty(url))
            {
                // Null or empty input comes back with only Url set, and Success is false.
                result.Url = url;
                return result;
            }

            // HttpUtility.UrlDecode turns percent escapes into text and '+' into a space before
            // any pattern is tested. Example: "q=a+b" becomes "q=a b".
            url = HttpUtility.UrlDecode(url, Encoding.UTF8);

            result.Url = url;

            foreach (var item in _searchEngineList)
            {
                // Markers are regular expressions anchored only at the start, so anything may
                // follow the matched prefix.
                if (Regex.IsMatch(url, item.GetDomainMarker()))
                {
                    var regex = new Regex(@"(?<=" + item.GetKeywordMarker() + @"=).*?((?=&)|($))");
                    var match = regex.Match(url);
                    if (match.Success)
                    {
                        string value = match.Value;
                        if (value != null)
                        {
                            // Example: Baidu's "hello world" splits on ' ' into ["hello","world"],
                            // and Keyword is rejoined as "hello world". For '+' entries, decoded
                            // "a b" stays one element.
                            result.KeywordArray = value.Split(new char[] { item.GetKeywordSeparator() });
                            result.Keyword = string.Join(@" ", result.KeywordArray);

                            result.SearchEngineName = item.Name;
                            result.SearchEngineUrl = item.Url;
                            // If an entry matches but its parameter is absent, the loop goes on to
                            // the later entries.
                            break;
                        }
                    }
                }
            }

            return result;
        }
    }

    public class SearchEngineParseResult
    {
        /// <summary>
        /// "q=&amp;" sets SearchEngineName but leaves Keyword empty, so Success is still false.
        /// </summary>
        public bool Success
        {
            get
            {
                return !string.IsNullOrEmpty(Keyword);
            }
        }

        /// <summary>
        /// 待解析的URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 分词数据
        /// </summary>
        public string[] KeywordArray { get; set; }

        /// <summary>
        /// 解析结果
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 搜索引擎名称
        /// </summary>
        public string SearchEngineName { get; set; }

        /// <summary>
        /// 搜索引擎查询地址，Keyword需要替换该地址中的{0}
        /// </summary>
        public string SearchEngineUrl { get; set; }
    }
}

/// <summary>
/// Declared outside the namespace block, so this type sits in the global namespace and is visible
/// only within its assembly.
/// </summary>
internal class SearchEngineEntry
{
    private string domainMarker;

    /// <summary>
    /// The parameter name that Parse puts inside its lookbehind, for example "q" or "wd".
    /// </summary>
    private string keywordMarker;

    /// <summary>
    /// 分隔符
    /// </summary>
    private char keywordSeparator = '+';

    public string Name { get; set; }

    public string GetDomainMarker()
    {
        return domainMarker;
    }

    public void SetDomainMarker(string value)
    {
        domainMarker = value;
    }

    public string Url { get; set; }

    public string GetKeywordMarker()
    {
        return keywordMarker;
    }

    public void SetKeywordMarker(string value)
    {
        keywordMarker = value;
    }

    public char GetKeywordSeparator()
    {
        return keywordSeparator;
    }

    /// <summary>
    /// Overrides the '+' default, which Parse uses to split the decoded parameter value.
    /// </summary>
    public void SetKeywordSeparator(char value)
    {
        keywordSeparator = value;
    }
}
