/*
 * Holds one notice string, which starts empty. Each set calls OnPropertyChanged with the property
 * name.
 */
namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_MobileWebLeaveMessage : BaseModel
    {
        string _Notice = string.Empty;
        /// <summary>
        /// 股溃公告
        /// </summary>
        public string Notice
        {
            get { return _Notice; }
            set { _Notice = value; OnPropertyChanged("Notice"); }
        }
    }
}
