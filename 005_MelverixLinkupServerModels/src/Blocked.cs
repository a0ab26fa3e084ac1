/*
 * Records one block entry keyed by a string of up to 50 characters, which is either an IP address
 * or another identifier, with a timestamp, a permanent flag and an optional note.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 在SignalR中，如果访问Hub时反复发生变化，将IP地址的变化也排除，可能会给存储空间带来一定的压力
    /// </summary>
    public class Blocked
    {
        [Key]
        public Guid Id { get; set; }

        [MaxLength(50)]
        [Required]
        public string Key { get; set; }

        /// <summary>
        /// 是否是IP地址，如果是IP地址的话说明是由于IP访问过于频繁而被屏蔽。
        /// </summary>
        public bool IsIPAddress { get; set; }

        [Required]
        public DateTime BlockedTime { get; set; }

        public bool Forever { get; set; }

        [MaxLength(500)]
        public string Description { get; set; }

        /// <summary>
        /// Gives each new entry its own key and stamps BlockedTime with the local clock, which the
        /// caller may then overwrite.
        /// </summary>
        public Blocked()
        {
            Id = Guid.NewGuid();
            BlockedTime = DateTime.Now;
        }
    }
}
