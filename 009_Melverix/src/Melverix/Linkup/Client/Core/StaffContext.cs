/*
 * Wraps one Staff record with its online flag, status, time of status change and a last-updated
 * number, for code that binds to it. Only setting Status raises PropertyChanged. The other setters
 * store silently, so listeners see no change to them.
 */
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using System;
using System.ComponentModel;

namespace Melverix.Linkup.Client.Core
{
    public class StaffContext:INotifyPropertyChanged
    {
        Staff _staff;
        bool _online;
        EnumStaffOnlineStatus _status;
        DateTime _statusChangedTime;
        long _lastUpdatedTime;

        public Staff Staff
        {
            get { return _staff; }
            set { _staff = value; }
        }

        public bool Online
        {
            get { return _online; }
            set { _online = value; }
        }

        public EnumStaffOnlineStatus Status
        {
            get { return _status; }
            set
            {
                // The event fires on every assignment, even when the new value equals the old one.
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        public DateTime StatusChangedTime
        {
            get { return _statusChangedTime; }
            set { _statusChangedTime = value; }
        }

        public long LastUpdatedTime
        {
            get { return _lastUpdatedTime; }
            set { _lastUpdatedTime = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            // Checked because the event is null while no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
