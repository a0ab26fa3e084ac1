/*
 * Shows the web leave-message notice in an HTML editor and saves it back. The first Loaded fetches
 * the settings, maps them into PageModel, loads Notice into txtContent and sets intoCase; a failed
 * fetch collapses the editor and leaves the server message on the busy cover. Save awaits the
 * editor's content, posts the update and reports through the callback. The setup view's cover
 * events hide and restore the editor, and Dispose releases it.
 */
using AutoMapper;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Melverix.Linkup.Client.Controls;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// SiteSettingsView_WebLeaveMessage.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_WebLeaveMessage : UserControlBase, ISetupPageView, IDisposable
    {
        ApiUnity apiUnity = ApiUnity.Instance;
        IMapper mapper = ServiceUnity.Mapper;
        /// <summary>
        /// Set by a successful load and used by Save as the base of the input DTO.
        /// </summary>
        SiteSettings_WebLeaveMessage PageModel;

        BusyCoverAdapter busyCoverAdapter;
        ISetupView _setupView;
        /// <summary>
        /// Marks a successful load. It keeps Loaded from refetching, lets Save post, and lets
        /// CoverHid show the editor again.
        /// </summary>
        bool intoCase;

        public ISetupView SetupView
        {
            get => _setupView;
            set
            {
                _setupView = value;
                // The HTML editor is collapsed while the setup view's cover shows and made visible
                // again when it hides, unless a failed load left its message on screen.
                _setupView.CoverShowed += _setupView_CoverShowed;
                _setupView.CoverHid += _setupView_CoverHid;
            }
        }
        public string ViewName => $"{nameof(ISetupPageView)}_{nameof(SiteSettingsView_WebLeaveMessage)}";

        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_WebLeaveMessage_Title;

        public bool InCase => intoCase;

        public UserControl View => this;

        public SiteSettingsView_WebLeaveMessage()
        {
            InitializeComponent();
            busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        private void UserControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // A second Loaded after a good load would otherwise overwrite edits that have not been
            // saved yet.
            if (intoCase)
                return;

            busyCoverAdapter.ShowLoading();
            var response = apiUnity.Site.GetSiteSettings_WebLeaveMessage();
            if (!response.Successful)
            {
                busyCoverAdapter.Animation = false;
                // Collapsing the editor keeps the cover's error message in view; the flag stays
                // false so the fetch is tried again next time.
                this.txtContent.Visibility = Visibility.Collapsed;
                busyCoverAdapter.Text = response.Message;
                return;
            }

            this.PageModel = mapper.Map<SiteSettings_WebLeaveMessage>(response.NormalResult.Data);
            this.txtContent.SetData(this.PageModel.Notice);
            // Set back to visible because a previous failure or cover event may have collapsed the
            // editor.
            this.txtContent.Visibility = Visibility.Visible;

            busyCoverAdapter.IsBusy = false;
            intoCase = true;
        }

        private void OnSourceUpdated(object sender, DataTransferEventArgs e)
        {

        }

        /// <summary>
        /// async void: callers can't await it and get the result only through the callback, once
        /// the editor content and the update call have completed.
        /// </summary>
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            var viewResult = new SetupViewSaveResult() { Success = true, Complete = true };
            viewResult.View = this;

            if (intoCase)
            {
                var post = mapper.Map<SiteSettings_WebLeaveMessageInDto>(this.PageModel);
                // The notice text comes from the editor, overriding the loaded value that the
                // mapping copied from PageModel.
                post.Notice = await this.txtContent.GetData();

                var response = apiUnity.Site.UpdateSiteSettings_WebLeaveMessage(post);
                viewResult.Success = response.Successful;
                viewResult.ViewAPIResult = response;
                viewResult.Complete = true;
                // A failed update puts the server message on the cover and returns Success false
                // with the response to the callback.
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
            // This page has no field checks, so it is always valid.
            return true;
        }

        public Task<bool> ValidateAsync()
        {
            // Always completes with true.
            return Task.Run(() =>
            {
                return true;
            });
        }
        private void _setupView_CoverShowed(object sender, EventArgs e)
        {
            this.txtContent.Visibility = Visibility.Collapsed;
        }
        private void _setupView_CoverHid(object sender, EventArgs e)
        {
            // A failed load leaves intoCase false and the cover busy, so the editor stays
            // collapsed and the error stays readable. Once a load has succeeded, every hide of the
            // cover shows the editor again.
            if (!intoCase && busyCoverAdapter.IsBusy) return;
            this.txtContent.Visibility = Visibility.Visible;
        }

        public void Dispose()
        {
            // Releases the editor control; this class never calls Dispose itself, so the owner has
            // to.
            this.txtContent.Dispose();
        }
    }
}
