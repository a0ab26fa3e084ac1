/*
 * Dialog content carries a type tag, and the leave-message subclass fixes that tag to LeaveMessage
 * in its constructor.
 */
using System;

namespace Melverix.Linkup.Infrastructure
{
    public class ExtensionalDialogContent
    {
        public ExtensionalDialogContentType Type { get; set; }
    }

    public class LeaveMessageDialogContent : ExtensionalDialogContent
    {
        public LeaveMessageDialogContent()
        {
            Type = ExtensionalDialogContentType.LeaveMessage;
        }
    }
}
