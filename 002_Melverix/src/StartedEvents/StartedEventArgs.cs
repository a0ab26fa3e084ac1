/*
 * Carries no data beyond EventArgs; raising the event is the whole signal.
 */
using System;

namespace StartedEvents
{
    class StartedEventArgs : EventArgs
    {

    }
}
