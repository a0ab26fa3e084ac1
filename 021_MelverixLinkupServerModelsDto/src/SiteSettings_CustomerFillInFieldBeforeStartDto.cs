using System;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// Three pre-chat form slots are flattened into numbered property groups (1, 2, 3) rather than
    /// a list, so each slot's six values are kept apart only by the digit in the name. Adding a
    /// fourth slot means adding six new properties here and wherever this DTO is mapped.
    /// </summary>
    public class SiteSettings_CustomerFillInFieldBeforeStartOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 工单1
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1 { get; set; }

        /// <summary>
        /// 允许多行文本
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_MultipleRow { get; set; }

        /// <summary>
        /// 必填项
        /// </summary>
        public bool CustomerFillInFieldBeforeStart1_Required { get; set; }

        /// <summary>
        /// 字段编码
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Name { get; set; }

        /// <summary>
        /// 字段标题
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Title { get; set; }

        /// <summary>
        /// 文本描述
        /// </summary>
        public string CustomerFillInFieldBeforeStart1_Description { get; set; }

        /// <summary>
        /// 工单2
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2 { get; set; }

        /// <summary>
        /// 允许多行文本
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2_MultipleRow { get; set; }

        /// <summary>
        /// 必填项
        /// </summary>
        public bool CustomerFillInFieldBeforeStart2_Required { get; set; }

        /// <summary>
        /// 字段编码
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Name { get; set; }

        /// <summary>
        /// 字段标题
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Title { get; set; }

        /// <summary>
        /// 文本描述
        /// </summary>
        public string CustomerFillInFieldBeforeStart2_Description { get; set; }

        /// <summary>
        /// 工单3
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3 { get; set; }

        /// <summary>
        /// 允许多行文本
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3_MultipleRow { get; set; }

        /// <summary>
        /// 必填项
        /// </summary>
        public bool CustomerFillInFieldBeforeStart3_Required { get; set; }

        /// <summary>
        /// 字段编码
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Name { get; set; }

        /// <summary>
        /// 字段标题
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Title { get; set; }

        /// <summary>
        /// 文本描述
        /// </summary>
        public string CustomerFillInFieldBeforeStart3_Description { get; set; }
    }

    /// <summary>
    /// Input side of the chat-window language settings. It matches the Out DTO except for SiteId.
    /// </summary>
    public class SiteSettings_CustomerUILanguageInDto : BaseInModelDto
    {
        /// <summary>
        /// 默认语言
        /// </summary>
        public string DefaultLanguage { get; set; }

        /// <summary>
        /// 替代语言
        /// </summary>
        public string ReplacementLanguage { get; set; }

        /// <summary>
        /// 允许客户切换语言
        /// </summary>
        public bool AllowCustomerSwitchLanguage { get; set; }

        /// <summary>
        /// 所有语言可用
        /// </summary>
        public bool AllLanguagesAvailable { get; set; }

        /// <summary>
        /// This is a single string, not a collection, so any list of languages has to be packed
        /// into it. It sits beside AllLanguagesAvailable, and the two are set independently. Its
        /// meaning alongside that flag is not fixed by this class.
        /// </summary>
        public string AllowedLanguages { get; set; }
    }

    /// <summary>
    /// Output side of the language settings, carrying the site key.
    /// </summary>
    public class SiteSettings_CustomerUILanguageOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Only the Out DTO carries SiteId. The matching In DTO has no site field, so an incoming
        /// instance does not identify which site it belongs to.
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 默认语言
        /// </summary>
        public string DefaultLanguage { get; set; }

        /// <summary>
        /// 替代语言
        /// </summary>
        public string ReplacementLanguage { get; set; }

        /// <summary>
        /// 允许客户切换语言
        /// </summary>
        public bool AllowCustomerSwitchLanguage { get; set; }

        /// <summary>
        /// 所有语言可用
        /// </summary>
        public bool AllLanguagesAvailable { get; set; }

        /// <summary>
        /// Same single-string shape as AllowedLanguages in the In DTO. Keep both the same type and
        /// name so values pass straight between them.
        /// </summary>
        public string AllowedLanguages { get; set; }
    }

    /// <summary>
    /// The In and Out queue DTOs have identical members and no site key on either.
    /// </summary>
    public class SiteSettings_FakeCustomerWaitingQueueInDto : BaseInModelDto
    {
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Plain int with no bounds in this class. Zero, negative values, or a minimum above
        /// MaxQueueCount are all accepted as data.
        /// </summary>
        public int MinQueueCount { get; set; }

        /// <summary>
        /// Upper end of the simulated queue size paired with MinQueueCount. Nothing here checks the
        /// pair's order.
        /// </summary>
        public int MaxQueueCount { get; set; }
    }

    /// <summary>
    /// Output mirror of the simulated-queue settings.
    /// </summary>
    public class SiteSettings_FakeCustomerWaitingQueueOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 启用
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Mirrors MinQueueCount on the In DTO. Renaming either side breaks property-name mapping
        /// between them.
        /// </summary>
        public int MinQueueCount { get; set; }

        public int MaxQueueCount { get; set; }
    }

    /// <summary>
    /// 留言模板
    /// </summary>
    public class SiteSettings_LeaveMessageContentTemplateInDto : BaseInModelDto
    {
        /// <summary>
        /// 留言模板
        /// </summary>
        public string ContentTemplate { get; set; }
    }

    /// <summary>
    /// 留言模板
    /// </summary>
    public class SiteSettings_LeaveMessageContentTemplateOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Out-only site key, the same pattern as the other Out DTOs in this file.
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 留言模板
        /// </summary>
        public string ContentTemplate { get; set; }
    }

    /// <summary>
    /// Collapsed icon and expanded window each have their own position and margin pair.
    /// CollapsedIconPosition and Position share the EnumMiniWebChatPosition type, so the same set
    /// of values applies to both.
    /// </summary>
    public class SiteSettings_MiniWebChatInDto : BaseInModelDto
    {
        /// <summary>
        /// 缩小样式
        /// </summary>
        public EnumMiniWebChatCollapsedStyle CollapsedStyle { get; set; }

        /// <summary>
        /// 缩小图标位置
        /// </summary>
        public EnumMiniWebChatPosition CollapsedIconPosition { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public EnumMiniWebChatPosition Position { get; set; }

        /// <summary>
        /// 水平方向边距(像素)
        /// </summary>
        public int HorizontalMargin { get; set; }

        /// <summary>
        /// 垂直方向边距(像素)
        /// </summary>
        public int VerticalMargin { get; set; }

        /// <summary>
        /// 小标图标水平方向边距
        /// </summary>
        public int IconHorizontalMargin { get; set; }

        /// <summary>
        /// 图标垂直方向边距
        /// </summary>
        public int IconVerticalMargin { get; set; }

        /// <summary>
        /// 工作时间-网页标签背景图
        /// </summary>
        public string IconImageWhenStaffOnline { get; set; }

        /// <summary>
        /// 非工作时间-网页标签背景图
        /// </summary>
        public string IconImageWhenNoStaffOnline { get; set; }

        /// <summary>
        /// 工作时间-网页标签标题
        /// </summary>
        public string TitleWhenStaffOnline { get; set; }

        /// <summary>
        /// 非工作时间-网页标签标题
        /// </summary>
        public string TitleWhenNoStaffOnline { get; set; }
    }

    /// <summary>
    /// Property-for-property copy of the In DTO plus SiteId. A field added to one needs adding to
    /// the other.
    /// </summary>
    public class SiteSettings_MiniWebChatOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Out-only site key, the same pattern as the other Out DTOs in this file.
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 缩小样式
        /// </summary>
        public EnumMiniWebChatCollapsedStyle CollapsedStyle { get; set; }

        /// <summary>
        /// 缩小图标位置
        /// </summary>
        public EnumMiniWebChatPosition CollapsedIconPosition { get; set; }

        /// <summary>
        /// 位置
        /// </summary>
        public EnumMiniWebChatPosition Position { get; set; }

        /// <summary>
        /// 水平方向边距(像素)
        /// </summary>
        public int HorizontalMargin { get; set; }

        /// <summary>
        /// 垂直方向边距(像素)
        /// </summary>
        public int VerticalMargin { get; set; }

        /// <summary>
        /// 小标图标水平方向边距
        /// </summary>
        public int IconHorizontalMargin { get; set; }

        /// <summary>
        /// 图标垂直方向边距
        /// </summary>
        public int IconVerticalMargin { get; set; }

        /// <summary>
        /// 工作时间-网页标签背景图
        /// </summary>
        public string IconImageWhenStaffOnline { get; set; }

        /// <summary>
        /// 非工作时间-网页标签背景图
        /// </summary>
        public string IconImageWhenNoStaffOnline { get; set; }

        /// <summary>
        /// 工作时间-网页标签标题
        /// </summary>
        public string TitleWhenStaffOnline { get; set; }

        /// <summary>
        /// 非工作时间-网页标签标题
        /// </summary>
        public string TitleWhenNoStaffOnline { get; set; }
    }

    /// <summary>
    /// Addresses, loading mode and IP-based language setting are grouped here. No format is
    /// enforced on the address strings.
    /// </summary>
    public class SiteSettings_MiscInDto : BaseInModelDto
    {
        /// <summary>
        /// 域名：runtimeDomainAddress
        /// </summary>
        public string DomainAddress { get; set; }

        /// <summary>
        /// Web Chat地址
        /// </summary>
        public string WebChatAddress { get; set; }

        /// <summary>
        /// 窗口加载方式
        /// </summary>
        public EnumLoadingMode LoadingMode { get; set; }

        /// <summary>
        /// IP定位(语言包)
        /// </summary>
        public string IPLocationLanguage { get; set; }

        /// <summary>
        /// Bool defaults to false, so a payload that omits it switches this off rather than leaving
        /// it unchanged.
        /// </summary>
        public bool StoreVisitSession { get; set; }
    }

    public class SiteSettings_MiscOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Out-only site key, the same pattern as the other Out DTOs in this file.
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 域名：runtimeDomainAddress
        /// </summary>
        public string DomainAddress { get; set; }

        /// <summary>
        /// Web Chat地址
        /// </summary>
        public string WebChatAddress { get; set; }

        /// <summary>
        /// 窗口加载方式
        /// </summary>
        public EnumLoadingMode LoadingMode { get; set; }

        /// <summary>
        /// IP定位(语言包)
        /// </summary>
        public string IPLocationLanguage { get; set; }

        /// <summary>
        /// Mirrors StoreVisitSession on the In DTO, with the same false default.
        /// </summary>
        public bool StoreVisitSession { get; set; }
    }

    /// <summary>
    /// ShowGreetings is the enum choice and Greetings is the text. Both carry the same summary, so
    /// go by the type to tell them apart.
    /// </summary>
    public class SiteSettings_MobileAutoGreetingsInDto : BaseInModelDto
    {
        /// <summary>
        /// 网页聊
        /// </summary>
        public EnumWebChatAutoExpand WebChatAutoExpand { get; set; }

        /// <summary>
        /// 问候语
        /// </summary>
        public EnumShowAutoGreetings ShowGreetings { get; set; }
        
        /// <summary>
        /// 问候语
        /// </summary>
        public string Greetings { get; set; }
    }
}
