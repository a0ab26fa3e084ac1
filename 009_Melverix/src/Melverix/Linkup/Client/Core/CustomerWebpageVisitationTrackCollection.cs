/*
 * Keeps visitor tracks keyed by their Id in a concurrent dictionary and bounds its size: each Add
 * first checks whether more than 50 entries are held and, if so, evicts the tracks with the
 * earliest VisitedTime under a lock before inserting the new one.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 访客足迹集合
    /// </summary>
    public class CustomerWebpageVisitationTrackCollection : ConcurrentDictionary<Guid, CustomerWebpageVisitationTrack>
    {
        #region 字段及属性

        /// <summary>
        /// Guards eviction only; plain adds, lookups and removals through the base dictionary never
        /// take this lock.
        /// </summary>
        object syncRoot = new object();
        #endregion
        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomerWebpageVisitationTrackCollection()
        {
        }

        /// <summary>
        /// 检查集合中是否包含指定的 key
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Contains(Guid id)
        {
            return ContainsKey(id);
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="track"></param>
        public bool Add(CustomerWebpageVisitationTrack track)
        {
            if (Count > 50)
            {
                lock (syncRoot)
                {
                    // Checked again inside the lock so a thread that waited while another evicted
                    // does not evict a second batch; e.g. 51 entries drop to 30, and the waiting
                    // thread then skips.
                    if (Count > 50)
                    {
                        //移除访问时间最早的21个访客
                        var removes = this.OrderBy(m => m.Value.VisitedTime).Select(m => m.Key).ToList();
                        if (removes.Count >= 20)
                        {
                            for (int i = 0; i <= 20; i++)
                            {
                                TryRemove(removes[i], out var v);
                            }
                        }
                    }
                }
            }
            // Returns false and keeps the existing entry when a track with the same Id is already
            // present, even if eviction has just run.
            return TryAdd(track.Id, track);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        public CustomerWebpageVisitationTrack Remove(Guid id)
        {
            // When the id is absent, TryRemove leaves v at its default, so null is returned.
            TryRemove(id, out var v);
            return v;
        }

        #endregion
    }
}
