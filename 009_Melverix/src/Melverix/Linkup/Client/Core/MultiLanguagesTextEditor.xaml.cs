/*
 * Edits one plain-text value per configured language through a single text box and a language
 * selector. Switching language writes the text box into the outgoing item and loads the incoming
 * one. SetData fills the items from a JSON array or from plain text and refreshes the text box.
 * GetData copies the text box into the selected item before mapping the list to DTOs and
 * serializing it as JSON.
 */
using AutoMapper;
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// MultiLanguagesTextEditor.xaml 的交互逻辑
    /// </summary>
    public partial class MultiLanguagesTextEditor : UserControl, IDisposable
    {
        private IMapper _mapper = ServiceUnity.Mapper;

        private List<LanguageValueItem> languageValueItems = LanguagesSettingsHelper.Instance.GetLanguageValueItemList();

        public MultiLanguagesTextEditor()
        {
            InitializeComponent();
            this.languageSwitch.ItemsSource = languageValueItems;

            // Selecting the first language gives the text box a current item; with an empty list
            // nothing is selected, and the text box is then not saved into any item.
            if (languageValueItems.Count > 0)
            {
                this.languageSwitch.SelectedIndex = 0;
            }
        }

        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The outgoing item is saved before the incoming value is shown; reversing this order
            // would store the new language's text under the old one.
            if (e.RemovedItems.Count == 1)
            {
                var _language = e.RemovedItems[0] as LanguageValueItem;
                if (_language != null)
                {
                    _language.Value = this.txtContent.Text;
                }
            }

            var _selectedLanguge = this.languageSwitch.SelectedItem as LanguageValueItem;
            if (_selectedLanguge != null)
            {
                this.txtContent.Text = _selectedLanguge.Value;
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
                            // Rewrites underscore codes to the hyphen form, e.g. "zh_cn" becomes
                            // "zh-CN". A null language throws, and the catch stops the loop while
                            // keeping values already applied.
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
                    // Refreshes the text box because the selected item's value may have changed.
                    var _selectedLanguge = this.languageSwitch.SelectedItem as LanguageValueItem;
                    if (_selectedLanguge != null)
                    {
                        this.txtContent.Text = _selectedLanguge.Value;
                    }
                }
                catch
                {

                }
            }
            else
            {
                // Plain non-JSON text is stored as "zh-CN" and shown directly, whichever language
                // is currently selected.
                var _config = languageValueItems.FirstOrDefault(c => c.Language == "zh-CN");
                if (_config != null)
                {
                    _config.Value = jsonData;
                    this.txtContent.Text = _config.Value;
                }
            }
        }

        public string GetData()
        {
            var _selectedLanguge = this.languageSwitch.SelectedItem as LanguageValueItem;
            if (_selectedLanguge != null)
            {
                // Without this copy, edits made since the last language switch would not be
                // serialized.
                _selectedLanguge.Value = this.txtContent.Text;
            }

            var _targetEntities = _mapper.Map<List<LanguageValueItemDto>>(languageValueItems);
            return JsonConvert.SerializeObject(_targetEntities);
        }

        /// <summary>
        /// Releases nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
