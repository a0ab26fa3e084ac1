using System;

namespace ClosingEvents
{
    /// <summary>
    /// Carries no data; the event alone marks closing.
    /// </summary>
    class ClosingEventArgs : EventArgs
    {

    }
}
