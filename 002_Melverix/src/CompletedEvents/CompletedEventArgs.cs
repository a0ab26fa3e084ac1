/*
 * Carries no data beyond EventArgs; raising the event is the whole signal.
 */
using System;

namespace CompletedEvents
{
    class CompletedEventArgs : EventArgs
    {

    }
}
