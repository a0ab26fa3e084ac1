using System;

namespace CompletionEvents
{
    /// <summary>
    /// Carries no data; the event alone marks completion.
    /// </summary>
    class CompletedEventArgs : EventArgs
    {

    }
}
