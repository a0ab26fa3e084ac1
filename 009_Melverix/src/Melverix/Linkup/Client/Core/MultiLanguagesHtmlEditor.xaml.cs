/*
 * Edits one HTML text per configured language through a single content editor and a language
 * selector. The selector is bound to the language item list. On each switch, the outgoing
 * language's editor content is saved into its item and the incoming item's value is loaded, so the
 * items hold saved text for the languages not on screen. GetData flushes the language on screen
 * before serializing. SetData fills the items from a JSON array or from plain text and then
 * refreshes the editor.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// MultiLanguagesHtmlEditor.xaml 的交互逻辑
    /// </summary>
    public partial class MultiLanguagesHtmlEditor : UserControl, IDisposable
    {
        private IMapper _mapper = ServiceUnity.Mapper;

        private List<LanguageValueItem> languageValueItems = LanguagesSettingsHelper.Instance.GetLanguageValueItemList();

        public MultiLanguagesHtmlEditor()
        {
            InitializeComponent();

            this.languageSwitch.ItemsSource = languageValueItems;
            if (languageValueItems.Count > 0)
            {
                // Selecting the first language gives the editor a current item to load from and
                // save into; with an empty list nothing is selected.
                this.languageSwitch.SelectedIndex = 0;
            }
        }

        private async void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a single removed item is saved back. The await lets the editor return its
            // content before the new language is loaded, and the selection is read after that
            // await.
            if (e.RemovedItems.Count == 1)
            {
                var _language = e.RemovedItems[0] as LanguageValueItem;
                if (_language != null)
                {
                    _language.Value = await this.txtContent.GetContent();
                }
            }

            var _selectedLanguge = this.languageSwitch.SelectedItem as LanguageValueItem;
            if (_selectedLanguge != null)
            {
                this.txtContent.SetContent(_selectedLanguge.Value);
            }
        }

        public void SetData(string jsonData)
        {
            if (string.IsNullOrEmpty(jsonData))
                return;
            if (jsonData.StartsWith("["))
            {
                try
                {
                    List<LanguageValueItemDto> _paremeters = JsonConvert.DeserializeObject<List<LanguageValueItemDto>>(jsonData);
                    foreach (var _paremeter in _paremeters)
                    {
                        // 此处做兼容措施 将语言处理为 LanguageOptions 类默认的值
                        if (_paremeter.Language.IndexOf('_') > 0)
                        {
                            // For example, "en_us" becomes "en-US". Only the first two parts are
                            // kept, and an underscore at position 0 is left alone.
                            var _texts = _paremeter.Language.Split('_');
                            _paremeter.Language = _texts[0] + '-' + _texts[1].ToUpper();
                        }

                        {
                            var _config = languageValueItems.FirstOrDefault(c => c.Language == _paremeter.Language);
                            if (_config != null)
                            {
                                _config.Value = _paremeter.Value;
                            }
                        }
                    }
                    // Reloads the editor because the selected language's value may have just
                    // changed.
                    var _selectedLanguge = this.languageSwitch.SelectedItem as LanguageValueItem;
                    if (_selectedLanguge != null)
                    {
                        this.txtContent.SetContent(_selectedLanguge.Value);
                    }
                }
                catch
                {

                }
            }
            else
            {
                // Plain non-JSON text is stored as "zh-CN" and loaded into the editor whichever
                // language is selected.
                var _config = languageValueItems.FirstOrDefault(c => c.Language == "zh-CN");
                if (_config != null)
                {
                    _config.Value = jsonData;
                    this.txtContent.SetContent(_config.Value);
                }
            }
        }

        public async Task<string> GetData()
        {
            var _selectedLanguge = this.languageSwitch.SelectedItem as LanguageValueItem;
            if (_selectedLanguge != null)
            {
                // Saves the on-screen content into the selected item first; otherwise edits for
                // that language made since the last switch would be missing from the result.
                _selectedLanguge.Value = await this.txtContent.GetContent();
            }

            var _targetEntities = _mapper.Map<List<LanguageValueItemDto>>(languageValueItems);
            return JsonConvert.SerializeObject(_targetEntities);
        }

        public void Dispose()
        {
            // Releases the content editor; call this when the control is no longer used.
            this.txtContent.Dispose();
        }
    }
}
