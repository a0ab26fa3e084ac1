/*
 * Exposes the same three plug-in slots as the input DTO, each a flag with title and URL.
 */
using Melverix.Linkup.Server.Models;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteSettings_WebPagePlugInOutDto : BaseOutModelDto
    {
        /// <summary>
        /// Each slot's three properties share a numeric prefix, so adding a slot means adding all
        /// three.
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
