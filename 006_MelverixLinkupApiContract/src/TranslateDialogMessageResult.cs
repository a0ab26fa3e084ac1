/*
 * Response payload that holds one string with the translated message content.
 */
namespace Melverix.Linkup.ApiContract
{
    public class TranslateDialogMessageResult
    {
        /// <summary>
        /// 翻译后的内容
        /// </summary>
        public string TranslatedContent { get; set; }
    }
}
