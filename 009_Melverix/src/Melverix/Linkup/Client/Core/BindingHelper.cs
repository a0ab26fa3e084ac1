/*
 * Fills a WPF ComboBox with the items EnumHelper builds for an enum type T. Each item shows its
 * Description and uses its EnumValue as the selected value. One overload binds the items as they
 * are, one swaps each description for a resource string, and one leaves out the listed values
 * first.
 */
using System.Resources;
using System.Windows.Controls;
using Melverix.Linkup.Common;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    public static class BindingHelper
    {
        public static void Binding<T>(ComboBox comboBox) where T : struct
        {
            comboBox.DisplayMemberPath = "Description";
            comboBox.SelectedValuePath = "EnumValue";
            var list = EnumHelper.GetEnumItemCollection<T>();
            comboBox.ItemsSource = list;
        }

        /// <summary>
        /// Each Description is used as a resource key. When the key is empty or the manager returns
        /// nothing, the item keeps its original text. The items are changed in place before
        /// binding.
        /// </summary>
        public static void Binding<T>(ComboBox comboBox, ResourceManager resourceManager) where T : struct
        {
            comboBox.DisplayMemberPath = "Description";
            comboBox.SelectedValuePath = "EnumValue";
            var list = EnumHelper.GetEnumItemCollection<T>();
            if (list != null)
            {
                foreach (var item in list)
                {
                    if (string.IsNullOrEmpty(item.Description))
                    {
                        continue;
                    }
                    var description = resourceManager.GetString(item.Description);
                    if (string.IsNullOrEmpty(description))
                    {
                        continue;
                    }
                    item.Description = description;
                }
            }
            comboBox.ItemsSource = list;
        }

        public static void Binding<T>(ComboBox comboBox, int[] exceptValue) where T : struct
        {
            comboBox.DisplayMemberPath = "Description";
            comboBox.SelectedValuePath = "EnumValue";
            var list = EnumHelper.GetEnumItemCollection<T>();
            var itemList = new EnumItemCollection<T>();
            foreach (var item in list)
            {
                // Each item is compared by its integer value: EnumValue is parsed back into T and
                // cast to int before it is looked up in exceptValue.
                if (exceptValue.Contains((int)System.Enum.Parse(typeof(T), item.EnumValue.ToString())))
                {
                    continue;
                }
                itemList.Add(item);
            }
            comboBox.ItemsSource = itemList;
        }
    }
}
