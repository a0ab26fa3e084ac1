using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 对话消息
    /// </summary>
    public class DialogMessage : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { set; get; }
        /// <summary>
        /// 会话ID
        /// </summary>
        [Required]
        public Guid SessionId { set; get; }

        /// <summary>
        /// 对话消息类型
        /// </summary>
        [Required]
        [DefaultValue(EnumDialogType.Normal)]
        public EnumDialogType Type { set; get; }

        /// <summary>
        /// Backing field for Content, so that every assignment passes through the truncating setter
        /// below.
        /// </summary>
        private string _content;
        /// <summary>
        /// 内容
        /// </summary>
        [MaxLength(1000)]
        public string Content
        {
            set
            {
                // Over-long text is cut to the first 1000 characters rather than rejected, so the
                // value always fits the MaxLength(1000) column. Example: a 1200-character message
                // keeps characters 0 to 999 and the last 200 are dropped. Null passes through
                // unchanged.
                if (value != null && value.Length > 1000)
                    _content = value.Substring(0, 1000);
                else
                    _content = value;
            }
            // Returns the stored value as it is. After truncation it may be shorter than what the
            // caller assigned.
            get
            {
                return _content;
            }
        }
        /// <summary>
        /// 是否已经翻译
        /// </summary>
        public bool Translated { set; get; }
        /// <summary>
        /// 翻译之后的内容
        /// </summary>
        public string TranslatedContent { set; get; }
        /// <summary>
        /// 内容语言
        /// </summary>
        [MaxLength(20)]
        public string ContentLanguage { set; get; }
        /// <summary>
        /// 翻译之后的内容语言
        /// </summary>
        [MaxLength(20)]
        public string TranslatedContentLanguage { set; get; }

        /// <summary>
        /// 坐席ID
        /// </summary>
        public Guid? StaffId { set; get; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public Guid? CustomerId { set; get; }
        /// <summary>
        /// 是否系统发送
        /// </summary>
        public bool SentBySystem { set; get; }

        /// <summary>
        /// 发送时间
        /// </summary>
        [Required]
        public DateTime SentTime { set; get; }

        /// <summary>
        /// 是否有禁忌词
        /// </summary>
        public bool Taboo { set; get; }
        /// <summary>
        /// 禁忌词
        /// </summary>
        [MaxLength(50)]
        public string TabooWords { set; get; }

        /// <summary>
        /// 是否已被删除
        /// </summary>
        [Required]
        [DefaultValue(false)]
        public bool Removed { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }

        /// <summary>
        /// 会话
        /// </summary>
        public virtual Session Session { set; get; }

        /// <summary>
        /// 坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
        /// <summary>
        /// 客户
        /// </summary>
        public virtual Customer Customer { set; get; }

        /// <summary>
        /// 序号（仅用于在接口中显示，和数据库无关。）
        /// </summary>
        [NotMapped]
        public int SerialNumber { set; get; }
    }
}
