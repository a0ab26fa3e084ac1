/*
 * Keeps one shared, lazily created set of socket message type names that the console should not
 * show in its statistics and tree. The set starts with the stock request and heartbeat request
 * types, and callers add, remove, test or copy names through Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Console
{
    public class ConsoleConfig
    {
        private static ConsoleConfig instance;
        public static ConsoleConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConsoleConfig();
                }
                return instance;
            }
        }

        /// <summary>
        /// Holds each name at most once, because AddIgnoreSocketMessage refuses duplicates; lookups
        /// use List.Contains with ordinary string equality.
        /// </summary>
        List<string> ignoreSocketMessage = new List<string>();

        private ConsoleConfig()
        {
            ignoreSocketMessage.Add(SocketContract.SocketMessageTypeDefine.STOCK_REQ);
            ignoreSocketMessage.Add(SocketContract.SocketMessageTypeDefine.HEART_BEAT_REQ);
        }


        /// <summary>
        /// 添加忽略展示的socket
        /// </summary>
        public void AddIgnoreSocketMessage(string message)
        {
            // Null or empty names are ignored, and a name already in the list is not added a
            // second time.
            if (string.IsNullOrEmpty(message)) { return; }
            if (ignoreSocketMessage.Contains(message)) { return; }
            ignoreSocketMessage.Add(message);
        }

        public bool IsIgnoreSocketMessage(string message)
        {
            // A null or empty name never counts as ignored.
            if (string.IsNullOrEmpty(message)) { return false; }
            return ignoreSocketMessage.Contains(message);
        }

        public void RemoveIgnoreSocketMessage(string message)
        {
            if (string.IsNullOrEmpty(message)) { return; }
            if (!ignoreSocketMessage.Contains(message)) { return; }
            ignoreSocketMessage.Remove(message);
        }

        public List<string> GetIgnoredSocketMessages()
        {
            // ToList returns a new list, so a caller that changes it leaves the ignore set as it
            // was.
            return ignoreSocketMessage.ToList();
        }
    }
}
