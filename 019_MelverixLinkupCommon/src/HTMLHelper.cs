/*
 * Turns HTML into text with regular expressions. NoHtml runs a fixed chain of case-insensitive
 * removals, and each step works on the previous result. ParseTags, FilterTags and GetPureText
 * strip every "<...>" tag but keep the text between tags. GetImgUrl pulls the src of the first img
 * tag.
 */
using System;
using System.Text.RegularExpressions;

namespace Melverix.Linkup.Common
{
    /// <summary>
    /// HTML 辅助类
    /// </summary>
    public class HTMLHelper
    {
        /// <summary>
        /// 从HTML字符串中去除html标记
        /// </summary>
        /// <param name="strHtml">HTML字符串</param>
        /// <returns></returns>
        public static string NoHtml(string strHtml)
        {
            if (String.IsNullOrEmpty(strHtml))
            {
                return String.Empty;
            }

            //删除脚本
            strHtml = Regex.Replace(strHtml, @"<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase);
            // The pattern before this uses '.', which does not match a newline. A script block
            // spanning lines therefore loses only its opening tag here, and its code text remains.
            strHtml = Regex.Replace(strHtml, @"<script[^>]*?>", "", RegexOptions.IgnoreCase);
            // The literal "javascript:" is removed wherever it appears, including plain text.
            strHtml = Regex.Replace(strHtml, @"javascript:", "", RegexOptions.IgnoreCase);
            //删除HTML
            strHtml = Regex.Replace(strHtml, @"<(style|button|head|input|iframe)[^>]*?>[\s\S]+?</\1>", "", RegexOptions.IgnoreCase);
            // Only the opening select and form tags go; their contents and closing tags stay.
            strHtml = Regex.Replace(strHtml, @"<(select|form)[^>]*?>", "", RegexOptions.IgnoreCase);
            strHtml = Regex.Replace(strHtml, @"(<(object|area)[^>]*?>[\s\S]+?</\2>)|(object-binary|objectBinary)", "", RegexOptions.IgnoreCase);
            strHtml = Regex.Replace(strHtml, @"(<(object|area)[^>]*?>([\s\S]+?)</\2>)|(object-binary|objectBinary)", "", RegexOptions.IgnoreCase);
            // Any "object-binary" or "objectBinary" text left over is removed even outside a tag.
            strHtml = Regex.Replace(strHtml, @"(object-binary|objectBinary)",  "", RegexOptions.IgnoreCase);
            // Bold elements are removed with their text: "<b>Hi</b> there" becomes " there".
            strHtml = Regex.Replace(strHtml, @"<(b|strong)[^>]*?>[\s\S]*?</\1>", "", RegexOptions.IgnoreCase);
            strHtml = Regex.Replace(strHtml, @"<em[^>]*?></em>", "", RegexOptions.IgnoreCase);
            // Only the exact form "<br />" is removed; "<br>" and "<br/>" stay.
            strHtml = Regex.Replace(strHtml, @"<br />", "", RegexOptions.IgnoreCase);
            // The lazy match ends at the first closing span, so "<span><span>x</span>y</span>"
            // leaves "y</span>".
            strHtml = Regex.Replace(strHtml, @"<span[^>]*?>[\s\S]*?</span>",  "", RegexOptions.IgnoreCase);
            strHtml = Regex.Replace(strHtml, @"<(i|font|tbody)[^>]*?>", "", RegexOptions.IgnoreCase);
            // These closing tags are removed, but opening table, td, th and tr tags remain.
            strHtml = Regex.Replace(strHtml, @"<\/(i|font|br|tbody|table|td|th|tr)>", "", RegexOptions.IgnoreCase);
            strHtml = Regex.Replace(strHtml, @"<(h\d|script|style|object|object-binary|objectBinary|pre)[^>]*?>[\s\S]+?</\1>", "", RegexOptions.IgnoreCase);
            // string.Replace is case-sensitive and exact, so "<P>" or "<p class=\"a\">" are not
            // removed.
            strHtml = strHtml.Replace("<p>", "");
            strHtml = strHtml.Replace("</p>", "");
            // Only pairs are removed, so "a&nbsp;&nbsp;&nbsp;b" becomes "a&nbsp;b".
            strHtml = strHtml.Replace("&nbsp;&nbsp;", "");

            return strHtml;
        }

        /// <summary>    
        /// 过滤HTML中的标签    
        /// </summary>    
        /// <param name="HTMLStr"></param>    
        /// <returns></returns>    
        public static string ParseTags(string HTMLStr)
        {
            // Text between tags is kept: "<a>x</a>" becomes "x". A null argument makes
            // Regex.Replace throw.
            return Regex.Replace(HTMLStr, @"<[^>]*>", "");
        }

        /// <summary>    
        /// 从Html页面获取img图片地址（获取的是首张图片）    
        /// </summary>    
        /// <param name="HTMLStr"></param>    
        /// <returns></returns>    
        public static string GetImgUrl(string HTMLStr)
        {
            string s = string.Empty;
            // Captures the src value, with or without quotes. An unquoted value runs to the next
            // quote or '>', so in <img src=a.png alt=x> the capture is "a.png alt=x".
            var regImg = new Regex(@"<IMG[^>]+?\bsrc\b\s*=\s*[""']?([^""'>]+)[""']?[^>]*\s*>", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            Match match =  regImg.Match(HTMLStr);

            if (match.Success)
            {
                // "$1" gives the captured src. With no match the method returns an empty string.
                s = match.Result("$1");
            }

            return s;
        }

        /// <summary>
        /// 去除HTML标记
        /// </summary>
        /// <param name="strHtml">包括HTML的源码</param>
        /// <returns>已经去除后的文字</returns>
        public static string FilterTags(string strHtml)
        {
            if (String.IsNullOrEmpty(strHtml))
            {
                return String.Empty;
            }

            string strOutput = strHtml;
            strOutput = Regex.Replace(strOutput, @"<[^>]*?>", String.Empty, RegexOptions.IgnoreCase);
            // After tag removal, a '<' can only remain if no '>' follows it, so "a<b" becomes
            // "a&lt;b".
            strOutput = strOutput.Replace("<", "&lt;");
            return Regex.Replace(strOutput, @"<[^>]*>", "");
        }


        /// <summary>
        /// 获取文章纯文本
        /// </summary>
        /// <param name="strHtml">html源码</param>
        /// <returns>文章纯文本</returns>
        public static string GetPureText(string strHtml)
        {
            if (String.IsNullOrEmpty(strHtml))
            {
                return String.Empty;
            }

            // The steps are the same three as FilterTags, so both methods return the same output
            // for any input.
            string strOutput = strHtml;
            strOutput = Regex.Replace(strOutput, @"<[^>]*?>", "", RegexOptions.IgnoreCase);
            strOutput = strOutput.Replace("<", "&lt;");
            return Regex.Replace(strOutput, @"<[^>]*>", "");
        }
    }
}
