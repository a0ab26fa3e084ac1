/*
 * Base window that takes part in authorization through IAuthorizable, the same way as
 * UserControlBase. It stores an authorize key and a reject callback and hands itself to an
 * AuthorityChecker on its first Loaded event.
 */
namespace Melverix.Linkup.Client.Core
{
    using Melverix.Linkup.Client.Core.Authorization;
    using Melverix.Linkup.Client.Core.Authorization.Checks;
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    public class WindowBase : Window, IAuthorizable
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

        public WindowBase()
            : base()
        {
            // In the designer the Loaded handler is never attached, so no AuthorityChecker is
            // created there.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // The flag keeps the checker from being created a second time if Loaded fires again.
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
