/*
 * Holds a skill group's name, its staff list, and a customer-facing name that is either plain text
 * or a JSON array of per-language values. Setting DisplayNameForCustomer parses it. A value
 * starting with '[' is deserialized into the language list, and the "zhs" value is taken from that
 * list. Any other non-empty value becomes the zhs name directly.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Melverix.Linkup.Client.Core
{
    public class SkillGroupAndStaff : BaseModel
    {
        /// <summary>
        /// ⼯号组的名称
        /// </summary>
        public string Name { get; set; }

        string _DisplayNameForCustomer;
        /// <summary>
        /// 显示名称（⾯向客⼾）
        /// </summary>
        public string DisplayNameForCustomer
        {
            get { return _DisplayNameForCustomer; }
            set
            {
                _DisplayNameForCustomer = value;
                // A null or empty value is only stored raw. The language list and zhs name keep
                // whatever an earlier set left there.
                if (!string.IsNullOrEmpty(value))
                {
                    // Only a leading '[' counts as JSON. A value like " [..." with a leading space
                    // is treated as plain text. Malformed JSON makes DeserializeObject throw after
                    // the raw value is already stored. A plain-text value leaves any earlier
                    // parsed language list in place.
                    if (value.StartsWith("["))
                    {
                        //是对象JSON。
                        DisplayNameForCustomer_Languages = JsonConvert.DeserializeObject<List<LanguageValueItem>>(value);
                        // Looks up "zhs" in the list just parsed, using the shared helper
                        // instance.
                        DisplayNameForCustomer_zhs = LanguagesSettingsHelper.Instance.GetLanguageValue(DisplayNameForCustomer_Languages, "zhs");
                    }
                    else
                    {
                        //是字符串
                        DisplayNameForCustomer_zhs = value;
                    }
                }
            }
        }

        List<LanguageValueItem> _DisplayNameForCustomer_Languages;
        /// <summary>
        /// 显示名称（⾯向客⼾） 主要用于不同语言下，显示对应的值。
        /// </summary>
        public List<LanguageValueItem> DisplayNameForCustomer_Languages
        {
            get { return _DisplayNameForCustomer_Languages; }
            set { _DisplayNameForCustomer_Languages = value; }
        }

        string _DisplayNameForCustomer_zhs;
        /// <summary>
        /// 显示名称（⾯向客⼾）
        /// </summary>
        public string DisplayNameForCustomer_zhs
        {
            get { return _DisplayNameForCustomer_zhs; }
            set { _DisplayNameForCustomer_zhs = value; }
        }



        /// <summary>
        /// Starts as null. The setter replaces the whole list.
        /// </summary>
        List<SkillGroupStaff> _SkillGroupStaff;
        /// <summary>
        /// 工号列表
        /// </summary>
        public virtual List<SkillGroupStaff> SkillGroupStaff
        {
            get { return _SkillGroupStaff; }
            set { _SkillGroupStaff = value; }
        }
    }
}
