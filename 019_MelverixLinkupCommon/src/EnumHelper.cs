using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Melverix.Linkup.Common
{
    public static class EnumHelper
    {
        /// <summary>
        /// The text of the member's Description attribute (a resource key for most enums here), or
        /// the member name when it has none.
        /// </summary>
        public static string GetDescriptionAttributeValue(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null)
            {
                return value.ToString();
            }
            DescriptionAttribute attribute = field.GetCustomAttribute<DescriptionAttribute>();
            return attribute == null ? value.ToString() : attribute.Description;
        }

        /// <summary>
        /// One item per member of T, in declaration order.
        /// </summary>
        public static EnumItemCollection<T> GetEnumItemCollection<T>() where T : struct
        {
            EnumItemCollection<T> list = new EnumItemCollection<T>();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                T value = (T)field.GetValue(null);
                list.Add(new EnumItem<T> { EnumValue = value, Description = GetDescriptionAttributeValue((Enum)(object)value) });
            }
            return list;
        }
    }

    public class EnumItemCollection<T> : List<EnumItem<T>>
    {
    }

    /// <summary>
    /// A combo box entry: Description is shown, EnumValue is the selected value.
    /// </summary>
    public class EnumItem<T>
    {
        public T EnumValue { get; set; }

        public string Description { get; set; }
    }
}
