using System;

namespace StoppedEvents
{
    /// <summary>
    /// Carries no data; the event alone marks stopping.
    /// </summary>
    class StoppedEventArgs : EventArgs
    {

    }
}
