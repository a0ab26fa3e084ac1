/*
 * Defines the JSON result envelope returned by the service: a success flag, a message and an
 * integer reason, plus a generic subclass that adds a typed Data payload.
 */
using Newtonsoft.Json;

namespace Melverix.Linkup.Client.AutoUpdate
{
    public class NormalResult
    {
        public NormalResult()
        {
            // Because this constructor defaults to success, JSON with no Successful field
            // deserializes as a successful result.
            Successful = true;
        }

        public NormalResult(bool success)
        {
            Successful = success;
        }

        /// <summary>
        /// Passing a message alone marks the result as failed.
        /// </summary>
        public NormalResult(string message)
        {
            Successful = false;
            Message = message;
        }

        public NormalResult(bool success,string message)
        {
            Successful = success;
            Message = message;
        }

        public bool Successful
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public int Reason
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Offers no (bool, string) constructor, so a typed result with both values is built by setting
    /// the properties.
    /// </summary>
    public class NormalResult<T>:NormalResult
    {
        public NormalResult() : base() { }

        public NormalResult(bool success) : base(success) { }

        public NormalResult(string message) : base(message) { }

        public T Data
        {
            get;
            set;
        }
    }
}
