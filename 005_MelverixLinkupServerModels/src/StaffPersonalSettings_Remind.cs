using System;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 坐席的个人设置中的“响铃设置”
    /// 每个坐席的配置
    /// </summary>
    public class StaffPersonalSettings_Remind : BaseModel
    {
        /// <summary>
        /// 坐席ID
        /// </summary>
        public Guid StaffId { set; get; }


        /// <summary>
        /// 新访客呼入提醒——弹窗提醒
        /// </summary>
        public bool NewCustomer_Bubble { set; get; } = true;
        /// <summary>
        /// 新访客呼入提醒——窗口提醒
        /// </summary>
        public bool NewCustomer_ShowView { set; get; } = true;
        /// <summary>
        /// 新访客呼入提醒——声音提醒
        /// </summary>
        public bool NewCustomer_Sound { set; get; } = true;


        /// <summary>
        /// 消息接收提醒——弹窗提醒
        /// </summary>
        public bool NewMessage_Bubble { set; get; } = true;
        /// <summary>
        /// 消息接收提醒——窗口提醒
        /// </summary>
        public bool NewMessage_ShowView { set; get; } = true;
        /// <summary>
        /// 消息接收提醒——声音提醒
        /// </summary>
        public bool NewMessage_Sound { set; get; } = true;


        /// <summary>
        /// 会话历史提醒——弹窗提醒
        /// </summary>
        public bool NewSession_Bubble { set; get; } = true;
        /// <summary>
        /// 会话历史提醒——窗口提醒
        /// </summary>
        public bool NewSession_ShowView { set; get; } = true;
        /// <summary>
        /// 会话历史提醒——声音提醒
        /// </summary>
        public bool NewSession_Sound { set; get; } = true;

        /// <summary>
        /// 坐席
        /// </summary>
        public virtual Staff Staff { set; get; }
    }
}
