/*
 * Describes one customer: a display name and gender, a classification by category and importance
 * level, block state with who blocked the customer and when, three external fields, login and
 * last-dialogue history, and language preferences. Foreign keys sit beside virtual navigation
 * properties, so for example CustomerCategoryId pairs with CustomerCategory. The key and DomainId
 * come from BaseModel.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 客户。与站点无关，客户是客户整体。客户可能浏览的是同一个公司的多个站点。
    /// </summary>
    public class Customer : BaseModel
    {
        /// <summary>
        /// 所在的站点
        /// </summary>
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// 客户名称。该名称由客户自行维护，不会对客户的身份起到确认作用，应始终以ID为准。
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// 客户性别。由管理员管理。
        /// </summary>
        [DefaultValue(Infrastructure.EnumGender.Unknow)]
        [Required]
        public Infrastructure.EnumGender Gender { get; set; }

        /// <summary>
        /// Category and importance level are optional; a null ID leaves the customer unclassified
        /// and gives the matching navigation property nothing to load.
        /// </summary>
        public Guid? CustomerCategoryId { get; set; }

        public Guid? CustomerImportentLevelId { get; set; }

        [MaxLength(500)]
        public string Remark { get; set; }

        /// <summary>
        /// 是否被屏蔽。被设置为禁用的客户将无法访问指定站点。系统采用追加处理，如果需要解除屏蔽则新建一个Blocked表记录。最新的是否屏蔽状态以该属性为准。
        /// </summary>
        public bool Blocked { get; set; }

        /// <summary>
        /// BlockedByStaffId and BlockedTime are nullable companions of the Blocked flag; nothing in
        /// this class keeps the three in step, so whoever changes Blocked sets or clears them too.
        /// </summary>
        public Guid? BlockedByStaffId { get; set; }

        public DateTime? BlockedTime { get; set; }

        /// <summary>
        /// The three External fields are plain text capped at 50, 50 and 2000 characters; nothing
        /// in this class reads or checks them.
        /// </summary>
        [MaxLength(50)]
        public string ExternalId { get; set; }

        [MaxLength(50)]
        public string ExternalName { get; set; }

        [MaxLength(2000)]
        public string ExternalData { get; set; }

        public DateTime? CreatedTime { get; set; }

        public DateTime? LastLoginTime { get; set; }

        /// <summary>
        /// Unlike most strings here, LastLoginIPAddress and LastLoginLocation carry no MaxLength,
        /// so no annotation limits their length.
        /// </summary>
        public string LastLoginIPAddress { get; set; }

        public string LastLoginLocation { get; set; }

        /// <summary>
        /// 最近一次对话结束的时间
        /// </summary>
        public DateTime? LastDialogueTime { get; set; }

        /// <summary>
        /// 曾经进行过对话，包括坐席发起的对话。
        /// </summary>
        public bool AnyDialogue { get; set; }

        /// <summary>
        /// 最近一次对话坐席ID。如果有人工坐席接待，则为该人工坐席，否则为空Guid。
        /// </summary>
        public Guid? LastDialogueStaffId { get; set; }


        /// <summary>
        /// 最后一次会话的开始方式。为了方便对客户的会话进行统计分析，增加了本属性。
        /// </summary>
        public Infrastructure.EnumSessionStartType? LastDialogueSessionStartType { get; set; }

        /// <summary>
        /// 最近一次客户丢失会话。是指在人工坐席状态下，由于访客原因导致没有连接到人工坐席的会话。
        /// </summary>
        [Required]
        public Boolean LastSessionMissing { get; set; } = false;

        /// <summary>
        /// 客户界面语言
        /// </summary>
        [MaxLength(20)]
        public string CustomerUILanguage { get; set; }

        /// <summary>
        /// 内容语言
        /// </summary>
        [MaxLength(20)]
        public string ContentLanguage { get; set; }

        /// <summary>
        /// 希望翻译内容到指定的语言。只有输入字幕，消息树留言，消息留言发送的信息要进行翻译。
        /// </summary>
        [MaxLength(20)]
        public string TranslateContentToLanguage { get; set; }

        /// <summary>
        /// 所在的站点。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Site Site { get; set; }

        /// <summary>
        /// 客户分类。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual CustomerCategory CustomerCategory { get; set; }

        /// <summary>
        /// 客户重要程度。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual CustomerImportentLevel CustomerImportentLevel { get; set; }

        /// <summary>
        /// 屏蔽该客户的工作人员。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Staff BlockedByStaff { get; set; }

        /// <summary>
        /// 最近接待该客户的工作人员。该属性可延迟加载或者通过调用DbContext的EnsureLoadRelatedEntities方法加载。
        /// </summary>
        public virtual Staff LastDialogueStaff { get; set; }

        /// <summary>
        /// Gender is not touched here: DefaultValue is only metadata, so a new Customer holds the
        /// enum's zero value, while LastSessionMissing starts false through its initializer.
        /// </summary>
        public Customer()
        {

        }
    }
}
