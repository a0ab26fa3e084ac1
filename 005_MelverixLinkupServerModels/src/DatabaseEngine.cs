namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 数据库引擎
    /// </summary>
    public enum DatabaseEngine
    {
        /// <summary>
        /// SQLServer
        /// </summary>
        SQLServer = 0,
        /// <summary>
        /// MySql
        /// </summary>
        MySql = 1
    }
}
