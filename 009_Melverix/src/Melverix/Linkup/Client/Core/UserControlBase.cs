/*
 * Base user control that takes part in authorization through IAuthorizable. It holds an authorize
 * key and a reject callback, and on its first Loaded event it hands itself to an AuthorityChecker.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.Client.Core.Authorization;
    using Melverix.Linkup.Client.Core.Authorization.Checks;
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public class UserControlBase : UserControl, IAuthorizable
    {
        private bool isInitialized = false;

        private string authorizeKey;

        private Action authorityRejectCallback;

        public string AuthorizeKey
        {
            get
            {
                return this.authorizeKey;
            }
            set
            {
                this.authorizeKey = value;
            }
        }

        public Action AuthorityRejectCallback
        {
            get
            {
                return this.authorityRejectCallback;
            }
            set
            {
                this.authorityRejectCallback = value;
            }
        }

        public UserControlBase()
            : base()
        {
            // The flag makes the checker run only on the first load, even if the control is
            // unloaded and loaded again.
            this.Loaded += (c, d) =>
            {
                if (this.isInitialized)
                {
                    return;
                }

                new AuthorityChecker(this);
                this.isInitialized = true;
            };
        }
    }
}
