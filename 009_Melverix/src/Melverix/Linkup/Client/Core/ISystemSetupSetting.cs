namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 本地系统设置。
    /// </summary>
    public interface ISystemSetupSetting
    {
    }
}
