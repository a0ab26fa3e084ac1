using System;

namespace Notifications
{
    /// <summary>
    /// Carries no data; the event itself is the whole signal.
    /// </summary>
    class NotificationEventArgs : EventArgs
    {

    }
}
