/*
 * Reports an operation's outcome as a success flag, a message and an integer Reason. A generic
 * subclass adds a Data payload. With no arguments the result is a success, and with a message
 * alone it is a failure.
 */
namespace Melverix.Linkup.ApiContract
{
    public class NormalResult
    {
        public NormalResult()
        {
            this.Successful = true;
        }

        public NormalResult(bool success)
        {
            this.Successful = success;
        }

        public NormalResult(string message)
        {
            this.Successful = false;
            this.Message = message;
        }

        public NormalResult(bool success, string message)
        {
            this.Successful = success;
            this.Message = message;
        }

        public bool Successful { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// No constructor sets Reason, so it stays 0 unless assigned.
        /// </summary>
        public int Reason { get; set; }
    }

    /// <summary>
    /// Reuses the base constructors except the (bool, string) overload; Data starts as default(T).
    /// </summary>
    public class NormalResult<T> : NormalResult
    {
        /// <summary>
        /// Chains implicitly to the parameterless base constructor, so Successful starts true.
        /// </summary>
        public NormalResult()
        {
        }

        public NormalResult(bool success)
            : base(success)
        {
        }

        public NormalResult(string message)
            : base(message)
        {
        }

        public T Data { get; set; }
    }
}
