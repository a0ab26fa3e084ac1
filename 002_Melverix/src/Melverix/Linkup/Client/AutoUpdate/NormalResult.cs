namespace Melverix.Linkup.Client.AutoUpdate
{
    /// <summary>
    /// A success flag, message and reason code, deserialized from the server's JSON reply.
    /// </summary>
    public class NormalResult               
    {
        /// <summary>
        /// 请求是否成功
        /// </summary>
        public bool Successful { get; set; }

        /// <summary>
        /// 返回的信息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Reason is never set by any constructor here, so it keeps 0 unless assigned.
        /// </summary>
        public int Reason { get; set; }

        /// <summary>
        /// default construct
        /// </summary>
        public NormalResult() 
        {
            // The parameterless constructor means success, so an empty JSON object deserializes as
            // successful.
            this.Successful = true;
        }
         
        /// <summary>
        /// The construct function
        /// </summary>
        public NormalResult(bool success) => 
            this.Successful = success;
        
        /// <summary>
        /// The Construct function
        /// </summary>
        public NormalResult(string message)
        {
            // A message-only result always means failure.
            this.Successful = false;
            this.Message = message;
        }

        /// <summary>
        /// The construction function
        /// </summary>
        public NormalResult(bool success, string message)
        {
            this.Successful = success;
            this.Message = message;
        }
    }

    /// <summary>
    /// Adds a typed payload; no constructor here takes both a flag and a message.
    /// </summary>
    public class NormalResult<T> : NormalResult
    {
        /// <summary>
        /// The Data of the generic
        /// </summary>
        public T Data { get; set; }

        public NormalResult() : base()
        {
        }

        public NormalResult(bool success) : base(success)
        {
        }

        public NormalResult(string message) : base(message)
        {
        }
    }
}
