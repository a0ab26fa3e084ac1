/*
 * Declares a read-only contract that hands callers a ResourceManager, a CultureInfo, a long run of
 * named string properties and one boolean, IsDefault. The interface holds no logic: every value
 * comes from whichever class implements it. Every member is get-only, so nothing can be assigned
 * through this type. Code written against the interface can be given any implementation. Each
 * member is read on its own, with no required order of calls and no state shared between members
 * at this level.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace Melverix.Linkup.Client.Languages
{
    /// <summary>
    /// A class that implements this interface must provide a getter for every member below. Adding
    /// or removing a member here changes what every implementation has to compile against. Renaming
    /// a member also breaks each caller that refers to it in code.
    /// </summary>
    public interface IShellLanguage
    {
        /// <summary>
        /// EditorBrowsable with Advanced is only a hint to code editors, which may leave the member
        /// out of completion lists depending on their settings. It changes nothing at compile time
        /// or run time, so the property can still be called and must still be implemented. Together
        /// with Culture below, ResourceManager.GetString(name, Culture) looks up a named entry for
        /// that culture. When that culture has no entry, the resource manager falls back through
        /// parent cultures to its neutral resources.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ResourceManager ResourceManager { get; }
        /// <summary>
        /// Culture carries the same editor-only hint as ResourceManager. A CultureInfo also governs
        /// culture-sensitive formatting, so a caller can pass it to string.Format or ToString when
        /// it needs numbers or dates formatted for the same culture.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        CultureInfo Culture { get; }
        /// <summary>
        /// From here the string members are listed in name order, so names that share a prefix sit
        /// together, such as Controls_PagingBar_ or Shell_LoginView_; only IsDefault comes last,
        /// outside that order. Member order in an interface has no effect on behaviour, but placing
        /// a new member by its name keeps the list searchable. The signatures put no limit on what
        /// a getter returns, so whether a value may be empty is decided by each implementation.
        /// </summary>
        string AllFiles { get; }
        /// <summary>
        /// Short names such as Cancel, Close and OK also appear under group prefixes, for example
        /// Core_SetupView_Close or Core_StaffChooseView_OK. The bare member and each prefixed
        /// member are separate, so changing what one returns leaves the others as they are, unless
        /// an implementation makes them share a value.
        /// </summary>
        string Cancel { get; }
        string Choose { get; }
        string ClientCoreDialogMessageViewWarning { get; }
        string Close { get; }
        string ConnectMode_HTTP { get; }
        string ConnectMode_TCP { get; }
        string Controls_BusyCover_DefaultText { get; }
        string Controls_HtmlEditor_Original { get; }
        string Controls_HtmlEditor_Original_Tooltip { get; }
        string Controls_HtmlEditor_TranslatedAs { get; }
        string Controls_HtmlEditor_Translating { get; }
        string Controls_HtmlEditor_TranslationFailed { get; }
        string Controls_NotEmptyValidationRule_NoEmpty { get; }
        string Controls_NumberRangeValidationRule_Invalid { get; }
        string Controls_NumberRangeValidationRule_Maximum { get; }
        string Controls_NumberRangeValidationRule_Minimum { get; }
        /// <summary>
        /// Several members differ only in a trailing digit, such as CurrentPage1 and CurrentPage2
        /// here, or Title and Title2 further down. Each one is its own member with its own getter,
        /// so an implementation must supply both and a caller must name the one it wants.
        /// </summary>
        string Controls_PagingBar_CurrentPage1 { get; }
        string Controls_PagingBar_CurrentPage2 { get; }
        string Controls_PagingBar_FirstPage { get; }
        string Controls_PagingBar_LastPage { get; }
        string Controls_PagingBar_PageDown { get; }
        string Controls_PagingBar_PageSize1 { get; }
        string Controls_PagingBar_PageSize2 { get; }
        string Controls_PagingBar_PageUp { get; }
        string Controls_PagingBar_TotalPage1 { get; }
        string Controls_PagingBar_TotalPage2 { get; }
        string Core_CustomerNameBox_Clear { get; }
        string Core_DialogMessageFileUploadView_Cancel { get; }
        string Core_DialogMessageFileUploadView_Notice { get; }
        string Core_DialogMessageFileView_Close { get; }
        string Core_DialogMessageFileView_FileName { get; }
        string Core_DialogMessageFileView_Recall { get; }
        string Core_DialogMessageFileView_Size { get; }
        string Core_DialogMessageFileView_Title { get; }
        string Core_DialogMessageFileView_URL { get; }
        string Core_DialogMessageImageView_Close { get; }
        string Core_DialogMessageImageView_Recall { get; }
        string Core_DialogMessageImageView_Title { get; }
        string Core_DialogMessageView_ClearTranslationFailed { get; }
        string Core_DialogMessageView_Close { get; }
        string Core_DialogMessageView_Original { get; }
        string Core_DialogMessageView_Recall { get; }
        string Core_DialogMessageView_Title { get; }
        string Core_DialogMessageView_TranslateFailed { get; }
        string Core_DialogMessageView_Translation { get; }
        string Core_MultiLanguagesGridEditor_LanguageName { get; }
        string Core_MultiLanguagesGridEditor_Value { get; }
        string Core_MultiLanguagesGridEditorCombination_Popup { get; }
        string Core_MultiLanguagesGridEditView_Title { get; }
        string Core_MultipleStaffChooseView_Cancel { get; }
        string Core_MultipleStaffChooseView_DataGrid_Employee { get; }
        string Core_MultipleStaffChooseView_DataGrid_Select { get; }
        string Core_MultipleStaffChooseView_DataGrid_SelectNotice { get; }
        string Core_MultipleStaffChooseView_DataGrid_Status { get; }
        string Core_MultipleStaffChooseView_OK { get; }
        string Core_MultipleStaffChooseView_Title { get; }
        string Core_SendFilesConfirmView_Cancel { get; }
        string Core_SendFilesConfirmView_FileName { get; }
        string Core_SendFilesConfirmView_Path { get; }
        string Core_SendFilesConfirmView_Send { get; }
        string Core_SendFilesConfirmView_Size { get; }
        string Core_SendFilesConfirmView_Title { get; }
        string Core_SendImagesConfirmView_Cancel { get; }
        string Core_SendImagesConfirmView_Send { get; }
        string Core_SendImagesConfirmView_Title { get; }
        string Core_SetupView_Close { get; }
        string Core_SetupView_Save { get; }
        string Core_SimpleUploadView_Notice { get; }
        string Core_SimpleUploadWindow_Title { get; }
        string Core_StaffChooseBox_Clear { get; }
        string Core_StaffChooseBox_Select { get; }
        string Core_StaffChooseView_Cancel { get; }
        string Core_StaffChooseView_DataGrid_Employee { get; }
        string Core_StaffChooseView_DataGrid_Status { get; }
        string Core_StaffChooseView_OK { get; }
        string Core_StaffChooseView_SelectNotice { get; }
        string Core_StaffChooseView_Title { get; }
        string Core_UrlReferrerConverter_Message { get; }
        string Core_WebChatGuideView_CustomerWebChatPage { get; }
        string Core_WebChatGuideView_CustomerWebChatPage_Mobile { get; }
        string Core_WebChatGuideView_CustomerWebChatPage_PC { get; }
        string Core_WebChatGuideView_CustomerWebChatPage_Remark { get; }
        string Core_WebChatGuideView_Title { get; }
        string Customer_CustomerView_DataGrid_AnyDialogue { get; }
        string Customer_CustomerView_DataGrid_Blocked { get; }
        string Customer_CustomerView_DataGrid_BlockedByStaffName { get; }
        string Customer_CustomerView_DataGrid_BlockedTime { get; }
        string Customer_CustomerView_DataGrid_LastDialogueStaffName { get; }
        string Customer_CustomerView_DataGrid_LastDialogueTime { get; }
        string Customer_CustomerView_DataGrid_Name { get; }
        string Customer_CustomerView_DataGrid_Remark { get; }
        string Customer_CustomerView_History { get; }
        string Customer_CustomerView_History_ButtonSearch { get; }
        string Customer_CustomerView_History_Keyword { get; }
        string Customer_CustomerView_Search { get; }
        string Customer_CustomerView_Search_AnyDialogue { get; }
        string Customer_CustomerView_Search_Block { get; }
        string Customer_CustomerView_Search_Keyword { get; }
        string Customer_CustomerView_Search_SearchButton { get; }
        string Customer_CustomerView_Search_Unblock { get; }
        string Customer_CustomerView_SelectedCustomerFirst { get; }
        string Customer_CustomerView_Title { get; }
        string Customer_CustomerView_UnblockConfirm { get; }
        string Customer_MainMenu_Customer { get; }
        string Customer_MainMenu_Session { get; }
        string Display { get; }
        string Enable { get; }
        string EnumLeaveMessageProcessedStatus_All { get; }
        string EnumLeaveMessageProcessedStatus_DeleteConfirm { get; }
        string EnumLeaveMessageProcessedStatus_Processed { get; }
        string EnumLeaveMessageProcessedStatus_SelectMessageFirst { get; }
        string EnumLeaveMessageProcessedStatus_Unprocessed { get; }
        string ForExample { get; }
        string History_HistoryPortalView_Keyword { get; }
        string History_HistoryPortalView_Lockdown { get; }
        string History_HistoryPortalView_LockdownRemark { get; }
        string History_HistoryPortalView_Search { get; }
        string History_HistoryPortalView_Title { get; }
        string History_HistoryView_ContextMenu_RemoveSession { get; }
        string History_HistoryView_ContextMenu_SearchSelected { get; }
        string History_HistoryView_ContextMenu_SearchSelectedCustomer { get; }
        string History_HistoryView_ContextMenu_SearchSelectedCustomer2 { get; }
        string History_HistoryView_DataGrid_Customer { get; }
        string History_HistoryView_DataGrid_CustomerIP { get; }
        string History_HistoryView_DataGrid_CustomerIPDistrict { get; }
        string History_HistoryView_DataGrid_CustomerMessageCount { get; }
        string History_HistoryView_DataGrid_DurationSeconds { get; }
        string History_HistoryView_DataGrid_EndTime { get; }
        string History_HistoryView_DataGrid_FeedbackContent { get; }
        string History_HistoryView_DataGrid_FeedbackStar { get; }
        string History_HistoryView_DataGrid_Staff { get; }
        string History_HistoryView_DataGrid_StaffMessageCount { get; }
        string History_HistoryView_DataGrid_StartTime { get; }
        string History_HistoryView_DataGrid_Type { get; }
        string History_HistoryView_HistoryTab { get; }
        string History_HistoryView_Search { get; }
        string History_HistoryView_Search_Customer { get; }
        string History_HistoryView_Search_HasMessages { get; }
        string History_HistoryView_Search_Keyword { get; }
        string History_HistoryView_Search_Missing { get; }
        string History_HistoryView_Search_SearchButton { get; }
        string History_HistoryView_Search_Staff { get; }
        string History_HistoryView_Search_TimeStart { get; }
        string History_HistoryView_Search_TimeTo { get; }
        string History_HistoryView_SelectedCustomerFirst { get; }
        string History_HistoryView_Title { get; }
        string History_MainMenu_History { get; }
        string History_MainMenu_Session { get; }
        string ImageFile { get; }
        string LeaveMessage_LeaveMessageView_DataGrid_Contact { get; }
        string LeaveMessage_LeaveMessageView_DataGrid_CreateTime { get; }
        string LeaveMessage_LeaveMessageView_DataGrid_CustomerName { get; }
        string LeaveMessage_LeaveMessageView_DataGrid_Name { get; }
        string LeaveMessage_LeaveMessageView_DataGrid_ProcessedStaffName { get; }
        string LeaveMessage_LeaveMessageView_DataGrid_ProcessedTime { get; }
        string LeaveMessage_LeaveMessageView_Delete { get; }
        string LeaveMessage_LeaveMessageView_History { get; }
        string LeaveMessage_LeaveMessageView_History_Keyword { get; }
        string LeaveMessage_LeaveMessageView_History_Search { get; }
        string LeaveMessage_LeaveMessageView_Process_Contact { get; }
        string LeaveMessage_LeaveMessageView_Process_Message { get; }
        string LeaveMessage_LeaveMessageView_Process_Processed { get; }
        string LeaveMessage_LeaveMessageView_Process_ProcessedRemark { get; }
        string LeaveMessage_LeaveMessageView_Process_ProcessedStaff { get; }
        string LeaveMessage_LeaveMessageView_Process_Save { get; }
        string LeaveMessage_LeaveMessageView_Process_SaveRemark { get; }
        string LeaveMessage_LeaveMessageView_Process_Status { get; }
        string LeaveMessage_LeaveMessageView_Search { get; }
        string LeaveMessage_LeaveMessageView_Search_ButtonSearch { get; }
        string LeaveMessage_LeaveMessageView_Search_Keyword { get; }
        string LeaveMessage_LeaveMessageView_Search_ProcessedStaff { get; }
        string LeaveMessage_LeaveMessageView_Search_Status { get; }
        string LeaveMessage_LeaveMessageView_Search_TimeStart { get; }
        string LeaveMessage_LeaveMessageView_Search_TimeTo { get; }
        string LeaveMessage_LeaveMessageView_Title { get; }
        string LeaveMessage_MainMenu_LeaveMessage { get; }
        string LeaveMessage_MainMenu_Session { get; }
        string LoaderSynchronizer_GetConfig { get; }
        string LoaderSynchronizer_GetCustomer { get; }
        string LoaderSynchronizer_GetSillset { get; }
        string LoaderSynchronizer_GetStaff { get; }
        string LoaderSynchronizer_NoCustomerContext { get; }
        /// <summary>
        /// LoginView_PrivatizedVersion and Shell_LoginView_PrivatizedVersion further down are two
        /// separate members. Each needs its own getter, and the two may return different values.
        /// </summary>
        string LoginView_PrivatizedVersion { get; }
        string No { get; }
        string Notice { get; }
        string OK { get; }
        string QuicklyReply_EditQuicklyReplyCategoryView_Cancel { get; }
        string QuicklyReply_EditQuicklyReplyCategoryView_Name { get; }
        string QuicklyReply_EditQuicklyReplyCategoryView_Save { get; }
        string QuicklyReply_EditQuicklyReplyCategoryView_Title { get; }
        string QuicklyReply_FavouriteFileEditView_Cancel { get; }
        string QuicklyReply_FavouriteFileEditView_Description { get; }
        string QuicklyReply_FavouriteFileEditView_Name { get; }
        string QuicklyReply_FavouriteFileEditView_OK { get; }
        string QuicklyReply_FavouriteFileEditView_Share { get; }
        string QuicklyReply_FavouriteFileEditView_Upload { get; }
        string QuicklyReply_FavouriteFileEditView_UploadNotice { get; }
        string QuicklyReply_FavouriteFileEditView_URL { get; }
        string QuicklyReply_FavouriteFileView_Close { get; }
        string QuicklyReply_FavouriteFileView_DataGrid_Description { get; }
        string QuicklyReply_FavouriteFileView_DataGrid_Name { get; }
        string QuicklyReply_FavouriteFileView_DataGrid_Shared { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_CreateTime { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_Description { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_Name { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_NoPreview { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_Size { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_Uploader { get; }
        string QuicklyReply_FavouriteFileView_FileInfo_URL { get; }
        string QuicklyReply_FavouriteFileView_Modify { get; }
        string QuicklyReply_FavouriteFileView_NeedNormalSession { get; }
        string QuicklyReply_FavouriteFileView_NoCloseWindow { get; }
        string QuicklyReply_FavouriteFileView_Personal { get; }
        string QuicklyReply_FavouriteFileView_Remove { get; }
        string QuicklyReply_FavouriteFileView_RemoveOnlyOwner { get; }
        string QuicklyReply_FavouriteFileView_SearchButton { get; }
        string QuicklyReply_FavouriteFileView_SearchLabel { get; }
        string QuicklyReply_FavouriteFileView_Send { get; }
        string QuicklyReply_FavouriteFileView_SendTo { get; }
        string QuicklyReply_FavouriteFileView_Shared { get; }
        string QuicklyReply_FavouriteFileView_Title { get; }
        string QuicklyReply_FavouriteFileView_Upload { get; }
        string QuicklyReply_MainMenu_FavouriteFile { get; }
        string QuicklyReply_MainMenu_QuicklyReply { get; }
        string QuicklyReply_MainMenu_StaffPersonalSettings { get; }
        string QuicklyReply_QuicklyReplyPortalView_Collapse { get; }
        string QuicklyReply_QuicklyReplyPortalView_Expand { get; }
        string QuicklyReply_QuicklyReplyPortalView_FavouriteFile { get; }
        string QuicklyReply_QuicklyReplyPortalView_Modify { get; }
        string QuicklyReply_QuicklyReplyPortalView_Refresh { get; }
        string QuicklyReply_QuicklyReplyPortalView_Title { get; }
        string QuicklyReply_QuicklyReplyView_AddCategory { get; }
        string QuicklyReply_QuicklyReplyView_AddQuicklyReply { get; }
        string QuicklyReply_QuicklyReplyView_Collapse { get; }
        string QuicklyReply_QuicklyReplyView_ContentLengthIncorrect { get; }
        string QuicklyReply_QuicklyReplyView_Expand { get; }
        string QuicklyReply_QuicklyReplyView_Export { get; }
        string QuicklyReply_QuicklyReplyView_Exported { get; }
        string QuicklyReply_QuicklyReplyView_FileFormatIncorrect { get; }
        string QuicklyReply_QuicklyReplyView_Import { get; }
        string QuicklyReply_QuicklyReplyView_ModifyCategory { get; }
        string QuicklyReply_QuicklyReplyView_MoveDown { get; }
        string QuicklyReply_QuicklyReplyView_MoveUp { get; }
        string QuicklyReply_QuicklyReplyView_RemoveCategory { get; }
        string QuicklyReply_QuicklyReplyView_RemoveQuicklyReply { get; }
        string QuicklyReply_QuicklyReplyView_Save { get; }
        string QuicklyReply_QuicklyReplyView_Saved { get; }
        string QuicklyReply_QuicklyReplyView_Title { get; }
        string QuicklyReply_QuicklyReplyView_Title2 { get; }
        string Retry { get; }
        string Robot_CreateRobotItemView_Title2 { get; }
        string Robot_MainMenu_ItemSettings { get; }
        string Robot_MainMenu_RobotSettings { get; }
        string Robot_RobotItemSettingsView_ContentLengthIncorrect { get; }
        string Robot_RobotItemSettingsView_NeedItem { get; }
        string Robot_RobotItemSettingsView_NewItem { get; }
        string Robot_RobotItemSettingsView_ProvidedByInterface { get; }
        string Robot_RobotItemSettingsView_ProvidedByInterface_Save { get; }
        string Robot_RobotItemSettingsView_ProvidedByInterface_Url { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_AddRobot { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_AddRootRobot { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_Collapse { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_Expand { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_MoveDown { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_MoveUp { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_Remvoe { get; }
        string Robot_RobotItemSettingsView_ProvidedBySystem_Save { get; }
        string Robot_RobotItemSettingsView_RemoveConfirm { get; }
        string Robot_RobotItemSettingsView_Saved { get; }
        string Robot_RobotItemSettingsView_Settings { get; }
        string Robot_RobotItemSettingsView_Settings_Mode { get; }
        string Robot_RobotItemSettingsView_Settings_Save { get; }
        string Robot_RobotItemSettingsView_Title { get; }
        string Robot_RobotItemSettingsView_Title2 { get; }
        string Robot_RobotItemSettingsView_Upated { get; }
        string Session_Accept { get; }
        string Session_ContextMenu_BlockCustomer { get; }
        string Session_ContextMenu_BlockCustomerConfirm { get; }
        string Session_ContextMenu_ModifyCustomerInfo { get; }
        string Session_ContextMenu_RemoveCustomer { get; }
        string Session_CustomerEditView_Name { get; }
        string Session_CustomerEditView_Remark { get; }
        string Session_CustomerEditView_Title { get; }
        string Session_CustomerExternalDataPortalView_Item { get; }
        string Session_CustomerExternalDataPortalView_Title { get; }
        string Session_CustomerExternalDataPortalView_Value { get; }
        string Session_CustomerIconDescriptionView_GraphicMeaning { get; }
        string Session_CustomerIconDescriptionView_Miss { get; }
        string Session_CustomerIconDescriptionView_Miss2 { get; }
        string Session_CustomerIconDescriptionView_New { get; }
        string Session_CustomerInfoSummaryView_Browsing { get; }
        string Session_CustomerInfoSummaryView_Caption { get; }
        string Session_CustomerInfoSummaryView_Location { get; }
        string Session_CustomerInfoSummaryView_Original { get; }
        string Session_CustomerInfoSummaryView_TranslateTo { get; }
        string Session_CustomerInfoSummaryView_TranslationUnavailable { get; }
        string Session_CustomerRemarkPortalView_Remark { get; }
        string Session_CustomerRemarkPortalView_Save { get; }
        string Session_CustomerTrackListView_Caption { get; }
        string Session_DialogContentView_Loading { get; }
        string Session_DialogView_Caption { get; }
        string Session_DialogView_NeedCustomer { get; }
        string Session_DialogView_Notice_CustomerStatusIdle { get; }
        string Session_DialogView_Notice_CustomerStatusUnknow { get; }
        string Session_DialogView_Notice_CustomerStatusWaiting { get; }
        string Session_DialogView_Send { get; }
        string Session_DialogView_SendOfflineMessage { get; }
        string Session_EditorHelpView_Close { get; }
        /// <summary>
        /// Line1, Line2 and Line3 are three separate members. A caller that wants all of them has
        /// to read each one and combine them itself, because the interface offers no member that
        /// returns them together.
        /// </summary>
        string Session_EditorHelpView_Line1 { get; }
        string Session_EditorHelpView_Line2 { get; }
        string Session_EditorHelpView_Line3 { get; }
        string Session_EditorHelpView_Title { get; }
        string Session_Exit { get; }
        string Session_ExitConfirm { get; }
        string Session_InputStatusConverter { get; }
        string Session_MainMenu_Monitor { get; }
        string Session_MainMenu_Session { get; }
        string Session_MonitorStaffSettingsView_AllStaff { get; }
        string Session_MonitorStaffSettingsView_MonitoredStaff { get; }
        string Session_MonitorStaffSettingsView_Title { get; }
        string Session_MonitorView_SetupStaff { get; }
        string Session_MonitorView_Title { get; }
        string Session_Reject { get; }
        string Session_RejectConfirm { get; }
        string Session_SendOfflineMessageView_Send { get; }
        string Session_SendOfflineMessageView_SendRemark { get; }
        string Session_SessionExternalDataPortalView_SkillGroup { get; }
        string Session_SessionOverviewTreeMonitorNode { get; }
        string Session_SessionOverviewView_Icon { get; }
        string Session_SessionOverviewView_Icon_M { get; }
        string Session_SessionOverviewView_Icon_N { get; }
        string Session_SessionOverviewView_IconDescription { get; }
        string Session_SessionOverviewView_ShowWebChatGuideView { get; }
        string Session_StaffStatusView_Caption { get; }
        string Session_StaffStatusView_StaffNameUnknow { get; }
        string Session_StartChat { get; }
        string Session_Transfer { get; }
        string Session_Tree_Call { get; }
        string Session_Tree_Chatting { get; }
        string Session_Tree_FriendIsNotOnline { get; }
        string Session_Tree_Left { get; }
        string Session_Tree_MyChat { get; }
        string Session_Tree_ShowFriendList { get; }
        string Session_Tree_Transferring { get; }
        string Session_Tree_Visiting { get; }
        string Session_Tree_Waiting { get; }
        /// <summary>
        /// Similar suffixes recur under several prefixes. UpdaterFailed, for example, appears under
        /// Shell_AutoUpdateProgramVersion_, Shell_UpdateApiAddressView_,
        /// Shell_UpdateConnectModeView_ and Shell_UpdateLanguageView_. These are four distinct
        /// members, so changing one leaves the other three unchanged.
        /// </summary>
        string Shell_AutoUpdateProgramVersion_UpdaterFailed { get; }
        string Shell_AutoUpdateProgramVersion_UpdaterNotFound { get; }
        string Shell_LoginView_Account { get; }
        string Shell_LoginView_ApiAddress { get; }
        string Shell_LoginView_CheckingProtocolVersion { get; }
        string Shell_LoginView_CheckingProtocolVersionFailed { get; }
        string Shell_LoginView_CheckingVersion { get; }
        string Shell_LoginView_CheckOperatingEnvironment { get; }
        string Shell_LoginView_CheckVersionFailed { get; }
        string Shell_LoginView_CheckVersionFailed_NoVersionInformation { get; }
        string Shell_LoginView_CheckVersionFailed_NoVersionInformation_PrivateDeployment { get; }
        string Shell_LoginView_ClientProtocolVersion { get; }
        string Shell_LoginView_ConfigApiAddressNotice { get; }
        string Shell_LoginView_ConnectionRefused { get; }
        string Shell_LoginView_ConnectMode { get; }
        string Shell_LoginView_EstablishingConnection { get; }
        string Shell_LoginView_InitializationFailed { get; }
        string Shell_LoginView_Initializing { get; }
        string Shell_LoginView_InitializingData { get; }
        string Shell_LoginView_Install { get; }
        string Shell_LoginView_Login { get; }
        string Shell_LoginView_LoginFailed { get; }
        string Shell_LoginView_LoginFailed_HostAddress { get; }
        string Shell_LoginView_LoginFailed_NoResourceAddress { get; }
        string Shell_LoginView_LoginFailed_ResourceAddress { get; }
        string Shell_LoginView_LoginFailed_ServiceAddress { get; }
        string Shell_LoginView_Modify { get; }
        string Shell_LoginView_NewVersion { get; }
        string Shell_LoginView_Password { get; }
        string Shell_LoginView_PasswordIsRequired { get; }
        string Shell_LoginView_PleaseWait { get; }
        string Shell_LoginView_PrivateDeployment { get; }
        string Shell_LoginView_PrivatizedVersion { get; }
        string Shell_LoginView_ProtocolVersionMismatch { get; }
        string Shell_LoginView_ProtocolVersionMismatch_ServerHigher { get; }
        string Shell_LoginView_ProtocolVersionMismatch_ServerLower { get; }
        string Shell_LoginView_RegisterForFree { get; }
        string Shell_LoginView_RemeberAccount { get; }
        string Shell_LoginView_RequiredComponents_WebView2 { get; }
        /// <summary>
        /// This member is typed as string like the rest. Nothing in the signature makes it a Uri,
        /// so any caller that needs one must parse or validate the value itself.
        /// </summary>
        string Shell_LoginView_RequiredComponents_WebView2_Url { get; }
        string Shell_LoginView_RequiredComponents_WebView2_Win7DirNotExist { get; }
        string Shell_LoginView_Retry { get; }
        string Shell_LoginView_SendConnectMessage { get; }
        string Shell_LoginView_SendConnectMessageFailed { get; }
        string Shell_LoginView_ServerProtocolVersion { get; }
        string Shell_LoginView_SiteCode { get; }
        string Shell_LoginView_SocketConnected { get; }
        string Shell_LoginView_SocketDisconnected { get; }
        string Shell_LoginView_SocketErrorEvent { get; }
        string Shell_LoginView_SyncError { get; }
        string Shell_LoginView_SyncingData { get; }
        string Shell_LoginView_SyncingDataFor { get; }
        string Shell_LoginView_Update { get; }
        string Shell_LoginView_UpgraderNotFound { get; }
        string Shell_Shell_ChinaMainlandWarning { get; }
        string Shell_Shell_ChinaMainlandWarningClose { get; }
        string Shell_Shell_ConnectionInterruptedFrequently { get; }
        string Shell_Shell_ConnectionLost { get; }
        string Shell_Shell_ConnectionRecoveryFailed { get; }
        string Shell_Shell_ConnectionTimedOut { get; }
        string Shell_Shell_CustomerTrack { get; }
        string Shell_Shell_Exit { get; }
        string Shell_Shell_ExitConfirm { get; }
        string Shell_Shell_Information { get; }
        string Shell_Shell_LicenseWarning { get; }
        string Shell_Shell_News { get; }
        string Shell_Shell_Reconnect { get; }
        string Shell_Shell_ResourceFolderWarning { get; }
        string Shell_Shell_RestoreConnection { get; }
        string Shell_Shell_Site { get; }
        string Shell_Shell_SyncingData { get; }
        string Shell_Shell_SystemMaintenance { get; }
        string Shell_TalkingWarningWhenExitView_Attention { get; }
        string Shell_TalkingWarningWhenExitView_Cancel { get; }
        string Shell_TalkingWarningWhenExitView_EndSession { get; }
        string Shell_TalkingWarningWhenExitView_EndSessionNotice { get; }
        string Shell_TalkingWarningWhenExitView_KeepSession { get; }
        string Shell_TalkingWarningWhenExitView_KeepSessionNotice { get; }
        string Shell_TalkingWarningWhenExitView_Title { get; }
        string Shell_UpdateApiAddressView_Eg { get; }
        string Shell_UpdateApiAddressView_ServiceAddress { get; }
        string Shell_UpdateApiAddressView_Title { get; }
        string Shell_UpdateApiAddressView_UpdaterFailed { get; }
        string Shell_UpdateApiAddressView_UpdaterNotFound { get; }
        string Shell_UpdateConnectModeView_ConnectionMode { get; }
        string Shell_UpdateConnectModeView_HTTPRemark { get; }
        string Shell_UpdateConnectModeView_HTTPRemark2 { get; }
        string Shell_UpdateConnectModeView_TCPRemark { get; }
        string Shell_UpdateConnectModeView_Title { get; }
        string Shell_UpdateConnectModeView_UpdaterFailed { get; }
        string Shell_UpdateConnectModeView_UpdaterNotFound { get; }
        string Shell_UpdateLanguageView_UpdaterFailed { get; }
        string Shell_UpdateLanguageView_UpdaterNotFound { get; }
        string SiteSettings_MainMenu_SiteSettings { get; }
        string SiteSettings_MainMenu_SkillGroupSettings { get; }
        string SiteSettings_MainMenu_WebManagement { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_AutoPopup { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_AutoPopupRemark { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_Greeting { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_Remark { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_ShowGreeting { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_ShowGreetingRemark { get; }
        string SiteSettings_SiteSettingsView_AutoGreetings_Title { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field1 { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field2 { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field3 { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescription { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescriptionRemark { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldEnable { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldMultipleRow { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldName { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldNameRemark { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldRequired { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitle { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitleRemark { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark2 { get; }
        string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Title { get; }
        string SiteSettings_SiteSettingsView_CustomerMobile { get; }
        string SiteSettings_SiteSettingsView_CustomerPC { get; }
        string SiteSettings_SiteSettingsView_CustomerShared { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_AllLanguagesAvailable { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguage { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguageRemark { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowedLanguages { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_Auto { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguage { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguageRemark { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_Enable { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_Language { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguage { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguageRemark { get; }
        string SiteSettings_SiteSettingsView_CustomerUILanguage_Title { get; }
        string SiteSettings_SiteSettingsView_DefaultView_Notice { get; }
        string SiteSettings_SiteSettingsView_DefaultView_OnlineDoc { get; }
        string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue { get; }
        string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize { get; }
        string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize2 { get; }
        string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSizeTo { get; }
        string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Remark1 { get; }
        string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Title { get; }
        string SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Remark { get; }
        string SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Title { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_CollapsedIconPosition { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_CollapsedStyle { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin2 { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_IconImageRemark { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenNoStaffOnline { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenStaffOnline { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_Position { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_Remark { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_Title { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenNoStaffOnline { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenStaffOnline { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin { get; }
        string SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin2 { get; }
        string SiteSettings_SiteSettingsView_Misc_DomainAddress { get; }
        string SiteSettings_SiteSettingsView_Misc_DomainAddressRemark { get; }
        string SiteSettings_SiteSettingsView_Misc_DomainAddressRemark2 { get; }
        string SiteSettings_SiteSettingsView_Misc_IPLocationLanguage { get; }
        string SiteSettings_SiteSettingsView_Misc_IPLocationLanguageRemark { get; }
        string SiteSettings_SiteSettingsView_Misc_LoadingMode { get; }
        string SiteSettings_SiteSettingsView_Misc_LoadingModeRemark { get; }
        string SiteSettings_SiteSettingsView_Misc_StoreVisitSession { get; }
        string SiteSettings_SiteSettingsView_Misc_StoreVisitSessionRemark { get; }
        string SiteSettings_SiteSettingsView_Misc_Title { get; }
        string SiteSettings_SiteSettingsView_Misc_WebChatAddress { get; }
        string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark { get; }
        string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark2 { get; }
        string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark3 { get; }
        string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark4 { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_Greetings { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_Remark { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetings { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetingsRemark { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_Title { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpand { get; }
        string SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpandRemark { get; }
        string SiteSettings_SiteSettingsView_MobileMiniWebChat_Remark { get; }
        string SiteSettings_SiteSettingsView_MobileMiniWebChat_Title { get; }
        string SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenNoStaffOnline { get; }
        string SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenStaffOnline { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Remark { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Title { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColor { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColorRemark { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_Logo { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_LogoRemark { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColor { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColorRemark { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButton { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButtonRemark { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColor { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColorRemark { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_Title { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_Title2 { get; }
        string SiteSettings_SiteSettingsView_MobileWebChatStyle_TitleLogo { get; }
        string SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Remark { get; }
        string SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Title { get; }
        string SiteSettings_SiteSettingsView_Site { get; }
        string SiteSettings_SiteSettingsView_StaffClient { get; }
        string SiteSettings_SiteSettingsView_Title { get; }
        string SiteSettings_SiteSettingsView_Translation_AutoTranslate { get; }
        string SiteSettings_SiteSettingsView_Translation_AutoTranslateContent { get; }
        string SiteSettings_SiteSettingsView_Translation_AutoTranslateRemark { get; }
        string SiteSettings_SiteSettingsView_Translation_OriginalLanguages { get; }
        string SiteSettings_SiteSettingsView_Translation_Title { get; }
        string SiteSettings_SiteSettingsView_Translation_TranslationLanguages { get; }
        string SiteSettings_SiteSettingsView_Translation_TranslationService { get; }
        string SiteSettings_SiteSettingsView_Translation_TranslationServiceEnabled { get; }
        string SiteSettings_SiteSettingsView_Translation_TranslationServiceNotEnabled { get; }
        string SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistory { get; }
        string SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistoryRemark { get; }
        string SiteSettings_SiteSettingsView_WebChatMisc_FeedbackWhenEndWebChat { get; }
        string SiteSettings_SiteSettingsView_WebChatMisc_Title { get; }
        string SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Remark { get; }
        string SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Title { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImage { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImageRemark { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_ButtonColor { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_ButtonColorRemark { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_Logo { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_LogoRemark { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColor { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColorRemark { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColor { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColorRemark { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_Title { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_Title2 { get; }
        string SiteSettings_SiteSettingsView_WebChatStyle_TitleLogo { get; }
        string SiteSettings_SiteSettingsView_WebLeaveMessage_Remark { get; }
        string SiteSettings_SiteSettingsView_WebLeaveMessage_Title { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Page1 { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Page2 { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Page3 { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Remark { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Title { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Title2 { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_Url { get; }
        /// <summary>
        /// These member names end in lowercase parts exactly as written. C# resolves members by
        /// exact, case-sensitive name, so callers must match each spelling in this interface
        /// character for character.
        /// </summary>
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerId { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerName { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalData { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalId { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalName { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark { get; }
        string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark2 { get; }
        string SiteSettings_SkillGroupEditView_Cancel { get; }
        string SiteSettings_SkillGroupEditView_DisplayedAs { get; }
        string SiteSettings_SkillGroupEditView_Name { get; }
        string SiteSettings_SkillGroupEditView_OK { get; }
        string SiteSettings_SkillGroupEditView_Remark { get; }
        string SiteSettings_SkillGroupEditView_Title { get; }
        string SiteSettings_SkillGroupView_AddStaff { get; }
        string SiteSettings_SkillGroupView_Create { get; }
        string SiteSettings_SkillGroupView_Modify { get; }
        string SiteSettings_SkillGroupView_Remove { get; }
        string SiteSettings_SkillGroupView_RemoveConfirm { get; }
        string SiteSettings_SkillGroupView_SelectSkillGroupNotice { get; }
        string SiteSettings_SkillGroupView_Settings { get; }
        string SiteSettings_SkillGroupView_Settings_Enable { get; }
        string SiteSettings_SkillGroupView_Settings_EnableRemark { get; }
        string SiteSettings_SkillGroupView_Settings_Save { get; }
        string SiteSettings_SkillGroupView_SettingsUpdated { get; }
        string SiteSettings_SkillGroupView_SkillGroups { get; }
        string SiteSettings_SkillGroupView_SkillGroups_Name { get; }
        string SiteSettings_SkillGroupView_SkillGroups_RemoveStaff { get; }
        string SiteSettings_SkillGroupView_SkillGroups_StaffName { get; }
        string SiteSettings_SkillGroupView_Title { get; }
        string Staff { get; }
        string StaffOnlineStatus_Busy { get; }
        string StaffOnlineStatus_Idle { get; }
        string StaffOnlineStatus_Leave { get; }
        string StaffOnlineStatus_Online { get; }
        string StaffOnlineStatus_Talking { get; }
        string StaffOnlineStatus_Unknow { get; }
        string StaffPersonalSettings_MainMenu_StaffPersonalSettings { get; }
        string StaffPersonalSettings_MainMenu_UpdatePassword { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_Notice { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_OnlineDoc { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Remark { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Title { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_PersonalCategory { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_PersonalOperation { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Bubble { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewChat { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewCustomer { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewMessage { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_ShowView { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Sound { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Title { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_Title { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Remark { get; }
        string StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Title { get; }
        string StaffPersonalSettings_UpdatePasswordView_Close { get; }
        string StaffPersonalSettings_UpdatePasswordView_NewPassword { get; }
        string StaffPersonalSettings_UpdatePasswordView_NewPassword2 { get; }
        string StaffPersonalSettings_UpdatePasswordView_NewPasswordInconsistent { get; }
        string StaffPersonalSettings_UpdatePasswordView_OldPassword { get; }
        string StaffPersonalSettings_UpdatePasswordView_PasswordChanged { get; }
        string StaffPersonalSettings_UpdatePasswordView_Save { get; }
        string StaffPersonalSettings_UpdatePasswordView_Title { get; }
        string StatusBar_StatusBarView_AutoAccept { get; }
        string StatusBar_StatusBarView_AutoAcceptTooltip { get; }
        string StatusBar_StatusBarView_RemindSettings { get; }
        string Title { get; }
        string Title_AnonymousVip { get; }
        string Title_CBOX { get; }
        string Upload { get; }
        string Yes { get; }
        /// <summary>
        /// IsDefault is the only bool member. The interface gives no rule for when it is true, so
        /// its meaning is set entirely by each implementation. Any code that branches on it depends
        /// on that choice.
        /// </summary>
        bool IsDefault { get; }

    }
}
