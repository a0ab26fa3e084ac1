/*
 * Holds a site's three numbered plug-in slots, each made of a flag, a title and a URL. Every slot
 * property stores into its backing field and then calls OnPropertyChanged with its own name.
 * SiteId is a plain auto-property. Flags default to false, and titles and URLs default to null
 * until assigned.
 */
using Melverix.Linkup.Client.Core;
using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 网页插件
    /// </summary>
    public class SiteSettings_WebPagePlugIn : BaseModel
    {
        /// <summary>
        /// 站点Id
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// Slot 1 flag. Setting it leaves the slot's title and URL untouched, since the three
        /// values are independent.
        /// </summary>
        bool _PlugIn1;
        public bool PlugIn1
        {
            get { return _PlugIn1; }
            set { _PlugIn1 = value; OnPropertyChanged("PlugIn1"); }
        }

        string _PlugIn1_Title;
        public string PlugIn1_Title
        {
            get { return _PlugIn1_Title; }
            // The names passed to OnPropertyChanged are string literals and must follow any rename
            // of their property.
            set { _PlugIn1_Title = value; OnPropertyChanged("PlugIn1_Title"); }
        }
        string _PlugIn1_Url;
        public string PlugIn1_Url
        {
            get { return _PlugIn1_Url; }
            set { _PlugIn1_Url = value; OnPropertyChanged("PlugIn1_Url"); }
        }


        /// <summary>
        /// Slot 2 repeats slot 1's pattern field for field.
        /// </summary>
        bool _PlugIn2;
        public bool PlugIn2
        {
            get { return _PlugIn2; }
            set { _PlugIn2 = value; OnPropertyChanged("PlugIn2"); }
        }

        string _PlugIn2_Title;
        public string PlugIn2_Title
        {
            get { return _PlugIn2_Title; }
            set { _PlugIn2_Title = value; OnPropertyChanged("PlugIn2_Title"); }
        }

        string _PlugIn2_Url;
        public string PlugIn2_Url
        {
            get { return _PlugIn2_Url; }
            set { _PlugIn2_Url = value; OnPropertyChanged("PlugIn2_Url"); }
        }


        /// <summary>
        /// Slot 3 repeats the same pattern. Adding a slot means adding all three fields and
        /// properties with matching literal names.
        /// </summary>
        bool _PlugIn3;
        public bool PlugIn3
        {
            get { return _PlugIn3; }
            set { _PlugIn3 = value; OnPropertyChanged("PlugIn3"); }
        }

        string _PlugIn3_Title;
        public string PlugIn3_Title
        {
            get { return _PlugIn3_Title; }
            set { _PlugIn3_Title = value; OnPropertyChanged("PlugIn3_Title"); }
        }

        string _PlugIn3_Url;
        public string PlugIn3_Url
        {
            get { return _PlugIn3_Url; }
            set { _PlugIn3_Url = value; OnPropertyChanged("PlugIn3_Url"); }
        }


    }
}
