/*
 * Shows the site's leave-message content template in an editor and saves it back. On the first
 * Loaded it fetches the settings from the site API, maps them into PageModel, puts the template
 * into txtContent and sets intoCase. A busy cover shows progress, or the server's message if the
 * fetch fails. Save maps PageModel into the input DTO, swaps in the editor's current text, posts
 * the update and always finishes by calling the callback. A page that never loaded reports success
 * without contacting the server.
 */
using AutoMapper;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Melverix.Linkup.Client.Controls;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_LeaveMessageContentTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_LeaveMessageContentTemplate : UserControlBase, ISetupPageView
    {
        /// <summary>
        /// Shared API entry point and mapper, both read from singletons when the control is
        /// constructed.
        /// </summary>
        ApiUnity apiUnity = ApiUnity.Instance;
        IMapper mapper = ServiceUnity.Mapper;
        /// <summary>
        /// Filled only by a successful load; Save maps it into the input DTO so the post starts
        /// from the loaded values.
        /// </summary>
        SiteSettings_LeaveMessageContentTemplate PageModel;

        BusyCoverAdapter busyCoverAdapter;
        ISetupView _setupView;
        List<LanguageValueItem> languageValueItems = LanguagesSettingsHelper.Instance.GetLanguageValueItemList();
        /// <summary>
        /// Set only after a successful load. It stops Loaded from fetching again and tells Save
        /// whether there is anything to send.
        /// </summary>
        bool intoCase;

        public ISetupView SetupView
        {
            get => _setupView;
            set
            {
                _setupView = value;
            }
        }
        public string ViewName => $"{nameof(ISetupPageView)}_{nameof(SiteSettingsView_LeaveMessageContentTemplate)}";

        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_LeaveMessageContentTemplate_Title;

        public bool InCase => intoCase;

        public UserControl View => this;

        public SiteSettingsView_LeaveMessageContentTemplate()
        {
            InitializeComponent();
            busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        private void UserControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is shown again; once data is in, a refetch
            // would overwrite unsaved edits in the editor.
            if (intoCase)
                return;

            busyCoverAdapter.ShowLoading();
            var response = apiUnity.Site.GetSiteSettings_LeaveMessageContentTemplate();
            // On failure the cover stays up with its animation stopped and the server message
            // shown. intoCase stays false, so the next Loaded retries the fetch.
            if (!response.Successful)
            {
                busyCoverAdapter.Animation = false;
                busyCoverAdapter.Text = response.Message;
                return;
            }

            this.PageModel = mapper.Map<SiteSettings_LeaveMessageContentTemplate>(response.NormalResult.Data);
            this.txtContent.SetData(this.PageModel.ContentTemplate);

            busyCoverAdapter.IsBusy = false;
            intoCase = true;
        }

        private void OnSourceUpdated(object sender, DataTransferEventArgs e)
        {

        }

        public void Save(Action<SetupViewSaveResult> callback)
        {
            // Starts as a successful, complete result, so an unloaded page passes through Save
            // without an API call.
            var viewResult = new SetupViewSaveResult() { Success = true, Complete = true };
            viewResult.View = this;

            if (intoCase)
            {
                var post = mapper.Map<SiteSettings_LeaveMessageContentTemplateInDto>(this.PageModel);
                // The template comes from the editor, because PageModel still holds the text as it
                // was loaded.
                post.ContentTemplate = this.txtContent.GetData();

                var response = apiUnity.Site.UpdateSiteSettings_LeaveMessageContentTemplate(post);
                viewResult.Success = response.Successful;
                viewResult.ViewAPIResult = response;
                viewResult.Complete = true;
                // A failed update leaves the server message on the cover; the callback still runs
                // so the caller receives the failed result.
                if (!response.Successful)
                {
                    busyCoverAdapter.Animation = false;
                    busyCoverAdapter.Text = response.Message;
                    callback(viewResult);
                    return;
                }
            }

            callback(viewResult);
        }

        public bool Validate()
        {
            // Validation is handed to the helper with this control as the root element.
            return UIReflectionHelper.UpdateSource(this);
        }

        public Task<bool> ValidateAsync()
        {
            // Always completes with true; no asynchronous checks are made.
            return Task.Run(() =>
            {
                return true;
            });
        }
    }
}
