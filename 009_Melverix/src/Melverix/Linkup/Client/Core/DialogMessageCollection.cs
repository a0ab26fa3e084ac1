/*
 * Wraps a thread-safe dictionary of dialog messages keyed by Guid, with get, add and remove
 * helpers that report a missing or already present key as null or false instead of throwing.
 */
using System;
using System.Collections.Concurrent;

using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 存储共享于线程间的<see cref="Melverix.Linkup.Client.Core.DialogMessage"/>的数据集合
    /// 可用于服务端、客户端等应用程序定义消息队列
    /// </summary>
    public class DialogMessageCollection : ConcurrentDictionary<Guid, DialogMessage>
    {
        /// <summary>
        /// 判断会话消息集合是否存在该键
        /// </summary>
        /// <param name="id">消息标识信息</param>
        /// <returns>存在返回True，否则返回False</returns>
        public bool Contains(Guid id)
        {
            return ContainsKey(id);
        }

        /// <summary>
        /// 根据消息标识信息，获取消息实体对象
        /// </summary>
        /// <param name="id">消息标识信息</param>
        /// <returns>返回消息实体对象</returns>
        public DialogMessage Get(Guid id)
        {
            DialogMessage result = null;
            // TryGetValue leaves result at null when the id is missing, so callers get null rather
            // than an exception.
            TryGetValue(id, out result);
            return result;
        }

        /// <summary>
        /// 将<see cref="Melverix.Linkup.Client.Core.DialogMessage"/>中的
        /// 消息实体内容添加到该集合对象中
        /// </summary>
        /// <param name="dialogMessage">消息容器</param>
        /// <returns>添加成功返回True，否则返回False</returns>
        public bool Add(DialogMessage dialogMessage)
        {
            // The key is the message's own Id, so a second message with the same Id is rejected
            // and the stored one is kept.
            return TryAdd(dialogMessage.Id, dialogMessage);
        }

        public DialogMessage Remove(Guid id)
        {
            DialogMessage ret;
            TryRemove(id, out ret);
            return ret;
        }
    }
}
