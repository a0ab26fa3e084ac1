using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Melverix.Linkup.Server.Models {
    /// <summary>
    /// AI设置
    /// </summary>
    public class SiteSettings_AI : BaseModel {

        /// <summary>
        /// 站点ID
        /// </summary>
        public Guid SiteId { get; set; }

        /// <summary>
        /// 启用AI功能
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// A new settings row leaves AI features off until Enabled is set to true explicitly.
        /// </summary>
        public SiteSettings_AI() {
            // Assigning false here matches the bool default, so this line only makes the off state
            // visible to readers.
            Enabled = false;
        }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { get; set; }

    }

}
