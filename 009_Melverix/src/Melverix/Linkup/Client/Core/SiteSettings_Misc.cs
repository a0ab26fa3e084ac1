/*
 * Holds miscellaneous settings for one site, keyed by SiteId: domain and web-chat addresses, a
 * loading mode, an IP location language value, and whether visit sessions are stored. Each setting
 * calls OnPropertyChanged with its literal name on every assignment. SiteId is a plain
 * auto-property.
 */
using Melverix.Linkup.Infrastructure;
using System;
using System.Runtime.InteropServices.ComTypes;

namespace Melverix.Linkup.Client.Core
{
    public class SiteSettings_Misc : BaseModel
    {
        public System.Guid SiteId { get; set; }

        #region Property DomainAddress

        private string _DomainAddress;
        public string DomainAddress
        {
            get { return _DomainAddress; }
            set
            {
                _DomainAddress = value;
                OnPropertyChanged("DomainAddress");
            }
        }

        #endregion

        #region Property WebChatAddress

        private string _WebChatAddress;
        public string WebChatAddress
        {
            get { return _WebChatAddress; }
            set
            {
                _WebChatAddress = value;
                OnPropertyChanged("WebChatAddress");
            }
        }

        #endregion

        #region Property LoadingMode

        /// <summary>
        /// The enum field has no initializer, so a new instance holds the enum's zero value until a
        /// value is loaded.
        /// </summary>
        private EnumLoadingMode _LoadingMode;
        public EnumLoadingMode LoadingMode
        {
            get { return _LoadingMode; }
            set
            {
                _LoadingMode = value;
                OnPropertyChanged("LoadingMode");
            }
        }

        #endregion

        #region Property IPLocationLanguage

        private string _IPLocationLanguage;
        public string IPLocationLanguage
        {
            get { return _IPLocationLanguage; }
            set
            {
                _IPLocationLanguage = value;
                OnPropertyChanged("IPLocationLanguage");
            }
        }

        #endregion

        #region Property StoreVisitSession

        /// <summary>
        /// Starts false on a new instance. Like the other settings, it notifies even when the same
        /// value is assigned again.
        /// </summary>
        private bool _StoreVisitSession;
        public bool StoreVisitSession
        {
            get { return _StoreVisitSession; }
            set
            {
                _StoreVisitSession = value;
                OnPropertyChanged("StoreVisitSession");
            }
        }

        #endregion

    }
}
