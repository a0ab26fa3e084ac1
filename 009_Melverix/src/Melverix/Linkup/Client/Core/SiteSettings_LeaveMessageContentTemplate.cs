/*
 * Holds one content template string, which starts empty rather than null. Each set calls
 * OnPropertyChanged with the property name.
 */
namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_LeaveMessageContentTemplate : BaseModel
    {
        string _ContentTemplate = string.Empty;
        /// <summary>
        /// 留言内容内容
        /// </summary>
        public string ContentTemplate
        {
            get { return _ContentTemplate; }
            set { _ContentTemplate = value; OnPropertyChanged("ContentTemplate"); }
        }
    }
}
