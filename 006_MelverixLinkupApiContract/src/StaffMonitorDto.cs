/*
 * Snapshot of one staff member's online state for monitoring, combining identity and organization
 * fields, status, heartbeat and login times, and session and message counters.
 */
namespace Melverix.Linkup.ApiContract
{
    using Newtonsoft.Json;
    using Melverix.Linkup.Common;
    using Melverix.Linkup.Infrastructure;
    using System;

    public class StaffMonitorDto
    {
        public Guid SiteId { get; set; }
        public Guid Id { get; set; }
        public Guid DomainId { get; set; }
        public Guid OrganizationId { get; set; }
        public string Account { get; set; }
        public string Name { get; set; }
        public string NickName { get; set; }
        public string OrganizationName { get; set; }
        public bool Breaking { get; set; }
        public EnumStaffOnlineStatus Status { get; set; }
        /// <summary>
        /// Both times are nullable, so a staff member may lack either value.
        /// </summary>
        public DateTime? LastHeartbeatTime { get; set; }
        public DateTime? LoginTime { get; set; }
        public int SessionCount { get; set; }
        public int SentMessageCount { get; set; }
        public int ReceivedMessageCount { get; set; }

        /// <summary>
        /// StatusText is recomputed from Status on every read and skipped by Newtonsoft
        /// serialization, so only the raw Status is written to JSON.
        /// </summary>
        [JsonIgnore]
        public string StatusText => EnumHelper.GetDescriptionAttributeValue(this.Status);
    }
}
