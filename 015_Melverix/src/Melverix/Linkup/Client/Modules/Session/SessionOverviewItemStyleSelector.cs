/*
 * Picks a WPF style for each item of the session overview tree by testing the item's runtime type
 * in a fixed order, and returns one of the XAML-set style properties. Staff nodes are split by
 * whether they belong to the signed-in staff, and session nodes by whether they are waiting
 * sessions. Null and unmatched items fall back to the normal style. Outside design mode, the local
 * context service is looked up once on first use and kept for later calls.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Modules.Session
{
    using Melverix.Linkup.ApiContract;
    using Melverix.Linkup.Client.Core;
    using FriendListTreeNodes;
    using StaffTreeNodes;

    public class SessionOverviewItemStyleSelector : StyleSelector
    {
        LocalContextService _Ctx;
        public Style NormalNodeStyle { get; set; }
        public Style StaffNodeStyle { get; set; }
        public Style SessionNodeStyle { get; set; }
        public Style MySessionAreaStyle { get; set; }
        public Style FriendListAreaNode { get; set; }
        public Style WaitingAreaStyle { get; set; }
        public Style OnlineCustomerAreaStyle { get; set; }
        public Style CustomerNode { get; set; }
        public Style WaitingSessionNode { get; set; }
        public Style SessionOverviewTreeSessionNode { get; set; }
        public Style SessionOverviewTreeInvitingCustomerNode { get; set; }

        public SessionOverviewItemStyleSelector()
        {

        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            // Returns no style in the designer, before any service lookup is attempted.
            if (DesignerProperties.GetIsInDesignMode(container))
            {
                return null;
            }
            if (null == this._Ctx)
            {
                this._Ctx = ServiceUnity.LocalContextService;
            }
            if (null == item)
            {
                return this.NormalNodeStyle;
            }
            if (item is StaffNode)
            {
                // Compares the staff Id with the locally signed-in staff, so the current user's
                // own node gets the session-area style.
                if (((StaffNode)item).StaffContext.Staff.Id == this._Ctx.Staff.Id)
                {
                    return this.MySessionAreaStyle;
                }
                else
                {
                    return this.StaffNodeStyle;
                }
            }
            if (item is FriendListTreeNode)
            {
                return this.FriendListAreaNode;
            }
            if (item is SessionOverviewTreeCustomerNode)
            {
                return this.CustomerNode;
            }

            if (item is SessionOverviewTreeSessionNode)
            {
                // This test is nested under the session-node test, so only items that are also
                // session nodes reach it.
                if (item is SessionOverviewTreeWaitingSessionNode)
                {
                    return this.WaitingSessionNode;
                }
                else
                {
                    SessionOverviewTreeSessionNode node = (SessionOverviewTreeSessionNode)item;
                    return this.SessionOverviewTreeSessionNode;
                }
            }
            return this.NormalNodeStyle;
        }
    }
}
