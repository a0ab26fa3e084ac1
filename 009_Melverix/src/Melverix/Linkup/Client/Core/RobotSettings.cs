/*
 * Wraps a single robot mode value whose setter passes the property name to OnPropertyChanged.
 */
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{
    public class RobotSettings : BaseModel
    {
        public EnumRobotMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; this.OnPropertyChanged(nameof(Mode)); }
        }
        private EnumRobotMode _Mode;
    }
}
