/*
 * Holds a URL as a model whose setter passes the property name to OnPropertyChanged.
 */
namespace Melverix.Linkup.Client.Core
{
    public class RobotExternalApiSettings : BaseModel
    {
        public string Url
        {
            get { return _Url; }
            set { _Url = value;this.OnPropertyChanged(nameof(Url)); }
        }
        private string _Url;
    }
}
