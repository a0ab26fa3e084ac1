namespace Melverix.Linkup.ApiContract
{
    /// <summary>
    /// 连接会话 结果
    /// </summary>
    public class HttpSessionConnectResult
    {
    }
}
