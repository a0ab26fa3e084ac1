namespace Melverix.Linkup.Languages {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class zh_CHT : ICommonLanguage {
        
        private global::System.Resources.ResourceManager resourceMan;
        
        private global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public zh_CHT() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melverix.Linkup.Languages.zh-CHT", typeof(zh_CHT).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            get {
                if ((resourceCulture == null)) {
                    resourceCulture = new global::System.Globalization.CultureInfo("zh-CHT");
                }
                return resourceCulture;
            }
        }
        public string EnumCustomerDeviceType_Mobile {
            get {
                return ResourceManager.GetString("EnumCustomerDeviceType_Mobile", resourceCulture);
            }
        }
        public string EnumCustomerDeviceType_PC {
            get {
                return ResourceManager.GetString("EnumCustomerDeviceType_PC", resourceCulture);
            }
        }
        public string EnumCustomerDeviceType_Unknow {
            get {
                return ResourceManager.GetString("EnumCustomerDeviceType_Unknow", resourceCulture);
            }
        }
        public string EnumCustomerOnlineStatus_Idle {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Idle", resourceCulture);
            }
        }
        public string EnumCustomerOnlineStatus_Talking {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Talking", resourceCulture);
            }
        }
        public string EnumCustomerOnlineStatus_Unknow {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Unknow", resourceCulture);
            }
        }
        public string EnumCustomerOnlineStatus_Waiting {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Waiting", resourceCulture);
            }
        }
        public string EnumCustomerSideHistory_All {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_All", resourceCulture);
            }
        }
        public string EnumCustomerSideHistory_None {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_None", resourceCulture);
            }
        }
        public string EnumCustomerSideHistory_OnlyMobile {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_OnlyMobile", resourceCulture);
            }
        }
        public string EnumCustomerSideHistory_OnlyPC {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_OnlyPC", resourceCulture);
            }
        }
        public string EnumFeedbackWhenEndWebChat_Always {
            get {
                return ResourceManager.GetString("EnumFeedbackWhenEndWebChat_Always", resourceCulture);
            }
        }
        public string EnumFeedbackWhenEndWebChat_None {
            get {
                return ResourceManager.GetString("EnumFeedbackWhenEndWebChat_None", resourceCulture);
            }
        }
        public string EnumGender_Female {
            get {
                return ResourceManager.GetString("EnumGender_Female", resourceCulture);
            }
        }
        public string EnumGender_Male {
            get {
                return ResourceManager.GetString("EnumGender_Male", resourceCulture);
            }
        }
        public string EnumGender_Unknow {
            get {
                return ResourceManager.GetString("EnumGender_Unknow", resourceCulture);
            }
        }
        public string EnumLoadingMode_Auto {
            get {
                return ResourceManager.GetString("EnumLoadingMode_Auto", resourceCulture);
            }
        }
        public string EnumLoadingMode_Manual {
            get {
                return ResourceManager.GetString("EnumLoadingMode_Manual", resourceCulture);
            }
        }
        public string EnumMiniWebChatCollapsedStyle_Bar {
            get {
                return ResourceManager.GetString("EnumMiniWebChatCollapsedStyle_Bar", resourceCulture);
            }
        }
        public string EnumMiniWebChatCollapsedStyle_Icon {
            get {
                return ResourceManager.GetString("EnumMiniWebChatCollapsedStyle_Icon", resourceCulture);
            }
        }
        public string EnumMiniWebChatPosition_LeftBottom {
            get {
                return ResourceManager.GetString("EnumMiniWebChatPosition_LeftBottom", resourceCulture);
            }
        }
        public string EnumMiniWebChatPosition_RightBottom {
            get {
                return ResourceManager.GetString("EnumMiniWebChatPosition_RightBottom", resourceCulture);
            }
        }
        public string EnumOSType_Android {
            get {
                return ResourceManager.GetString("EnumOSType_Android", resourceCulture);
            }
        }
        public string EnumOSType_IOS {
            get {
                return ResourceManager.GetString("EnumOSType_IOS", resourceCulture);
            }
        }
        public string EnumOSType_Linux {
            get {
                return ResourceManager.GetString("EnumOSType_Linux", resourceCulture);
            }
        }
        public string EnumOSType_Macintosh {
            get {
                return ResourceManager.GetString("EnumOSType_Macintosh", resourceCulture);
            }
        }
        public string EnumOSType_Unknow {
            get {
                return ResourceManager.GetString("EnumOSType_Unknow", resourceCulture);
            }
        }
        public string EnumOSType_Windows {
            get {
                return ResourceManager.GetString("EnumOSType_Windows", resourceCulture);
            }
        }
        public string EnumOSType_WindowsPhone {
            get {
                return ResourceManager.GetString("EnumOSType_WindowsPhone", resourceCulture);
            }
        }
        public string EnumRobotMode_ExternalApi {
            get {
                return ResourceManager.GetString("EnumRobotMode_ExternalApi", resourceCulture);
            }
        }
        public string EnumRobotMode_None {
            get {
                return ResourceManager.GetString("EnumRobotMode_None", resourceCulture);
            }
        }
        public string EnumRobotMode_System {
            get {
                return ResourceManager.GetString("EnumRobotMode_System", resourceCulture);
            }
        }
        public string EnumSessionStartType_CustomerStarted {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStarted", resourceCulture);
            }
        }
        public string EnumSessionStartType_CustomerStartedNoReception {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStartedNoReception", resourceCulture);
            }
        }
        public string EnumSessionStartType_CustomerStartedReject {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStartedReject", resourceCulture);
            }
        }
        public string EnumSessionStartType_StaffDirectStart {
            get {
                return ResourceManager.GetString("EnumSessionStartType_StaffDirectStart", resourceCulture);
            }
        }
        public string EnumSessionStartType_StaffLeaveMessage {
            get {
                return ResourceManager.GetString("EnumSessionStartType_StaffLeaveMessage", resourceCulture);
            }
        }
        public string EnumSessionStartType_Visit {
            get {
                return ResourceManager.GetString("EnumSessionStartType_Visit", resourceCulture);
            }
        }
        public string EnumShowAutoGreetings_Always {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_Always", resourceCulture);
            }
        }
        public string EnumShowAutoGreetings_None {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_None", resourceCulture);
            }
        }
        public string EnumShowAutoGreetings_OnlyStaffOnline {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_OnlyStaffOnline", resourceCulture);
            }
        }
        public string EnumStaffOnlineStatus_Busy {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Busy", resourceCulture);
            }
        }
        public string EnumStaffOnlineStatus_Idle {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Idle", resourceCulture);
            }
        }
        public string EnumStaffOnlineStatus_Leave {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Leave", resourceCulture);
            }
        }
        public string EnumStaffOnlineStatus_Talking {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Talking", resourceCulture);
            }
        }
        public string EnumStaffOnlineStatus_Unknow {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Unknow", resourceCulture);
            }
        }
        public string EnumTrueFalseAndAll_All {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_All", resourceCulture);
            }
        }
        public string EnumTrueFalseAndAll_False {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_False", resourceCulture);
            }
        }
        public string EnumTrueFalseAndAll_True {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_True", resourceCulture);
            }
        }
        public string EnumWebChatAutoExpand_Always {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_Always", resourceCulture);
            }
        }
        public string EnumWebChatAutoExpand_None {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_None", resourceCulture);
            }
        }
        public string EnumWebChatAutoExpand_OnlyStaffOnline {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_OnlyStaffOnline", resourceCulture);
            }
        }
        public string EnumWebChatLogoAndTitleDisplayMode_All {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_All", resourceCulture);
            }
        }
        public string EnumWebChatLogoAndTitleDisplayMode_OnlyLogo {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_OnlyLogo", resourceCulture);
            }
        }
        public string EnumWebChatLogoAndTitleDisplayMode_OnlyTitle {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_OnlyTitle", resourceCulture);
            }
        }
        public string EnumWebChatWindowOpenMode_NewPopupWindow {
            get {
                return ResourceManager.GetString("EnumWebChatWindowOpenMode_NewPopupWindow", resourceCulture);
            }
        }
        public string EnumWebChatWindowOpenMode_NewWindow {
            get {
                return ResourceManager.GetString("EnumWebChatWindowOpenMode_NewWindow", resourceCulture);
            }
        }
        public string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        public string IPLocationLanguage_de {
            get {
                return ResourceManager.GetString("IPLocationLanguage_de", resourceCulture);
            }
        }
        public string IPLocationLanguage_en {
            get {
                return ResourceManager.GetString("IPLocationLanguage_en", resourceCulture);
            }
        }
        public string IPLocationLanguage_es {
            get {
                return ResourceManager.GetString("IPLocationLanguage_es", resourceCulture);
            }
        }
        public string IPLocationLanguage_fr {
            get {
                return ResourceManager.GetString("IPLocationLanguage_fr", resourceCulture);
            }
        }
        public string IPLocationLanguage_ja {
            get {
                return ResourceManager.GetString("IPLocationLanguage_ja", resourceCulture);
            }
        }
        public string IPLocationLanguage_pt_br {
            get {
                return ResourceManager.GetString("IPLocationLanguage_pt_br", resourceCulture);
            }
        }
        public string IPLocationLanguage_ru {
            get {
                return ResourceManager.GetString("IPLocationLanguage_ru", resourceCulture);
            }
        }
        public string IPLocationLanguage_zh_cn {
            get {
                return ResourceManager.GetString("IPLocationLanguage_zh_cn", resourceCulture);
            }
        }
        public string LanguageName_auto {
            get {
                return ResourceManager.GetString("LanguageName_auto", resourceCulture);
            }
        }
        public string LanguageName_en_US {
            get {
                return ResourceManager.GetString("LanguageName_en_US", resourceCulture);
            }
        }
        public string LanguageName_es_ES {
            get {
                return ResourceManager.GetString("LanguageName_es_ES", resourceCulture);
            }
        }
        public string LanguageName_fil_PH {
            get {
                return ResourceManager.GetString("LanguageName_fil_PH", resourceCulture);
            }
        }
        public string LanguageName_id_ID {
            get {
                return ResourceManager.GetString("LanguageName_id_ID", resourceCulture);
            }
        }
        public string LanguageName_ja_JP {
            get {
                return ResourceManager.GetString("LanguageName_ja_JP", resourceCulture);
            }
        }
        public string LanguageName_ko_KR {
            get {
                return ResourceManager.GetString("LanguageName_ko_KR", resourceCulture);
            }
        }
        public string LanguageName_original {
            get {
                return ResourceManager.GetString("LanguageName_original", resourceCulture);
            }
        }
        public string LanguageName_pt_PT {
            get {
                return ResourceManager.GetString("LanguageName_pt_PT", resourceCulture);
            }
        }
        public string LanguageName_ru_RU {
            get {
                return ResourceManager.GetString("LanguageName_ru_RU", resourceCulture);
            }
        }
        public string LanguageName_th_TH {
            get {
                return ResourceManager.GetString("LanguageName_th_TH", resourceCulture);
            }
        }
        public string LanguageName_tr_TR {
            get {
                return ResourceManager.GetString("LanguageName_tr_TR", resourceCulture);
            }
        }
        public string LanguageName_uk_UA {
            get {
                return ResourceManager.GetString("LanguageName_uk_UA", resourceCulture);
            }
        }
        public string LanguageName_vi_VN {
            get {
                return ResourceManager.GetString("LanguageName_vi_VN", resourceCulture);
            }
        }
        public string LanguageName_zh_CHS {
            get {
                return ResourceManager.GetString("LanguageName_zh_CHS", resourceCulture);
            }
        }
        public string LanguageName_zh_CHT {
            get {
                return ResourceManager.GetString("LanguageName_zh_CHT", resourceCulture);
            }
        }
        public string Login_AccountOrPasswordInvalid {
            get {
                return ResourceManager.GetString("Login_AccountOrPasswordInvalid", resourceCulture);
            }
        }
        public string Login_AccountRemoved {
            get {
                return ResourceManager.GetString("Login_AccountRemoved", resourceCulture);
            }
        }
        public string Login_AlreadyLoggedIn {
            get {
                return ResourceManager.GetString("Login_AlreadyLoggedIn", resourceCulture);
            }
        }
        public string Login_DomainRemoved {
            get {
                return ResourceManager.GetString("Login_DomainRemoved", resourceCulture);
            }
        }
        public string Login_NeedSiteCode {
            get {
                return ResourceManager.GetString("Login_NeedSiteCode", resourceCulture);
            }
        }
        public string Login_NoPermissionToLoginClient {
            get {
                return ResourceManager.GetString("Login_NoPermissionToLoginClient", resourceCulture);
            }
        }
        public string Login_NoPermissionToLoginSite {
            get {
                return ResourceManager.GetString("Login_NoPermissionToLoginSite", resourceCulture);
            }
        }
        public string Login_SiteCodeNotExist {
            get {
                return ResourceManager.GetString("Login_SiteCodeNotExist", resourceCulture);
            }
        }
        public string Login_SiteRemoved {
            get {
                return ResourceManager.GetString("Login_SiteRemoved", resourceCulture);
            }
        }
        public string Login_StaffContextNotExist {
            get {
                return ResourceManager.GetString("Login_StaffContextNotExist", resourceCulture);
            }
        }
        public string ServerStatus_DomainCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_DomainCountExceeded", resourceCulture);
            }
        }
        public string ServerStatus_DomainNotAuthorized {
            get {
                return ResourceManager.GetString("ServerStatus_DomainNotAuthorized", resourceCulture);
            }
        }
        public string ServerStatus_LicenseExpired {
            get {
                return ResourceManager.GetString("ServerStatus_LicenseExpired", resourceCulture);
            }
        }
        public string ServerStatus_NoRunning {
            get {
                return ResourceManager.GetString("ServerStatus_NoRunning", resourceCulture);
            }
        }
        public string ServerStatus_SiteCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_SiteCountExceeded", resourceCulture);
            }
        }
        public string ServerStatus_StaffCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_StaffCountExceeded", resourceCulture);
            }
        }
        public string Site_NotExist {
            get {
                return ResourceManager.GetString("Site_NotExist", resourceCulture);
            }
        }
        public string SocketConnect_ConnectionExist {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionExist", resourceCulture);
            }
        }
        public string SocketConnect_ConnectionInvalid {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionInvalid", resourceCulture);
            }
        }
        public string SocketConnect_ConnectionNotRestoreStatus {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionNotRestoreStatus", resourceCulture);
            }
        }
        public string StaffAuthenticationFilter_UserNotLoggedIn {
            get {
                return ResourceManager.GetString("StaffAuthenticationFilter_UserNotLoggedIn", resourceCulture);
            }
        }

        public bool IsDefault {
			get { return false; }
		}

		public override string ToString() {
			return this.Culture.Name;
		}
    }
}
