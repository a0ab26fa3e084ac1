/*
 * Hosts a settings dialog: pages grouped by category are added to a navigation list, and selecting
 * one shows its view and title. Save first validates every page that is in use, then asks each
 * page to save and reports back through UpdateSaveResult. Once every page has reported, the dialog
 * closes if all succeeded, or shows an error box listing the failures. A shared overlay cover
 * shows message boxes and other content, and its show and hide events are passed on to listeners.
 */
namespace Melverix.Linkup.Client.Core
{
    using Prism.Ioc;
    using Melverix.Linkup.Client.Controls;
    using Melverix.Linkup.Client.Languages;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    public partial class SetupView : UserControl, ISetupView
    {
        /// <summary>
        /// Container taken from ServiceUnity once and shared by every SetupView instance.
        /// </summary>
        private static readonly IContainerProvider Resolver = ServiceUnity.Container;

        private BusyCoverAdapter busyCoverAdapter;
        private CoverMessageBoxView messageBoxView;
        private UIElementCover cover;

        /// <summary>
        /// Every page added through AddPage, in order; its count is the number of save reports
        /// UpdateSaveResult waits for.
        /// </summary>
        private List<ISetupPageView> pageViewList = new List<ISetupPageView>();
        private Button retryInitPageButton = new Button();

        /// <summary>
        /// Save reports collected during one save run; cleared at the start of each run.
        /// </summary>
        private List<SetupViewSaveResult> saveResultList = new List<SetupViewSaveResult>();

        public SetupView()
            : base()
        {
            this.InitializeComponent();

            this.busyCoverAdapter = new BusyCoverAdapter(this.rootGrid);

            this.cover = new UIElementCover(this.rootGrid);
            this.messageBoxView = new CoverMessageBoxView(this.cover);

            // Passes the cover's show and hide events on with this view as sender, so listeners
            // never see the inner cover object.
            this.cover.Showed += (c, d) =>
            {
                if (this.CoverShowed != null)
                {
                    this.CoverShowed(this, EventArgs.Empty);
                }
            };

            this.cover.Hid += (c, d) =>
            {
                if (this.CoverHid != null)
                {
                    this.CoverHid(this, EventArgs.Empty);
                }
            };

            this.retryInitPageButton.Width = 75;
            this.retryInitPageButton.Height = 23;
            this.retryInitPageButton.Margin = new Thickness(0, 15, 0, 0);
            this.retryInitPageButton.Content = ShellLanguage.Current.Retry;
            // Clicking retry only clears the busy cover; it does not run anything again by itself.
            this.retryInitPageButton.Click += (c, d) =>
            {
                this.busyCoverAdapter.IsBusy = false;
            };
        }

        public IUIElementCover Cover
        {
            get
            {
                return this.cover;
            }
        }

        public string DefaultTitle { get; set; }

        public UserControl DefaultView { get; set; }

        public Action OnClose { get; set; }

        public event EventHandler CoverShowed;

        public event EventHandler CoverHid;

        /// <summary>
        /// Title and default view are applied only when set, so otherwise the markup's own values
        /// stay.
        /// </summary>
        private void SetupViewChildContentView_Loaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.DefaultTitle))
            {
                this.txtTitle.Text = this.DefaultTitle;
            }

            if (this.DefaultView != null)
            {
                this.contentControlParameter.Content = this.DefaultView;
            }
        }

        private void navigateListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Content is cleared first, so selecting an entry whose tag is not a page (such as a
            // heading or split) leaves the area empty with the old title.
            this.contentControlParameter.Content = null;

            ISetupPageView pageView = this.navigateListBox.GetSelectedTag<ISetupPageView>();

            if (pageView == null)
            {
                return;
            }

            this.txtTitle.Text = pageView.Title;

            this.contentControlParameter.Content = pageView.View;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            this.SaveAsync();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Close()
        {
            if (this.OnClose != null)
            {
                this.OnClose();
            }
        }

        private void AddPage(ISetupPageView pageView)
        {
            this.navigateListBox.AddItem(pageView.Title, pageView);

            this.pageViewList.Add(pageView);
        }

        /// <summary>
        /// Validates every page that is in use and selects the first one that fails. A page's async
        /// check runs only if its sync Validate passes. Null pages and pages not in use are
        /// skipped. Example: pages A, B, C with B and C failing gives false and selects B.
        /// </summary>
        private async Task<bool> Init()
        {
            bool result = true;
            ISetupPageView left = null;

            foreach (var item in this.pageViewList)
            {
                if (item == null || !item.InCase)
                {
                    continue;
                }

                if (!item.Validate() || !(await item.ValidateAsync()))
                {
                    result = false;
                    if (left == null)
                    {
                        left = item;
                    }
                }
            }

            if (!result)
            {
                this.navigateListBox.Select(left);
            }

            return result;
        }

        /// <summary>
        /// Stops when validation fails. Otherwise each page saves and reports back through
        /// UpdateSaveResult.
        /// </summary>
        private async void SaveAsync()
        {
            bool p = await this.Init();

            if (!p)
            {
                return;
            }

            this.saveResultList.Clear();
            foreach (var item in this.pageViewList)
            {
                // A page not in use gets a successful report right away, so the count of reports
                // can still reach the total number of pages.
                if (!item.InCase)
                {
                    SetupViewSaveResult sur = new SetupViewSaveResult();
                    sur.InCase = false;
                    sur.Complete = true;
                    sur.Success = true;
                    sur.View = item;
                    this.UpdateSaveResult(sur);
                    continue;
                }
                item.Save(new Action<SetupViewSaveResult>(this.UpdateSaveResult));
            }
        }

        /// <summary>
        /// Acts only when the report count equals the page count. Example: with three pages, one of
        /// them not in use, the first two reports return early and the third either closes the
        /// dialog (all succeeded) or falls through.
        /// </summary>
        private void UpdateSaveResult(SetupViewSaveResult r)
        {
            this.saveResultList.Add(r);

            List<SetupViewSaveResult> list = null;

            lock (this.saveResultList)
            {
                if (this.saveResultList.Count != this.pageViewList.Count)
                {
                    return;
                }

                var q = this.saveResultList.Where(c => !c.Success);
                if (q.Count() == 0)
                {
                    this.Close();
                    return;
                }

                list = q.ToList();
            }

            if (list == null)
            {
                return;
            }
            
            // Each failed page becomes its title, then its API message, then a blank line, all
            // shown in one error box with an OK button.
            StringBuilder sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.Append(item.View.Title);
                sb.Append(Environment.NewLine);
                sb.Append(item.ViewAPIResult.Message);
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
            }
            this.messageBoxView.Image = MessageBoxImage.Error;
            this.messageBoxView.Text = sb.ToString();
            this.messageBoxView.Button = MessageBoxButton.OK;
            this.cover.ChildContent = this.messageBoxView;
            this.cover.Show();
        }

        /// <summary>
        /// Builds the navigation list: a heading per category, then its pages. Categories whose
        /// view list is null or empty are skipped. A split follows each category by its position,
        /// except the last one.
        /// </summary>
        public void Init(SetupViewArgs args)
        {
            if (args == null)
            {
                return;
            }

            foreach (var item in args.ViewCategoryList)
            {
                if (item.ViewList == null || item.ViewList.Count == 0)
                {
                    continue;
                }

                this.navigateListBox.AddTitle(item.Title);

                foreach (var v in item.ViewList)
                {
                    this.AddPage(v);
                }

                // Example: with three categories, splits follow those at index 0 and 1. An empty
                // last category still leaves the split after the second.
                if (args.ViewCategoryList.IndexOf(item) < (args.ViewCategoryList.Count - 1))
                {
                    this.navigateListBox.AddSplit();
                }
            }
        }

        /// <summary>
        /// Selects the first page whose ViewName matches; no match does nothing.
        /// </summary>
        public void ShowSetupPage(string name)
        {
            foreach (var p in this.pageViewList)
            {
                if (p.ViewName == name)
                {
                    this.navigateListBox.Select(p);
                    return;
                }
            }
        }

        public void ShowMessageBox(string message, MessageBoxImage image, MessageBoxButton button)
        {
            this.ShowMessageBox(message, image, button, null);
        }

        /// <summary>
        /// The callback is stored on the shared message box, so it replaces any callback left from
        /// an earlier call.
        /// </summary>
        public void ShowMessageBox(string message, MessageBoxImage image, MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            this.messageBoxView.Image = image;
            this.messageBoxView.Text = message;
            this.messageBoxView.Button = button;
            this.messageBoxView.Callback = callback;
            this.cover.ChildContent = this.messageBoxView;
            this.cover.Show();
        }

        public void ShowCover(FrameworkElement childContent, bool closeButton)
        {
            this.cover.ChildContent = childContent;
            this.cover.CloseButton = closeButton;
            this.cover.Show();
        }
    }
}
