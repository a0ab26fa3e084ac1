namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 热键服务
    /// </summary>
    public interface IHotKeyService
    {
        /// <summary>
        /// 修改已有的热键注册
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        void ModifyRegister(HotKeyCodon hotKeyCodon);

        /// <summary>
        /// 注册热键
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        void Register(HotKeyCodon hotKeyCodon);

        /// <summary>
        /// 卸载已有热键
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        void UninstallRegister(HotKeyCodon hotKeyCodon);

        /// <summary>
        /// 根据热键获取热键对象
        /// </summary>
        /// <param name="hotkey"></param>
        /// <returns></returns>
        HotKeyCodon GetHotKeyCodon(string hotkey);

        /// <summary>
        /// 检查热键是否已经存在
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        /// <returns></returns>
        bool CheckHotKeyIsUse(HotKeyCodon hotKeyCodon);
    }
}
