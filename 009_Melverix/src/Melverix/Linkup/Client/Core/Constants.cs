namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// Key of the language whose value is shown from a multi-language list.
    /// </summary>
    public static class Constants
    {
        public const string LanguageKey = "zhs";
    }

    /// <summary>
    /// Marks a setting value that holds a serialized list of per-language values (a JSON array).
    /// </summary>
    public static class LanguageConsts
    {
        public const string Prefix = "[";
    }

    /// <summary>
    /// Fallback texts.
    /// </summary>
    public static class StringConstants
    {
        public const string Unknown = "未知";
    }
}

namespace ApiContract
{
    /// <summary>
    /// Prompt texts.
    /// </summary>
    public static class ConstantsLanguages
    {
        public const string TipsPleaseChooseStaff = "请选择客服。";
    }
}
