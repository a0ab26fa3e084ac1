/*
 * Keeps the client's session state in one shared object: the token, staff id, site, license and
 * connection flags, and the staff's authorization keys. Login sends the credentials through
 * ApiUnity's StaffContext API, stores the returned token, staff id and mapped Site, and rebuilds
 * the key list that CheckAuthorize reads. Staff and online status come from a StaffContext object
 * assigned from outside, so it must be set before members that depend on it are used. A one-second
 * timer advances a private clock seeded from the local time, which is served through Now.
 */
using AutoMapper;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Infrastructure;
using Melverix.Linkup.Server.Models.Dto;

namespace Melverix.Linkup.Client.Core
{
    public class LocalContextService : INotifyPropertyChanged
    {
        private IMapper mapper;
        private EnumConnectMode connectMode;
        private bool lostConnection;
        private bool systemMaintenance;
        /// <summary>
        /// Held in a field so the System.Threading.Timer stays reachable and keeps firing for as
        /// long as this service lives.
        /// </summary>
        private Timer timer;
        private DateTime? lastLogoutTime;
        private LicenseStatus licenseStatus = new LicenseStatus();

        public LicenseStatus LicenseStatus
        {
            get
            {
                return licenseStatus;
            }
            set
            {
                licenseStatus = value;
            }
        }
        public EnumConnectMode ConnectMode
        {
            get
            {
                return connectMode;
            }

            set
            {
                connectMode = value;
            }
        }
        /// <summary>
        /// Pack URI of the skin dictionary the Shell applies at start-up.
        /// </summary>
        public string SkinUri => "/Melverix.Linkup.Client.Shell;component/Skins/Default.xaml";
        public bool LostConnection { get => lostConnection; set => lostConnection = value; }
        public bool SystemMaintenance { get => systemMaintenance; set => systemMaintenance = value; }

        /// <summary>
        /// Reads the same nullable field that SetLastActiveTime writes; it is null until a value is
        /// set.
        /// </summary>
        internal DateTime? GetLastActiveTime()
        {
            return lastLogoutTime;
        }

        internal void SetLastActiveTime(DateTime? value)
        {
            lastLogoutTime = value;
        }

        private DateTime now = DateTime.Now;
        private string? token;
        private string? siteCode;
        private string? language;
        private bool autoAcceptSession = true;

        /// <summary>
        /// Returns a copy built from the clock's ticks, so the result's Kind is always Unspecified;
        /// the internal setter lets code in this assembly resync the clock that the timer keeps
        /// advancing.
        /// </summary>
        public DateTime Now
        {
            get
            {
                return new DateTime(now.Ticks);
            }
            internal set
            {
                now = value;
            }
        }
        public string? Token { get => token; set => token = value; }
        public bool AutoAcceptSession
        {
            get => autoAcceptSession;
            set
            {
                autoAcceptSession = value;
                OnPropertyChanged(nameof(AutoAcceptSession));
            }
        }
        public string? SiteCode { get => siteCode; set => siteCode = value; }
        public string? Language { get => language; set => language = value; }

        IEventAggregator eventAggregator = ServiceUnity.EventAggregator;
        ApiUnity apiUnity = ApiUnity.Instance;
        /// <summary>
        /// Filled only by Login and read by CheckAuthorize; each Contains check scans the whole
        /// list.
        /// </summary>
        List<string> userAuthorizationKeys = new List<string>();


        public LocalContextService(IMapper mapper)
        {
            this.mapper = mapper;

            now = DateTime.Now;
            // Due time 0 runs the first callback at once, so a service built at 10:00:00 reports
            // 10:00:01 almost immediately and then gains one second per tick.
            timer = new Timer(Timer_Callback, null, 0, 1000);
        }


