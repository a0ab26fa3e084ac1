/*
 * Processed-status choices for leave messages, including All, each tagged with a Description
 * string.
 */
using System.ComponentModel;

namespace Melverix.Linkup.Client.Modules.LeaveMessage
{
    /// <summary>
    /// All is 0, so Processed is 1 and Unprocess is 2; reordering members changes these numeric
    /// values.
    /// </summary>
    public enum EnumLeaveMessageProcessedStatus
    {
        /// <summary>全部</summary>
        [Description("EnumLeaveMessageProcessedStatus_All")] All = 0,

        /// <summary>已处理</summary>
        [Description("EnumLeaveMessageProcessedStatus_Processed")] Processed,

        /// <summary>未处理</summary>
        [Description("EnumLeaveMessageProcessedStatus_Unprocessed")] Unprocess,
    }
}
