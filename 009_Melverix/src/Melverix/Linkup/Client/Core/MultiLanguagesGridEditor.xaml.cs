/*
 * Edits one value per configured language in a data grid. The grid is bound to the language item
 * list, and SetData copies values from JSON or plain text into those items. GetData maps the items
 * to DTOs and serializes them, so edits made in the grid are read straight from the bound list.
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
    /// MultiLanguagesGridEditor.xaml 的交互逻辑
    /// </summary>
    public partial class MultiLanguagesGridEditor : UserControl
    {
        private IMapper _mapper = ServiceUnity.Mapper;

        // 语言参数值项清单
        private List<LanguageValueItem> languageValueItems = LanguagesSettingsHelper.Instance.GetLanguageValueItemList();

        public MultiLanguagesGridEditor()
        {
            InitializeComponent();
            this.dataGrid.ItemsSource = languageValueItems;
        }

        public void SetData(string jsonData)
        {
            // Null or empty input returns at once and leaves the current values unchanged.
            if (string.IsNullOrEmpty(jsonData))
                return;
            // Text starting with "[" is read as a JSON array of language/value pairs; any other
            // text is stored as the "zh-CN" value.
            if (jsonData.StartsWith("["))
            {
                try
                {
                    List<LanguageValueItemDto> _paremeters = JsonConvert.DeserializeObject<List<LanguageValueItemDto>>(jsonData);
                    foreach (var _paremeter in _paremeters)
                    {
                        {
                            // Languages are matched exactly as written, and entries whose language
                            // has no item are skipped. A failed parse is swallowed by the catch,
                            // and values already applied before the failure are kept.
                            var _config = languageValueItems.FirstOrDefault(c => c.Language == _paremeter.Language);
                            if (_config != null)
                            {
                                _config.Value = _paremeter.Value;
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            else
            {
                var _config = languageValueItems.FirstOrDefault(c => c.Language == "zh-CN");
                if (_config != null)
                {
                    _config.Value = jsonData;
                }
            }
        }

        public string GetData()
        {
            // The result is a JSON array, so it takes the array path when it is passed back into
            // SetData.
            var _targetEntities = _mapper.Map<List<LanguageValueItemDto>>(languageValueItems);
            return JsonConvert.SerializeObject(_targetEntities);
        }


        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Cell_Single_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Starts editing a cell on its first click instead of waiting for a second one; the
            // sender must be the DataGrid the handler is attached to.
            if (e.OriginalSource.GetType() == typeof(System.Windows.Controls.DataGridCell))
            {
                System.Windows.Controls.DataGrid grd = (System.Windows.Controls.DataGrid)sender;
                grd.BeginEdit(e);
            }
        }
    }
}
