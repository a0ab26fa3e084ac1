/*
 * Carries one chat session outward: its start and end times, the staff member and customer,
 * message counts per sender, the customer's IP and district, taboo flags, pre-start form answers,
 * feedback and display names. SessionOutDtoForAdmin extends it with the domain and site the
 * session belongs to, for views that span sites.
 */
using System;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SessionOutDto : BaseOutModelDto
    {
        public DateTime StartTime { get; set; }
        /// <summary>
        /// EndTime and DurationSeconds are nullable, unlike StartTime, so a session can be returned
        /// with neither value set.
        /// </summary>
        public DateTime? EndTime { get; set; }
        public int? DurationSeconds { get; set; }
        /// <summary>
        /// StaffId is nullable while CustomerId is not, so a session can carry a customer with no
        /// staff member.
        /// </summary>
        public Guid? StaffId { get; set; }
        public Guid CustomerId { get; set; }
        public Infrastructure.EnumSessionStartType StartType { get; set; }
        /// <summary>
        /// 是否漏接
        /// </summary>
        public bool Missing { get; set; }
        /// <summary>
        /// 会话中是否有对话消息（历史会话的筛选条件）
        /// </summary>
        public bool HasMessages { get; set; }
        /// <summary>
        /// Messages are counted per sender, so the session total is the sum of both counts.
        /// </summary>
        public int StaffMessageCount { get; set; }
        public int CustomerMessageCount { get; set; }
        public string CustomerIP { get; set; }
        public string CustomerIPDistrict { get; set; }
        public string Remark { get; set; }
        public bool Taboo { get; set; }
        /// <summary>
        /// TabooWords is one string rather than a list, and it sits next to the Taboo flag.
        /// </summary>
        public string TabooWords { get; set; }
        public Guid? SkillGroupId { get; set; }
        /// <summary>
        /// The answers to the three pre-start fields configured in
        /// SiteSettings_CustomerFillInFieldBeforeStartInDto. Each answer comes with its title, so
        /// the pair can be shown without loading the site settings.
        /// </summary>
        public string CustomerFillInFieldBeforeStart1 { get; set; }
        public string CustomerFillInFieldBeforeStart1_Title { get; set; }
        public string CustomerFillInFieldBeforeStart2 { get; set; }
        public string CustomerFillInFieldBeforeStart2_Title { get; set; }
        public string CustomerFillInFieldBeforeStart3 { get; set; }
        public string CustomerFillInFieldBeforeStart3_Title { get; set; }

        /// <summary>
        /// 客户的会话反馈的星级
        /// </summary>
        public int? FeedbackStar { get; set; }

        /// <summary>
        /// 客户的会话反馈的额外信息
        /// </summary>
        public string FeedbackContent { get; set; }


        /// <summary>
        /// 是否在假客户等待队列中
        /// </summary>
        public bool InFakeCustomerWaitingQueue { get; set; }


        /// <summary>
        /// Display names that go with the ids above: SkillGroupName with SkillGroupId, StaffName
        /// and StaffNickName with StaffId, and CustomerName with CustomerId.
        /// </summary>
        public string SkillGroupName { get; set; }

        public string StaffName { get; set; }

        public string StaffNickName { get; set; }

        public string CustomerName { get; set; }

        /// <summary>
        /// 会话状态的中文描述
        /// </summary>
        public string StartTypeText { get; set; }
    }

    /// <summary>
    /// Adds the domain name and the site's id, name and code to every session field.
    /// </summary>
    public class SessionOutDtoForAdmin: SessionOutDto
    {
        public string DomainName { get; set; }
        public Guid SiteId { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName { get; set; }

        /// <summary>
        /// 站点码
        /// </summary>
        public string SiteCode { get; set; }
    }
}
