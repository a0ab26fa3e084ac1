/*
 * Event data holding two long values, start and end, fixed by the constructor. Nothing checks
 * their order.
 */
using System;

namespace RangeEvents
{
    class RangeEventArgs : EventArgs
    {
        private long start;
        public long GetStart() { return start; }

        private long end;
        public long GetEnd() { return end; }

        public RangeEventArgs(long start, long end)
        {
            this.start = start;
            this.end = end;
        }
    }
}
