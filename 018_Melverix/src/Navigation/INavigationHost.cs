/*
 * Contract for a host that exposes a WPF view, accepts registrations by name, name with action, or
 * codon, and updates from a path string.
 */
using System;
using System.Windows;
using Melverix.Linkup.Client.Core;

namespace Navigation
{
    internal interface INavigationHost
    {
        UIElement View { get; }

        void Register(string name);

        void Register(string name, Action action);

        void Register(NavigationCodon codon);

        void Update(string path);
    }
}
