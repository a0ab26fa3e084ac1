/*
 * Holds one process-wide instance that exposes a ready-made wrapper for each server API area, so
 * callers write ApiUnity.Instance.Customer.GetCustomer(id) instead of constructing wrappers. All
 * wrappers are created together when the static instance is initialized. Each wrapper derived from
 * ApiBase reads ServiceUnity.ApiService in its constructor, so that service must already be set
 * before ApiUnity is first touched; a wrapper constructed while it is null keeps null. The setters
 * let a caller swap in another wrapper instance, for example one built after the service became
 * available.
 */
using System;
using System.Dynamic;

namespace Melverix.Linkup.Client.Core
{
    public class ApiUnity
    {
        /// <summary>
        /// Private so that Instance is the only way to reach the wrappers.
        /// </summary>
        private ApiUnity()
        {
        }
        /// <summary>
        /// Initialized with the type, which also constructs every wrapper field below in
        /// declaration order.
        /// </summary>
        private static ApiUnity _instance = new ApiUnity();

        public static ApiUnity Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Each field starts with its own wrapper; assigning null through a setter leaves later
        /// callers with a null wrapper.
        /// </summary>
        private VersionApi _version = new VersionApi();
        public VersionApi Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        private LanguageApi _language = new LanguageApi();
        public LanguageApi Language
        {
            get { return this._language; }
            set { this._language = value; }
        }

        private SiteApi _site = new SiteApi();
        public SiteApi Site
        {
            get { return this._site; }
            set { this._site = value; }
        }

        private StaffContextApi _staffContext = new StaffContextApi();
        public StaffContextApi StaffContext
        {
            get { return this._staffContext; }
            set { this._staffContext = value; }
        }

        private StaffHttpSessionApi _staffHttpSession = new StaffHttpSessionApi();
        public StaffHttpSessionApi StaffHttpSession
        {
            get { return this._staffHttpSession; }
            set { this._staffHttpSession = value; }
        }

        private CustomerContextApi _customerContext = new CustomerContextApi();
        public CustomerContextApi CustomerContext
        {
            get { return this._customerContext; }
            set { this._customerContext = value; }
        }

        /// <summary>
        /// CustomerApi covers customer categories and importance levels as well as customers.
        /// </summary>
        private CustomerApi _customer = new CustomerApi();
        public CustomerApi Customer
        {
            get { return this._customer; }
            set { this._customer = value; }
        }

        private SessionContextApi _sessionContext = new SessionContextApi();
        public SessionContextApi SessionContext
        {
            get { return this._sessionContext; }
            set { this._sessionContext = value; }
        }

        private SessionApi _session = new SessionApi();
        public SessionApi Session
        {
            get { return this._session; }
            set { this._session = value; }
        }

        private LeaveMessageApi _leaveMessage = new LeaveMessageApi();
        public LeaveMessageApi LeaveMessage
        {
            get { return this._leaveMessage; }
            set { this._leaveMessage = value; }
        }

        private QuicklyReplyApi _quicklyReply = new QuicklyReplyApi();
        public QuicklyReplyApi QuicklyReply
        {
            get { return this._quicklyReply; }
            set { this._quicklyReply = value; }
        }

        /// <summary>
        /// FavouriteFileApi returns the new record's id as a Guid from its create call.
        /// </summary>
        private FavouriteFileApi _favouriteFile = new FavouriteFileApi();
        public FavouriteFileApi FavouriteFile
        {
            get { return this._favouriteFile; }
            set { this._favouriteFile = value; }
        }

        private StaffPersonalSettingsApi _staffPersonalSettings = new StaffPersonalSettingsApi();
        public StaffPersonalSettingsApi StaffPersonalSettings
        {
            get { return this._staffPersonalSettings; }
            set { this._staffPersonalSettings = value; }
        }

        private RobotApi _robot = new RobotApi();
        public RobotApi Robot
        {
            get { return this._robot; }
            set { this._robot = value; }
        }

        private SkillGroupApi _skillGroup = new SkillGroupApi();
        public SkillGroupApi SkillGroup
        {
            get { return this._skillGroup; }
            set { this._skillGroup = value; }
        }

        private TranslationApi _translation = new TranslationApi();
        public TranslationApi Translation
        {
            get { return this._translation; }
            set { this._translation = value; }
        }
    }
}
