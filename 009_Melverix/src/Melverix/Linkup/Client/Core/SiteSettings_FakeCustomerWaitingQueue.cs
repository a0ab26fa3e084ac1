/*
 * Holds one site's fake waiting-queue switch and its minimum and maximum queue counts; each setter
 * passes its name to OnPropertyChanged.
 */
using Newtonsoft.Json;
using System;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_FakeCustomerWaitingQueue : BaseModel
    {

        public Guid SiteId { get; set; }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; this.OnPropertyChanged(nameof(Enabled)); }
        }
        private bool _Enabled;

        /// <summary>
        /// No setter compares MinQueueCount with MaxQueueCount, so this class accepts a minimum
        /// above the maximum.
        /// </summary>
        public int MinQueueCount
        {
            get { return _MinQueueCount; }
            set { _MinQueueCount = value; this.OnPropertyChanged(nameof(MinQueueCount)); }
        }
        private int _MinQueueCount;

        public int MaxQueueCount
        {
            get { return _MaxQueueCount; }
            set { _MaxQueueCount = value; this.OnPropertyChanged(nameof(MaxQueueCount)); }
        }
        private int _MaxQueueCount;

    }
}