        public NormalResult Login(StaffLoginArgs args)
        {
            // SiteCode is lowercased before the call, so "ABC" and "abc" reach the same site; a
            // null SiteCode throws here.
            args.SiteCode = args.SiteCode.ToLower();
            var result = apiUnity.StaffContext.Login(args);
            // On failure only the message is returned, and Token, StaffId, Site and the key list
            // keep their previous values.
            if (!result.Successful)
            {
                return new NormalResult(result.Message);
            }
            var staffOut = result.NormalResult.Data.Staff;
            StaffId = staffOut.Id;
            Token = result.NormalResult.Data.Token;


            // The site object from the response is converted with AutoMapper into the client Site
            // model.
            Site = mapper.Map<Site>(result.NormalResult.Data.Site);


            // Keys from all roles are merged without duplicates. The list is cleared first, so keys
            // from an earlier login do not remain.
            userAuthorizationKeys.Clear();
            // A null or empty role list leaves the key list empty, so CheckAuthorize then grants
            // only empty keys unless the staff is a domain admin.
            if (staffOut.Role != null && staffOut.Role.Count > 0)
            {
                foreach (var item in staffOut.Role)
                {
                    foreach (var item2 in item.RoleAuthorization)
                    {
                        if (!userAuthorizationKeys.Contains(item2.AuthorizationKey))
                            userAuthorizationKeys.Add(item2.AuthorizationKey);
                    }
                }
            }
            return new NormalResult();
        }
        /// <summary>
        /// Only the API logout is called; the local Token, StaffId, Site and key list stay as they
        /// were until the next Login.
        /// </summary>
        public void Logout(StaffLogoutedType type)
        {
            apiUnity.StaffContext.Logout();
        }


        public void ChangeStatus(EnumStaffOnlineStatus status)
        {
            StaffContext.Status = status;
        }

        /// <summary>
        /// Checks run in order: a domain admin passes everything, a null or empty key passes, and
        /// otherwise the key must be in the list under ordinal, case-sensitive matching, so
        /// "Chat.View" does not match "chat.view". Staff is read without a null check, so
        /// StaffContext must be assigned first.
        /// </summary>
        public bool CheckAuthorize(string authorizeKey)
        {
            if (Staff.DomainAdmin)
            {
                return true;
            }
            if (string.IsNullOrEmpty(authorizeKey))
            {
                return true;
            }
            return userAuthorizationKeys.Contains(authorizeKey);
        }


        public Site Site { get; set; } = null!;

        private SiteSettings_CustomerFillInFieldBeforeStart siteSettingsCustomerFillInFieldBeforeStart = null!;
        private SiteSettings_WebPagePlugIn siteSettingsWebPagePlugIn = null!;

        public SiteSettings_CustomerFillInFieldBeforeStart SiteSettings_CustomerFillInFieldBeforeStart
        {
            get => siteSettingsCustomerFillInFieldBeforeStart;
            set
            {
                siteSettingsCustomerFillInFieldBeforeStart = value;
                OnPropertyChanged(nameof(SiteSettings_CustomerFillInFieldBeforeStart));
            }
        }
        public SiteSettings_WebPagePlugIn SiteSettings_WebPagePlugIn
        {
            get => siteSettingsWebPagePlugIn;
            set
            {
                siteSettingsWebPagePlugIn = value;
                OnPropertyChanged(nameof(SiteSettings_WebPagePlugIn));
            }
        }

        public Guid StaffId { get; set; } = Guid.Empty;
        /// <summary>
        /// Null while StaffContext is unassigned; Status below has no such guard.
        /// </summary>
        public Staff? Staff
        {
            get
            {
                if (StaffContext == null)
                {
                    return null;
                }

                return StaffContext.Staff;
            }
        }

        public StaffContext StaffContext { get; set; } = null!;

        public EnumStaffOnlineStatus Status
        {
            get
            {
                return StaffContext.Status;
            }
        }


        #region INotifyPropertyChanged
        /// <summary>
        /// Raised only by the setters of AutoAcceptSession and the two site-settings properties;
        /// the other properties change without notice.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        public void OnPropertyChanged(string? propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName!));
        }

        #endregion

        /// <summary>
        /// Runs on a thread-pool thread and adds exactly one second per call, however late the call
        /// arrives.
        /// </summary>
        void Timer_Callback(object? state)
        {
            this.now = this.now.AddSeconds(1);
        }
    }
}
