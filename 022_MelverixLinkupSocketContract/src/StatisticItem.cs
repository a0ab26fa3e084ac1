using System.ComponentModel;

namespace Melverix.Linkup.SocketContract
{
    /// <summary>
    /// Count of the packages of one message type, as listed by the console.
    /// </summary>
    public class StatisticItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }

        int _count;
        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            }
        }
    }
}
