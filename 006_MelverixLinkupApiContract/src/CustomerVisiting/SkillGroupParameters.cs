using System;

namespace Melverix.Linkup.ApiContract.CustomerVisiting
{
    /// <summary>
    /// Whether the page may name a skill group (SiteSettings_SkillGroupIdSettings), and the one it named.
    /// </summary>
    public class SkillGroupParameters
    {
        public bool Enabled { get; set; }

        public Guid? SkillGroupId { get; set; }
    }
}
