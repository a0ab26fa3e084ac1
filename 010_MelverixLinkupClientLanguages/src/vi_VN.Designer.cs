namespace Melverix.Linkup.Client.Languages {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class vi_VN: IShellLanguage {
        private System.Resources.ResourceManager resourceMan;
        private System.Globalization.CultureInfo resourceCulture;
        public vi_VN() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Melverix.Linkup.Client.Languages.vi-VN", typeof(vi_VN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Globalization.CultureInfo Culture {
            get {
                if ((resourceCulture == null)) {
                    System.Globalization.CultureInfo temp = new System.Globalization.CultureInfo("vi-VN");
                    resourceCulture = temp;
                }
                return resourceCulture;
            }
        }

        public string AllFiles => ResourceManager.GetString("AllFiles", resourceCulture);

        public string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        public string Choose => ResourceManager.GetString("Choose", resourceCulture);

        public string ClientCoreDialogMessageViewWarning => ResourceManager.GetString("ClientCoreDialogMessageViewWarning", resourceCulture);

        public string Close => ResourceManager.GetString("Close", resourceCulture);

        public string ConnectMode_HTTP => ResourceManager.GetString("ConnectMode_HTTP", resourceCulture);

        public string ConnectMode_TCP => ResourceManager.GetString("ConnectMode_TCP", resourceCulture);

        public string Controls_BusyCover_DefaultText => ResourceManager.GetString("Controls_BusyCover_DefaultText", resourceCulture);

        public string Controls_HtmlEditor_Original => ResourceManager.GetString("Controls_HtmlEditor_Original", resourceCulture);

        public string Controls_HtmlEditor_Original_Tooltip => ResourceManager.GetString("Controls_HtmlEditor_Original_Tooltip", resourceCulture);

        public string Controls_HtmlEditor_TranslatedAs => ResourceManager.GetString("Controls_HtmlEditor_TranslatedAs", resourceCulture);

        public string Controls_HtmlEditor_Translating => ResourceManager.GetString("Controls_HtmlEditor_Translating", resourceCulture);

        public string Controls_HtmlEditor_TranslationFailed => ResourceManager.GetString("Controls_HtmlEditor_TranslationFailed", resourceCulture);

        public string Controls_NotEmptyValidationRule_NoEmpty => ResourceManager.GetString("Controls_NotEmptyValidationRule_NoEmpty", resourceCulture);

        public string Controls_NumberRangeValidationRule_Invalid => ResourceManager.GetString("Controls_NumberRangeValidationRule_Invalid", resourceCulture);

        public string Controls_NumberRangeValidationRule_Maximum => ResourceManager.GetString("Controls_NumberRangeValidationRule_Maximum", resourceCulture);

        public string Controls_NumberRangeValidationRule_Minimum => ResourceManager.GetString("Controls_NumberRangeValidationRule_Minimum", resourceCulture);

        public string Controls_PagingBar_CurrentPage1 => ResourceManager.GetString("Controls_PagingBar_CurrentPage1", resourceCulture);

        public string Controls_PagingBar_CurrentPage2 => ResourceManager.GetString("Controls_PagingBar_CurrentPage2", resourceCulture);

        public string Controls_PagingBar_FirstPage => ResourceManager.GetString("Controls_PagingBar_FirstPage", resourceCulture);

        public string Controls_PagingBar_LastPage => ResourceManager.GetString("Controls_PagingBar_LastPage", resourceCulture);

        public string Controls_PagingBar_PageDown => ResourceManager.GetString("Controls_PagingBar_PageDown", resourceCulture);

        public string Controls_PagingBar_PageSize1 => ResourceManager.GetString("Controls_PagingBar_PageSize1", resourceCulture);

        public string Controls_PagingBar_PageSize2 => ResourceManager.GetString("Controls_PagingBar_PageSize2", resourceCulture);

        public string Controls_PagingBar_PageUp => ResourceManager.GetString("Controls_PagingBar_PageUp", resourceCulture);

        public string Controls_PagingBar_TotalPage1 => ResourceManager.GetString("Controls_PagingBar_TotalPage1", resourceCulture);

        public string Controls_PagingBar_TotalPage2 => ResourceManager.GetString("Controls_PagingBar_TotalPage2", resourceCulture);

        public string Core_CustomerNameBox_Clear => ResourceManager.GetString("Core_CustomerNameBox_Clear", resourceCulture);

        public string Core_DialogMessageFileUploadView_Cancel => ResourceManager.GetString("Core_DialogMessageFileUploadView_Cancel", resourceCulture);

        public string Core_DialogMessageFileUploadView_Notice => ResourceManager.GetString("Core_DialogMessageFileUploadView_Notice", resourceCulture);

        public string Core_DialogMessageFileView_Close => ResourceManager.GetString("Core_DialogMessageFileView_Close", resourceCulture);

        public string Core_DialogMessageFileView_FileName => ResourceManager.GetString("Core_DialogMessageFileView_FileName", resourceCulture);

        public string Core_DialogMessageFileView_Recall => ResourceManager.GetString("Core_DialogMessageFileView_Recall", resourceCulture);

        public string Core_DialogMessageFileView_Size => ResourceManager.GetString("Core_DialogMessageFileView_Size", resourceCulture);

        public string Core_DialogMessageFileView_Title => ResourceManager.GetString("Core_DialogMessageFileView_Title", resourceCulture);

        public string Core_DialogMessageFileView_URL => ResourceManager.GetString("Core_DialogMessageFileView_URL", resourceCulture);

        public string Core_DialogMessageImageView_Close => ResourceManager.GetString("Core_DialogMessageImageView_Close", resourceCulture);

        public string Core_DialogMessageImageView_Recall => ResourceManager.GetString("Core_DialogMessageImageView_Recall", resourceCulture);

        public string Core_DialogMessageImageView_Title => ResourceManager.GetString("Core_DialogMessageImageView_Title", resourceCulture);

        public string Core_DialogMessageView_ClearTranslationFailed => ResourceManager.GetString("Core_DialogMessageView_ClearTranslationFailed", resourceCulture);

        public string Core_DialogMessageView_Close => ResourceManager.GetString("Core_DialogMessageView_Close", resourceCulture);

        public string Core_DialogMessageView_Original => ResourceManager.GetString("Core_DialogMessageView_Original", resourceCulture);

        public string Core_DialogMessageView_Recall => ResourceManager.GetString("Core_DialogMessageView_Recall", resourceCulture);

        public string Core_DialogMessageView_Title => ResourceManager.GetString("Core_DialogMessageView_Title", resourceCulture);

        public string Core_DialogMessageView_TranslateFailed => ResourceManager.GetString("Core_DialogMessageView_TranslateFailed", resourceCulture);

        public string Core_DialogMessageView_Translation => ResourceManager.GetString("Core_DialogMessageView_Translation", resourceCulture);

        public string Core_MultiLanguagesGridEditor_LanguageName => ResourceManager.GetString("Core_MultiLanguagesGridEditor_LanguageName", resourceCulture);

        public string Core_MultiLanguagesGridEditor_Value => ResourceManager.GetString("Core_MultiLanguagesGridEditor_Value", resourceCulture);

        public string Core_MultiLanguagesGridEditorCombination_Popup => ResourceManager.GetString("Core_MultiLanguagesGridEditorCombination_Popup", resourceCulture);

        public string Core_MultiLanguagesGridEditView_Title => ResourceManager.GetString("Core_MultiLanguagesGridEditView_Title", resourceCulture);

        public string Core_MultipleStaffChooseView_Cancel => ResourceManager.GetString("Core_MultipleStaffChooseView_Cancel", resourceCulture);

        public string Core_MultipleStaffChooseView_DataGrid_Employee => ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_Employee", resourceCulture);

        public string Core_MultipleStaffChooseView_DataGrid_Select => ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_Select", resourceCulture);

        public string Core_MultipleStaffChooseView_DataGrid_SelectNotice => ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_SelectNotice", resourceCulture);

        public string Core_MultipleStaffChooseView_DataGrid_Status => ResourceManager.GetString("Core_MultipleStaffChooseView_DataGrid_Status", resourceCulture);

        public string Core_MultipleStaffChooseView_OK => ResourceManager.GetString("Core_MultipleStaffChooseView_OK", resourceCulture);

        public string Core_MultipleStaffChooseView_Title => ResourceManager.GetString("Core_MultipleStaffChooseView_Title", resourceCulture);

        public string Core_SendFilesConfirmView_Cancel => ResourceManager.GetString("Core_SendFilesConfirmView_Cancel", resourceCulture);

        public string Core_SendFilesConfirmView_FileName => ResourceManager.GetString("Core_SendFilesConfirmView_FileName", resourceCulture);

        public string Core_SendFilesConfirmView_Path => ResourceManager.GetString("Core_SendFilesConfirmView_Path", resourceCulture);

        public string Core_SendFilesConfirmView_Send => ResourceManager.GetString("Core_SendFilesConfirmView_Send", resourceCulture);

        public string Core_SendFilesConfirmView_Size => ResourceManager.GetString("Core_SendFilesConfirmView_Size", resourceCulture);

        public string Core_SendFilesConfirmView_Title => ResourceManager.GetString("Core_SendFilesConfirmView_Title", resourceCulture);

        public string Core_SendImagesConfirmView_Cancel => ResourceManager.GetString("Core_SendImagesConfirmView_Cancel", resourceCulture);

        public string Core_SendImagesConfirmView_Send => ResourceManager.GetString("Core_SendImagesConfirmView_Send", resourceCulture);

        public string Core_SendImagesConfirmView_Title => ResourceManager.GetString("Core_SendImagesConfirmView_Title", resourceCulture);

        public string Core_SetupView_Close => ResourceManager.GetString("Core_SetupView_Close", resourceCulture);

        public string Core_SetupView_Save => ResourceManager.GetString("Core_SetupView_Save", resourceCulture);

        public string Core_SimpleUploadView_Notice => ResourceManager.GetString("Core_SimpleUploadView_Notice", resourceCulture);

        public string Core_SimpleUploadWindow_Title => ResourceManager.GetString("Core_SimpleUploadWindow_Title", resourceCulture);

        public string Core_StaffChooseBox_Clear => ResourceManager.GetString("Core_StaffChooseBox_Clear", resourceCulture);

        public string Core_StaffChooseBox_Select => ResourceManager.GetString("Core_StaffChooseBox_Select", resourceCulture);

        public string Core_StaffChooseView_Cancel => ResourceManager.GetString("Core_StaffChooseView_Cancel", resourceCulture);

        public string Core_StaffChooseView_DataGrid_Employee => ResourceManager.GetString("Core_StaffChooseView_DataGrid_Employee", resourceCulture);

        public string Core_StaffChooseView_DataGrid_Status => ResourceManager.GetString("Core_StaffChooseView_DataGrid_Status", resourceCulture);

        public string Core_StaffChooseView_OK => ResourceManager.GetString("Core_StaffChooseView_OK", resourceCulture);

        public string Core_StaffChooseView_SelectNotice => ResourceManager.GetString("Core_StaffChooseView_SelectNotice", resourceCulture);

        public string Core_StaffChooseView_Title => ResourceManager.GetString("Core_StaffChooseView_Title", resourceCulture);

        public string Core_UrlReferrerConverter_Message => ResourceManager.GetString("Core_UrlReferrerConverter_Message", resourceCulture);

        public string Core_WebChatGuideView_CustomerWebChatPage => ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage", resourceCulture);

        public string Core_WebChatGuideView_CustomerWebChatPage_Mobile => ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage_Mobile", resourceCulture);

        public string Core_WebChatGuideView_CustomerWebChatPage_PC => ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage_PC", resourceCulture);

        public string Core_WebChatGuideView_CustomerWebChatPage_Remark => ResourceManager.GetString("Core_WebChatGuideView_CustomerWebChatPage_Remark", resourceCulture);

        public string Core_WebChatGuideView_Title => ResourceManager.GetString("Core_WebChatGuideView_Title", resourceCulture);

        public string Customer_CustomerView_DataGrid_AnyDialogue => ResourceManager.GetString("Customer_CustomerView_DataGrid_AnyDialogue", resourceCulture);

        public string Customer_CustomerView_DataGrid_Blocked => ResourceManager.GetString("Customer_CustomerView_DataGrid_Blocked", resourceCulture);

        public string Customer_CustomerView_DataGrid_BlockedByStaffName => ResourceManager.GetString("Customer_CustomerView_DataGrid_BlockedByStaffName", resourceCulture);

        public string Customer_CustomerView_DataGrid_BlockedTime => ResourceManager.GetString("Customer_CustomerView_DataGrid_BlockedTime", resourceCulture);

        public string Customer_CustomerView_DataGrid_LastDialogueStaffName => ResourceManager.GetString("Customer_CustomerView_DataGrid_LastDialogueStaffName", resourceCulture);

        public string Customer_CustomerView_DataGrid_LastDialogueTime => ResourceManager.GetString("Customer_CustomerView_DataGrid_LastDialogueTime", resourceCulture);

        public string Customer_CustomerView_DataGrid_Name => ResourceManager.GetString("Customer_CustomerView_DataGrid_Name", resourceCulture);

        public string Customer_CustomerView_DataGrid_Remark => ResourceManager.GetString("Customer_CustomerView_DataGrid_Remark", resourceCulture);

        public string Customer_CustomerView_History => ResourceManager.GetString("Customer_CustomerView_History", resourceCulture);

        public string Customer_CustomerView_History_ButtonSearch => ResourceManager.GetString("Customer_CustomerView_History_ButtonSearch", resourceCulture);

        public string Customer_CustomerView_History_Keyword => ResourceManager.GetString("Customer_CustomerView_History_Keyword", resourceCulture);

        public string Customer_CustomerView_Search => ResourceManager.GetString("Customer_CustomerView_Search", resourceCulture);

        public string Customer_CustomerView_Search_AnyDialogue => ResourceManager.GetString("Customer_CustomerView_Search_AnyDialogue", resourceCulture);

        public string Customer_CustomerView_Search_Block => ResourceManager.GetString("Customer_CustomerView_Search_Block", resourceCulture);

        public string Customer_CustomerView_Search_Keyword => ResourceManager.GetString("Customer_CustomerView_Search_Keyword", resourceCulture);

        public string Customer_CustomerView_Search_SearchButton => ResourceManager.GetString("Customer_CustomerView_Search_SearchButton", resourceCulture);

        public string Customer_CustomerView_Search_Unblock => ResourceManager.GetString("Customer_CustomerView_Search_Unblock", resourceCulture);

        public string Customer_CustomerView_SelectedCustomerFirst => ResourceManager.GetString("Customer_CustomerView_SelectedCustomerFirst", resourceCulture);

        public string Customer_CustomerView_Title => ResourceManager.GetString("Customer_CustomerView_Title", resourceCulture);

        public string Customer_CustomerView_UnblockConfirm => ResourceManager.GetString("Customer_CustomerView_UnblockConfirm", resourceCulture);

        public string Customer_MainMenu_Customer => ResourceManager.GetString("Customer_MainMenu_Customer", resourceCulture);

        public string Customer_MainMenu_Session => ResourceManager.GetString("Customer_MainMenu_Session", resourceCulture);

        public string Display => ResourceManager.GetString("Display", resourceCulture);

        public string Enable => ResourceManager.GetString("Enable", resourceCulture);

        public string EnumLeaveMessageProcessedStatus_All => ResourceManager.GetString("EnumLeaveMessageProcessedStatus_All", resourceCulture);

        public string EnumLeaveMessageProcessedStatus_DeleteConfirm => ResourceManager.GetString("EnumLeaveMessageProcessedStatus_DeleteConfirm", resourceCulture);

        public string EnumLeaveMessageProcessedStatus_Processed => ResourceManager.GetString("EnumLeaveMessageProcessedStatus_Processed", resourceCulture);

        public string EnumLeaveMessageProcessedStatus_SelectMessageFirst => ResourceManager.GetString("EnumLeaveMessageProcessedStatus_SelectMessageFirst", resourceCulture);

        public string EnumLeaveMessageProcessedStatus_Unprocessed => ResourceManager.GetString("EnumLeaveMessageProcessedStatus_Unprocessed", resourceCulture);

        public string ForExample => ResourceManager.GetString("ForExample", resourceCulture);

        public string History_HistoryPortalView_Keyword => ResourceManager.GetString("History_HistoryPortalView_Keyword", resourceCulture);

        public string History_HistoryPortalView_Lockdown => ResourceManager.GetString("History_HistoryPortalView_Lockdown", resourceCulture);

        public string History_HistoryPortalView_LockdownRemark => ResourceManager.GetString("History_HistoryPortalView_LockdownRemark", resourceCulture);

        public string History_HistoryPortalView_Search => ResourceManager.GetString("History_HistoryPortalView_Search", resourceCulture);

        public string History_HistoryPortalView_Title => ResourceManager.GetString("History_HistoryPortalView_Title", resourceCulture);

        public string History_HistoryView_ContextMenu_RemoveSession => ResourceManager.GetString("History_HistoryView_ContextMenu_RemoveSession", resourceCulture);

        public string History_HistoryView_ContextMenu_SearchSelected => ResourceManager.GetString("History_HistoryView_ContextMenu_SearchSelected", resourceCulture);

        public string History_HistoryView_ContextMenu_SearchSelectedCustomer => ResourceManager.GetString("History_HistoryView_ContextMenu_SearchSelectedCustomer", resourceCulture);

        public string History_HistoryView_ContextMenu_SearchSelectedCustomer2 => ResourceManager.GetString("History_HistoryView_ContextMenu_SearchSelectedCustomer2", resourceCulture);

        public string History_HistoryView_DataGrid_Customer => ResourceManager.GetString("History_HistoryView_DataGrid_Customer", resourceCulture);

        public string History_HistoryView_DataGrid_CustomerIP => ResourceManager.GetString("History_HistoryView_DataGrid_CustomerIP", resourceCulture);

        public string History_HistoryView_DataGrid_CustomerIPDistrict => ResourceManager.GetString("History_HistoryView_DataGrid_CustomerIPDistrict", resourceCulture);

        public string History_HistoryView_DataGrid_CustomerMessageCount => ResourceManager.GetString("History_HistoryView_DataGrid_CustomerMessageCount", resourceCulture);

        public string History_HistoryView_DataGrid_DurationSeconds => ResourceManager.GetString("History_HistoryView_DataGrid_DurationSeconds", resourceCulture);

        public string History_HistoryView_DataGrid_EndTime => ResourceManager.GetString("History_HistoryView_DataGrid_EndTime", resourceCulture);

        public string History_HistoryView_DataGrid_FeedbackContent => ResourceManager.GetString("History_HistoryView_DataGrid_FeedbackContent", resourceCulture);

        public string History_HistoryView_DataGrid_FeedbackStar => ResourceManager.GetString("History_HistoryView_DataGrid_FeedbackStar", resourceCulture);

        public string History_HistoryView_DataGrid_Staff => ResourceManager.GetString("History_HistoryView_DataGrid_Staff", resourceCulture);

        public string History_HistoryView_DataGrid_StaffMessageCount => ResourceManager.GetString("History_HistoryView_DataGrid_StaffMessageCount", resourceCulture);

        public string History_HistoryView_DataGrid_StartTime => ResourceManager.GetString("History_HistoryView_DataGrid_StartTime", resourceCulture);

        public string History_HistoryView_DataGrid_Type => ResourceManager.GetString("History_HistoryView_DataGrid_Type", resourceCulture);

        public string History_HistoryView_HistoryTab => ResourceManager.GetString("History_HistoryView_HistoryTab", resourceCulture);

        public string History_HistoryView_Search => ResourceManager.GetString("History_HistoryView_Search", resourceCulture);

        public string History_HistoryView_Search_Customer => ResourceManager.GetString("History_HistoryView_Search_Customer", resourceCulture);

        public string History_HistoryView_Search_HasMessages => ResourceManager.GetString("History_HistoryView_Search_HasMessages", resourceCulture);

        public string History_HistoryView_Search_Keyword => ResourceManager.GetString("History_HistoryView_Search_Keyword", resourceCulture);

        public string History_HistoryView_Search_Missing => ResourceManager.GetString("History_HistoryView_Search_Missing", resourceCulture);

        public string History_HistoryView_Search_SearchButton => ResourceManager.GetString("History_HistoryView_Search_SearchButton", resourceCulture);

        public string History_HistoryView_Search_Staff => ResourceManager.GetString("History_HistoryView_Search_Staff", resourceCulture);

        public string History_HistoryView_Search_TimeStart => ResourceManager.GetString("History_HistoryView_Search_TimeStart", resourceCulture);

        public string History_HistoryView_Search_TimeTo => ResourceManager.GetString("History_HistoryView_Search_TimeTo", resourceCulture);

        public string History_HistoryView_SelectedCustomerFirst => ResourceManager.GetString("History_HistoryView_SelectedCustomerFirst", resourceCulture);

        public string History_HistoryView_Title => ResourceManager.GetString("History_HistoryView_Title", resourceCulture);

        public string History_MainMenu_History => ResourceManager.GetString("History_MainMenu_History", resourceCulture);

        public string History_MainMenu_Session => ResourceManager.GetString("History_MainMenu_Session", resourceCulture);

        public string ImageFile => ResourceManager.GetString("ImageFile", resourceCulture);

        public string LeaveMessage_LeaveMessageView_DataGrid_Contact => ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_Contact", resourceCulture);

        public string LeaveMessage_LeaveMessageView_DataGrid_CreateTime => ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_CreateTime", resourceCulture);

        public string LeaveMessage_LeaveMessageView_DataGrid_CustomerName => ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_CustomerName", resourceCulture);

        public string LeaveMessage_LeaveMessageView_DataGrid_Name => ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_Name", resourceCulture);

        public string LeaveMessage_LeaveMessageView_DataGrid_ProcessedStaffName => ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_ProcessedStaffName", resourceCulture);

        public string LeaveMessage_LeaveMessageView_DataGrid_ProcessedTime => ResourceManager.GetString("LeaveMessage_LeaveMessageView_DataGrid_ProcessedTime", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Delete => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Delete", resourceCulture);

        public string LeaveMessage_LeaveMessageView_History => ResourceManager.GetString("LeaveMessage_LeaveMessageView_History", resourceCulture);

        public string LeaveMessage_LeaveMessageView_History_Keyword => ResourceManager.GetString("LeaveMessage_LeaveMessageView_History_Keyword", resourceCulture);

        public string LeaveMessage_LeaveMessageView_History_Search => ResourceManager.GetString("LeaveMessage_LeaveMessageView_History_Search", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_Contact => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Contact", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_Message => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Message", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_Processed => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Processed", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_ProcessedRemark => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_ProcessedRemark", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_ProcessedStaff => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_ProcessedStaff", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_Save => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Save", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_SaveRemark => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_SaveRemark", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Process_Status => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Process_Status", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search_ButtonSearch => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_ButtonSearch", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search_Keyword => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_Keyword", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search_ProcessedStaff => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_ProcessedStaff", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search_Status => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_Status", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search_TimeStart => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_TimeStart", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Search_TimeTo => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Search_TimeTo", resourceCulture);

        public string LeaveMessage_LeaveMessageView_Title => ResourceManager.GetString("LeaveMessage_LeaveMessageView_Title", resourceCulture);

        public string LeaveMessage_MainMenu_LeaveMessage => ResourceManager.GetString("LeaveMessage_MainMenu_LeaveMessage", resourceCulture);

        public string LeaveMessage_MainMenu_Session => ResourceManager.GetString("LeaveMessage_MainMenu_Session", resourceCulture);

        public string LoaderSynchronizer_GetConfig => ResourceManager.GetString("LoaderSynchronizer_GetConfig", resourceCulture);

        public string LoaderSynchronizer_GetCustomer => ResourceManager.GetString("LoaderSynchronizer_GetCustomer", resourceCulture);

        public string LoaderSynchronizer_GetSillset => ResourceManager.GetString("LoaderSynchronizer_GetSillset", resourceCulture);

        public string LoaderSynchronizer_GetStaff => ResourceManager.GetString("LoaderSynchronizer_GetStaff", resourceCulture);

        public string LoaderSynchronizer_NoCustomerContext => ResourceManager.GetString("LoaderSynchronizer_NoCustomerContext", resourceCulture);

        public string LoginView_PrivatizedVersion => ResourceManager.GetString("LoginView_PrivatizedVersion", resourceCulture);

        public string No => ResourceManager.GetString("No", resourceCulture);

        public string Notice => ResourceManager.GetString("Notice", resourceCulture);

        public string OK => ResourceManager.GetString("OK", resourceCulture);

        public string QuicklyReply_EditQuicklyReplyCategoryView_Cancel => ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Cancel", resourceCulture);

        public string QuicklyReply_EditQuicklyReplyCategoryView_Name => ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Name", resourceCulture);

        public string QuicklyReply_EditQuicklyReplyCategoryView_Save => ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Save", resourceCulture);

        public string QuicklyReply_EditQuicklyReplyCategoryView_Title => ResourceManager.GetString("QuicklyReply_EditQuicklyReplyCategoryView_Title", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_Cancel => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Cancel", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_Description => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Description", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_Name => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Name", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_OK => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_OK", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_Share => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Share", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_Upload => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_Upload", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_UploadNotice => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_UploadNotice", resourceCulture);

        public string QuicklyReply_FavouriteFileEditView_URL => ResourceManager.GetString("QuicklyReply_FavouriteFileEditView_URL", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Close => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Close", resourceCulture);

        public string QuicklyReply_FavouriteFileView_DataGrid_Description => ResourceManager.GetString("QuicklyReply_FavouriteFileView_DataGrid_Description", resourceCulture);

        public string QuicklyReply_FavouriteFileView_DataGrid_Name => ResourceManager.GetString("QuicklyReply_FavouriteFileView_DataGrid_Name", resourceCulture);

        public string QuicklyReply_FavouriteFileView_DataGrid_Shared => ResourceManager.GetString("QuicklyReply_FavouriteFileView_DataGrid_Shared", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_CreateTime => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_CreateTime", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_Description => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Description", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_Name => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Name", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_NoPreview => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_NoPreview", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_Size => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Size", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_Uploader => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_Uploader", resourceCulture);

        public string QuicklyReply_FavouriteFileView_FileInfo_URL => ResourceManager.GetString("QuicklyReply_FavouriteFileView_FileInfo_URL", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Modify => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Modify", resourceCulture);

        public string QuicklyReply_FavouriteFileView_NeedNormalSession => ResourceManager.GetString("QuicklyReply_FavouriteFileView_NeedNormalSession", resourceCulture);

        public string QuicklyReply_FavouriteFileView_NoCloseWindow => ResourceManager.GetString("QuicklyReply_FavouriteFileView_NoCloseWindow", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Personal => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Personal", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Remove => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Remove", resourceCulture);

        public string QuicklyReply_FavouriteFileView_RemoveOnlyOwner => ResourceManager.GetString("QuicklyReply_FavouriteFileView_RemoveOnlyOwner", resourceCulture);

        public string QuicklyReply_FavouriteFileView_SearchButton => ResourceManager.GetString("QuicklyReply_FavouriteFileView_SearchButton", resourceCulture);

        public string QuicklyReply_FavouriteFileView_SearchLabel => ResourceManager.GetString("QuicklyReply_FavouriteFileView_SearchLabel", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Send => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Send", resourceCulture);

        public string QuicklyReply_FavouriteFileView_SendTo => ResourceManager.GetString("QuicklyReply_FavouriteFileView_SendTo", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Shared => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Shared", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Title => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Title", resourceCulture);

        public string QuicklyReply_FavouriteFileView_Upload => ResourceManager.GetString("QuicklyReply_FavouriteFileView_Upload", resourceCulture);

        public string QuicklyReply_MainMenu_FavouriteFile => ResourceManager.GetString("QuicklyReply_MainMenu_FavouriteFile", resourceCulture);

        public string QuicklyReply_MainMenu_QuicklyReply => ResourceManager.GetString("QuicklyReply_MainMenu_QuicklyReply", resourceCulture);

        public string QuicklyReply_MainMenu_StaffPersonalSettings => ResourceManager.GetString("QuicklyReply_MainMenu_StaffPersonalSettings", resourceCulture);

        public string QuicklyReply_QuicklyReplyPortalView_Collapse => ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Collapse", resourceCulture);

        public string QuicklyReply_QuicklyReplyPortalView_Expand => ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Expand", resourceCulture);

        public string QuicklyReply_QuicklyReplyPortalView_FavouriteFile => ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_FavouriteFile", resourceCulture);

        public string QuicklyReply_QuicklyReplyPortalView_Modify => ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Modify", resourceCulture);

        public string QuicklyReply_QuicklyReplyPortalView_Refresh => ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Refresh", resourceCulture);

        public string QuicklyReply_QuicklyReplyPortalView_Title => ResourceManager.GetString("QuicklyReply_QuicklyReplyPortalView_Title", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_AddCategory => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_AddCategory", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_AddQuicklyReply => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_AddQuicklyReply", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Collapse => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Collapse", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_ContentLengthIncorrect => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_ContentLengthIncorrect", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Expand => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Expand", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Export => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Export", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Exported => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Exported", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_FileFormatIncorrect => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_FileFormatIncorrect", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Import => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Import", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_ModifyCategory => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_ModifyCategory", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_MoveDown => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_MoveDown", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_MoveUp => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_MoveUp", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_RemoveCategory => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_RemoveCategory", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_RemoveQuicklyReply => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_RemoveQuicklyReply", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Save => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Save", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Saved => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Saved", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Title => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Title", resourceCulture);

        public string QuicklyReply_QuicklyReplyView_Title2 => ResourceManager.GetString("QuicklyReply_QuicklyReplyView_Title2", resourceCulture);

        public string Retry => ResourceManager.GetString("Retry", resourceCulture);

        public string Robot_CreateRobotItemView_Title2 => ResourceManager.GetString("Robot_CreateRobotItemView_Title2", resourceCulture);

        public string Robot_MainMenu_ItemSettings => ResourceManager.GetString("Robot_MainMenu_ItemSettings", resourceCulture);

        public string Robot_MainMenu_RobotSettings => ResourceManager.GetString("Robot_MainMenu_RobotSettings", resourceCulture);

        public string Robot_RobotItemSettingsView_ContentLengthIncorrect => ResourceManager.GetString("Robot_RobotItemSettingsView_ContentLengthIncorrect", resourceCulture);

        public string Robot_RobotItemSettingsView_NeedItem => ResourceManager.GetString("Robot_RobotItemSettingsView_NeedItem", resourceCulture);

        public string Robot_RobotItemSettingsView_NewItem => ResourceManager.GetString("Robot_RobotItemSettingsView_NewItem", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedByInterface => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedByInterface", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedByInterface_Save => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedByInterface_Save", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedByInterface_Url => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedByInterface_Url", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_AddRobot => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_AddRobot", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_AddRootRobot => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_AddRootRobot", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_Collapse => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Collapse", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_Expand => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Expand", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_MoveDown => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_MoveDown", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_MoveUp => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_MoveUp", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_Remvoe => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Remvoe", resourceCulture);

        public string Robot_RobotItemSettingsView_ProvidedBySystem_Save => ResourceManager.GetString("Robot_RobotItemSettingsView_ProvidedBySystem_Save", resourceCulture);

        public string Robot_RobotItemSettingsView_RemoveConfirm => ResourceManager.GetString("Robot_RobotItemSettingsView_RemoveConfirm", resourceCulture);

        public string Robot_RobotItemSettingsView_Saved => ResourceManager.GetString("Robot_RobotItemSettingsView_Saved", resourceCulture);

        public string Robot_RobotItemSettingsView_Settings => ResourceManager.GetString("Robot_RobotItemSettingsView_Settings", resourceCulture);

        public string Robot_RobotItemSettingsView_Settings_Mode => ResourceManager.GetString("Robot_RobotItemSettingsView_Settings_Mode", resourceCulture);

        public string Robot_RobotItemSettingsView_Settings_Save => ResourceManager.GetString("Robot_RobotItemSettingsView_Settings_Save", resourceCulture);

        public string Robot_RobotItemSettingsView_Title => ResourceManager.GetString("Robot_RobotItemSettingsView_Title", resourceCulture);

        public string Robot_RobotItemSettingsView_Title2 => ResourceManager.GetString("Robot_RobotItemSettingsView_Title2", resourceCulture);

        public string Robot_RobotItemSettingsView_Upated => ResourceManager.GetString("Robot_RobotItemSettingsView_Upated", resourceCulture);

        public string Session_Accept => ResourceManager.GetString("Session_Accept", resourceCulture);

        public string Session_ContextMenu_BlockCustomer => ResourceManager.GetString("Session_ContextMenu_BlockCustomer", resourceCulture);

        public string Session_ContextMenu_BlockCustomerConfirm => ResourceManager.GetString("Session_ContextMenu_BlockCustomerConfirm", resourceCulture);

        public string Session_ContextMenu_ModifyCustomerInfo => ResourceManager.GetString("Session_ContextMenu_ModifyCustomerInfo", resourceCulture);

        public string Session_ContextMenu_RemoveCustomer => ResourceManager.GetString("Session_ContextMenu_RemoveCustomer", resourceCulture);

        public string Session_CustomerEditView_Name => ResourceManager.GetString("Session_CustomerEditView_Name", resourceCulture);

        public string Session_CustomerEditView_Remark => ResourceManager.GetString("Session_CustomerEditView_Remark", resourceCulture);

        public string Session_CustomerEditView_Title => ResourceManager.GetString("Session_CustomerEditView_Title", resourceCulture);

        public string Session_CustomerExternalDataPortalView_Item => ResourceManager.GetString("Session_CustomerExternalDataPortalView_Item", resourceCulture);

        public string Session_CustomerExternalDataPortalView_Title => ResourceManager.GetString("Session_CustomerExternalDataPortalView_Title", resourceCulture);

        public string Session_CustomerExternalDataPortalView_Value => ResourceManager.GetString("Session_CustomerExternalDataPortalView_Value", resourceCulture);

        public string Session_CustomerIconDescriptionView_GraphicMeaning => ResourceManager.GetString("Session_CustomerIconDescriptionView_GraphicMeaning", resourceCulture);

        public string Session_CustomerIconDescriptionView_Miss => ResourceManager.GetString("Session_CustomerIconDescriptionView_Miss", resourceCulture);

        public string Session_CustomerIconDescriptionView_Miss2 => ResourceManager.GetString("Session_CustomerIconDescriptionView_Miss2", resourceCulture);

        public string Session_CustomerIconDescriptionView_New => ResourceManager.GetString("Session_CustomerIconDescriptionView_New", resourceCulture);

        public string Session_CustomerInfoSummaryView_Browsing => ResourceManager.GetString("Session_CustomerInfoSummaryView_Browsing", resourceCulture);

        public string Session_CustomerInfoSummaryView_Caption => ResourceManager.GetString("Session_CustomerInfoSummaryView_Caption", resourceCulture);

        public string Session_CustomerInfoSummaryView_Location => ResourceManager.GetString("Session_CustomerInfoSummaryView_Location", resourceCulture);

        public string Session_CustomerInfoSummaryView_Original => ResourceManager.GetString("Session_CustomerInfoSummaryView_Original", resourceCulture);

        public string Session_CustomerInfoSummaryView_TranslateTo => ResourceManager.GetString("Session_CustomerInfoSummaryView_TranslateTo", resourceCulture);

        public string Session_CustomerInfoSummaryView_TranslationUnavailable => ResourceManager.GetString("Session_CustomerInfoSummaryView_TranslationUnavailable", resourceCulture);

        public string Session_CustomerRemarkPortalView_Remark => ResourceManager.GetString("Session_CustomerRemarkPortalView_Remark", resourceCulture);

        public string Session_CustomerRemarkPortalView_Save => ResourceManager.GetString("Session_CustomerRemarkPortalView_Save", resourceCulture);

        public string Session_CustomerTrackListView_Caption => ResourceManager.GetString("Session_CustomerTrackListView_Caption", resourceCulture);

        public string Session_DialogContentView_Loading => ResourceManager.GetString("Session_DialogContentView_Loading", resourceCulture);

        public string Session_DialogView_Caption => ResourceManager.GetString("Session_DialogView_Caption", resourceCulture);

        public string Session_DialogView_NeedCustomer => ResourceManager.GetString("Session_DialogView_NeedCustomer", resourceCulture);

        public string Session_DialogView_Notice_CustomerStatusIdle => ResourceManager.GetString("Session_DialogView_Notice_CustomerStatusIdle", resourceCulture);

        public string Session_DialogView_Notice_CustomerStatusUnknow => ResourceManager.GetString("Session_DialogView_Notice_CustomerStatusUnknow", resourceCulture);

        public string Session_DialogView_Notice_CustomerStatusWaiting => ResourceManager.GetString("Session_DialogView_Notice_CustomerStatusWaiting", resourceCulture);

        public string Session_DialogView_Send => ResourceManager.GetString("Session_DialogView_Send", resourceCulture);

        public string Session_DialogView_SendOfflineMessage => ResourceManager.GetString("Session_DialogView_SendOfflineMessage", resourceCulture);

        public string Session_EditorHelpView_Close => ResourceManager.GetString("Session_EditorHelpView_Close", resourceCulture);

        public string Session_EditorHelpView_Line1 => ResourceManager.GetString("Session_EditorHelpView_Line1", resourceCulture);

        public string Session_EditorHelpView_Line2 => ResourceManager.GetString("Session_EditorHelpView_Line2", resourceCulture);

        public string Session_EditorHelpView_Line3 => ResourceManager.GetString("Session_EditorHelpView_Line3", resourceCulture);

        public string Session_EditorHelpView_Title => ResourceManager.GetString("Session_EditorHelpView_Title", resourceCulture);

        public string Session_Exit => ResourceManager.GetString("Session_Exit", resourceCulture);

        public string Session_ExitConfirm => ResourceManager.GetString("Session_ExitConfirm", resourceCulture);

        public string Session_InputStatusConverter => ResourceManager.GetString("Session_InputStatusConverter", resourceCulture);

        public string Session_MainMenu_Monitor => ResourceManager.GetString("Session_MainMenu_Monitor", resourceCulture);

        public string Session_MainMenu_Session => ResourceManager.GetString("Session_MainMenu_Session", resourceCulture);

        public string Session_MonitorStaffSettingsView_AllStaff => ResourceManager.GetString("Session_MonitorStaffSettingsView_AllStaff", resourceCulture);

        public string Session_MonitorStaffSettingsView_MonitoredStaff => ResourceManager.GetString("Session_MonitorStaffSettingsView_MonitoredStaff", resourceCulture);

        public string Session_MonitorStaffSettingsView_Title => ResourceManager.GetString("Session_MonitorStaffSettingsView_Title", resourceCulture);

        public string Session_MonitorView_SetupStaff => ResourceManager.GetString("Session_MonitorView_SetupStaff", resourceCulture);

        public string Session_MonitorView_Title => ResourceManager.GetString("Session_MonitorView_Title", resourceCulture);

        public string Session_Reject => ResourceManager.GetString("Session_Reject", resourceCulture);

        public string Session_RejectConfirm => ResourceManager.GetString("Session_RejectConfirm", resourceCulture);

        public string Session_SendOfflineMessageView_Send => ResourceManager.GetString("Session_SendOfflineMessageView_Send", resourceCulture);

        public string Session_SendOfflineMessageView_SendRemark => ResourceManager.GetString("Session_SendOfflineMessageView_SendRemark", resourceCulture);

        public string Session_SessionExternalDataPortalView_SkillGroup => ResourceManager.GetString("Session_SessionExternalDataPortalView_SkillGroup", resourceCulture);

        public string Session_SessionOverviewTreeMonitorNode => ResourceManager.GetString("Session_SessionOverviewTreeMonitorNode", resourceCulture);

        public string Session_SessionOverviewView_Icon => ResourceManager.GetString("Session_SessionOverviewView_Icon", resourceCulture);

        public string Session_SessionOverviewView_Icon_M => ResourceManager.GetString("Session_SessionOverviewView_Icon_M", resourceCulture);

        public string Session_SessionOverviewView_Icon_N => ResourceManager.GetString("Session_SessionOverviewView_Icon_N", resourceCulture);

        public string Session_SessionOverviewView_IconDescription => ResourceManager.GetString("Session_SessionOverviewView_IconDescription", resourceCulture);

        public string Session_SessionOverviewView_ShowWebChatGuideView => ResourceManager.GetString("Session_SessionOverviewView_ShowWebChatGuideView", resourceCulture);

        public string Session_StaffStatusView_Caption => ResourceManager.GetString("Session_StaffStatusView_Caption", resourceCulture);

        public string Session_StaffStatusView_StaffNameUnknow => ResourceManager.GetString("Session_StaffStatusView_StaffNameUnknow", resourceCulture);

        public string Session_StartChat => ResourceManager.GetString("Session_StartChat", resourceCulture);

        public string Session_Transfer => ResourceManager.GetString("Session_Transfer", resourceCulture);

        public string Session_Tree_Call => ResourceManager.GetString("Session_Tree_Call", resourceCulture);

        public string Session_Tree_Chatting => ResourceManager.GetString("Session_Tree_Chatting", resourceCulture);

        public string Session_Tree_FriendIsNotOnline => ResourceManager.GetString("Session_Tree_FriendIsNotOnline", resourceCulture);

        public string Session_Tree_Left => ResourceManager.GetString("Session_Tree_Left", resourceCulture);

        public string Session_Tree_MyChat => ResourceManager.GetString("Session_Tree_MyChat", resourceCulture);

        public string Session_Tree_ShowFriendList => ResourceManager.GetString("Session_Tree_ShowFriendList", resourceCulture);

        public string Session_Tree_Transferring => ResourceManager.GetString("Session_Tree_Transferring", resourceCulture);

        public string Session_Tree_Visiting => ResourceManager.GetString("Session_Tree_Visiting", resourceCulture);

        public string Session_Tree_Waiting => ResourceManager.GetString("Session_Tree_Waiting", resourceCulture);

        public string Shell_AutoUpdateProgramVersion_UpdaterFailed => ResourceManager.GetString("Shell_AutoUpdateProgramVersion_UpdaterFailed", resourceCulture);

        public string Shell_AutoUpdateProgramVersion_UpdaterNotFound => ResourceManager.GetString("Shell_AutoUpdateProgramVersion_UpdaterNotFound", resourceCulture);

        public string Shell_LoginView_Account => ResourceManager.GetString("Shell_LoginView_Account", resourceCulture);

        public string Shell_LoginView_ApiAddress => ResourceManager.GetString("Shell_LoginView_ApiAddress", resourceCulture);

        public string Shell_LoginView_CheckingProtocolVersion => ResourceManager.GetString("Shell_LoginView_CheckingProtocolVersion", resourceCulture);

        public string Shell_LoginView_CheckingProtocolVersionFailed => ResourceManager.GetString("Shell_LoginView_CheckingProtocolVersionFailed", resourceCulture);

        public string Shell_LoginView_CheckingVersion => ResourceManager.GetString("Shell_LoginView_CheckingVersion", resourceCulture);

        public string Shell_LoginView_CheckOperatingEnvironment => ResourceManager.GetString("Shell_LoginView_CheckOperatingEnvironment", resourceCulture);

        public string Shell_LoginView_CheckVersionFailed => ResourceManager.GetString("Shell_LoginView_CheckVersionFailed", resourceCulture);

        public string Shell_LoginView_CheckVersionFailed_NoVersionInformation => ResourceManager.GetString("Shell_LoginView_CheckVersionFailed_NoVersionInformation", resourceCulture);

        public string Shell_LoginView_CheckVersionFailed_NoVersionInformation_PrivateDeployment => ResourceManager.GetString("Shell_LoginView_CheckVersionFailed_NoVersionInformation_PrivateDeployment", resourceCulture);

        public string Shell_LoginView_ClientProtocolVersion => ResourceManager.GetString("Shell_LoginView_ClientProtocolVersion", resourceCulture);

        public string Shell_LoginView_ConfigApiAddressNotice => ResourceManager.GetString("Shell_LoginView_ConfigApiAddressNotice", resourceCulture);

        public string Shell_LoginView_ConnectionRefused => ResourceManager.GetString("Shell_LoginView_ConnectionRefused", resourceCulture);

        public string Shell_LoginView_ConnectMode => ResourceManager.GetString("Shell_LoginView_ConnectMode", resourceCulture);

        public string Shell_LoginView_EstablishingConnection => ResourceManager.GetString("Shell_LoginView_EstablishingConnection", resourceCulture);

        public string Shell_LoginView_InitializationFailed => ResourceManager.GetString("Shell_LoginView_InitializationFailed", resourceCulture);

        public string Shell_LoginView_Initializing => ResourceManager.GetString("Shell_LoginView_Initializing", resourceCulture);

        public string Shell_LoginView_InitializingData => ResourceManager.GetString("Shell_LoginView_InitializingData", resourceCulture);

        public string Shell_LoginView_Install => ResourceManager.GetString("Shell_LoginView_Install", resourceCulture);

        public string Shell_LoginView_Login => ResourceManager.GetString("Shell_LoginView_Login", resourceCulture);

        public string Shell_LoginView_LoginFailed => ResourceManager.GetString("Shell_LoginView_LoginFailed", resourceCulture);

        public string Shell_LoginView_LoginFailed_HostAddress => ResourceManager.GetString("Shell_LoginView_LoginFailed_HostAddress", resourceCulture);

        public string Shell_LoginView_LoginFailed_NoResourceAddress => ResourceManager.GetString("Shell_LoginView_LoginFailed_NoResourceAddress", resourceCulture);

        public string Shell_LoginView_LoginFailed_ResourceAddress => ResourceManager.GetString("Shell_LoginView_LoginFailed_ResourceAddress", resourceCulture);

        public string Shell_LoginView_LoginFailed_ServiceAddress => ResourceManager.GetString("Shell_LoginView_LoginFailed_ServiceAddress", resourceCulture);

        public string Shell_LoginView_Modify => ResourceManager.GetString("Shell_LoginView_Modify", resourceCulture);

        public string Shell_LoginView_NewVersion => ResourceManager.GetString("Shell_LoginView_NewVersion", resourceCulture);

        public string Shell_LoginView_Password => ResourceManager.GetString("Shell_LoginView_Password", resourceCulture);

        public string Shell_LoginView_PasswordIsRequired => ResourceManager.GetString("Shell_LoginView_PasswordIsRequired", resourceCulture);

        public string Shell_LoginView_PleaseWait => ResourceManager.GetString("Shell_LoginView_PleaseWait", resourceCulture);

        public string Shell_LoginView_PrivateDeployment => ResourceManager.GetString("Shell_LoginView_PrivateDeployment", resourceCulture);

        public string Shell_LoginView_PrivatizedVersion => ResourceManager.GetString("Shell_LoginView_PrivatizedVersion", resourceCulture);

        public string Shell_LoginView_ProtocolVersionMismatch => ResourceManager.GetString("Shell_LoginView_ProtocolVersionMismatch", resourceCulture);

        public string Shell_LoginView_ProtocolVersionMismatch_ServerHigher => ResourceManager.GetString("Shell_LoginView_ProtocolVersionMismatch_ServerHigher", resourceCulture);

        public string Shell_LoginView_ProtocolVersionMismatch_ServerLower => ResourceManager.GetString("Shell_LoginView_ProtocolVersionMismatch_ServerLower", resourceCulture);

        public string Shell_LoginView_RegisterForFree => ResourceManager.GetString("Shell_LoginView_RegisterForFree", resourceCulture);

        public string Shell_LoginView_RemeberAccount => ResourceManager.GetString("Shell_LoginView_RemeberAccount", resourceCulture);

        public string Shell_LoginView_RequiredComponents_WebView2 => ResourceManager.GetString("Shell_LoginView_RequiredComponents_WebView2", resourceCulture);

        public string Shell_LoginView_RequiredComponents_WebView2_Url => ResourceManager.GetString("Shell_LoginView_RequiredComponents_WebView2_Url", resourceCulture);

        public string Shell_LoginView_RequiredComponents_WebView2_Win7DirNotExist => ResourceManager.GetString("Shell_LoginView_RequiredComponents_WebView2_Win7DirNotExist", resourceCulture);

        public string Shell_LoginView_Retry => ResourceManager.GetString("Shell_LoginView_Retry", resourceCulture);

        public string Shell_LoginView_SendConnectMessage => ResourceManager.GetString("Shell_LoginView_SendConnectMessage", resourceCulture);

        public string Shell_LoginView_SendConnectMessageFailed => ResourceManager.GetString("Shell_LoginView_SendConnectMessageFailed", resourceCulture);

        public string Shell_LoginView_ServerProtocolVersion => ResourceManager.GetString("Shell_LoginView_ServerProtocolVersion", resourceCulture);

        public string Shell_LoginView_SiteCode => ResourceManager.GetString("Shell_LoginView_SiteCode", resourceCulture);

        public string Shell_LoginView_SocketConnected => ResourceManager.GetString("Shell_LoginView_SocketConnected", resourceCulture);

        public string Shell_LoginView_SocketDisconnected => ResourceManager.GetString("Shell_LoginView_SocketDisconnected", resourceCulture);

        public string Shell_LoginView_SocketErrorEvent => ResourceManager.GetString("Shell_LoginView_SocketErrorEvent", resourceCulture);

        public string Shell_LoginView_SyncError => ResourceManager.GetString("Shell_LoginView_SyncError", resourceCulture);

        public string Shell_LoginView_SyncingData => ResourceManager.GetString("Shell_LoginView_SyncingData", resourceCulture);

        public string Shell_LoginView_SyncingDataFor => ResourceManager.GetString("Shell_LoginView_SyncingDataFor", resourceCulture);

        public string Shell_LoginView_Update => ResourceManager.GetString("Shell_LoginView_Update", resourceCulture);

        public string Shell_LoginView_UpgraderNotFound => ResourceManager.GetString("Shell_LoginView_UpgraderNotFound", resourceCulture);

        public string Shell_Shell_ChinaMainlandWarning => ResourceManager.GetString("Shell_Shell_ChinaMainlandWarning", resourceCulture);

        public string Shell_Shell_ChinaMainlandWarningClose => ResourceManager.GetString("Shell_Shell_ChinaMainlandWarningClose", resourceCulture);

        public string Shell_Shell_ConnectionInterruptedFrequently => ResourceManager.GetString("Shell_Shell_ConnectionInterruptedFrequently", resourceCulture);

        public string Shell_Shell_ConnectionLost => ResourceManager.GetString("Shell_Shell_ConnectionLost", resourceCulture);

        public string Shell_Shell_ConnectionRecoveryFailed => ResourceManager.GetString("Shell_Shell_ConnectionRecoveryFailed", resourceCulture);

        public string Shell_Shell_ConnectionTimedOut => ResourceManager.GetString("Shell_Shell_ConnectionTimedOut", resourceCulture);

        public string Shell_Shell_CustomerTrack => ResourceManager.GetString("Shell_Shell_CustomerTrack", resourceCulture);

        public string Shell_Shell_Exit => ResourceManager.GetString("Shell_Shell_Exit", resourceCulture);

        public string Shell_Shell_ExitConfirm => ResourceManager.GetString("Shell_Shell_ExitConfirm", resourceCulture);

        public string Shell_Shell_Information => ResourceManager.GetString("Shell_Shell_Information", resourceCulture);

        public string Shell_Shell_LicenseWarning => ResourceManager.GetString("Shell_Shell_LicenseWarning", resourceCulture);

        public string Shell_Shell_News => ResourceManager.GetString("Shell_Shell_News", resourceCulture);

        public string Shell_Shell_Reconnect => ResourceManager.GetString("Shell_Shell_Reconnect", resourceCulture);

        public string Shell_Shell_ResourceFolderWarning => ResourceManager.GetString("Shell_Shell_ResourceFolderWarning", resourceCulture);

        public string Shell_Shell_RestoreConnection => ResourceManager.GetString("Shell_Shell_RestoreConnection", resourceCulture);

        public string Shell_Shell_Site => ResourceManager.GetString("Shell_Shell_Site", resourceCulture);

        public string Shell_Shell_SyncingData => ResourceManager.GetString("Shell_Shell_SyncingData", resourceCulture);

        public string Shell_Shell_SystemMaintenance => ResourceManager.GetString("Shell_Shell_SystemMaintenance", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_Attention => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_Attention", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_Cancel => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_Cancel", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_EndSession => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_EndSession", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_EndSessionNotice => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_EndSessionNotice", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_KeepSession => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_KeepSession", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_KeepSessionNotice => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_KeepSessionNotice", resourceCulture);

        public string Shell_TalkingWarningWhenExitView_Title => ResourceManager.GetString("Shell_TalkingWarningWhenExitView_Title", resourceCulture);

        public string Shell_UpdateApiAddressView_Eg => ResourceManager.GetString("Shell_UpdateApiAddressView_Eg", resourceCulture);

        public string Shell_UpdateApiAddressView_ServiceAddress => ResourceManager.GetString("Shell_UpdateApiAddressView_ServiceAddress", resourceCulture);

        public string Shell_UpdateApiAddressView_Title => ResourceManager.GetString("Shell_UpdateApiAddressView_Title", resourceCulture);

        public string Shell_UpdateApiAddressView_UpdaterFailed => ResourceManager.GetString("Shell_UpdateApiAddressView_UpdaterFailed", resourceCulture);

        public string Shell_UpdateApiAddressView_UpdaterNotFound => ResourceManager.GetString("Shell_UpdateApiAddressView_UpdaterNotFound", resourceCulture);

        public string Shell_UpdateConnectModeView_ConnectionMode => ResourceManager.GetString("Shell_UpdateConnectModeView_ConnectionMode", resourceCulture);

        public string Shell_UpdateConnectModeView_HTTPRemark => ResourceManager.GetString("Shell_UpdateConnectModeView_HTTPRemark", resourceCulture);

        public string Shell_UpdateConnectModeView_HTTPRemark2 => ResourceManager.GetString("Shell_UpdateConnectModeView_HTTPRemark2", resourceCulture);

        public string Shell_UpdateConnectModeView_TCPRemark => ResourceManager.GetString("Shell_UpdateConnectModeView_TCPRemark", resourceCulture);

        public string Shell_UpdateConnectModeView_Title => ResourceManager.GetString("Shell_UpdateConnectModeView_Title", resourceCulture);

        public string Shell_UpdateConnectModeView_UpdaterFailed => ResourceManager.GetString("Shell_UpdateConnectModeView_UpdaterFailed", resourceCulture);

        public string Shell_UpdateConnectModeView_UpdaterNotFound => ResourceManager.GetString("Shell_UpdateConnectModeView_UpdaterNotFound", resourceCulture);

        public string Shell_UpdateLanguageView_UpdaterFailed => ResourceManager.GetString("Shell_UpdateLanguageView_UpdaterFailed", resourceCulture);

        public string Shell_UpdateLanguageView_UpdaterNotFound => ResourceManager.GetString("Shell_UpdateLanguageView_UpdaterNotFound", resourceCulture);

        public string SiteSettings_MainMenu_SiteSettings => ResourceManager.GetString("SiteSettings_MainMenu_SiteSettings", resourceCulture);

        public string SiteSettings_MainMenu_SkillGroupSettings => ResourceManager.GetString("SiteSettings_MainMenu_SkillGroupSettings", resourceCulture);

        public string SiteSettings_MainMenu_WebManagement => ResourceManager.GetString("SiteSettings_MainMenu_WebManagement", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_AutoPopup => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_AutoPopup", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_AutoPopupRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_AutoPopupRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_Greeting => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_Greeting", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_ShowGreeting => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_ShowGreeting", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_ShowGreetingRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_ShowGreetingRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_AutoGreetings_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_AutoGreetings_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field1 => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field1", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field2", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field3 => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Field3", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescription => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescription", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescriptionRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldDescriptionRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldEnable => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldEnable", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldMultipleRow => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldMultipleRow", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldName => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldName", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldNameRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldNameRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldRequired => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldRequired", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitle => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitle", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitleRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_FieldTitleRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Remark2", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerFillInFieldBeforeStart_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerMobile => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerMobile", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerPC => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerPC", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerShared => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerShared", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllLanguagesAvailable => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllLanguagesAvailable", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguage => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguage", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguageRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllowCustomerSwitchLanguageRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_AllowedLanguages => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_AllowedLanguages", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Auto => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Auto", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguage => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguage", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguageRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_DefaultLanguageRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Enable => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Enable", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Language => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Language", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguage => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguage", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguageRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_ReplacementLanguageRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_CustomerUILanguage_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_CustomerUILanguage_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_DefaultView_Notice => ResourceManager.GetString("SiteSettings_SiteSettingsView_DefaultView_Notice", resourceCulture);

        public string SiteSettings_SiteSettingsView_DefaultView_OnlineDoc => ResourceManager.GetString("SiteSettings_SiteSettingsView_DefaultView_OnlineDoc", resourceCulture);

        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue => ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue", resourceCulture);

        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize => ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize", resourceCulture);

        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSize2", resourceCulture);

        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSizeTo => ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_QueueSizeTo", resourceCulture);

        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Remark1 => ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Remark1", resourceCulture);

        public string SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_FakeCustomerWaitingQueue_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_CollapsedIconPosition => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_CollapsedIconPosition", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_CollapsedStyle => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_CollapsedStyle", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_HorizontalMargin2", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_IconImageRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_IconImageRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenNoStaffOnline => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenNoStaffOnline", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenStaffOnline => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_IconImageWhenStaffOnline", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_Position => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_Position", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenNoStaffOnline => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenNoStaffOnline", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenStaffOnline => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_TitleWhenStaffOnline", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin", resourceCulture);

        public string SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_MiniWebChat_VerticalMargin2", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_DomainAddress => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_DomainAddress", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_DomainAddressRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_DomainAddressRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_DomainAddressRemark2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_DomainAddressRemark2", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_IPLocationLanguage => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_IPLocationLanguage", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_IPLocationLanguageRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_IPLocationLanguageRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_LoadingMode => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_LoadingMode", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_LoadingModeRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_LoadingModeRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_StoreVisitSession => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_StoreVisitSession", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_StoreVisitSessionRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_StoreVisitSessionRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_WebChatAddress => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddress", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark2", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark3 => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark3", resourceCulture);

        public string SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark4 => ResourceManager.GetString("SiteSettings_SiteSettingsView_Misc_WebChatAddressRemark4", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_Greetings => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_Greetings", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetings => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetings", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetingsRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_ShowAutoGreetingsRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpand => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpand", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpandRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileAutoGreetings_WebChatAutoExpandRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenNoStaffOnline => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenNoStaffOnline", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenStaffOnline => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileMiniWebChat_TitleWhenStaffOnline", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatOpeningGreetings_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColor => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColor", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColorRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ButtonColorRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_Logo => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_Logo", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_LogoRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_LogoRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColor => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColor", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColorRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_SecondaryColorRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButton => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButton", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButtonRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ShowGoBackButtonRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColor => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColor", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColorRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_ThemeGeneralColorRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_Title2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_Title2", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebChatStyle_TitleLogo => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebChatStyle_TitleLogo", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_MobileWebLeaveMessage_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_Site => ResourceManager.GetString("SiteSettings_SiteSettingsView_Site", resourceCulture);

        public string SiteSettings_SiteSettingsView_StaffClient => ResourceManager.GetString("SiteSettings_SiteSettingsView_StaffClient", resourceCulture);

        public string SiteSettings_SiteSettingsView_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_AutoTranslate => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_AutoTranslate", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_AutoTranslateContent => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_AutoTranslateContent", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_AutoTranslateRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_AutoTranslateRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_OriginalLanguages => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_OriginalLanguages", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_TranslationLanguages => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationLanguages", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_TranslationService => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationService", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_TranslationServiceEnabled => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationServiceEnabled", resourceCulture);

        public string SiteSettings_SiteSettingsView_Translation_TranslationServiceNotEnabled => ResourceManager.GetString("SiteSettings_SiteSettingsView_Translation_TranslationServiceNotEnabled", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistory => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistory", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistoryRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_CustomerSideHistoryRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatMisc_FeedbackWhenEndWebChat => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_FeedbackWhenEndWebChat", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatMisc_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatMisc_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImage => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImage", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImageRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_BackgroundImageRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_ButtonColor => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ButtonColor", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_ButtonColorRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ButtonColorRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_Logo => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_Logo", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_LogoRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_LogoRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColor => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColor", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColorRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_SecondaryColorRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColor => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColor", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColorRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_ThemeGeneralColorRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_Title2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_Title2", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebChatStyle_TitleLogo => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebChatStyle_TitleLogo", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebLeaveMessage_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebLeaveMessage_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebLeaveMessage_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebLeaveMessage_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Page1 => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Page1", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Page2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Page2", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Page3 => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Page3", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Remark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Remark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Title => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Title", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Title2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Title2", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_Url => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_Url", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerId => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerId", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerName => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_customerName", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalData => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalData", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalId => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalId", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalName => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlParameter_externalName", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark", resourceCulture);

        public string SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark2 => ResourceManager.GetString("SiteSettings_SiteSettingsView_WebPagePlugIn_UrlRemark2", resourceCulture);

        public string SiteSettings_SkillGroupEditView_Cancel => ResourceManager.GetString("SiteSettings_SkillGroupEditView_Cancel", resourceCulture);

        public string SiteSettings_SkillGroupEditView_DisplayedAs => ResourceManager.GetString("SiteSettings_SkillGroupEditView_DisplayedAs", resourceCulture);

        public string SiteSettings_SkillGroupEditView_Name => ResourceManager.GetString("SiteSettings_SkillGroupEditView_Name", resourceCulture);

        public string SiteSettings_SkillGroupEditView_OK => ResourceManager.GetString("SiteSettings_SkillGroupEditView_OK", resourceCulture);

        public string SiteSettings_SkillGroupEditView_Remark => ResourceManager.GetString("SiteSettings_SkillGroupEditView_Remark", resourceCulture);

        public string SiteSettings_SkillGroupEditView_Title => ResourceManager.GetString("SiteSettings_SkillGroupEditView_Title", resourceCulture);

        public string SiteSettings_SkillGroupView_AddStaff => ResourceManager.GetString("SiteSettings_SkillGroupView_AddStaff", resourceCulture);

        public string SiteSettings_SkillGroupView_Create => ResourceManager.GetString("SiteSettings_SkillGroupView_Create", resourceCulture);

        public string SiteSettings_SkillGroupView_Modify => ResourceManager.GetString("SiteSettings_SkillGroupView_Modify", resourceCulture);

        public string SiteSettings_SkillGroupView_Remove => ResourceManager.GetString("SiteSettings_SkillGroupView_Remove", resourceCulture);

        public string SiteSettings_SkillGroupView_RemoveConfirm => ResourceManager.GetString("SiteSettings_SkillGroupView_RemoveConfirm", resourceCulture);

        public string SiteSettings_SkillGroupView_SelectSkillGroupNotice => ResourceManager.GetString("SiteSettings_SkillGroupView_SelectSkillGroupNotice", resourceCulture);

        public string SiteSettings_SkillGroupView_Settings => ResourceManager.GetString("SiteSettings_SkillGroupView_Settings", resourceCulture);

        public string SiteSettings_SkillGroupView_Settings_Enable => ResourceManager.GetString("SiteSettings_SkillGroupView_Settings_Enable", resourceCulture);

        public string SiteSettings_SkillGroupView_Settings_EnableRemark => ResourceManager.GetString("SiteSettings_SkillGroupView_Settings_EnableRemark", resourceCulture);

        public string SiteSettings_SkillGroupView_Settings_Save => ResourceManager.GetString("SiteSettings_SkillGroupView_Settings_Save", resourceCulture);

        public string SiteSettings_SkillGroupView_SettingsUpdated => ResourceManager.GetString("SiteSettings_SkillGroupView_SettingsUpdated", resourceCulture);

        public string SiteSettings_SkillGroupView_SkillGroups => ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups", resourceCulture);

        public string SiteSettings_SkillGroupView_SkillGroups_Name => ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups_Name", resourceCulture);

        public string SiteSettings_SkillGroupView_SkillGroups_RemoveStaff => ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups_RemoveStaff", resourceCulture);

        public string SiteSettings_SkillGroupView_SkillGroups_StaffName => ResourceManager.GetString("SiteSettings_SkillGroupView_SkillGroups_StaffName", resourceCulture);

        public string SiteSettings_SkillGroupView_Title => ResourceManager.GetString("SiteSettings_SkillGroupView_Title", resourceCulture);

        public string Staff => ResourceManager.GetString("Staff", resourceCulture);

        public string StaffOnlineStatus_Busy => ResourceManager.GetString("StaffOnlineStatus_Busy", resourceCulture);

        public string StaffOnlineStatus_Idle => ResourceManager.GetString("StaffOnlineStatus_Idle", resourceCulture);

        public string StaffOnlineStatus_Leave => ResourceManager.GetString("StaffOnlineStatus_Leave", resourceCulture);

        public string StaffOnlineStatus_Online => ResourceManager.GetString("StaffOnlineStatus_Online", resourceCulture);

        public string StaffOnlineStatus_Talking => ResourceManager.GetString("StaffOnlineStatus_Talking", resourceCulture);

        public string StaffOnlineStatus_Unknow => ResourceManager.GetString("StaffOnlineStatus_Unknow", resourceCulture);

        public string StaffPersonalSettings_MainMenu_StaffPersonalSettings => ResourceManager.GetString("StaffPersonalSettings_MainMenu_StaffPersonalSettings", resourceCulture);

        public string StaffPersonalSettings_MainMenu_UpdatePassword => ResourceManager.GetString("StaffPersonalSettings_MainMenu_UpdatePassword", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_Notice => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_Notice", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_OnlineDoc => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_DefaultView_OnlineDoc", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Remark => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Remark", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Title => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_MobileWebChatOpeningGreetings_Title", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_PersonalCategory => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_PersonalCategory", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_PersonalOperation => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_PersonalOperation", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Bubble => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_Bubble", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewChat => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewChat", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewCustomer => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewCustomer", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewMessage => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_NewMessage", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_ShowView => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_ShowView", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Sound => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_Sound", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Remind_Title => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Remind_Title", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_Title => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_Title", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Remark => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Remark", resourceCulture);

        public string StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Title => ResourceManager.GetString("StaffPersonalSettings_StaffPersonalSettingsView_WebChatOpeningGreetings_Title", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_Close => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_Close", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_NewPassword => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_NewPassword", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_NewPassword2 => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_NewPassword2", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_NewPasswordInconsistent => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_NewPasswordInconsistent", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_OldPassword => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_OldPassword", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_PasswordChanged => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_PasswordChanged", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_Save => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_Save", resourceCulture);

        public string StaffPersonalSettings_UpdatePasswordView_Title => ResourceManager.GetString("StaffPersonalSettings_UpdatePasswordView_Title", resourceCulture);

        public string StatusBar_StatusBarView_AutoAccept => ResourceManager.GetString("StatusBar_StatusBarView_AutoAccept", resourceCulture);

        public string StatusBar_StatusBarView_AutoAcceptTooltip => ResourceManager.GetString("StatusBar_StatusBarView_AutoAcceptTooltip", resourceCulture);

        public string StatusBar_StatusBarView_RemindSettings => ResourceManager.GetString("StatusBar_StatusBarView_RemindSettings", resourceCulture);

        public string Title => ResourceManager.GetString("Title", resourceCulture);

        public string Title_AnonymousVip => ResourceManager.GetString("Title_AnonymousVip", resourceCulture);

        public string Title_CBOX => ResourceManager.GetString("Title_CBOX", resourceCulture);

        public string Upload => ResourceManager.GetString("Upload", resourceCulture);

        public string Yes => ResourceManager.GetString("Yes", resourceCulture);

        public bool IsDefault => false;

        public override string ToString() {
            return Culture.Name;
        }
    }
}
