namespace Melverix.Linkup.Client.Languages {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ja_JP : IShellLanguage {
        
        private System.Resources.ResourceManager resourceMan;
        
        private System.Globalization.CultureInfo resourceCulture;

        public ja_JP() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melverix.Linkup.Client.Languages.ja-JP", typeof(ja_JP).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.Globalization.CultureInfo Culture {
            get {
                if (object.ReferenceEquals(resourceCulture, null)) {
                    global::System.Globalization.CultureInfo temp = new global::System.Globalization.CultureInfo("ja-JP");
                    resourceCulture = temp;
                }
                return resourceCulture;
            }
        }
        
        public string AllFiles {
            get {
                return ResourceManager.GetString("AllFiles", resourceCulture);
            }
        }

        public string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public string Choose {
            get {
                return ResourceManager.GetString("Choose", resourceCulture);
            }
        }
        
        public string ClientCoreDialogMessageViewWarning {
            get {
                return ResourceManager.GetString("ClientCoreDialogMessageViewWarning", resourceCulture);
            }
        }

        public string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public string ConnectMode_HTTP {
            get {
                return ResourceManager.GetString("ConnectMode_HTTP", resourceCulture);
            }
        }
        
        public string ConnectMode_TCP {
            get {
                return ResourceManager.GetString("ConnectMode_TCP", resourceCulture);
            }
        }
        
        public string Controls_BusyCover_DefaultText {
            get {
                return ResourceManager.GetString("Controls_BusyCover_DefaultText", resourceCulture);
            }
        }
        
        public string Controls_HtmlEditor_Original {
            get {
                return ResourceManager.GetString("Controls_HtmlEditor_Original", resourceCulture);
            }
        }
        
        public string Controls_HtmlEditor_Original_Tooltip {
            get {
                return ResourceManager.GetString("Controls_HtmlEditor_Original_Tooltip", resourceCulture);
            }
        }
        
        public string Controls_HtmlEditor_TranslatedAs {
            get {
                return ResourceManager.GetString("Controls_HtmlEditor_TranslatedAs", resourceCulture);
            }
        }
        
        public string Controls_HtmlEditor_Translating {
            get {
                return ResourceManager.GetString("Controls_HtmlEditor_Translating", resourceCulture);
            }
        }
        
        public string Controls_HtmlEditor_TranslationFailed {
            get {
                return ResourceManager.GetString("Controls_HtmlEditor_TranslationFailed", resourceCulture);
            }
        }
        
        public string Controls_NotEmptyValidationRule_NoEmpty {
            get {
                return ResourceManager.GetString("Controls_NotEmptyValidationRule_NoEmpty", resourceCulture);
            }
        }
        
        public string Controls_NumberRangeValidationRule_Invalid {
            get {
                return ResourceManager.GetString("Controls_NumberRangeValidationRule_Invalid", resourceCulture);
            }
        }
        
        public string Controls_NumberRangeValidationRule_Maximum {
            get {
                return ResourceManager.GetString("Controls_NumberRangeValidationRule_Maximum", resourceCulture);
            }
        }
        
