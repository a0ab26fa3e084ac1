using Melverix.Linkup.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 会话
    /// </summary>
    public class Session : BaseModel
    {
        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { set; get; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [Required]
        public DateTime StartTime { set; get; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime { set; get; }
        /// <summary>
        /// 时长（秒）
        /// </summary>
        public int? DurationSeconds { set; get; }
        /// <summary>
        /// 坐席ID
        /// </summary>
        public Guid? StaffId { set; get; }
        /// <summary>
        /// 客户ID
        /// </summary>
        [Required]
        public Guid CustomerId { set; get; }
        /// <summary>
        /// 会话开始类型
        /// </summary>
        [Required]
        [DefaultValue(EnumSessionStartType.Visit)]
        public EnumSessionStartType StartType { set; get; }

        /// <summary>
        /// 是否漏接
        /// </summary>
        [Required]
        public bool Missing { set; get; }
        /// <summary>
        /// 坐席的消息条数
        /// </summary>
        [Required]
        [DefaultValue(0)]
        public int StaffMessageCount { set; get; }
        /// <summary>
        /// 客户消息数
        /// </summary>
        [Required]
        [DefaultValue(0)]
        public int CustomerMessageCount { set; get; }
        /// <summary>
        /// 客户IP地址
        /// </summary>
        [MaxLength(20)]
        public string CustomerIP { set; get; }
        /// <summary>
        /// 客户IP地区
        /// </summary>
        [MaxLength(200)]
        public string CustomerIPDistrict { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(500)]
        public string Remark { set; get; }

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
        /// 技能组ID
        /// </summary>
        public Guid? SkillGroupId { set; get; }

        /// <summary>
        /// 客户填写的【会话开始前额外内容】的第1个文本框的内容
        /// </summary>
        [MaxLength(100)]
        public string CustomerFillInFieldBeforeStart1 { set; get; }
        /// <summary>
        /// 客户填写的【会话开始前额外内容】的第1个文本框的标识
        /// </summary>
        [MaxLength(100)]
        public string CustomerFillInFieldBeforeStart1_Title { set; get; }
        /// <summary>
        /// 客户填写的【会话开始前额外内容】的第2个文本框的内容
        /// </summary>
        [MaxLength(100)]
        public string CustomerFillInFieldBeforeStart2 { set; get; }
        /// <summary>
        /// 客户填写的【会话开始前额外内容】的第2个文本框的标识
        /// </summary>
        [MaxLength(100)]
        public string CustomerFillInFieldBeforeStart2_Title { set; get; }
        /// <summary>
        /// 客户填写的【会话开始前额外内容】的第3个文本框的内容
        /// </summary>
        [MaxLength(100)]
        public string CustomerFillInFieldBeforeStart3 { set; get; }
        /// <summary>
        /// 客户填写的【会话开始前额外内容】的第3个文本框的标识
        /// </summary>
        [MaxLength(100)]
        public string CustomerFillInFieldBeforeStart3_Title { set; get; }

        /// <summary>
        /// 客户提交的会话结束评价星星数
        /// </summary>
        public int? FeedbackStar { set; get; }
        /// <summary>
        /// 客户提交的会话结束评价内容
        /// </summary>
        [MaxLength(500)]
        public string FeedbackContent { set; get; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { set; get; }

        /// <summary>
        /// 坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
        /// <summary>
        /// 客户
        /// </summary>
        public virtual Customer Customer { set; get; }

        /// <summary>
        /// 技能组
        /// </summary>
        public virtual SkillGroup SkillGroup { set; get; }

        /// <summary>
        /// 对话消息
        /// </summary>
        public virtual ICollection<DialogMessage> DialogMessage { set; get; }
    }
}
