/*
 * Event data holding one name and one string value. Both are set through private setters from the
 * constructor, so handlers can read them but not change them.
 */
using System;

namespace NameValueEvents
{
    class NameValueEventArgs : EventArgs
    {
        private string name;
        public string GetName() { return name; }

        private void SetName(string value) { name = value; }

        private string value;
        public string GetValue() { return value; }

        private void SetValue(string value) { this.value = value; }
        public NameValueEventArgs(string name, string value)
        {
            SetName(name);
            SetValue(value);
        }
    }
}
