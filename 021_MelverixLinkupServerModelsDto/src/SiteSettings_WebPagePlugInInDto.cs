/*
 * Holds three fixed plug-in slots, each an enabled flag plus title and URL strings.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteSettings_WebPagePlugInInDto : BaseInModelDto
    {
        /// <summary>
        /// Title and URL are not tied to the flag, so they can hold values while the flag is false.
        /// </summary>
        public bool PlugIn1 { get; set; }
        public string PlugIn1_Title { get; set; }
        public string PlugIn1_Url { get; set; }
        public bool PlugIn2 { get; set; }
        public string PlugIn2_Title { get; set; }
        public string PlugIn2_Url { get; set; }
        public bool PlugIn3 { get; set; }
        public string PlugIn3_Title { get; set; }
        public string PlugIn3_Url { get; set; }
    }
}
