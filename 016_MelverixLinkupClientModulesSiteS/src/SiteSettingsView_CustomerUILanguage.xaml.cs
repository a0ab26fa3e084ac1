/*
 * Shows and saves the site's customer UI language settings: the default language, a replacement
 * language and the set of languages customers may use. The constructor fills the default-language
 * combo box with every language plus an "Auto" entry at index 0, and shares one list between the
 * replacement combo box and the allowed-languages grid. On its first successful Loaded the view
 * fetches the settings, maps them to a model used as the DataContext, and ticks grid items named
 * in the model's JSON AllowedLanguages string. Save sends changes only after that load and after a
 * binding source update. It rebuilds the JSON from the ticked items and reports the outcome
 * through the callback.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Controls;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Languages;
using Melverix.Linkup.Server.Models.Dto;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Melverix.Linkup.Client.Modules.SiteSettings
{
    /// <summary>
    /// System Settings - Customer UI Language
    /// </summary>
    public partial class SiteSettingsView_CustomerUILanguage : UserControlBase, ISetupPageView
    {
        /// <summary>
        /// Original model data
        /// </summary>
        private SiteSettings_CustomerUILanguage _Model;

        /// <summary>
        /// Data source updated flag
        /// </summary>
        private bool _SourceUpdated;

        /// <summary>
        /// Page loading flag
        /// </summary>
        private bool _FormLoaded;

        /// <summary>
        /// Busy cover adapter
        /// </summary>
        private BusyCoverAdapter _CoverAdapter;

        /// <summary>
        /// List of all languages
        /// </summary>
        private ObservableCollection<LanguageSelectedItem> _AllLanguages;

        /// <summary>
        /// Auto language item
        /// </summary>
        private LanguageSelectedItem _AutoLanguage;

        private ConfigurationService _ConfigurationService;
        private ApiUnity _ApiUnity;
        private IMapper _Mapper;
        /// <summary>
        /// This one list instance backs both the replacement combo box and the allowed-languages
        /// grid, so the Selected flags ticked in the grid are the same objects that Loaded resets
        /// and Save reads.
        /// </summary>
        private List<LanguageSelectedItem> languageItems;

        public SiteSettingsView_CustomerUILanguage()
        {
            InitializeComponent();

            _ConfigurationService = ServiceUnity.ConfigurationService;
            _ApiUnity = ApiUnity.Instance;
            _Mapper = ServiceUnity.Mapper;

            languageItems = LanguagesSettingsHelper.Instance.GetLanguageSelectedItemList();

            this._AllLanguages = new ObservableCollection<LanguageSelectedItem>(LanguagesSettingsHelper.Instance.GetLanguageSelectedItemList());

            // The Auto item carries only a display name and sits at index 0, so index 0 of the
            // default combo box means Auto; the customer-switch handlers below rely on that
            // position.
            this._AutoLanguage = new LanguageSelectedItem() { LanguageName = ShellLanguage.Current.SiteSettings_SiteSettingsView_CustomerUILanguage_Auto };
            this._AllLanguages.Insert(0, this._AutoLanguage);

            this.comboBoxDefaultLanguage.ItemsSource = this._AllLanguages;
            // If binding has not picked a value yet, the first entry is chosen so the combo box
            // never starts blank.
            if (this.comboBoxDefaultLanguage.SelectedIndex == -1)
            {
                this.comboBoxDefaultLanguage.SelectedIndex = 0;
            }

            //--

            this.comboBoxReplacementLanguage.ItemsSource = languageItems;
            if (this.comboBoxReplacementLanguage.SelectedIndex == -1)
            {
                this.comboBoxReplacementLanguage.SelectedIndex = 0;
            }
            this.dataGridAllowedLanguages.ItemsSource = languageItems;

            this._CoverAdapter = new BusyCoverAdapter(this.rootGrid);
        }

        #region Events handling

        /// <summary>
        /// View maybe shown, load data
        /// </summary>
        private void this_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire each time the control re-enters the visual tree, so the fetch runs
            // only until it has once succeeded; after a failure _FormLoaded stays false and the
            // next Loaded retries.
            if (this._FormLoaded)
            {
                return;
            }

            //Busy
            this._CoverAdapter.ShowLoading();

            //Server call
            var apiResult = this._ApiUnity.Site.GetSiteSettings_CustomerUILanguage();
            if (!apiResult.Successful)
            {
                // The cover stays up with its animation stopped and the server message shown;
                // InCase stays false and Save does nothing.
                this._CoverAdapter.Animation = false;
                this._CoverAdapter.Text = apiResult.Message;
                return;
            }
            this._Model = this._Mapper.Map<SiteSettings_CustomerUILanguage>(apiResult.NormalResult.Data);
            this.DataContext = this._Model;

            //--
            if (!string.IsNullOrEmpty(this._Model.AllowedLanguages))
            {
                //Set all to not selected first
                foreach (var languageItem in languageItems)
                {
                    // Every item is cleared first so that only languages in the saved list end up
                    // ticked; when AllowedLanguages is null or empty this block is skipped and
                    // items keep the Selected state the helper gave them.
                    languageItem.Selected = false;
                }

                //Selected some
                try
                {
                    // The string must be a JSON array of objects with a Language field; entries
                    // matching no item are ignored, and malformed JSON or a null result is
                    // swallowed by the empty catch, leaving all items unticked from the loop
                    // above.
                    var selectedLanguageDtos = JsonConvert.DeserializeObject<List<LanguageSimplifiedDto>>(this._Model.AllowedLanguages);
                    foreach (var selectedLanguageDto in selectedLanguageDtos)
                    {
                        var lsItem = languageItems.FirstOrDefault(c => c.Language == selectedLanguageDto.Language);
                        if (lsItem != null)
                        {
                            lsItem.Selected = true;
                        }
                    }
                }
                catch
                {
                }
            }

            //View loaded
            this._CoverAdapter.IsBusy = false;
            this._FormLoaded = true;
        }

        /// <summary>
        /// When data source updated
        /// </summary>
        private void this_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            this._SourceUpdated = true;
        }

        #region Allow selecting the data grid row

        private void DataGrid_AllowedLanguages_Selected(object sender, RoutedEventArgs e)
        {
            // Only clicks on a cell are handled: the grid enters edit mode and a checkbox in that
            // cell is toggled, so one click ticks or unticks a language without a separate click
            // into the checkbox.
            if (e.OriginalSource.GetType() == typeof(System.Windows.Controls.DataGridCell))
            {
                ((System.Windows.Controls.DataGrid)sender).BeginEdit(e);

                System.Windows.Controls.DataGridCell cell = (System.Windows.Controls.DataGridCell)e.OriginalSource;
                if (cell.Content != null && cell.Content.GetType() == typeof(System.Windows.Controls.CheckBox))
                {
                    var checkBox = (System.Windows.Controls.CheckBox)cell.Content;
                    // A checked box becomes unchecked and vice versa; an indeterminate (null) box
                    // stays null.
                    checkBox.IsChecked = (checkBox.IsChecked != null) ? !(bool)checkBox.IsChecked : (bool?)null;
                }
            }
        }

        #endregion Allow selecting the data grid row

        /// <summary>
        /// Check <see cref="checkBoxAllLanguagesAvailable"/>
        /// </summary>
        private void checkBoxAllLanguagesAvailable_Checked(object sender, RoutedEventArgs e)
        {
            // Disabling the grid does not clear the Selected flags, so Save still serializes
            // whatever items are ticked.
            this.dataGridAllowedLanguages.IsEnabled = false;
        }

        /// <summary>
        /// Uncheck <see cref="checkBoxAllLanguagesAvailable"/>
        /// </summary>
        private void checkBoxAllLanguagesAvailable_Unchecked(object sender, RoutedEventArgs e)
        {
            this.dataGridAllowedLanguages.IsEnabled = true;
        }

        private void checkBoxAllowCustomerSwitchLanguage_Checked(object sender, RoutedEventArgs e)
        {
            // The Contains check prevents a second Auto entry when Checked fires while Auto is
            // already in the list, as it is after construction.
            if (!this._AllLanguages.Contains(this._AutoLanguage))
            {
                this._AllLanguages.Insert(0, this._AutoLanguage);
            }

            if (this.comboBoxDefaultLanguage.SelectedIndex == -1)
            {
                this.comboBoxDefaultLanguage.SelectedIndex = 0;
            }
        }

        private void checkBoxAllowCustomerSwitchLanguage_Unchecked(object sender, RoutedEventArgs e)
        {
            // Selection moves off Auto before it is removed; index 1 is the first real language,
            // which becomes index 0 after the removal and stays selected.
            if (this.comboBoxDefaultLanguage.SelectedIndex == 0)
            {
                this.comboBoxDefaultLanguage.SelectedIndex = 1;
            }

            if (this._AllLanguages.Contains(this._AutoLanguage))
            {
                this._AllLanguages.Remove(this._AutoLanguage);
            }
        }
        #endregion

        #region Interface - ISetupView

        /// <summary>
        /// Save the setup view
        /// </summary>
        public void Save(Action<SetupViewSaveResult> callback)
        {
            var result = new SetupViewSaveResult() { Success = true, Complete = true };
            result.View = this;

            //If no data loaded or no updated from view, do not update anything
            if (!this._FormLoaded || !this._SourceUpdated)
            {
                callback(result);
                return;
            }

            // The mapped DTO's AllowedLanguages is then overwritten with the current grid state,
            // so the model's original string is not what gets sent.
            var inDto = this._Mapper.Map<SiteSettings_CustomerUILanguageInDto>(this._Model);

            //--
            List<LanguageSimplifiedDto> allowedLanguages = new List<LanguageSimplifiedDto>();
            foreach (var languageItem in languageItems)
            {
                if (languageItem.Selected)
                {
                    allowedLanguages.Add(_Mapper.Map<LanguageSimplifiedDto>(languageItem));
                }
            }
            // Items are written in list order; two ticked items give a two-element JSON array, and
            // none ticked gives an empty array.
            inDto.AllowedLanguages = JsonConvert.SerializeObject(allowedLanguages);

            //Run
            var apiResult = this._ApiUnity.Site.UpdateSiteSettings_CustomerUILanguage(inDto);
            // The API result is handed back so the owner can inspect the server response.
            result.Success = apiResult.Successful;
            result.ViewAPIResult = apiResult;

            //--
            result.Complete = true;
            if (!apiResult.Successful)
            {
                // A failure leaves its message on the cover; the callback runs on both paths, with
                // Success carrying the outcome.
                this._CoverAdapter.Animation = false;
                this._CoverAdapter.Text = apiResult.Message;
                callback(result);
                return;
            }

            callback(result);
        }

        /// <summary>
        /// Update source data from view to model, return false if validation failed; do not show error message
        /// </summary>
        public bool Validate()
        {
            // Pushes bound values into the model and hands any errors to the on-page monitor
            // rather than showing a dialog.
            var validateResult = ValidateHelper.UpdateSource(this);
            validationErrorMonitor.ErrorList = validateResult.ValidationErrorList;

            return validateResult.Success;
        }

        /// <summary>
        /// Asynchronous validation, always passes
        /// </summary>
        public Task<bool> ValidateAsync()
        {
            // No asynchronous checks exist for this page, so the result is always true.
            return Task.Run<bool>(() => { return true; });
        }
        #endregion

        #region Interface - ISetupPageView

        /// <summary>
        /// Owner view to show this panel
        /// </summary>
        public ISetupView SetupView { get; set; }

        /// <summary>
        /// View name as identification
        /// </summary>
        public string ViewName { get { return _VIEW_NAME; } }
        /// <summary>
        /// Taken from the class name, so renaming the class changes the identifier the owning setup
        /// view sees.
        /// </summary>
        private const string _VIEW_NAME = nameof(SiteSettingsView_CustomerUILanguage);

        /// <summary>
        /// View title
        /// </summary>
        public string Title { get { return ShellLanguage.Current.SiteSettings_SiteSettingsView_CustomerUILanguage_Title; } }

        /// <summary>
        /// Data for binding is loaded and is ready for save
        /// </summary>
        public bool InCase { get { return _FormLoaded; } }

        /// <summary>
        /// WPF view
        /// </summary>
        public System.Windows.Controls.UserControl View { get { return this; } }
        #endregion
    }
}
