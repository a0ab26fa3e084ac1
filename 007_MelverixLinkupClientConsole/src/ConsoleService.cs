/*
 * A single process-wide instance carrying one mutable flag, HandleHttpRequestThrowException, which
 * starts false; the private constructor leaves the static Instance, created when the type
 * initialises, as the only object.
 */
using System;
using Melverix.Linkup.Client.Core;

namespace Melverix.Linkup.Client.Console
{
    public class ConsoleService : IConsoleService
    {
        private ConsoleService()
        {
        }

        private bool _handleHttpRequestThrowException = false;
        public bool HandleHttpRequestThrowException
        {
            get { return _handleHttpRequestThrowException; }
            set { _handleHttpRequestThrowException = value; }
        }

        public static ConsoleService Instance => instance;
        private static readonly ConsoleService instance = new ConsoleService();
    }
}
