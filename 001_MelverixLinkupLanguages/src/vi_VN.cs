namespace Melverix.Linkup.Languages {
    /// <summary>
    ///   语言资源
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class vi_VN : ICommonLanguage {

        /// <summary>
        /// Created on first read of ResourceManager and then reused by every property, so all
        /// lookups share one instance per object.
        /// </summary>
        private global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Stays null until the Culture getter runs. Every string property passes this field, not
        /// the Culture property, to GetString. While it is null, ResourceManager resolves each
        /// lookup against the calling thread's CurrentUICulture instead of vi-VN.
        /// </summary>
        private global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// No setup here. The resource manager and the culture are both created lazily on first
        /// use.
        /// </summary>
        public vi_VN() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Resources.ResourceManager ResourceManager {
            // Lazy creation. Each instance builds its own ResourceManager the first time any
            // string is requested.
            get {
                if (resourceMan == null) {
                    // The base name must match the embedded resource's manifest name exactly,
                    // including the hyphen in "vi-VN" where the class name uses an underscore. If
                    // the .resx is renamed or moved to another namespace, lookups fail at run time
                    // with a missing-resource error rather than at compile time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melverix.Linkup.Languages.vi-VN", typeof(vi_VN).Assembly);
                    resourceMan = temp;
                }
                // Never null after the branch above, so callers may chain GetString directly.
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            // Reading this property is what fills resourceCulture. From then on every string
            // lookup on this instance is pinned to vi-VN regardless of the thread's UI culture.
            // ToString reads it, so calling ToString once has the same effect.
            get {
                if (resourceCulture == null) {
                    // "vi-VN" is a standard culture name, so this constructor does not throw for
                    // unknown cultures on a normal runtime.
                    global::System.Globalization.CultureInfo temp = new global::System.Globalization.CultureInfo("vi-VN");
                    resourceCulture = temp;
                }
                // Returns the cached object, so repeated reads and ToString see the same
                // CultureInfo.
                return resourceCulture;
            }
        }

        /// <summary>
        ///   查找类似 Mobile 的本地化字符串。
        /// </summary>
        public string EnumCustomerDeviceType_Mobile {
            get {
                // GetString returns null when the key is absent from both this culture's resources
                // and the neutral fallback. Callers should expect a possible null from every
                // property in this class.
                return ResourceManager.GetString("EnumCustomerDeviceType_Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PC 的本地化字符串。
        /// </summary>
        public string EnumCustomerDeviceType_PC {
            get {
                return ResourceManager.GetString("EnumCustomerDeviceType_PC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unknown 的本地化字符串。
        /// </summary>
        public string EnumCustomerDeviceType_Unknow {
            get {
                // The key is spelled "Unknow", not "Unknown". It must stay that way to match the
                // name in the .resx file. Correcting only one side makes the lookup return null.
                return ResourceManager.GetString("EnumCustomerDeviceType_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Idle 的本地化字符串。
        /// </summary>
        public string EnumCustomerOnlineStatus_Idle {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Talking (%d) 的本地化字符串。
        /// </summary>
        public string EnumCustomerOnlineStatus_Talking {
            get {
                // The text carries a %d placeholder. The caller is expected to replace it with a
                // count, for example "Talking (%d)" with 3 becomes "Talking (3)". This class does
                // no substitution itself.
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Talking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unknown 的本地化字符串。
        /// </summary>
        public string EnumCustomerOnlineStatus_Unknow {
            get {
                // Same "Unknow" key spelling as the other Unknow entries. Keep the key and the
                // resource name identical.
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Waiting 的本地化字符串。
        /// </summary>
        public string EnumCustomerOnlineStatus_Waiting {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 All 的本地化字符串。
        /// </summary>
        public string EnumCustomerSideHistory_All {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 None 的本地化字符串。
        /// </summary>
        public string EnumCustomerSideHistory_None {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Only Mobile 的本地化字符串。
        /// </summary>
        public string EnumCustomerSideHistory_OnlyMobile {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_OnlyMobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Only PC 的本地化字符串。
        /// </summary>
        public string EnumCustomerSideHistory_OnlyPC {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_OnlyPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Always 的本地化字符串。
        /// </summary>
        public string EnumFeedbackWhenEndWebChat_Always {
            get {
                return ResourceManager.GetString("EnumFeedbackWhenEndWebChat_Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 None 的本地化字符串。
        /// </summary>
        public string EnumFeedbackWhenEndWebChat_None {
            get {
                return ResourceManager.GetString("EnumFeedbackWhenEndWebChat_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Female 的本地化字符串。
        /// </summary>
        public string EnumGender_Female {
            get {
                return ResourceManager.GetString("EnumGender_Female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Male 的本地化字符串。
        /// </summary>
        public string EnumGender_Male {
            get {
                return ResourceManager.GetString("EnumGender_Male", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unknown 的本地化字符串。
        /// </summary>
        public string EnumGender_Unknow {
            get {
                return ResourceManager.GetString("EnumGender_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Auto（Recommend） 的本地化字符串。
        /// </summary>
        public string EnumLoadingMode_Auto {
            get {
                // The fallback text contains full-width parentheses, "（" and "）". Any code that
                // parses or trims this label must not assume ASCII brackets.
                return ResourceManager.GetString("EnumLoadingMode_Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Manual（Deprecated） 的本地化字符串。
        /// </summary>
        public string EnumLoadingMode_Manual {
            get {
                return ResourceManager.GetString("EnumLoadingMode_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Bar 的本地化字符串。
        /// </summary>
        public string EnumMiniWebChatCollapsedStyle_Bar {
            get {
                return ResourceManager.GetString("EnumMiniWebChatCollapsedStyle_Bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Icon 的本地化字符串。
        /// </summary>
        public string EnumMiniWebChatCollapsedStyle_Icon {
            get {
                return ResourceManager.GetString("EnumMiniWebChatCollapsedStyle_Icon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 LeftBottom 的本地化字符串。
        /// </summary>
        public string EnumMiniWebChatPosition_LeftBottom {
            get {
                return ResourceManager.GetString("EnumMiniWebChatPosition_LeftBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RightBottom 的本地化字符串。
        /// </summary>
        public string EnumMiniWebChatPosition_RightBottom {
            get {
                return ResourceManager.GetString("EnumMiniWebChatPosition_RightBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Android 的本地化字符串。
        /// </summary>
        public string EnumOSType_Android {
            get {
                return ResourceManager.GetString("EnumOSType_Android", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 IOS 的本地化字符串。
        /// </summary>
        public string EnumOSType_IOS {
            get {
                return ResourceManager.GetString("EnumOSType_IOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Linux 的本地化字符串。
        /// </summary>
        public string EnumOSType_Linux {
            get {
                return ResourceManager.GetString("EnumOSType_Linux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Macintosh 的本地化字符串。
        /// </summary>
        public string EnumOSType_Macintosh {
            get {
                return ResourceManager.GetString("EnumOSType_Macintosh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unknown 的本地化字符串。
        /// </summary>
        public string EnumOSType_Unknow {
            get {
                return ResourceManager.GetString("EnumOSType_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Windows 的本地化字符串。
        /// </summary>
        public string EnumOSType_Windows {
            get {
                return ResourceManager.GetString("EnumOSType_Windows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 WindowsPhone 的本地化字符串。
        /// </summary>
        public string EnumOSType_WindowsPhone {
            get {
                return ResourceManager.GetString("EnumOSType_WindowsPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 External API接口 的本地化字符串。
        /// </summary>
        public string EnumRobotMode_ExternalApi {
            get {
                // The fallback text for this key and the two robot-mode keys below mixes in
                // Chinese. The value actually returned depends on what the vi-VN resource holds
                // for the key.
                return ResourceManager.GetString("EnumRobotMode_ExternalApi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不使用 的本地化字符串。
        /// </summary>
        public string EnumRobotMode_None {
            get {
                return ResourceManager.GetString("EnumRobotMode_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 系统内置 的本地化字符串。
        /// </summary>
        public string EnumRobotMode_System {
            get {
                return ResourceManager.GetString("EnumRobotMode_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Customer Started 的本地化字符串。
        /// </summary>
        public string EnumSessionStartType_CustomerStarted {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Customer Started No Reception 的本地化字符串。
        /// </summary>
        public string EnumSessionStartType_CustomerStartedNoReception {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStartedNoReception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Customer Started Reject 的本地化字符串。
        /// </summary>
        public string EnumSessionStartType_CustomerStartedReject {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStartedReject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Staff Direct Started 的本地化字符串。
        /// </summary>
        public string EnumSessionStartType_StaffDirectStart {
            get {
                return ResourceManager.GetString("EnumSessionStartType_StaffDirectStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Staff Started By Leave Message 的本地化字符串。
        /// </summary>
        public string EnumSessionStartType_StaffLeaveMessage {
            get {
                return ResourceManager.GetString("EnumSessionStartType_StaffLeaveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Visit Form 的本地化字符串。
        /// </summary>
        public string EnumSessionStartType_Visit {
            get {
                return ResourceManager.GetString("EnumSessionStartType_Visit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Always 的本地化字符串。
        /// </summary>
        public string EnumShowAutoGreetings_Always {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Never 的本地化字符串。
        /// </summary>
        public string EnumShowAutoGreetings_None {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Only staff online 的本地化字符串。
        /// </summary>
        public string EnumShowAutoGreetings_OnlyStaffOnline {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_OnlyStaffOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Busy%text%（%d） 的本地化字符串。
        /// </summary>
        public string EnumStaffOnlineStatus_Busy {
            get {
                // Two placeholders. %text% is replaced by an extra status note and %d by a count,
                // for example "Busy%text%（%d）" with " - away" and 2 gives "Busy - away（2）". Either
                // token left unreplaced shows up literally in the UI. The count uses full-width
                // parentheses.
                return ResourceManager.GetString("EnumStaffOnlineStatus_Busy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Idle%text% 的本地化字符串。
        /// </summary>
        public string EnumStaffOnlineStatus_Idle {
            get {
                // Carries %text% only, with no count. Substitute an empty string when there is no
                // note, so the label does not show the raw token.
                return ResourceManager.GetString("EnumStaffOnlineStatus_Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Leave%text% 的本地化字符串。
        /// </summary>
        public string EnumStaffOnlineStatus_Leave {
            get {
                // Carries %text% only, handled the same way as the Idle status.
                return ResourceManager.GetString("EnumStaffOnlineStatus_Leave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Talking (%d)%text% 的本地化字符串。
        /// </summary>
        public string EnumStaffOnlineStatus_Talking {
            get {
                // %d comes before %text% here. Callers that substitute by position rather than by
                // token will mix up the values.
                return ResourceManager.GetString("EnumStaffOnlineStatus_Talking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Unknown 的本地化字符串。
        /// </summary>
        public string EnumStaffOnlineStatus_Unknow {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 All 的本地化字符串。
        /// </summary>
        public string EnumTrueFalseAndAll_All {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 False 的本地化字符串。
        /// </summary>
        public string EnumTrueFalseAndAll_False {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 True 的本地化字符串。
        /// </summary>
        public string EnumTrueFalseAndAll_True {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Always 的本地化字符串。
        /// </summary>
        public string EnumWebChatAutoExpand_Always {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Never 的本地化字符串。
        /// </summary>
        public string EnumWebChatAutoExpand_None {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Only staff online 的本地化字符串。
        /// </summary>
        public string EnumWebChatAutoExpand_OnlyStaffOnline {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_OnlyStaffOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 LogoAndTitle 的本地化字符串。
        /// </summary>
        public string EnumWebChatLogoAndTitleDisplayMode_All {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OnlyLogo 的本地化字符串。
        /// </summary>
        public string EnumWebChatLogoAndTitleDisplayMode_OnlyLogo {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_OnlyLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 OnlyTitle 的本地化字符串。
        /// </summary>
        public string EnumWebChatLogoAndTitleDisplayMode_OnlyTitle {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_OnlyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Popup window 的本地化字符串。
        /// </summary>
        public string EnumWebChatWindowOpenMode_NewPopupWindow {
            get {
                return ResourceManager.GetString("EnumWebChatWindowOpenMode_NewPopupWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 New browser window 的本地化字符串。
        /// </summary>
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

        /// <summary>
        ///   查找类似 de 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_de {
            get {
                // The key suffix is a short language code and uses an underscore where a region
                // follows, as in pt_br and zh_cn. Callers that build these keys from codes must
                // match that form.
                return ResourceManager.GetString("IPLocationLanguage_de", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 en 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_en {
            get {
                return ResourceManager.GetString("IPLocationLanguage_en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 es 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_es {
            get {
                return ResourceManager.GetString("IPLocationLanguage_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 fr 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_fr {
            get {
                return ResourceManager.GetString("IPLocationLanguage_fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ja 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_ja {
            get {
                return ResourceManager.GetString("IPLocationLanguage_ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 pt_br 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_pt_br {
            get {
                // The region part is lower case with an underscore, unlike the LanguageName_*
                // keys, which use upper case, as in pt_PT.
                return ResourceManager.GetString("IPLocationLanguage_pt_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 ru 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_ru {
            get {
                return ResourceManager.GetString("IPLocationLanguage_ru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 zh_cn 的本地化字符串。
        /// </summary>
        public string IPLocationLanguage_zh_cn {
            get {
                return ResourceManager.GetString("IPLocationLanguage_zh_cn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Automatic (%name%) 的本地化字符串。
        /// </summary>
        public string LanguageName_auto {
            get {
                // %name% is meant to be replaced with the resolved language's display name, for
                // example "Automatic (English (US))".
                return ResourceManager.GetString("LanguageName_auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 English (US) 的本地化字符串。
        /// </summary>
        public string LanguageName_en_US {
            get {
                return ResourceManager.GetString("LanguageName_en_US", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Spanish 的本地化字符串。
        /// </summary>
        public string LanguageName_es_ES {
            get {
                return ResourceManager.GetString("LanguageName_es_ES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Filipino 的本地化字符串。
        /// </summary>
        public string LanguageName_fil_PH {
            get {
                return ResourceManager.GetString("LanguageName_fil_PH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Indonesian 的本地化字符串。
        /// </summary>
        public string LanguageName_id_ID {
            get {
                return ResourceManager.GetString("LanguageName_id_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Japanese 的本地化字符串。
        /// </summary>
        public string LanguageName_ja_JP {
            get {
                return ResourceManager.GetString("LanguageName_ja_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Korean 的本地化字符串。
        /// </summary>
        public string LanguageName_ko_KR {
            get {
                return ResourceManager.GetString("LanguageName_ko_KR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Not translated [-1] 的本地化字符串。
        /// </summary>
        public string LanguageName_original {
            get {
                // The bracketed -1 is part of the text itself and is returned unchanged.
                return ResourceManager.GetString("LanguageName_original", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Portuguese 的本地化字符串。
        /// </summary>
        public string LanguageName_pt_PT {
            get {
                return ResourceManager.GetString("LanguageName_pt_PT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Russian 的本地化字符串。
        /// </summary>
        public string LanguageName_ru_RU {
            get {
                return ResourceManager.GetString("LanguageName_ru_RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Thai 的本地化字符串。
        /// </summary>
        public string LanguageName_th_TH {
            get {
                return ResourceManager.GetString("LanguageName_th_TH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Turkish 的本地化字符串。
        /// </summary>
        public string LanguageName_tr_TR {
            get {
                return ResourceManager.GetString("LanguageName_tr_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ukrainian 的本地化字符串。
        /// </summary>
        public string LanguageName_uk_UA {
            get {
                return ResourceManager.GetString("LanguageName_uk_UA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Vietnamese 的本地化字符串。
        /// </summary>
        public string LanguageName_vi_VN {
            get {
                return ResourceManager.GetString("LanguageName_vi_VN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 简体中文 的本地化字符串。
        /// </summary>
        public string LanguageName_zh_CHS {
            get {
                // The keys use the legacy zh_CHS and zh_CHT names, not zh_CN or zh_TW. The key
                // must match the resource name exactly.
                return ResourceManager.GetString("LanguageName_zh_CHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 繁体中文 的本地化字符串。
        /// </summary>
        public string LanguageName_zh_CHT {
            get {
                return ResourceManager.GetString("LanguageName_zh_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号或密码错误。 的本地化字符串。
        /// </summary>
        public string Login_AccountOrPasswordInvalid {
            get {
                return ResourceManager.GetString("Login_AccountOrPasswordInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账号 %s 已被移除，请联系管理员。 的本地化字符串。
        /// </summary>
        public string Login_AccountRemoved {
            get {
                // %s stands for the account name and must be substituted by the caller before the
                // text is shown.
                return ResourceManager.GetString("Login_AccountRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 您已经在另一台设备登录。 的本地化字符串。
        /// </summary>
        public string Login_AlreadyLoggedIn {
            get {
                return ResourceManager.GetString("Login_AlreadyLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 域名已被移除。 的本地化字符串。
        /// </summary>
        public string Login_DomainRemoved {
            get {
                return ResourceManager.GetString("Login_DomainRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请输入您被分配的站点编码。 的本地化字符串。
        /// </summary>
        public string Login_NeedSiteCode {
            get {
                return ResourceManager.GetString("Login_NeedSiteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有权限从此设备登录。 的本地化字符串。
        /// </summary>
        public string Login_NoPermissionToLoginClient {
            get {
                return ResourceManager.GetString("Login_NoPermissionToLoginClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有权限从此站点登录。 的本地化字符串。
        /// </summary>
        public string Login_NoPermissionToLoginSite {
            get {
                return ResourceManager.GetString("Login_NoPermissionToLoginSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 站点不存在，请检查站点编码是否正确。 的本地化字符串。
        /// </summary>
        public string Login_SiteCodeNotExist {
            get {
                return ResourceManager.GetString("Login_SiteCodeNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 站点已被移除，登录失败。 的本地化字符串。
        /// </summary>
        public string Login_SiteRemoved {
            get {
                return ResourceManager.GetString("Login_SiteRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 账户未分配站点，无法登录。 的本地化字符串。
        /// </summary>
        public string Login_StaffContextNotExist {
            get {
                return ResourceManager.GetString("Login_StaffContextNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前站点超出域名数 开启域名检查后，无法进行访问 的本地化字符串。
        /// </summary>
        public string ServerStatus_DomainCountExceeded {
            get {
                // Each ServerStatus_* text is a full sentence meant for display. None of them has
                // a placeholder, so no substitution is needed.
                return ResourceManager.GetString("ServerStatus_DomainCountExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 授权的域名和当前网站域名不符 开启域名检查后，无法进行访问 的本地化字符串。
        /// </summary>
        public string ServerStatus_DomainNotAuthorized {
            get {
                return ResourceManager.GetString("ServerStatus_DomainNotAuthorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 服务授权已经过期 的本地化字符串。
        /// </summary>
        public string ServerStatus_LicenseExpired {
            get {
                return ResourceManager.GetString("ServerStatus_LicenseExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 站点现已停止服务 的本地化字符串。
        /// </summary>
        public string ServerStatus_NoRunning {
            get {
                return ResourceManager.GetString("ServerStatus_NoRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前账户超出站点数，无法登录 的本地化字符串。
        /// </summary>
        public string ServerStatus_SiteCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_SiteCountExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前账户超出客服数，无法登录 的本地化字符串。
        /// </summary>
        public string ServerStatus_StaffCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_StaffCountExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 站点不存在，请刷新页面后重试 的本地化字符串。
        /// </summary>
        public string Site_NotExist {
            get {
                // Returned as-is. The text asks the user to refresh the page, so it suits
                // page-facing callers.
                return ResourceManager.GetString("Site_NotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 连接已存在。 的本地化字符串。
        /// </summary>
        public string SocketConnect_ConnectionExist {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 连接已失效，请重新登录。 的本地化字符串。
        /// </summary>
        public string SocketConnect_ConnectionInvalid {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 对应的连接不在恢复状态。 的本地化字符串。
        /// </summary>
        public string SocketConnect_ConnectionNotRestoreStatus {
            get {
                // One of three connection-state messages. Each maps to a distinct key, so callers
                // must pick the key that matches the actual socket condition.
                return ResourceManager.GetString("SocketConnect_ConnectionNotRestoreStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 未验证的客服员。 的本地化字符串。
        /// </summary>
        public string StaffAuthenticationFilter_UserNotLoggedIn {
            get {
                return ResourceManager.GetString("StaffAuthenticationFilter_UserNotLoggedIn", resourceCulture);
            }
        }
        /// <summary>
        /// Always false for this language, so it never counts as the default language set.
        /// </summary>
        public bool IsDefault {
            get {
                return false;
            }
        }

        /// <summary>
        /// Returns the culture name "vi-VN", with a hyphen, not the class name vi_VN.
        /// </summary>
        public override string ToString()
        {
            // Goes through the Culture property, so the first call also pins later string lookups
            // on this instance to vi-VN.
            return this.Culture.Name;
        }
    }
}
