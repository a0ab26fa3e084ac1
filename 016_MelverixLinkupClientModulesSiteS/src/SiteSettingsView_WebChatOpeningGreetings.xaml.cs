/*
 * Shows the web chat opening greetings in an HTML editor and saves them back. The first Loaded
 * fetches the settings, maps them into PageModel, loads the greetings into txtContent and sets
 * intoCase; a failed fetch collapses the editor and leaves the server message on the busy cover.
 * Save is asynchronous: it awaits the editor's content, posts the update and reports through the
 * callback. The setup view's cover events hide and restore the editor around dialogs. Dispose
 * releases the editor.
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
    /// SiteSettingsView_WebChatOpeningGreetings.xaml 的交互逻辑
    /// </summary>
    public partial class SiteSettingsView_WebChatOpeningGreetings : UserControlBase, ISetupPageView, IDisposable
    {
        ApiUnity apiUnity = ApiUnity.Instance;
        IMapper mapper = ServiceUnity.Mapper;
        /// <summary>
        /// Holds the server settings after a successful load; Save maps it to the input DTO before
        /// replacing the greetings.
        /// </summary>
        SiteSettings_WebChatOpeningGreetings PageModel;

        BusyCoverAdapter busyCoverAdapter;
        ISetupView _setupView;
        /// <summary>
        /// True only after a successful load. It blocks repeat fetches and, while false, keeps the
        /// editor hidden behind a busy cover.
        /// </summary>
        bool intoCase;

        public ISetupView SetupView
        {
            get => _setupView;
            set
            {
                _setupView = value;
                // The HTML editor is collapsed while the setup view's cover is shown and restored
                // when the cover hides, unless a failed load left its message on screen.
                _setupView.CoverShowed += _setupView_CoverShowed;
                _setupView.CoverHid += _setupView_CoverHid;
            }
        }
        public string ViewName => $"{nameof(ISetupPageView)}_{nameof(SiteSettingsView_WebChatOpeningGreetings)}";

        public string Title => ShellLanguage.Current.SiteSettings_SiteSettingsView_WebChatOpeningGreetings_Title;

        public bool InCase => intoCase;

        public UserControl View => this;

        public SiteSettingsView_WebChatOpeningGreetings()
        {
            InitializeComponent();
            busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        private void UserControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Once data is loaded, returning to the page keeps the user's unsaved edits instead of
            // fetching again.
            if (intoCase)
                return;

            busyCoverAdapter.ShowLoading();
            var response = apiUnity.Site.GetSiteSettings_WebChatOpeningGreetings();
            if (!response.Successful)
            {
                busyCoverAdapter.Animation = false;
                // The editor is collapsed so the cover's error text is not hidden behind it;
                // intoCase stays false and the next Loaded retries.
                this.txtContent.Visibility= Visibility.Collapsed;
                busyCoverAdapter.Text = response.Message;
                return;
            }

            this.PageModel = mapper.Map<SiteSettings_WebChatOpeningGreetings>(response.NormalResult.Data);
            this.txtContent.SetData(this.PageModel.Greetings);
            // Shown explicitly, since the failure path or a cover event may have collapsed it
            // earlier.
            this.txtContent.Visibility = Visibility.Visible;

            busyCoverAdapter.IsBusy = false;
            intoCase = true;
        }

        private void OnSourceUpdated(object sender, DataTransferEventArgs e)
        {

        }

        private void UserControlBase_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void UserControlBase_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// async void, so the caller learns the outcome only through the callback. The callback
        /// runs after the editor content has been awaited and the update call has returned.
        /// </summary>
        public async void Save(Action<SetupViewSaveResult> callback)
        {
            var viewResult = new SetupViewSaveResult() { Success = true, Complete = true };
            viewResult.View = this;

            // Without a successful load there is nothing to post, and the preset success result is
            // passed straight to the callback.
            if (intoCase)
            {
                var post = mapper.Map<SiteSettings_WebChatOpeningGreetingsInDto>(this.PageModel);
                // The editor yields its content asynchronously; the greetings from PageModel are
                // replaced by whatever is in the editor now.
                post.Greetings = await this.txtContent.GetData();

                var response = apiUnity.Site.UpdateSiteSettings_WebChatOpeningGreetings(post);
                viewResult.Success = response.Successful;
                viewResult.ViewAPIResult = response;
                viewResult.Complete = true;
                // On failure the message goes onto the cover and the callback gets Success false
                // with the API response attached.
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
            // Nothing to check on this page, so it is always valid.
            return true;
        }

        public Task<bool> ValidateAsync()
        {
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
            // After a failed load intoCase is false and the cover is still busy, so showing the
            // editor would hide the error. Example: fetch fails, a dialog opens and closes, and
            // the editor stays collapsed. After a successful load intoCase is true and it
            // reappears.
            if (!intoCase && busyCoverAdapter.IsBusy) return;
            this.txtContent.Visibility = Visibility.Visible;
        }

        public void Dispose()
        {
            // Releases the editor control; nothing in this class calls Dispose, so the owner has
            // to.
            this.txtContent.Dispose();
        }
    }
}
