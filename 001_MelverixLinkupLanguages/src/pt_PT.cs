#pragma warning disable 1591

namespace Melverix.Linkup.Languages {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um membro, edite o ficheiro .ResX e execute novamente o ResGen
    // com a opção /str, ou recrie o projecto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class pt_PT : ICommonLanguage {
        
        /// <summary>
        /// Stays null until ResourceManager is first read. No other member assigns it.
        /// </summary>
        private global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is first read. The property getters below pass this field as it
        /// stands, so a null value here changes which culture they resolve.
        /// </summary>
        private global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is public and parameterless so that callers can create this class
        /// through ICommonLanguage without arguments. All state is filled lazily on first use.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public pt_PT() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first use and then reused for the life of this
                // instance. Each pt_PT instance builds its own manager because the field is per
                // instance, not static.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest name of the embedded pt-PT resources
                    // in this assembly. If the .resx is renamed or moved to another namespace and
                    // this string is not changed with it, the first GetString call throws
                    // MissingManifestResourceException instead of returning text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melverix.Linkup.Languages.pt-PT", typeof(pt_PT).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            get {
                // The same lazy pattern as ResourceManager. Once set, the culture is never
                // replaced, so "pt-PT" is fixed for this instance.
                if (object.ReferenceEquals(resourceCulture, null)) {
                    // "pt-PT" is a standard culture name, so this constructor does not throw on
                    // .NET Standard 2.0 hosts that carry culture data. Its Name, "pt-PT", is what
                    // ToString returns.
                    global::System.Globalization.CultureInfo temp = new global::System.Globalization.CultureInfo("pt-PT");
                    resourceCulture = temp;
                }
                return resourceCulture;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDA.
        /// </summary>
        public string EnumCustomerDeviceType_Mobile {
            get {
                // Every lookup passes the resourceCulture field, not the Culture property. The
                // field stays null until Culture is read, for example by ToString, and with a null
                // culture GetString resolves against the calling thread's CurrentUICulture. Until
                // then these properties can return text for whatever UI culture the thread has
                // rather than pt-PT.
                return ResourceManager.GetString("EnumCustomerDeviceType_Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desktop.
        /// </summary>
        public string EnumCustomerDeviceType_PC {
            get {
                // Key strings are matched exactly and case-sensitively against the .resx entries.
                // If a key is missing from both the pt-PT resources and the neutral fallback,
                // GetString returns null rather than throwing, so callers may receive null.
                return ResourceManager.GetString("EnumCustomerDeviceType_PC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public string EnumCustomerDeviceType_Unknow {
            get {
                // The key keeps the spelling "Unknow", and the same spelling is used by every
                // *_Unknow property in this class. The resource entry carries the same name, so
                // renaming the property alone is harmless, but changing this string without
                // changing the .resx makes the lookup return null.
                return ResourceManager.GetString("EnumCustomerDeviceType_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idle.
        /// </summary>
        public string EnumCustomerOnlineStatus_Idle {
            get {
                // Customer online-status texts. Each key pairs an enum name with a member name,
                // separated by an underscore, and that pair must stay aligned with the resource
                // entries.
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Talking.
        /// </summary>
        public string EnumCustomerOnlineStatus_Talking {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Talking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public string EnumCustomerOnlineStatus_Unknow {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting.
        /// </summary>
        public string EnumCustomerOnlineStatus_Waiting {
            get {
                return ResourceManager.GetString("EnumCustomerOnlineStatus_Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public string EnumCustomerSideHistory_All {
            get {
                // The history options include All, None, OnlyMobile and OnlyPC, and each is looked
                // up by its own key. Adding an option means adding both a resource entry and a
                // property here.
                return ResourceManager.GetString("EnumCustomerSideHistory_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public string EnumCustomerSideHistory_None {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only PDA.
        /// </summary>
        public string EnumCustomerSideHistory_OnlyMobile {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_OnlyMobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Desktop.
        /// </summary>
        public string EnumCustomerSideHistory_OnlyPC {
            get {
                return ResourceManager.GetString("EnumCustomerSideHistory_OnlyPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ask always.
        /// </summary>
        public string EnumFeedbackWhenEndWebChat_Always {
            get {
                // The feedback, auto-greeting and auto-expand options all use "None" as the key
                // suffix for the off state and "Always" for the on state.
                return ResourceManager.GetString("EnumFeedbackWhenEndWebChat_Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not ask.
        /// </summary>
        public string EnumFeedbackWhenEndWebChat_None {
            get {
                return ResourceManager.GetString("EnumFeedbackWhenEndWebChat_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Female.
        /// </summary>
        public string EnumGender_Female {
            get {
                return ResourceManager.GetString("EnumGender_Female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Male.
        /// </summary>
        public string EnumGender_Male {
            get {
                return ResourceManager.GetString("EnumGender_Male", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public string EnumGender_Unknow {
            get {
                return ResourceManager.GetString("EnumGender_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic modeao Account Permissions.
        /// </summary>
        public string EnumLoadingMode_Auto {
            get {
                // The text shown in the summary comment comes from the resource file as it stands.
                // This property returns exactly what the resource holds, with no trimming or
                // correction.
                return ResourceManager.GetString("EnumLoadingMode_Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual mode.
        /// </summary>
        public string EnumLoadingMode_Manual {
            get {
                return ResourceManager.GetString("EnumLoadingMode_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar.
        /// </summary>
        public string EnumMiniWebChatCollapsedStyle_Bar {
            get {
                return ResourceManager.GetString("EnumMiniWebChatCollapsedStyle_Bar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icon.
        /// </summary>
        public string EnumMiniWebChatCollapsedStyle_Icon {
            get {
                return ResourceManager.GetString("EnumMiniWebChatCollapsedStyle_Icon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Botton left.
        /// </summary>
        public string EnumMiniWebChatPosition_LeftBottom {
            get {
                // The key says LeftBottom while the summary reads "Botton left". The lookup
                // depends only on the key string, never on the summary wording.
                return ResourceManager.GetString("EnumMiniWebChatPosition_LeftBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom right.
        /// </summary>
        public string EnumMiniWebChatPosition_RightBottom {
            get {
                return ResourceManager.GetString("EnumMiniWebChatPosition_RightBottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Android.
        /// </summary>
        public string EnumOSType_Android {
            get {
                return ResourceManager.GetString("EnumOSType_Android", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IOS.
        /// </summary>
        public string EnumOSType_IOS {
            get {
                return ResourceManager.GetString("EnumOSType_IOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linux.
        /// </summary>
        public string EnumOSType_Linux {
            get {
                return ResourceManager.GetString("EnumOSType_Linux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Macintosh.
        /// </summary>
        public string EnumOSType_Macintosh {
            get {
                return ResourceManager.GetString("EnumOSType_Macintosh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public string EnumOSType_Unknow {
            get {
                return ResourceManager.GetString("EnumOSType_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows.
        /// </summary>
        public string EnumOSType_Windows {
            get {
                return ResourceManager.GetString("EnumOSType_Windows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows Phone.
        /// </summary>
        public string EnumOSType_WindowsPhone {
            get {
                return ResourceManager.GetString("EnumOSType_WindowsPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External API.
        /// </summary>
        public string EnumRobotMode_ExternalApi {
            get {
                return ResourceManager.GetString("EnumRobotMode_ExternalApi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public string EnumRobotMode_None {
            get {
                return ResourceManager.GetString("EnumRobotMode_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inbuilt Robot.
        /// </summary>
        public string EnumRobotMode_System {
            get {
                return ResourceManager.GetString("EnumRobotMode_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The customer proactively initiated a session.
        /// </summary>
        public string EnumSessionStartType_CustomerStarted {
            get {
                // Session start-type texts are full sentences rather than short labels. Any layout
                // that shows them must allow for their length.
                return ResourceManager.GetString("EnumSessionStartType_CustomerStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user has initiated a session and no staff from the group is in the online or away state.
        /// </summary>
        public string EnumSessionStartType_CustomerStartedNoReception {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStartedNoReception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user proactively initiated a dialogue, but it was rejected by the staff.
        /// </summary>
        public string EnumSessionStartType_CustomerStartedReject {
            get {
                return ResourceManager.GetString("EnumSessionStartType_CustomerStartedReject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Have staff initiated a session directly.
        /// </summary>
        public string EnumSessionStartType_StaffDirectStart {
            get {
                return ResourceManager.GetString("EnumSessionStartType_StaffDirectStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Staff Leave Message.
        /// </summary>
        public string EnumSessionStartType_StaffLeaveMessage {
            get {
                return ResourceManager.GetString("EnumSessionStartType_StaffLeaveMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visit session.
        /// </summary>
        public string EnumSessionStartType_Visit {
            get {
                return ResourceManager.GetString("EnumSessionStartType_Visit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        public string EnumShowAutoGreetings_Always {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not display.
        /// </summary>
        public string EnumShowAutoGreetings_None {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display only when staff are online.
        /// </summary>
        public string EnumShowAutoGreetings_OnlyStaffOnline {
            get {
                return ResourceManager.GetString("EnumShowAutoGreetings_OnlyStaffOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Busy.
        /// </summary>
        public string EnumStaffOnlineStatus_Busy {
            get {
                // Staff status keys reuse the customer status member names Idle, Talking and
                // Unknow, but they resolve to separate entries. For example, Staff Idle reads
                // "Online (available)" while Customer Idle reads "Idle".
                return ResourceManager.GetString("EnumStaffOnlineStatus_Busy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online (available).
        /// </summary>
        public string EnumStaffOnlineStatus_Idle {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline.
        /// </summary>
        public string EnumStaffOnlineStatus_Leave {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Leave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Talking.
        /// </summary>
        public string EnumStaffOnlineStatus_Talking {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Talking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public string EnumStaffOnlineStatus_Unknow {
            get {
                return ResourceManager.GetString("EnumStaffOnlineStatus_Unknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public string EnumTrueFalseAndAll_All {
            get {
                // The TrueFalseAndAll texts are a three-way filter. All is kept separate from the
                // True and False entries, so each of the three states has its own key.
                return ResourceManager.GetString("EnumTrueFalseAndAll_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Selected.
        /// </summary>
        public string EnumTrueFalseAndAll_False {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected.
        /// </summary>
        public string EnumTrueFalseAndAll_True {
            get {
                return ResourceManager.GetString("EnumTrueFalseAndAll_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand always.
        /// </summary>
        public string EnumWebChatAutoExpand_Always {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_Always", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not expand.
        /// </summary>
        public string EnumWebChatAutoExpand_None {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only expand when staff are online.
        /// </summary>
        public string EnumWebChatAutoExpand_OnlyStaffOnline {
            get {
                return ResourceManager.GetString("EnumWebChatAutoExpand_OnlyStaffOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo and title.
        /// </summary>
        public string EnumWebChatLogoAndTitleDisplayMode_All {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only display logo.
        /// </summary>
        public string EnumWebChatLogoAndTitleDisplayMode_OnlyLogo {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_OnlyLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display title only.
        /// </summary>
        public string EnumWebChatLogoAndTitleDisplayMode_OnlyTitle {
            get {
                return ResourceManager.GetString("EnumWebChatLogoAndTitleDisplayMode_OnlyTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open a popup window.
        /// </summary>
        public string EnumWebChatWindowOpenMode_NewPopupWindow {
            get {
                return ResourceManager.GetString("EnumWebChatWindowOpenMode_NewPopupWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open in a new browser window.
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
        ///   Looks up a localized string similar to German.
        /// </summary>
        public string IPLocationLanguage_de {
            get {
                // IPLocationLanguage keys use lowercase codes with underscores, such as pt_br and
                // zh_cn. LanguageName keys use region-suffixed forms such as pt_PT and zh_CHS. The
                // two groups are separate sets of entries and do not share resources.
                return ResourceManager.GetString("IPLocationLanguage_de", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        public string IPLocationLanguage_en {
            get {
                return ResourceManager.GetString("IPLocationLanguage_en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spanish.
        /// </summary>
        public string IPLocationLanguage_es {
            get {
                return ResourceManager.GetString("IPLocationLanguage_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French.
        /// </summary>
        public string IPLocationLanguage_fr {
            get {
                return ResourceManager.GetString("IPLocationLanguage_fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese.
        /// </summary>
        public string IPLocationLanguage_ja {
            get {
                return ResourceManager.GetString("IPLocationLanguage_ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brazilian Portuguese.
        /// </summary>
        public string IPLocationLanguage_pt_br {
            get {
                return ResourceManager.GetString("IPLocationLanguage_pt_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Russian.
        /// </summary>
        public string IPLocationLanguage_ru {
            get {
                return ResourceManager.GetString("IPLocationLanguage_ru", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chinese.
        /// </summary>
        public string IPLocationLanguage_zh_cn {
            get {
                return ResourceManager.GetString("IPLocationLanguage_zh_cn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Follow the system language.
        /// </summary>
        public string LanguageName_auto {
            get {
                // "auto" is a key suffix, not a culture name. It selects the text for following
                // the system language.
                return ResourceManager.GetString("LanguageName_auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        public string LanguageName_en_US {
            get {
                return ResourceManager.GetString("LanguageName_en_US", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spanish.
        /// </summary>
        public string LanguageName_es_ES {
            get {
                return ResourceManager.GetString("LanguageName_es_ES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Philippino.
        /// </summary>
        public string LanguageName_fil_PH {
            get {
                return ResourceManager.GetString("LanguageName_fil_PH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indonesian.
        /// </summary>
        public string LanguageName_id_ID {
            get {
                return ResourceManager.GetString("LanguageName_id_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Japanese.
        /// </summary>
        public string LanguageName_ja_JP {
            get {
                return ResourceManager.GetString("LanguageName_ja_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Korean.
        /// </summary>
        public string LanguageName_ko_KR {
            get {
                return ResourceManager.GetString("LanguageName_ko_KR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English (Queue name).
        /// </summary>
        public string LanguageName_original {
            get {
                // "original" is also a key suffix rather than a culture name, and it is looked up
                // like any other entry.
                return ResourceManager.GetString("LanguageName_original", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portuguese.
        /// </summary>
        public string LanguageName_pt_PT {
            get {
                return ResourceManager.GetString("LanguageName_pt_PT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Russian.
        /// </summary>
        public string LanguageName_ru_RU {
            get {
                return ResourceManager.GetString("LanguageName_ru_RU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thai.
        /// </summary>
        public string LanguageName_th_TH {
            get {
                return ResourceManager.GetString("LanguageName_th_TH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turkish.
        /// </summary>
        public string LanguageName_tr_TR {
            get {
                return ResourceManager.GetString("LanguageName_tr_TR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ukrainian.
        /// </summary>
        public string LanguageName_uk_UA {
            get {
                return ResourceManager.GetString("LanguageName_uk_UA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vietnamese.
        /// </summary>
        public string LanguageName_vi_VN {
            get {
                return ResourceManager.GetString("LanguageName_vi_VN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simplified Chinese.
        /// </summary>
        public string LanguageName_zh_CHS {
            get {
                return ResourceManager.GetString("LanguageName_zh_CHS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traditional Chinese.
        /// </summary>
        public string LanguageName_zh_CHT {
            get {
                return ResourceManager.GetString("LanguageName_zh_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect username or password.
        /// </summary>
        public string Login_AccountOrPasswordInvalid {
            get {
                // Login error texts. Each key is looked up on demand, so a missing entry only
                // shows up as null when that particular error is displayed.
                return ResourceManager.GetString("Login_AccountOrPasswordInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account has been stopped or deleted.
        /// </summary>
        public string Login_AccountRemoved {
            get {
                return ResourceManager.GetString("Login_AccountRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This account is logged in using another connection.
        /// </summary>
        public string Login_AlreadyLoggedIn {
            get {
                return ResourceManager.GetString("Login_AlreadyLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The domain name has been stopped or deleted.
        /// </summary>
        public string Login_DomainRemoved {
            get {
                return ResourceManager.GetString("Login_DomainRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer service no. required.
        /// </summary>
        public string Login_NeedSiteCode {
            get {
                return ResourceManager.GetString("Login_NeedSiteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Permissions is not authorized to log in to the client software.
        /// </summary>
        public string Login_NoPermissionToLoginClient {
            get {
                return ResourceManager.GetString("Login_NoPermissionToLoginClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The account does not have permission to log in at that service desk.
        /// </summary>
        public string Login_NoPermissionToLoginSite {
            get {
                return ResourceManager.GetString("Login_NoPermissionToLoginSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to That no. is not exist./headline.
        /// </summary>
        public string Login_SiteCodeNotExist {
            get {
                // The returned text is whatever the resource holds, including any stray characters
                // in it. Callers receive it unchanged.
                return ResourceManager.GetString("Login_SiteCodeNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The service desk has been stopped or deleted.
        /// </summary>
        public string Login_SiteRemoved {
            get {
                return ResourceManager.GetString("Login_SiteRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This server is not installed on the account.
        /// </summary>
        public string Login_StaffContextNotExist {
            get {
                return ResourceManager.GetString("Login_StaffContextNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This server cannot open more arcs for the new website.
        /// </summary>
        public string ServerStatus_DomainCountExceeded {
            get {
                // ServerStatus texts describe server-side limits and license state. They are
                // returned as plain strings with no format placeholders, so callers do not need to
                // pass them through string.Format.
                return ResourceManager.GetString("ServerStatus_DomainCountExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server doesnt have permission use that website for online customer service.
        /// </summary>
        public string ServerStatus_DomainNotAuthorized {
            get {
                return ResourceManager.GetString("ServerStatus_DomainNotAuthorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license for the server has been expired. Please contact the system administrator.
        /// </summary>
        public string ServerStatus_LicenseExpired {
            get {
                return ResourceManager.GetString("ServerStatus_LicenseExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server has stopped operating.
        /// </summary>
        public string ServerStatus_NoRunning {
            get {
                return ResourceManager.GetString("ServerStatus_NoRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This server cannot open more service desks.
        /// </summary>
        public string ServerStatus_SiteCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_SiteCountExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This server cannot open more Account Permissions.
        /// </summary>
        public string ServerStatus_StaffCountExceeded {
            get {
                return ResourceManager.GetString("ServerStatus_StaffCountExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The service no. does not exist.
        /// </summary>
        public string Site_NotExist {
            get {
                return ResourceManager.GetString("Site_NotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connection has already been established.
        /// </summary>
        public string SocketConnect_ConnectionExist {
            get {
                // SocketConnect texts report connection-state errors, with one key per condition.
                return ResourceManager.GetString("SocketConnect_ConnectionExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid connection.
        /// </summary>
        public string SocketConnect_ConnectionInvalid {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This connection does not support reconnection.
        /// </summary>
        public string SocketConnect_ConnectionNotRestoreStatus {
            get {
                return ResourceManager.GetString("SocketConnect_ConnectionNotRestoreStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current login has been logged out.
        /// </summary>
        public string StaffAuthenticationFilter_UserNotLoggedIn {
            get {
                // This text is also fetched by key on every read, and nothing here caches it. A
                // changed resource therefore takes effect without any change to this class.
                return ResourceManager.GetString("StaffAuthenticationFilter_UserNotLoggedIn", resourceCulture);
            }
        }

        /// <summary>
        /// This language never reports itself as the default. Code that chooses a fallback through
        /// ICommonLanguage must find it among the other implementations.
        /// </summary>
        public bool IsDefault { get { return false; } }

        public override string ToString() {
            // Reading Culture here also fills resourceCulture. After the first ToString call,
            // every property on this instance looks up pt-PT explicitly instead of following the
            // thread's CurrentUICulture.
            return Culture.Name;
        }
    }
}
