/*
 * Navigation contract that registers a bare path, a path with an action, or a NavigationCodon, and
 * updates entries by path.
 */
using System;

namespace Melverix.Linkup.Client.Core
{
    public interface INavigationService
    {
        /// <summary>
        /// 仅为向导使用
        /// </summary>
        /// <param name="path"></param>
        void Register(string path);

        void Register(string path, Action action);

        void Register(NavigationCodon codon);

        void Update(string path);
    }
}
