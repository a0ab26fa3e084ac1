/*
 * Holds a staff member's reminder switches for three events: new customer, new message and new
 * session. Each event has a bubble flag, a show-view flag and a sound flag, nine flags in all.
 * Every flag defaults to false, and no setter calls OnPropertyChanged.
 */
namespace Melverix.Linkup.Client.Core
{
    public class StaffPersonalSettings_Remind : BaseModel
    {
        /// <summary>
        /// The summaries repeat for each event group, so only the name prefix tells the groups
        /// apart. Pick flags by event prefix.
        /// </summary>
        bool _NewCustomer_Bubble;
        /// <summary>
        /// 弹出气泡
        /// </summary>
        public bool NewCustomer_Bubble
        {
            get { return _NewCustomer_Bubble; }
            set { _NewCustomer_Bubble = value; }
        }

        /// <summary>
        /// Independent of the bubble flag, so any mix of the three flags can be set.
        /// </summary>
        bool _NewCustomer_ShowView;
        /// <summary>
        /// 显示为本地会话
        /// </summary>
        public bool NewCustomer_ShowView
        {
            get { return _NewCustomer_ShowView; }
            set { _NewCustomer_ShowView = value; }
        }

        bool _NewCustomer_Sound;
        /// <summary>
        /// 播放声音
        /// </summary>
        public bool NewCustomer_Sound
        {
            get { return _NewCustomer_Sound; }
            set { _NewCustomer_Sound = value; }
        }



        /// <summary>
        /// The new-message group has the same three flags as the new-customer group.
        /// </summary>
        bool _NewMessage_Bubble;
        /// <summary>
        /// 弹出气泡
        /// </summary>
        public bool NewMessage_Bubble
        {
            get { return _NewMessage_Bubble; }
            set { _NewMessage_Bubble = value; }
        }

        bool _NewMessage_ShowView;
        /// <summary>
        /// 显示为本地会话
        /// </summary>
        public bool NewMessage_ShowView
        {
            get { return _NewMessage_ShowView; }
            set { _NewMessage_ShowView = value; }
        }

        bool _NewMessage_Sound;
        /// <summary>
        /// 播放声音
        /// </summary>
        public bool NewMessage_Sound
        {
            get { return _NewMessage_Sound; }
            set { _NewMessage_Sound = value; }
        }



        /// <summary>
        /// The new-session group has the same three flags again. All nine backing fields are
        /// separate, so setting one group never changes another.
        /// </summary>
        bool _NewSession_Bubble;
        /// <summary>
        /// 弹出气泡
        /// </summary>
        public bool NewSession_Bubble
        {
            get { return _NewSession_Bubble; }
            set { _NewSession_Bubble = value; }
        }

        bool _NewSession_ShowView;
        /// <summary>
        /// 显示为本地会话
        /// </summary>
        public bool NewSession_ShowView
        {
            get { return _NewSession_ShowView; }
            set { _NewSession_ShowView = value; }
        }

        bool _NewSession_Sound;
        /// <summary>
        /// 播放声音
        /// </summary>
        public bool NewSession_Sound
        {
            get { return _NewSession_Sound; }
            set { _NewSession_Sound = value; }
        }
    }
}
