namespace Melverix.Linkup.Client.Shell.Update
{
    /// <summary>
    /// 普通的操作执行结果
    /// </summary>
    public class NormalResult
    {
        /// <summary>
        ///获取或设置是否执行成功
        /// </summary>
        public bool Successful { get; set; }

        /// <summary>
        /// 获取或设置附加消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 获取或设置失败原因参数，用于表明执行失败的编号
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public int Reason { get; set; }

        /// <summary>
        /// 构造一个基本的操作结果，成功状态为真
        /// </summary>
        public NormalResult()
        {
            // The parameterless form is the one Json.NET uses, so a response that omits
            // "Successful" deserialises as a success.
            this.Successful = true;
        }

        /// <summary>
        /// 根据传入的操作结果构造实例
        /// </summary>
        /// <param name="success">执行成功</param>
        public NormalResult(bool success)
        {
            this.Successful = success;
        }

        /// <summary>
        /// 根据传入的操作结果构造实例
        /// </summary>
        /// <param name="message">操作返回的消息</param>
        public NormalResult(string message)
        {
            // A message alone means failure; use the two-argument form for a successful result
            // that also carries a message.
            this.Successful = false;
            this.Message = message;
        }

        /// <summary>
        /// 根据传入的操作结果构造实例
        /// </summary>
        /// <param name="success">执行成功</param>
        /// <param name="message">执行返回的消息</param>
        public NormalResult(bool success, string message)
        {
            this.Successful = success;
            this.Message = message;
        }
    }

    /// <summary>
    /// 普适性的操作结果，泛型T用于承载返回的数据
    /// </summary>
    public class NormalResult<T> : NormalResult
    {
        /// <summary>
        /// 获取或设置操作返回的数据
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// Required for JSON deserialisation of generic results; Data stays at its default until
        /// the response fills it.
        /// </summary>
        public NormalResult() : base()
        { }

        /// <summary>
        /// 构造普适性的操作结果
        /// </summary>
        public NormalResult(bool success) : base(success) { }

        /// <summary>
        /// 构造普适性的操作结果
        /// </summary>
        public NormalResult(string message) : base(message) { }
    }
}
