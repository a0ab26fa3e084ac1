/*
 * Exposes the navigation strip through the client core's navigation service interface. Each
 * Register and Update call is forwarded unchanged to the host given at construction, so callers
 * never hold the view itself.
 */
using Navigation;
using Prism.Modularity;
using Melverix.Linkup.Client.Core;
using System;
using System.Net.Http;

namespace Navigation.Adapters
{
    internal class NavigationServiceAdapter : Melverix.Linkup.Client.Core.INavigationService
    {
        private INavigationHost host;

        public NavigationServiceAdapter(INavigationHost host)
        {
            this.host = host;
        }


        public void Register(string path)
        {
            host.Register(path);
        }

        public void Register(string path, Action action)
        {
            host.Register(path, action);
        }

        public void Register(NavigationCodon codon)
        {
            host.Register(codon);
        }

        public void Update(string path)
        {
            host.Update(path);
        }
    }
}
