/*
 * Holds one enabled flag, false by default. Each set calls OnPropertyChanged with the property
 * name.
 */
namespace Melverix.Linkup.Client.Core
{
    public class SkillGroupSettings : BaseModel
    {
        bool _Enabled;
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; OnPropertyChanged("Enabled"); }
        }

    }
}
