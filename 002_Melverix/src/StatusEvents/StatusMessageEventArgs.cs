/*
 * Event data holding a title and a body string. Both are set once by the constructor through
 * private setters and exposed read-only.
 */
using System;

namespace StatusEvents
{
    class StatusMessageEventArgs : EventArgs
    {
        private string title;
        public string GetTitle() { return title; }

        private void SetTitle(string value) { title = value; }

        private string body;
        public string GetBody() { return body; }

        private void SetBody(string value) { body = value; }
        public StatusMessageEventArgs(string title, string body)
        {
            SetTitle(title);
            SetBody(body);
        }
    }
}