        public string Controls_NumberRangeValidationRule_Minimum {
            get {
                return ResourceManager.GetString("Controls_NumberRangeValidationRule_Minimum", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_CurrentPage1 {
            get {
                return ResourceManager.GetString("Controls_PagingBar_CurrentPage1", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_CurrentPage2 {
            get {
                return ResourceManager.GetString("Controls_PagingBar_CurrentPage2", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_FirstPage {
            get {
                return ResourceManager.GetString("Controls_PagingBar_FirstPage", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_LastPage {
            get {
                return ResourceManager.GetString("Controls_PagingBar_LastPage", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_PageDown {
            get {
                return ResourceManager.GetString("Controls_PagingBar_PageDown", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_PageSize1 {
            get {
                return ResourceManager.GetString("Controls_PagingBar_PageSize1", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_PageSize2 {
            get {
                return ResourceManager.GetString("Controls_PagingBar_PageSize2", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_PageUp {
            get {
                return ResourceManager.GetString("Controls_PagingBar_PageUp", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_TotalPage1 {
            get {
                return ResourceManager.GetString("Controls_PagingBar_TotalPage1", resourceCulture);
            }
        }
        
        public string Controls_PagingBar_TotalPage2 {
            get {
                return ResourceManager.GetString("Controls_PagingBar_TotalPage2", resourceCulture);
            }
        }
        
        public string Core_CustomerNameBox_Clear {
            get {
                return ResourceManager.GetString("Core_CustomerNameBox_Clear", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileUploadView_Cancel {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileUploadView_Cancel", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileUploadView_Notice {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileUploadView_Notice", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileView_Close {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileView_Close", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileView_FileName {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileView_FileName", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileView_Recall {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileView_Recall", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileView_Size {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileView_Size", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileView_Title {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileView_Title", resourceCulture);
            }
        }
        
        public string Core_DialogMessageFileView_URL {
            get {
                return ResourceManager.GetString("Core_DialogMessageFileView_URL", resourceCulture);
            }
        }
        
        public string Core_DialogMessageImageView_Close {
            get {
                return ResourceManager.GetString("Core_DialogMessageImageView_Close", resourceCulture);
            }
        }
        
        public string Core_DialogMessageImageView_Recall {
            get {
                return ResourceManager.GetString("Core_DialogMessageImageView_Recall", resourceCulture);
            }
        }
        
        public string Core_DialogMessageImageView_Title {
            get {
                return ResourceManager.GetString("Core_DialogMessageImageView_Title", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_ClearTranslationFailed {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_ClearTranslationFailed", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_Close {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_Close", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_Original {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_Original", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_Recall {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_Recall", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_Title {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_Title", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_TranslateFailed {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_TranslateFailed", resourceCulture);
            }
        }
        
        public string Core_DialogMessageView_Translation {
            get {
                return ResourceManager.GetString("Core_DialogMessageView_Translation", resourceCulture);
            }
        }
        
        public string Core_MultiLanguagesGridEditor_LanguageName {
            get {
                return ResourceManager.GetString("Core_MultiLanguagesGridEditor_LanguageName", resourceCulture);
            }
        }
        
        public string Core_MultiLanguagesGridEditor_Value {
            get {
                return ResourceManager.GetString("Core_MultiLanguagesGridEditor_Value", resourceCulture);
            }
        }
        
        public string Core_MultiLanguagesGridEditorCombination_Popup {
            get {
                return ResourceManager.GetString("Core_MultiLanguagesGridEditorCombination_Popup", resourceCulture);
            }
        }
        
        public string Core_MultiLanguagesGridEditView_Title {
            get {
                return ResourceManager.GetString("Core_MultiLanguagesGridEditView_Title", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_Cancel {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_Cancel", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_DataGrid_Employee {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_Employee", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_DataGrid_Select {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_Select", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_DataGrid_SelectNotice {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_SelectNotice", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_DataGrid_Status {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_Status", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_OK {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_OK", resourceCulture);
            }
        }
        
        public string Core_MultipleStaffChooseView_Title {
            get {
                return ResourceManager.GetString("Core_MultipleStaffChooseView_Title", resourceCulture);
            }
        }
        
        public string Core_SendFilesConfirmView_Cancel {
            get {
                return ResourceManager.GetString("Core_SendFilesConfirmView_Cancel", resourceCulture);
            }
        }
        
        public string Core_SendFilesConfirmView_FileName {
            get {
                return ResourceManager.GetString("Core_SendFilesConfirmView_FileName", resourceCulture);
            }
        }
        
        public string Core_SendFilesConfirmView_Path {
            get {
                return ResourceManager.GetString("Core_SendFilesConfirmView_Path", resourceCulture);
            }
        }
        
        public string Core_SendFilesConfirmView_Send {
            get {
                return ResourceManager.GetString("Core_SendFilesConfirmView_Send", resourceCulture);
            }
        }
        
        public string Core_SendFilesConfirmView_Size {
            get {
                return ResourceManager.GetString("Core_SendFilesConfirmView_Size", resourceCulture);
            }
        }
        
        public string Core_SendFilesConfirmView_Title {
            get {
                return ResourceManager.GetString("Core_SendFilesConfirmView_Title", resourceCulture);
            }
        }
        
        public string Core_SendImagesConfirmView_Cancel {
            get {
                return ResourceManager.GetString("Core_SendImagesConfirmView_Cancel", resourceCulture);
            }
        }
        
        public string Core_SendImagesConfirmView_Send {
            get {
                return ResourceManager.GetString("Core_SendImagesConfirmView_Send", resourceCulture);
            }
        }
        
        public string Core_SendImagesConfirmView_Title {
            get {
                return ResourceManager.GetString("Core_SendImagesConfirmView_Title", resourceCulture);
            }
        }
        
        public string Core_SetupView_Close {
            get {
                return ResourceManager.GetString("Core_SetupView_Close", resourceCulture);
            }
        }
        
        public string Core_SetupView_Save {
            get {
                return ResourceManager.GetString("Core_SetupView_Save", resourceCulture);
            }
        }
        
        public string Core_SimpleUploadView_Notice {
            get {
                return ResourceManager.GetString("Core_SimpleUploadView_Notice", resourceCulture);
            }
        }
        
        public string Core_SimpleUploadWindow_Title {
            get {
                return ResourceManager.GetString("Core_SimpleUploadWindow_Title", resourceCulture);
            }
        }
        
        public string Core_StaffChooseBox_Clear {
            get {
                return ResourceManager.GetString("Core_StaffChooseBox_Clear", resourceCulture);
            }
        }
        
        public string Core_StaffChooseBox_Select {
            get {
                return ResourceManager.GetString("Core_StaffChooseBox_Select", resourceCulture);
            }
        }
        
        public string Core_StaffChooseView_Cancel {
            get {
                return ResourceManager.GetString("Core_StaffChooseView_Cancel", resourceCulture);
            }
        }
        
        public string Core_StaffChooseView_DataGrid_Employee {
            get {
                return ResourceManager.GetString("Core_StaffChooseView_DataGrid_Employee", resourceCulture);
            }
        }
        
        public string Core_StaffChooseView_DataGrid_Status {
            get {
                return ResourceManager.GetString("Core_StaffChooseView_DataGrid_Status", resourceCulture);
            }
        }
        
        public string Core_StaffChooseView_OK {
            get {
                return ResourceManager.GetString("Core_StaffChooseView_OK", resourceCulture);
            }
        }
        
        public string Core_StaffChooseView_SelectNotice {
            get {
                return ResourceManager.GetString("Core_StaffChooseView_SelectNotice", resourceCulture);
            }
        }
        
        public string Core_StaffChooseView_Title {
            get {
                return ResourceManager.GetString("Core_StaffChooseView_Title", resourceCulture);
            }
        }
        
        public string Core_UrlReferrerConverter_Message {
            get {
                return ResourceManager.GetString("Core_UrlReferrerConverter_Message", resourceCulture);
            }
        }
        
        public string Core_WebChatGuideView_CustomerWebChatPage {
            get {
                return ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage", resourceCulture);
            }
        }
        
        public string Core_WebChatGuideView_CustomerWebChatPage_Mobile {
            get {
                return ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage_Mobile", resourceCulture);
            }
        }
        
        public string Core_WebChatGuideView_CustomerWebChatPage_PC {
            get {
                return ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage_PC", resourceCulture);
            }
        }
        
        public string Core_WebChatGuideView_CustomerWebChatPage_Remark {
            get {
                return ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage_Remark", resourceCulture);
            }
        }
        
        public string Core_WebChatGuideView_Title {
            get {
                return ResourceManager.GetString("Core_WebChatGuideView_Title", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_AnyDialogue {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_AnyDialogue", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_Blocked {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_Blocked", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_BlockedByStaffName {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_BlockedByStaffName", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_BlockedTime {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_BlockedTime", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_LastDialogueStaffName {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_LastDialogueStaffName", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_LastDialogueTime {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_LastDialogueTime", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_Name {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_Name", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_DataGrid_Remark {
            get {
                return ResourceManager.GetString("Customer_CustomerView_DataGrid_Remark", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_History {
            get {
                return ResourceManager.GetString("Customer_CustomerView_History", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_History_ButtonSearch {
            get {
                return ResourceManager.GetString("Customer_CustomerView_History_ButtonSearch", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_History_Keyword {
            get {
                return ResourceManager.GetString("Customer_CustomerView_History_Keyword", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Search {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Search", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Search_AnyDialogue {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Search_AnyDialogue", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Search_Block {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Search_Block", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Search_Keyword {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Search_Keyword", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Search_SearchButton {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Search_SearchButton", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Search_Unblock {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Search_Unblock", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_SelectedCustomerFirst {
            get {
                return ResourceManager.GetString("Customer_CustomerView_SelectedCustomerFirst", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_Title {
            get {
                return ResourceManager.GetString("Customer_CustomerView_Title", resourceCulture);
            }
        }
        
        public string Customer_CustomerView_UnblockConfirm {
            get {
                return ResourceManager.GetString("Customer_CustomerView_UnblockConfirm", resourceCulture);
            }
        }
        
        public string Customer_MainMenu_Customer {
            get {
                return ResourceManager.GetString("Customer_MainMenu_Customer", resourceCulture);
            }
        }
        
        public string Customer_MainMenu_Session {
            get {
                return ResourceManager.GetString("Customer_MainMenu_Session", resourceCulture);
            }
        }
        
        public string Display {
            get {
                return ResourceManager.GetString("Display", resourceCulture);
            }
        }
        
        public string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        public string EnumLeaveMessageProcessedStatus_All {
            get {
                return ResourceManager.GetString("EnumLeaveMessageProcessedStatus_All", resourceCulture);
            }
        }
        
        public string EnumLeaveMessageProcessedStatus_DeleteConfirm {
            get {
                return ResourceManager.GetString("EnumLeaveMessageProcessedStatus_DeleteConfirm", resourceCulture);
            }
        }
        
        public string EnumLeaveMessageProcessedStatus_Processed {
            get {
                return ResourceManager.GetString("EnumLeaveMessageProcessedStatus_Processed", resourceCulture);
            }
        }
        
        public string EnumLeaveMessageProcessedStatus_SelectMessageFirst {
            get {
                return ResourceManager.GetString("EnumLeaveMessageProcessedStatus_SelectMessageFirst", resourceCulture);
            }
        }
        
        public string EnumLeaveMessageProcessedStatus_Unprocessed {
            get {
                return ResourceManager.GetString("EnumLeaveMessageProcessedStatus_Unprocessed", resourceCulture);
            }
        }
        
        public string ForExample {
            get {
                return ResourceManager.GetString("ForExample", resourceCulture);
            }
        }
        
        public string History_HistoryPortalView_Keyword {
            get {
                return ResourceManager.GetString("History_HistoryPortalView_Keyword", resourceCulture);
            }
        }
        
        public string History_HistoryPortalView_Lockdown {
            get {
                return ResourceManager.GetString("History_HistoryPortalView_Lockdown", resourceCulture);
            }
        }
        
        public string History_HistoryPortalView_LockdownRemark {
            get {
                return ResourceManager.GetString("History_HistoryPortalView_LockdownRemark", resourceCulture);
            }
        }
        
        public string History_HistoryPortalView_Search {
            get {
                return ResourceManager.GetString("History_HistoryPortalView_Search", resourceCulture);
            }
        }
        
        public string History_HistoryPortalView_Title {
            get {
                return ResourceManager.GetString("History_HistoryPortalView_Title", resourceCulture);
            }
        }
        
        public string History_HistoryView_ContextMenu_RemoveSession {
            get {
                return ResourceManager.GetString("History_HistoryView_ContextMenu_RemoveSession", resourceCulture);
            }
        }
        
        public string History_HistoryView_ContextMenu_SearchSelected {
            get {
                return ResourceManager.GetString("History_HistoryView_ContextMenu_SearchSelected", resourceCulture);
            }
        }
        
        public string History_HistoryView_ContextMenu_SearchSelectedCustomer {
            get {
                return ResourceManager.GetString("History_HistoryView_ContextMenu_SearchSelectedCustomer", resourceCulture);
            }
        }
        
        public string History_HistoryView_ContextMenu_SearchSelectedCustomer2 {
            get {
                return ResourceManager.GetString("History_HistoryView_ContextMenu_SearchSelectedCustomer2", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_Customer {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_Customer", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_CustomerIP {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_CustomerIP", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_CustomerIPDistrict {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_CustomerIPDistrict", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_CustomerMessageCount {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_CustomerMessageCount", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_DurationSeconds {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_DurationSeconds", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_EndTime {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_EndTime", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_FeedbackContent {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_FeedbackContent", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_FeedbackStar {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_FeedbackStar", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_Staff {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_Staff", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_StaffMessageCount {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_StaffMessageCount", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_StartTime {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_StartTime", resourceCulture);
            }
        }
        
        public string History_HistoryView_DataGrid_Type {
            get {
                return ResourceManager.GetString("History_HistoryView_DataGrid_Type", resourceCulture);
            }
        }
        
        public string History_HistoryView_HistoryTab {
            get {
                return ResourceManager.GetString("History_HistoryView_HistoryTab", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search {
            get {
                return ResourceManager.GetString("History_HistoryView_Search", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_Customer {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_Customer", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_HasMessages {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_HasMessages", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_Keyword {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_Keyword", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_Missing {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_Missing", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_SearchButton {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_SearchButton", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_Staff {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_Staff", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_TimeStart {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_TimeStart", resourceCulture);
            }
        }
        
        public string History_HistoryView_Search_TimeTo {
            get {
                return ResourceManager.GetString("History_HistoryView_Search_TimeTo", resourceCulture);
            }
        }
        
        public string History_HistoryView_SelectedCustomerFirst {
            get {
                return ResourceManager.GetString("History_HistoryView_SelectedCustomerFirst", resourceCulture);
            }
        }
        
        public string History_HistoryView_Title {
            get {
                return ResourceManager.GetString("History_HistoryView_Title", resourceCulture);
            }
        }
        
        public string History_MainMenu_History {
            get {
                return ResourceManager.GetString("History_MainMenu_History", resourceCulture);
            }
        }
        
        public string History_MainMenu_Session {
            get {
                return ResourceManager.GetString("History_MainMenu_Session", resourceCulture);
            }
        }
        
        public string ImageFile {
            get {
                return ResourceManager.GetString("ImageFile", resourceCulture);
            }
        }

        public string LeaveMessage_LeaveMessageView_DataGrid_Contact {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_Contact", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_DataGrid_CreateTime {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_CreateTime", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_DataGrid_CustomerName {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_CustomerName", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_DataGrid_Name {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_Name", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_DataGrid_ProcessedStaffName {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_ProcessedStaffName", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_DataGrid_ProcessedTime {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_ProcessedTime", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Delete {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Delete", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_History {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_History", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_History_Keyword {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_History_Keyword", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_History_Search {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_History_Search", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_Contact {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Contact", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_Message {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Message", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_Processed {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Processed", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_ProcessedRemark {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_ProcessedRemark", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_ProcessedStaff {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_ProcessedStaff", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_Save {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Save", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_SaveRemark {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_SaveRemark", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Process_Status {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Status", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search_ButtonSearch {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_ButtonSearch", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search_Keyword {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_Keyword", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search_ProcessedStaff {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_ProcessedStaff", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search_Status {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_Status", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search_TimeStart {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_TimeStart", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Search_TimeTo {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_TimeTo", resourceCulture);
            }
        }
        
        public string LeaveMessage_LeaveMessageView_Title {
            get {
                return ResourceManager.GetString("LeaveMessage_LeaveMessageView_Title", resourceCulture);
            }
        }
        
        public string LeaveMessage_MainMenu_LeaveMessage {
            get {
                return ResourceManager.GetString("LeaveMessage_MainMenu_LeaveMessage", resourceCulture);
            }
        }
        
        public string LeaveMessage_MainMenu_Session {
            get {
                return ResourceManager.GetString("LeaveMessage_MainMenu_Session", resourceCulture);
            }
        }
        
        public string LoaderSynchronizer_GetConfig {
            get {
                return ResourceManager.GetString("LoaderSynchronizer_GetConfig", resourceCulture);
            }
        }
        
        public string LoaderSynchronizer_GetCustomer {
            get {
                return ResourceManager.GetString("LoaderSynchronizer_GetCustomer", resourceCulture);
            }
        }
        
        public string LoaderSynchronizer_GetSillset {
            get {
                return ResourceManager.GetString("LoaderSynchronizer_GetSillset", resourceCulture);
            }
        }
        
        public string LoaderSynchronizer_GetStaff {
            get {
                return ResourceManager.GetString("LoaderSynchronizer_GetStaff", resourceCulture);
            }
        }
        
        public string LoaderSynchronizer_NoCustomerContext {
            get {
                return ResourceManager.GetString("LoaderSynchronizer_NoCustomerContext", resourceCulture);
            }
        }
        
        public string LoginView_PrivatizedVersion {
            get {
                return ResourceManager.GetString("LoginView_PrivatizedVersion", resourceCulture);
            }
        }
        
        public string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public string Notice {
            get {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }
        
        public string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public string QuicklyReply_EditQuicklyReplyCategoryView_Cancel {
            get {
                return ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Cancel", resourceCulture);
            }
        }
        
        public string QuicklyReply_EditQuicklyReplyCategoryView_Name {
            get {
                return ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Name", resourceCulture);
            }
        }
        
        public string QuicklyReply_EditQuicklyReplyCategoryView_Save {
            get {
                return ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Save", resourceCulture);
            }
        }
        
        public string QuicklyReply_EditQuicklyReplyCategoryView_Title {
            get {
                return ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Title", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_Cancel {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Cancel", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_Description {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Description", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_Name {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Name", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_OK {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_OK", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_Share {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Share", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_Upload {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Upload", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_UploadNotice {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_UploadNotice", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileEditView_URL {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_URL", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Close {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Close", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_DataGrid_Description {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_DataGrid_Description", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_DataGrid_Name {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_DataGrid_Name", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_DataGrid_Shared {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_DataGrid_Shared", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_CreateTime {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_CreateTime", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_Description {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Description", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_Name {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Name", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_NoPreview {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_NoPreview", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_Size {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Size", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_Uploader {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Uploader", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_FileInfo_URL {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_URL", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Modify {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Modify", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_NeedNormalSession {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_NeedNormalSession", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_NoCloseWindow {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_NoCloseWindow", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Personal {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Personal", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Remove {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Remove", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_RemoveOnlyOwner {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_RemoveOnlyOwner", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_SearchButton {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_SearchButton", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_SearchLabel {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_SearchLabel", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Send {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Send", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_SendTo {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_SendTo", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Shared {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Shared", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Title {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Title", resourceCulture);
            }
        }
        
        public string QuicklyReply_FavouriteFileView_Upload {
            get {
                return ResourceManager.GetString("QuicklyReply_FavouriteFileView_Upload", resourceCulture);
            }
        }
        
        public string QuicklyReply_MainMenu_FavouriteFile {
            get {
                return ResourceManager.GetString("QuicklyReply_MainMenu_FavouriteFile", resourceCulture);
            }
        }
        
        public string QuicklyReply_MainMenu_QuicklyReply {
            get {
                return ResourceManager.GetString("QuicklyReply_MainMenu_QuicklyReply", resourceCulture);
            }
        }
        
        public string QuicklyReply_MainMenu_StaffPersonalSettings {
            get {
                return ResourceManager.GetString("QuicklyReply_MainMenu_StaffPersonalSettings", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyPortalView_Collapse {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Collapse", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyPortalView_Expand {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Expand", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyPortalView_FavouriteFile {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_FavouriteFile", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyPortalView_Modify {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Modify", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyPortalView_Refresh {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Refresh", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyPortalView_Title {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Title", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_AddCategory {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_AddCategory", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_AddQuicklyReply {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_AddQuicklyReply", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Collapse {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Collapse", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_ContentLengthIncorrect {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_ContentLengthIncorrect", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Expand {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Expand", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Export {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Export", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Exported {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Exported", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_FileFormatIncorrect {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_FileFormatIncorrect", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Import {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Import", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_ModifyCategory {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_ModifyCategory", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_MoveDown {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_MoveDown", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_MoveUp {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_MoveUp", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_RemoveCategory {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_RemoveCategory", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_RemoveQuicklyReply {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_RemoveQuicklyReply", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Save {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Save", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Saved {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Saved", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Title {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Title", resourceCulture);
            }
        }
        
        public string QuicklyReply_QuicklyReplyView_Title2 {
            get {
                return ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Title2", resourceCulture);
            }
        }
        
        public string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        public string Robot_CreateRobotItemView_Title2 {
            get {
                return ResourceManager.GetString("Robot_CreateRobotItemView_Title2", resourceCulture);
            }
        }
        
        public string Robot_MainMenu_ItemSettings {
            get {
                return ResourceManager.GetString("Robot_MainMenu_ItemSettings", resourceCulture);
            }
        }

        public string Robot_MainMenu_RobotSettings {
            get {
                return ResourceManager.GetString("Robot_MainMenu_RobotSettings", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ContentLengthIncorrect {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ContentLengthIncorrect", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_NeedItem {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_NeedItem", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_NewItem {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_NewItem", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedByInterface {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedByInterface", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedByInterface_Save {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedByInterface_Save", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedByInterface_Url {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedByInterface_Url", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_AddRobot {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_AddRobot", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_AddRootRobot {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_AddRootRobot", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_Collapse {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Collapse", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_Expand {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Expand", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_MoveDown {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_MoveDown", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_MoveUp {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_MoveUp", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_Remvoe {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Remvoe", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_ProvidedBySystem_Save {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Save", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_RemoveConfirm {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_RemoveConfirm", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Saved {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Saved", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Settings {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Settings", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Settings_Mode {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Settings_Mode", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Settings_Save {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Settings_Save", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Title {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Title", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Title2 {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Title2", resourceCulture);
            }
        }
        
        public string Robot_RobotItemSettingsView_Upated {
            get {
                return ResourceManager.GetString("Robot_RobotItemSettingsView_Upated", resourceCulture);
            }
        }
        
        public string Session_Accept {
            get {
                return ResourceManager.GetString("Session_Accept", resourceCulture);
            }
        }
        
        public string Session_ContextMenu_BlockCustomer {
            get {
                return ResourceManager.GetString("Session_ContextMenu_BlockCustomer", resourceCulture);
            }
        }
        
        public string Session_ContextMenu_BlockCustomerConfirm {
            get {
                return ResourceManager.GetString("Session_ContextMenu_BlockCustomerConfirm", resourceCulture);
            }
        }
        
        public string Session_ContextMenu_ModifyCustomerInfo {
            get {
                return ResourceManager.GetString("Session_ContextMenu_ModifyCustomerInfo", resourceCulture);
            }
        }
        
        public string Session_ContextMenu_RemoveCustomer {
            get {
                return ResourceManager.GetString("Session_ContextMenu_RemoveCustomer", resourceCulture);
            }
        }
        
        public string Session_CustomerEditView_Name {
            get {
                return ResourceManager.GetString("Session_CustomerEditView_Name", resourceCulture);
            }
        }
        
        public string Session_CustomerEditView_Remark {
            get {
                return ResourceManager.GetString("Session_CustomerEditView_Remark", resourceCulture);
            }
        }
        
        public string Session_CustomerEditView_Title {
            get {
                return ResourceManager.GetString("Session_CustomerEditView_Title", resourceCulture);
            }
        }
        
        public string Session_CustomerExternalDataPortalView_Item {
            get {
                return ResourceManager.GetString("Session_CustomerExternalDataPortalView_Item", resourceCulture);
            }
        }
        
        public string Session_CustomerExternalDataPortalView_Title {
            get {
                return ResourceManager.GetString("Session_CustomerExternalDataPortalView_Title", resourceCulture);
            }
        }
        
        public string Session_CustomerExternalDataPortalView_Value {
            get {
                return ResourceManager.GetString("Session_CustomerExternalDataPortalView_Value", resourceCulture);
            }
        }
        
        public string Session_CustomerIconDescriptionView_GraphicMeaning {
            get {
                return ResourceManager.GetString("Session_CustomerIconDescriptionView_GraphicMeaning", resourceCulture);
            }
        }
        
        public string Session_CustomerIconDescriptionView_Miss {
            get {
                return ResourceManager.GetString("Session_CustomerIconDescriptionView_Miss", resourceCulture);
            }
        }
        
        public string Session_CustomerIconDescriptionView_Miss2 {
            get {
                return ResourceManager.GetString("Session_CustomerIconDescriptionView_Miss2", resourceCulture);
            }
        }
        
        public string Session_CustomerIconDescriptionView_New {
            get {
                return ResourceManager.GetString("Session_CustomerIconDescriptionView_New", resourceCulture);
            }
        }
        
        public string Session_CustomerInfoSummaryView_Browsing {
            get {
                return ResourceManager.GetString("Session_CustomerInfoSummaryView_Browsing", resourceCulture);
            }
        }
        
        public string Session_CustomerInfoSummaryView_Caption {
            get {
                return ResourceManager.GetString("Session_CustomerInfoSummaryView_Caption", resourceCulture);
            }
        }
        
        public string Session_CustomerInfoSummaryView_Location {
            get {
                return ResourceManager.GetString("Session_CustomerInfoSummaryView_Location", resourceCulture);
            }
        }
        
        public string Session_CustomerInfoSummaryView_Original {
            get {
                return ResourceManager.GetString("Session_CustomerInfoSummaryView_Original", resourceCulture);
            }
        }
        
        public string Session_CustomerInfoSummaryView_TranslateTo {
            get {
                return ResourceManager.GetString("Session_CustomerInfoSummaryView_TranslateTo", resourceCulture);
            }
        }
        
        public string Session_CustomerInfoSummaryView_TranslationUnavailable {
            get {
                return ResourceManager.GetString("Session_CustomerInfoSummaryView_TranslationUnavailable", resourceCulture);
            }
        }
        
        public string Session_CustomerRemarkPortalView_Remark {
            get {
                return ResourceManager.GetString("Session_CustomerRemarkPortalView_Remark", resourceCulture);
            }
        }
        
        public string Session_CustomerRemarkPortalView_Save {
            get {
                return ResourceManager.GetString("Session_CustomerRemarkPortalView_Save", resourceCulture);
            }
        }
        
        public string Session_CustomerTrackListView_Caption {
            get {
                return ResourceManager.GetString("Session_CustomerTrackListView_Caption", resourceCulture);
            }
        }
        
        public string Session_DialogContentView_Loading {
            get {
                return ResourceManager.GetString("Session_DialogContentView_Loading", resourceCulture);
            }
        }
        
        public string Session_DialogView_Caption {
            get {
                return ResourceManager.GetString("Session_DialogView_Caption", resourceCulture);
            }
        }
        
        public string Session_DialogView_NeedCustomer {
            get {
                return ResourceManager.GetString("Session_DialogView_NeedCustomer", resourceCulture);
            }
        }
        
        public string Session_DialogView_Notice_CustomerStatusIdle {
            get {
                return ResourceManager.GetString("Session_DialogView_Notice_CustomerStatusIdle", resourceCulture);
            }
        }
        
        public string Session_DialogView_Notice_CustomerStatusUnknow {
            get {
                return ResourceManager.GetString("Session_DialogView_Notice_CustomerStatusUnknow", resourceCulture);
            }
        }
        
        public string Session_DialogView_Notice_CustomerStatusWaiting {
            get {
                return ResourceManager.GetString("Session_DialogView_Notice_CustomerStatusWaiting", resourceCulture);
            }
        }
        
        public string Session_DialogView_Send {
            get {
                return ResourceManager.GetString("Session_DialogView_Send", resourceCulture);
            }
        }
        
        public string Session_DialogView_SendOfflineMessage {
            get {
                return ResourceManager.GetString("Session_DialogView_SendOfflineMessage", resourceCulture);
            }
        }
        
        public string Session_EditorHelpView_Close {
            get {
                return ResourceManager.GetString("Session_EditorHelpView_Close", resourceCulture);
            }
        }
        
        public string Session_EditorHelpView_Line1 {
            get {
                return ResourceManager.GetString("Session_EditorHelpView_Line1", resourceCulture);
            }
        }
        
        public string Session_EditorHelpView_Line2 {
            get {
                return ResourceManager.GetString("Session_EditorHelpView_Line2", resourceCulture);
            }
        }
        
        public string Session_EditorHelpView_Line3 {
            get {
                return ResourceManager.GetString("Session_EditorHelpView_Line3", resourceCulture);
            }
        }
        
        public string Session_EditorHelpView_Title {
            get {
                return ResourceManager.GetString("Session_EditorHelpView_Title", resourceCulture);
            }
        }
        
        public string Session_Exit {
            get {
                return ResourceManager.GetString("Session_Exit", resourceCulture);
            }
        }
        
        public string Session_ExitConfirm {
            get {
                return ResourceManager.GetString("Session_ExitConfirm", resourceCulture);
            }
        }
        
        public string Session_InputStatusConverter {
            get {
                return ResourceManager.GetString("Session_InputStatusConverter", resourceCulture);
            }
        }
        
        public string Session_MainMenu_Monitor {
            get {
                return ResourceManager.GetString("Session_MainMenu_Monitor", resourceCulture);
            }
        }
        
        public string Session_MainMenu_Session {
            get {
                return ResourceManager.GetString("Session_MainMenu_Session", resourceCulture);
            }
        }
        
        public string Session_MonitorStaffSettingsView_AllStaff {
            get {
                return ResourceManager.GetString("Session_MonitorStaffSettingsView_AllStaff", resourceCulture);
            }
        }
        
        public string Session_MonitorStaffSettingsView_MonitoredStaff {
            get {
                return ResourceManager.GetString("Session_MonitorStaffSettingsView_MonitoredStaff", resourceCulture);
            }
        }
        
        public string Session_MonitorStaffSettingsView_Title {
            get {
                return ResourceManager.GetString("Session_MonitorStaffSettingsView_Title", resourceCulture);
            }
        }
        
        public string Session_MonitorView_SetupStaff {
            get {
                return ResourceManager.GetString("Session_MonitorView_SetupStaff", resourceCulture);
            }
        }
        
        public string Session_MonitorView_Title {
            get {
                return ResourceManager.GetString("Session_MonitorView_Title", resourceCulture);
            }
        }
        
        public string Session_Reject {
            get {
                return ResourceManager.GetString("Session_Reject", resourceCulture);
            }
        }
        
        public string Session_RejectConfirm {
            get {
                return ResourceManager.GetString("Session_RejectConfirm", resourceCulture);
            }
        }
        
        public string Session_SendOfflineMessageView_Send {
            get {
                return ResourceManager.GetString("Session_SendOfflineMessageView_Send", resourceCulture);
            }
        }
        
        public string Session_SendOfflineMessageView_SendRemark {
            get {
                return ResourceManager.GetString("Session_SendOfflineMessageView_SendRemark", resourceCulture);
            }
        }
        
        public string Session_SessionExternalDataPortalView_SkillGroup {
            get {
                return ResourceManager.GetString("Session_SessionExternalDataPortalView_SkillGroup", resourceCulture);
            }
        }
        
        public string Session_SessionOverviewTreeMonitorNode {
            get {
                return ResourceManager.GetString("Session_SessionOverviewTreeMonitorNode", resourceCulture);
            }
        }
        
        public string Session_SessionOverviewView_Icon {
            get {
                return ResourceManager.GetString("Session_SessionOverviewView_Icon", resourceCulture);
            }
        }
        
        public string Session_SessionOverviewView_Icon_M {
            get {
                return ResourceManager.GetString("Session_SessionOverviewView_Icon_M", resourceCulture);
            }
        }
        
        public string Session_SessionOverviewView_Icon_N {
            get {
                return ResourceManager.GetString("Session_SessionOverviewView_Icon_N", resourceCulture);
            }
        }
        
        public string Session_SessionOverviewView_IconDescription {
            get {
                return ResourceManager.GetString("Session_SessionOverviewView_IconDescription", resourceCulture);
            }
        }
        
        public string Session_SessionOverviewView_ShowWebChatGuideView {
            get {
                return ResourceManager.GetString("Session_SessionOverviewView_ShowWebChatGuideView", resourceCulture);
            }
        }
        
        public string Session_StaffStatusView_Caption {
            get {
                return ResourceManager.GetString("Session_StaffStatusView_Caption", resourceCulture);
            }
        }
        
        public string Session_StaffStatusView_StaffNameUnknow {
            get {
                return ResourceManager.GetString("Session_StaffStatusView_StaffNameUnknow", resourceCulture);
            }
        }
        
        public string Session_StartChat {
            get {
                return ResourceManager.GetString("Session_StartChat", resourceCulture);
            }
        }
        
        public string Session_Transfer {
            get {
                return ResourceManager.GetString("Session_Transfer", resourceCulture);
            }
        }
        
        public string Session_Tree_Call {
            get {
                return ResourceManager.GetString("Session_Tree_Call", resourceCulture);
            }
        }

        public string Session_Tree_Chatting {
            get {
                return ResourceManager.GetString("Session_Tree_Chatting", resourceCulture);
            }
        }
        
        public string Session_Tree_FriendIsNotOnline {
            get {
                return ResourceManager.GetString("Session_Tree_FriendIsNotOnline", resourceCulture);
            }
        }

        public string Session_Tree_Left {
            get {
                return ResourceManager.GetString("Session_Tree_Left", resourceCulture);
            }
        }
        
        public string Session_Tree_MyChat {
            get {
                return ResourceManager.GetString("Session_Tree_MyChat", resourceCulture);
            }
        }
        
        public string Session_Tree_ShowFriendList {
            get {
                return ResourceManager.GetString("Session_Tree_ShowFriendList", resourceCulture);
            }
        }

        public string Session_Tree_Transferring {
            get {
                return ResourceManager.GetString("Session_Tree_Transferring", resourceCulture);
            }
        }
        
        public string Session_Tree_Visiting {
            get {
                return ResourceManager.GetString("Session_Tree_Visiting", resourceCulture);
            }
        }
        
        public string Session_Tree_Waiting {
            get {
                return ResourceManager.GetString("Session_Tree_Waiting", resourceCulture);
            }
        }
        
        public string Shell_AutoUpdateProgramVersion_UpdaterFailed {
            get {
                return ResourceManager.GetString("Shell_AutoUpdateProgramVersion_UpdaterFailed", resourceCulture);
            }
        }
        
        public string Shell_AutoUpdateProgramVersion_UpdaterNotFound {
            get {
                return ResourceManager.GetString("Shell_AutoUpdateProgramVersion_UpdaterNotFound", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Account {
            get {
                return ResourceManager.GetString("Shell_LoginView_Account", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ApiAddress {
            get {
                return ResourceManager.GetString("Shell_LoginView_ApiAddress", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckingProtocolVersion {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckingProtocolVersion", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckingProtocolVersionFailed {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckingProtocolVersionFailed", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckingVersion {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckingVersion", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckOperatingEnvironment {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckOperatingEnvironment", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckVersionFailed {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckVersionFailed", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckVersionFailed_NoVersionInformation {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckVersionFailed_NoVersionInformation", resourceCulture);
            }
        }
        
        public string Shell_LoginView_CheckVersionFailed_NoVersionInformation_PrivateDeployment {
            get {
                return ResourceManager.GetString("Shell_LoginView_CheckVersionFailed_NoVersionInformation_PrivateDeployment", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ClientProtocolVersion {
            get {
                return ResourceManager.GetString("Shell_LoginView_ClientProtocolVersion", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ConfigApiAddressNotice {
            get {
                return ResourceManager.GetString("Shell_LoginView_ConfigApiAddressNotice", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ConnectionRefused {
            get {
                return ResourceManager.GetString("Shell_LoginView_ConnectionRefused", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ConnectMode {
            get {
                return ResourceManager.GetString("Shell_LoginView_ConnectMode", resourceCulture);
            }
        }
        
        public string Shell_LoginView_EstablishingConnection {
            get {
                return ResourceManager.GetString("Shell_LoginView_EstablishingConnection", resourceCulture);
            }
        }
        
        public string Shell_LoginView_InitializationFailed {
            get {
                return ResourceManager.GetString("Shell_LoginView_InitializationFailed", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Initializing {
            get {
                return ResourceManager.GetString("Shell_LoginView_Initializing", resourceCulture);
            }
        }
        
        public string Shell_LoginView_InitializingData {
            get {
                return ResourceManager.GetString("Shell_LoginView_InitializingData", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Install {
            get {
                return ResourceManager.GetString("Shell_LoginView_Install", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Login {
            get {
                return ResourceManager.GetString("Shell_LoginView_Login", resourceCulture);
            }
        }
        
        public string Shell_LoginView_LoginFailed {
            get {
                return ResourceManager.GetString("Shell_LoginView_LoginFailed", resourceCulture);
            }
        }
        
        public string Shell_LoginView_LoginFailed_HostAddress {
            get {
                return ResourceManager.GetString("Shell_LoginView_LoginFailed_HostAddress", resourceCulture);
            }
        }
        
        public string Shell_LoginView_LoginFailed_NoResourceAddress {
            get {
                return ResourceManager.GetString("Shell_LoginView_LoginFailed_NoResourceAddress", resourceCulture);
            }
        }
        
        public string Shell_LoginView_LoginFailed_ResourceAddress {
            get {
                return ResourceManager.GetString("Shell_LoginView_LoginFailed_ResourceAddress", resourceCulture);
            }
        }
        
        public string Shell_LoginView_LoginFailed_ServiceAddress {
            get {
                return ResourceManager.GetString("Shell_LoginView_LoginFailed_ServiceAddress", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Modify {
            get {
                return ResourceManager.GetString("Shell_LoginView_Modify", resourceCulture);
            }
        }
        
        public string Shell_LoginView_NewVersion {
            get {
                return ResourceManager.GetString("Shell_LoginView_NewVersion", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Password {
            get {
                return ResourceManager.GetString("Shell_LoginView_Password", resourceCulture);
            }
        }
        
        public string Shell_LoginView_PasswordIsRequired {
            get {
                return ResourceManager.GetString("Shell_LoginView_PasswordIsRequired", resourceCulture);
            }
        }
        
        public string Shell_LoginView_PleaseWait {
            get {
                return ResourceManager.GetString("Shell_LoginView_PleaseWait", resourceCulture);
            }
        }
        
        public string Shell_LoginView_PrivateDeployment {
            get {
                return ResourceManager.GetString("Shell_LoginView_PrivateDeployment", resourceCulture);
            }
        }
        
        public string Shell_LoginView_PrivatizedVersion {
            get {
                return ResourceManager.GetString("Shell_LoginView_PrivatizedVersion", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ProtocolVersionMismatch {
            get {
                return ResourceManager.GetString("Shell_LoginView_ProtocolVersionMismatch", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ProtocolVersionMismatch_ServerHigher {
            get {
                return ResourceManager.GetString("Shell_LoginView_ProtocolVersionMismatch_ServerHigher", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ProtocolVersionMismatch_ServerLower {
            get {
                return ResourceManager.GetString("Shell_LoginView_ProtocolVersionMismatch_ServerLower", resourceCulture);
            }
        }
        
        public string Shell_LoginView_RegisterForFree {
            get {
                return ResourceManager.GetString("Shell_LoginView_RegisterForFree", resourceCulture);
            }
        }
        
        public string Shell_LoginView_RemeberAccount {
            get {
                return ResourceManager.GetString("Shell_LoginView_RemeberAccount", resourceCulture);
            }
        }
        
        public string Shell_LoginView_RequiredComponents_WebView2 {
            get {
                return ResourceManager.GetString("Shell_LoginView_RequiredComponents_WebView2", resourceCulture);
            }
        }
        
        public string Shell_LoginView_RequiredComponents_WebView2_Url {
            get {
                return ResourceManager.GetString("Shell_LoginView_RequiredComponents_WebView2_Url", resourceCulture);
            }
        }

        public string Shell_LoginView_RequiredComponents_WebView2_Win7DirNotExist {
            get {
                return ResourceManager.GetString("Shell_LoginView_RequiredComponents_WebView2_Win7DirNotExist", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Retry {
            get {
                return ResourceManager.GetString("Shell_LoginView_Retry", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SendConnectMessage {
            get {
                return ResourceManager.GetString("Shell_LoginView_SendConnectMessage", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SendConnectMessageFailed {
            get {
                return ResourceManager.GetString("Shell_LoginView_SendConnectMessageFailed", resourceCulture);
            }
        }
        
        public string Shell_LoginView_ServerProtocolVersion {
            get {
                return ResourceManager.GetString("Shell_LoginView_ServerProtocolVersion", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SiteCode {
            get {
                return ResourceManager.GetString("Shell_LoginView_SiteCode", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SocketConnected {
            get {
                return ResourceManager.GetString("Shell_LoginView_SocketConnected", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SocketDisconnected {
            get {
                return ResourceManager.GetString("Shell_LoginView_SocketDisconnected", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SocketErrorEvent {
            get {
                return ResourceManager.GetString("Shell_LoginView_SocketErrorEvent", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SyncError {
            get {
                return ResourceManager.GetString("Shell_LoginView_SyncError", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SyncingData {
            get {
                return ResourceManager.GetString("Shell_LoginView_SyncingData", resourceCulture);
            }
        }
        
        public string Shell_LoginView_SyncingDataFor {
            get {
                return ResourceManager.GetString("Shell_LoginView_SyncingDataFor", resourceCulture);
            }
        }
        
        public string Shell_LoginView_Update {
            get {
                return ResourceManager.GetString("Shell_LoginView_Update", resourceCulture);
            }
        }
        
        public string Shell_LoginView_UpgraderNotFound {
            get {
                return ResourceManager.GetString("Shell_LoginView_UpgraderNotFound", resourceCulture);
            }
        }
        
        public string Shell_Shell_ChinaMainlandWarning {
            get {
                return ResourceManager.GetString("Shell_Shell_ChinaMainlandWarning", resourceCulture);
            }
        }
        
        public string Shell_Shell_ChinaMainlandWarningClose {
            get {
                return ResourceManager.GetString("Shell_Shell_ChinaMainlandWarningClose", resourceCulture);
            }
        }
        
        public string Shell_Shell_ConnectionInterruptedFrequently {
            get {
                return ResourceManager.GetString("Shell_Shell_ConnectionInterruptedFrequently", resourceCulture);
            }
        }
        
        public string Shell_Shell_ConnectionLost {
            get {
                return ResourceManager.GetString("Shell_Shell_ConnectionLost", resourceCulture);
            }
        }
        
        public string Shell_Shell_ConnectionRecoveryFailed {
            get {
                return ResourceManager.GetString("Shell_Shell_ConnectionRecoveryFailed", resourceCulture);
            }
        }
        
        public string Shell_Shell_ConnectionTimedOut {
            get {
                return ResourceManager.GetString("Shell_Shell_ConnectionTimedOut", resourceCulture);
            }
        }
        
        public string Shell_Shell_CustomerTrack {
            get {
                return ResourceManager.GetString("Shell_Shell_CustomerTrack", resourceCulture);
            }
        }
        
        public string Shell_Shell_Exit {
            get {
                return ResourceManager.GetString("Shell_Shell_Exit", resourceCulture);
            }
        }
        
        public string Shell_Shell_ExitConfirm {
            get {
                return ResourceManager.GetString("Shell_Shell_ExitConfirm", resourceCulture);
            }
        }
        
        public string Shell_Shell_Information {
            get {
                return ResourceManager.GetString("Shell_Shell_Information", resourceCulture);
            }
        }
        
        public string Shell_Shell_LicenseWarning {
            get {
                return ResourceManager.GetString("Shell_Shell_LicenseWarning", resourceCulture);
            }
        }
        
        public string Shell_Shell_News {
            get {
                return ResourceManager.GetString("Shell_Shell_News", resourceCulture);
            }
        }
        
        public string Shell_Shell_Reconnect {
            get {
                return ResourceManager.GetString("Shell_Shell_Reconnect", resourceCulture);
            }
        }
        
        public string Shell_Shell_ResourceFolderWarning {
            get {
                return ResourceManager.GetString("Shell_Shell_ResourceFolderWarning", resourceCulture);
            }
        }
        
        public string Shell_Shell_RestoreConnection {
            get {
                return ResourceManager.GetString("Shell_Shell_RestoreConnection", resourceCulture);
            }
        }
        
        public string Shell_Shell_Site {
            get {
                return ResourceManager.GetString("Shell_Shell_Site", resourceCulture);
            }
        }
        
        public string Shell_Shell_SyncingData {
            get {
                return ResourceManager.GetString("Shell_Shell_SyncingData", resourceCulture);
            }
        }
        
        public string Shell_Shell_SystemMaintenance {
            get {
                return ResourceManager.GetString("Shell_Shell_SystemMaintenance", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_Attention {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_Attention", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_Cancel {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_Cancel", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_EndSession {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_EndSession", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_EndSessionNotice {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_EndSessionNotice", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_KeepSession {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_KeepSession", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_KeepSessionNotice {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_KeepSessionNotice", resourceCulture);
            }
        }
        
        public string Shell_TalkingWarningWhenExitView_Title {
            get {
                return ResourceManager.GetString("Shell_TalkingWarningWhenExitView_Title", resourceCulture);
            }
        }
        
        public string Shell_UpdateApiAddressView_Eg {
            get {
                return ResourceManager.GetString("Shell_UpdateApiAddressView_Eg", resourceCulture);
            }
        }
        
        public string Shell_UpdateApiAddressView_ServiceAddress {
            get {
                return ResourceManager.GetString("Shell_UpdateApiAddressView_ServiceAddress", resourceCulture);
            }
        }
        
        public string Shell_UpdateApiAddressView_Title {
            get {
                return ResourceManager.GetString("Shell_UpdateApiAddressView_Title", resourceCulture);
            }
        }
        
        public string Shell_UpdateApiAddressView_UpdaterFailed {
            get {
                return ResourceManager.GetString("Shell_UpdateApiAddressView_UpdaterFailed", resourceCulture);
            }
        }
        
        public string Shell_UpdateApiAddressView_UpdaterNotFound {
            get {
                return ResourceManager.GetString("Shell_UpdateApiAddressView_UpdaterNotFound", resourceCulture);
            }
        }
        
        public string Shell_UpdateConnectModeView_ConnectionMode {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_ConnectionMode", resourceCulture);
            }
        }
        
        public string Shell_UpdateConnectModeView_HTTPRemark {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_HTTPRemark", resourceCulture);
            }
        }
        
        public string Shell_UpdateConnectModeView_HTTPRemark2 {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_HTTPRemark2", resourceCulture);
            }
        }
        
        public string Shell_UpdateConnectModeView_TCPRemark {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_TCPRemark", resourceCulture);
            }
        }
        
        public string Shell_UpdateConnectModeView_Title {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_Title", resourceCulture);
            }
        }
        
        public string Shell_UpdateConnectModeView_UpdaterFailed {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_UpdaterFailed", resourceCulture);
            }
        }

        public string Shell_UpdateConnectModeView_UpdaterNotFound {
            get {
                return ResourceManager.GetString("Shell_UpdateConnectModeView_UpdaterNotFound", resourceCulture);
            }
        }

        public string Shell_UpdateLanguageView_UpdaterFailed {
            get {
                return ResourceManager.GetString("Shell_UpdateLanguageView_UpdaterFailed", resourceCulture);
            }
        }

        public string Shell_UpdateLanguageView_UpdaterNotFound {
            get {
                return ResourceManager.GetString("Shell_UpdateLanguageView_UpdaterNotFound", resourceCulture);
            }
        }

        public string SiteSettings_MainMenu_SiteSettings {
            get {
                return ResourceManager.GetString("SiteSettings_MainMenu_SiteSettings", resourceCulture);
            }
        }
        
        public string SiteSettings_MainMenu_SkillGroupSettings {
            get {
                return ResourceManager.GetString("SiteSettings_MainMenu_SkillGroupSettings", resourceCulture);
            }
        }
        
        public string SiteSettings_MainMenu_WebManagement {
            get {
                return ResourceManager.GetString("SiteSettings_MainMenu_WebManagement", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_AutoPopup {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_AutoPopup", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_AutoPopupRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_AutoPopupRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_Greeting {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_Greeting", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_ShowGreeting {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_ShowGreeting", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_ShowGreetingRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_ShowGreetingRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_AutoGreetings_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field1 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field1", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field3 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field3", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescription {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescription", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescriptionRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescriptionRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldEnable {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldEnable", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldMultipleRow {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldMultipleRow", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldName {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldName", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldNameRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldNameRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldRequired {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldRequired", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitle {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitle", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitleRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitleRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerMobile {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerMobile", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerPC {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerPC", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerShared {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerShared", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllLanguagesAvailable {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllLanguagesAvailable", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguage {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguage", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguageRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguageRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowedLanguages {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllowedLanguages", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Auto {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Auto", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguage {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguage", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguageRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguageRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Enable {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Enable", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Language {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Language", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguage {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguage", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguageRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguageRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_DefaultView_Notice {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_DefaultView_Notice", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_DefaultView_OnlineDoc {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_DefaultView_OnlineDoc", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSizeTo {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSizeTo", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Remark1 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Remark1", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_CollapsedIconPosition {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_CollapsedIconPosition", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_CollapsedStyle {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_CollapsedStyle", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_IconImageRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_IconImageRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenNoStaffOnline {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenNoStaffOnline", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenStaffOnline {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenStaffOnline", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_Position {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_Position", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenNoStaffOnline {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenNoStaffOnline", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenStaffOnline {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenStaffOnline", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_DomainAddress {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_DomainAddress", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_DomainAddressRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_DomainAddressRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_DomainAddressRemark2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_DomainAddressRemark2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_IPLocationLanguage {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_IPLocationLanguage", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_IPLocationLanguageRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_IPLocationLanguageRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_LoadingMode {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_LoadingMode", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_LoadingModeRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_LoadingModeRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_StoreVisitSession {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_StoreVisitSession", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_StoreVisitSessionRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_StoreVisitSessionRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_WebChatAddress {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddress", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark3 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark3", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark4 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark4", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_Greetings {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_Greetings", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetings {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetings", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetingsRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetingsRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpand {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpand", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpandRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpandRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenNoStaffOnline {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenNoStaffOnline", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenStaffOnline {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenStaffOnline", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColor {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColor", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColorRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColorRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_Logo {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_Logo", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_LogoRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_LogoRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColor {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColor", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColorRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColorRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButton {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButton", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButtonRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButtonRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColor {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColor", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColorRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColorRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_Title2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_Title2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_TitleLogo {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_TitleLogo", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Site {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Site", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_StaffClient {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_StaffClient", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_AutoTranslate {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_AutoTranslate", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_AutoTranslateContent {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_AutoTranslateContent", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_AutoTranslateRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_AutoTranslateRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_OriginalLanguages {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_OriginalLanguages", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_TranslationLanguages {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationLanguages", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_TranslationService {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationService", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_TranslationServiceEnabled {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationServiceEnabled", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_Translation_TranslationServiceNotEnabled {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationServiceNotEnabled", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistory {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistory", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistoryRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistoryRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatMisc_FeedbackWhenEndWebChat {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_FeedbackWhenEndWebChat", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatMisc_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImage {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImage", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImageRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImageRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_ButtonColor {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ButtonColor", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_ButtonColorRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ButtonColorRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_Logo {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_Logo", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_LogoRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_LogoRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColor {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColor", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColorRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColorRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColor {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColor", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColorRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColorRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_Title2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_Title2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebChatStyle_TitleLogo {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_TitleLogo", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebLeaveMessage_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebLeaveMessage_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebLeaveMessage_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebLeaveMessage_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Page1 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Page1", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Page2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Page2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Page3 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Page3", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Title2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Title2", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Url {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Url", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerId {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerId", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerName {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerName", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalData {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalData", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalId {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalId", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalName {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalName", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark2 {
            get {
                return ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark2", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupEditView_Cancel {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupEditView_Cancel", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupEditView_DisplayedAs {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupEditView_DisplayedAs", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupEditView_Name {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupEditView_Name", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupEditView_OK {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupEditView_OK", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupEditView_Remark {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupEditView_Remark", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupEditView_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupEditView_Title", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_AddStaff {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_AddStaff", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Create {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Create", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Modify {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Modify", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Remove {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Remove", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_RemoveConfirm {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_RemoveConfirm", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_SelectSkillGroupNotice {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_SelectSkillGroupNotice", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Settings {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Settings", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Settings_Enable {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Settings_Enable", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Settings_EnableRemark {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Settings_EnableRemark", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Settings_Save {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Settings_Save", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_SettingsUpdated {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_SettingsUpdated", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_SkillGroups {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_SkillGroups_Name {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups_Name", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_SkillGroups_RemoveStaff {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups_RemoveStaff", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_SkillGroups_StaffName {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups_StaffName", resourceCulture);
            }
        }
        
        public string SiteSettings_SkillGroupView_Title {
            get {
                return ResourceManager.GetString("SiteSettings_SkillGroupView_Title", resourceCulture);
            }
        }
        
        public string Staff {
            get {
                return ResourceManager.GetString("Staff", resourceCulture);
            }
        }
        
        public string StaffOnlineStatus_Busy {
            get {
                return ResourceManager.GetString("StaffOnlineStatus_Busy", resourceCulture);
            }
        }
        
        public string StaffOnlineStatus_Idle {
            get {
                return ResourceManager.GetString("StaffOnlineStatus_Idle", resourceCulture);
            }
        }
        
        public string StaffOnlineStatus_Leave {
            get {
                return ResourceManager.GetString("StaffOnlineStatus_Leave", resourceCulture);
            }
        }
        
        public string StaffOnlineStatus_Online {
            get {
                return ResourceManager.GetString("StaffOnlineStatus_Online", resourceCulture);
            }
        }
        
        public string StaffOnlineStatus_Talking {
            get {
                return ResourceManager.GetString("StaffOnlineStatus_Talking", resourceCulture);
            }
        }
        
        public string StaffOnlineStatus_Unknow {
            get {
                return ResourceManager.GetString("StaffOnlineStatus_Unknow", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_MainMenu_StaffPersonalSettings {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_MainMenu_StaffPersonalSettings", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_MainMenu_UpdatePassword {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_MainMenu_UpdatePassword", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_Notice {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_Notice", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_OnlineDoc {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_OnlineDoc", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Remark {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Remark", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Title {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Title", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_PersonalCategory {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_PersonalCategory", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_PersonalOperation {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_PersonalOperation", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Bubble {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_Bubble", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewChat {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewChat", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewCustomer {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewCustomer", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewMessage {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewMessage", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_ShowView {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_ShowView", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Sound {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_Sound", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Title {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_Title", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_Title {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Title", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Remark {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Remark", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Title {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Title", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_Close {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_Close", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_NewPassword {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_NewPassword", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_NewPassword2 {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_NewPassword2", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_NewPasswordInconsistent {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_NewPasswordInconsistent", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_OldPassword {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_OldPassword", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_PasswordChanged {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_PasswordChanged", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_Save {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_Save", resourceCulture);
            }
        }
        
        public string StaffPersonalSettings_UpdatePasswordView_Title {
            get {
                return ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_Title", resourceCulture);
            }
        }
        
        public string StatusBar_StatusBarView_AutoAccept {
            get {
                return ResourceManager.GetString("StatusBar_StatusBarView_AutoAccept", resourceCulture);
            }
        }
        
        public string StatusBar_StatusBarView_AutoAcceptTooltip {
            get {
                return ResourceManager.GetString("StatusBar_StatusBarView_AutoAcceptTooltip", resourceCulture);
            }
        }
        
        public string StatusBar_StatusBarView_RemindSettings {
            get {
                return ResourceManager.GetString("StatusBar_StatusBarView_RemindSettings", resourceCulture);
            }
        }
        
        public string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public string Title_AnonymousVip {
            get {
                return ResourceManager.GetString("Title_AnonymousVip", resourceCulture);
            }
        }
        
        public string Title_CBOX {
            get {
                return ResourceManager.GetString("Title_CBOX", resourceCulture);
            }
        }
        
        public string Upload {
            get {
                return ResourceManager.GetString("Upload", resourceCulture);
            }
        }
        
        public string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }

        public bool IsDefault {
            get {
                return false;
            }
        }

        public override string ToString() {
            return Culture.Name;
        }
    }
}
