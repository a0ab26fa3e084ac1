/*
 * Runs registered initialization codons and publishes InitializeCompleteEvent once all of them
 * report completion. Initialize publishes InitializeEvent for each codon and then invokes its
 * action, holding a lock on the collection. Each codon's OnComplete rechecks the whole collection.
 * Completion is published only when every codon is complete, and it carries the codons whose
 * Success is false.
 */
using Prism.Events;

namespace Melverix.Linkup.Client.Core
{
    public class InitializeService
    {
        private IEventAggregator eventAggregator;
        private InitializeCodonCollection initializeCodonCollection = new InitializeCodonCollection();

        public InitializeService(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            if (initializeCodonCollection.Count == 0)
            {
                // With nothing registered, completion is published at once with null rather than
                // an empty collection.
                eventAggregator.GetEvent<InitializeCompleteEvent>().Publish(new InitializeCompleteEventArgs(null));
            }
            else
            {
                lock (initializeCodonCollection)
                {
                    foreach (var item in initializeCodonCollection)
                    {
                        eventAggregator.GetEvent<InitializeEvent>().Publish(new InitializeEventArgs(item));
                        item.Action.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// 注册初始化
        /// </summary>
        /// <param name="codon"></param>
        public void Register(InitializeCodon codon)
        {
            // Null or already-registered codons are ignored, so OnComplete is subscribed only once
            // per codon.
            if (codon == null || initializeCodonCollection.Contains(codon)) return;
            codon.OnComplete += Codon_OnComplete;
            initializeCodonCollection.Add(codon);
        }

        private void Codon_OnComplete(object sender, System.EventArgs e)
        {
            var errorCodons = new InitializeCodonCollection();
            foreach (var item in initializeCodonCollection)
            {
                // Leaves at the first incomplete codon, so nothing is published until the last one
                // finishes.
                if (!item.IsComplete) return;
                if (!item.Success)
                    errorCodons.Add(item);
            }

            eventAggregator.GetEvent<InitializeCompleteEvent>().Publish(new InitializeCompleteEventArgs(errorCodons));
        }
    }
}
