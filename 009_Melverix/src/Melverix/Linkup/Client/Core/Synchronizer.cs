/*
 * Runs registered units of work (codons) one after another in registration order. Register adds
 * each codon only once and subscribes to its OnComplete. Initialize copies the registered codons
 * into a queue and starts the first one. ProcessNextCodon dequeues a codon, records it as passed,
 * makes it CurrentCodon, raises ActionEvent and then invokes its Action. The next codon starts
 * only when the current one calls Complete, so an Action may finish asynchronously. When the queue
 * is empty the Complete handler fires; if an Action throws, the Error handler gets the message and
 * the run stops until something completes that codon.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    #region SynchronizeCodon
    /// <summary>
    /// 同步密码子。
    /// </summary>
    public class SynchronizeCodon
    {
        #region 领域属性

        /// <summary>
        /// 密码子名称。
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 动作表达式。
        /// </summary>
        public Action Action { get; set; }
        /// <summary>
        /// 确定当前密码子是否已完成动作。
        /// </summary>
        public bool IsComplete { get { return this.isComplete; } }
        /// <summary>
        /// 已完成事件。
        /// </summary>
        public event EventHandler OnComplete;

        #endregion


        #region 成员变量

        /// <summary>
        /// Only Complete sets this flag and nothing here clears it; each call to Complete raises
        /// OnComplete again, and each raise advances a subscribed Synchronizer by one step.
        /// </summary>
        private bool isComplete;

        #endregion


        #region 构造方法

        /// <summary>
        /// 初始化密码子。
        /// </summary>
        /// <param name="name">密码子名称。</param>
        public SynchronizeCodon(string name)
        {
            this.Name = name;
        }

        #endregion


        #region 其它方法

        /// <summary>
        /// 完成密码子动作。
        /// </summary>
        public void Complete()
        {
            this.isComplete = true;

            // OnComplete runs synchronously, so with a Synchronizer subscribed the next codon's
            // Action runs inside this call, on the caller's thread and stack.
            if (this.isComplete && this.OnComplete != null)
                this.OnComplete(this, new EventArgs());
        }
        #endregion
    }
    #endregion

    #region SynchronizeCodonCollection
    /// <summary>
    /// 同步密码子集合。
    /// </summary>
    public class SynchronizeCodonCollection : System.Collections.ObjectModel.Collection<SynchronizeCodon>
    {

    }
    #endregion

    #region Synchronizer
    /// <summary>
    /// 同步器。
    /// </summary>
    /// <remarks>
    /// 同步器用于同步一个服务中的多个操作，比如你在连接服务器时需要同步服务器的配置、客服列表等数据，那么
    /// 配置、服务器、客服列表等数据将成为同步器管理的内容。每个同步的内容可以看成是一个同步密码子(SynchronizeCodon)。
    /// 同步器包括了一系列的同步密码子，同时知道如何注册一个同步密码子并执行同步密码子的动作表达式(Action)以及确定那些密码子是
    /// 已完成的(Complete)。
    /// 
    /// 同步器还维护着一个等待队列，其队列中的项是待处理的所有密码子。当一个密码子执行完成后，会自动弹出该队列中的下一个密码子并
    /// 将自身维护到另外一个集合中(即已处理集合)。
    /// </remarks>
    public class Synchronizer<T> where T : SynchronizeCodon
    {
        #region 领域属性

        /// <summary>
        /// 当前正在处理的密码子。
        /// </summary>
        public T CurrentCodon { get { return this.currentCodon; } private set { this.currentCodon = value; } }
        /// <summary>
        /// 动作处理事件。
        /// </summary>
        public EventHandler<SynchronizerEventArgs> ActionEvent;
        /// <summary>
        /// 同步器完成事件。
        /// </summary>
        public EventHandler<EventArgs> Complete { get { return this.completeHandler; } set { this.completeHandler = value; } }
        /// <summary>
        /// 同步器错误事件。
        /// </summary>
        public EventHandler<SynchronizerErrorEventArgs> Error { get { return this.errorHandler; } set { this.errorHandler = value; } }

        #endregion


        #region 成员变量

        /// <summary>
        /// Codons registered with Register; unlike the two collections below, Initialize does not
        /// clear it, so a later run repeats the same codons.
        /// </summary>
        private List<T> codons = new List<T>();
        /// <summary>
        /// The work queue for the current run, refilled from codons by Initialize.
        /// </summary>
        private Queue<T> pendingCodons = new Queue<T>();
        /// <summary>
        /// Codons already dequeued in this run, including the one now in progress.
        /// </summary>
        private List<T> passedCodons = new List<T>();
        private T currentCodon; 
        private EventHandler<EventArgs> completeHandler;
        private EventHandler<SynchronizerErrorEventArgs> errorHandler;

        #endregion


        #region 构造方法

        /// <summary>
        /// 初始化同步器。
        /// </summary>
        public Synchronizer()
        {

        }

        #endregion


        #region 其它方法

        /// <summary>
        /// 初始化同步器，准备开始同步。
        /// </summary>
        public void Initialize()
        {
            // 当没有密码子时，表示同步器没有处理任何同步项，应该直接完成。
            if (this.codons.Count == 0)
            {
                // 触发同步器完成事件。
                if (this.Complete != null)
                    this.Complete(this, new EventArgs());
                // With nothing registered, Complete fires right away inside Initialize and the
                // queues are left as they were.
                return;
            }
            // 清除队列数据。
            this.pendingCodons.Clear();
            // Clearing both collections lets Initialize start a fresh run over the same registered
            // codons.
            this.passedCodons.Clear();
            // 将所有密码子放入队列中等待处理。
            foreach(var item in this.codons)
            {
                // Queue order equals registration order: after Register(A), Register(B) and
                // Register(C), A runs first, B starts when A.Complete() is called, then C.
                this.pendingCodons.Enqueue(item);
            }
            // 开始处理队列项。
            this.ProcessNextCodon();
        }

        /// <summary>
        /// 处理下一个项。如果不再存在下一个项，表示已处理完成(Complete)。
        /// </summary>
        private void ProcessNextCodon()
        {
            // 如果队列项不存在，说明已处理完毕，应该触发同步完成事件。
            if (this.pendingCodons.Count == 0)
            {
                // 触发同步完成事件。
                if (this.Complete != null)
                    this.Complete(this, new EventArgs());
                // In the three-codon example, this runs inside C.Complete(), which then returns to
                // the caller only after the Complete handlers finish.
                return;
            }
            // 出队列。
            var codon = this.pendingCodons.Dequeue();
            // 维护已处理码元集合。
            passedCodons.Add(codon);
            // 指向当前码元。
            this.CurrentCodon = codon;
            // 处理动作。
            this.RaiseActionEvent(codon);
            // The codon is already recorded as passed and set as CurrentCodon before ActionEvent
            // and Action run, so handlers see it as current, and it counts as passed even if it
            // fails. A null Action throws here and is reported through Error.
            try
            {
                // 执行动作执行表达式。
                codon.Action();
            }
            catch(Exception e)
            {
                // Only the exception message is forwarded and the queue is not advanced; with no
                // Error handler attached, the exception is dropped.
                this.OnError(codon, e.Message);
            }
        }

        /// <summary>
        /// 注册代码码元。
        /// </summary>
        /// <param name="codon">同步密码子。</param>
        public void Register(T codon)
        {
            // 如果码元不存在或已经维护过了，不再进行维护。
            if (codon == null ||
                this.codons.Contains(codon))
                return;

            // 绑定密码子完成事件。
            codon.OnComplete += OnCodonCompleted;
            // 维护码元。
            this.codons.Add(codon);
        }

        /// <summary>
        /// 获取已处理过的同步密码子集合。
        /// </summary>
        /// <returns>已处理过的同步密码子集合。</returns>
        public List<T> GetPassedCodonListCodonList()
        {
            // 转换为泛型列表。
            return this.passedCodons.ToList<T>();
        }

        /// <summary>
        /// 当码元处理完毕时。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCodonCompleted(object sender, EventArgs e)
        {
            // The sender is not checked, so a Complete call from any registered codon advances the
            // queue, even one that is not CurrentCodon.
            this.ProcessNextCodon();
        }

        /// <summary>
        /// 处理动作执行表达式。
        /// </summary>
        /// <param name="codon"></param>
        private void RaiseActionEvent(T codon)
        {
            // 如果同步器未绑定动作处理事件，表示不需要进行同步处理，直接退出。
            if (this.ActionEvent == null) return;
            // 调度动作事件。
            this.ActionEvent(this, new SynchronizerEventArgs(codon));
        }

        /// <summary>
        /// 当密码子出错时。
        /// </summary>
        /// <param name="codon"></param>
        /// <param name="message"></param>
        public void OnError(T codon, string message)
        {
            // 如果同步器未绑定错误处理事件，表示不需要进行错误处理，直接退出。
            if (this.Error == null) return;

            // 调度错误事件。
            this.Error(this, new SynchronizerErrorEventArgs(codon, message));
        }

        #endregion
    }
    #endregion

    #region Synchronizer
    /// <summary>
    /// 通用同步器。
    /// </summary>
    public class Synchronizer : Synchronizer<SynchronizeCodon>
    {

    }
    #endregion

    #region SynchronizerEventArgs
    /// <summary>
    /// 同步器事件参数。
    /// </summary>
    public class SynchronizerEventArgs : EventArgs
    {
        #region 领域属性

        /// <summary>
        /// 同步密码子。
        /// </summary>
        public SynchronizeCodon Codon { get { return this.codon; } }

        #endregion


        #region 成员变量

        /// <summary>
        /// Typed as the base SynchronizeCodon, so handlers of a Synchronizer&lt;T&gt; with a
        /// subclass T must cast to reach T's members.
        /// </summary>
        private SynchronizeCodon codon;

        #endregion


        #region 构造方法

        /// <summary>
        /// 初始化同步器事件参数。
        /// </summary>
        /// <param name="codon"></param>
        public SynchronizerEventArgs(SynchronizeCodon codon)
        {
            this.codon = codon;
        }

        #endregion
    }
    #endregion

    #region SynchronizerErrorEventArgs
    /// <summary>
    /// 同步器错误事件参数。
    /// </summary>
    public class SynchronizerErrorEventArgs : EventArgs
    {
        #region 领域属性

        /// <summary>
        /// 同步密码子。
        /// </summary>
        public SynchronizeCodon Codon { get { return this.codon; } }
        /// <summary>
        /// 错误消息。
        /// </summary>
        public string Message { get { return this.message; } private set { this.message = value; } }

        #endregion


        #region 成员变量

        private SynchronizeCodon codon;
        private string message;

        #endregion


        #region 构造方法

        /// <summary>
        /// 初始化错误事件参数。
        /// </summary>
        /// <param name="codon"></param>
        /// <param name="message"></param>
        public SynchronizerErrorEventArgs(SynchronizeCodon codon, string message)
        {
            // Keeps the failing codon together with the text of the exception caught in
            // ProcessNextCodon.
            this.codon = codon;
            this.Message = message;
        }

        #endregion
    }
    #endregion
}
