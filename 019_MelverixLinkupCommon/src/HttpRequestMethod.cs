namespace Melverix.Linkup.Common
{
    /// <summary>
    /// 表示Http请求方式（GET, POST）
    /// </summary>
    public enum HttpRequestMethod
    {
        /// <summary>
        /// Members number from zero in order, so GET is 0 and POST is 1.
        /// </summary>
        GET,

        POST
    }
}
