/*
 * Checks that SearchEngineParse.Parse reads the engine name and the search keyword from a search
 * result URL.
 */
using Melverix.Linkup.Client.Core;
using Xunit;

namespace Melverix.Linkup.Tests.Core
{
    /// <summary>UrlReferrerConverter shows the engine and keyword SearchEngineParse finds in a visitor's referrer.</summary>
    public class SearchEngineParseTests
    {
        [Theory]
        [InlineData("https://www.baidu.com/s?wd=hello%20world", "百度搜索", "hello world")]
        [InlineData("https://www.bing.com/search?q=hello+world&form=QBLH", "必应搜索", "hello world")]
        public void AResultUrlGivesItsEngineAndKeyword(string url, string engine, string keyword)
        {
            // The keyword comes back URL-decoded, with %20 in wd and + in q both turning into a
            // space; the extra form parameter is ignored.
            var result = SearchEngineParse.Parse(url);

            Assert.True(result.Success);
            Assert.Equal(engine, result.SearchEngineName);
            Assert.Equal(keyword, result.Keyword);
        }
    }
}
