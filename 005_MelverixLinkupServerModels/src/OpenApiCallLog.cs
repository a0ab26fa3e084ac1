using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models {
    /// <summary>
    /// 开放API调用日志
    /// </summary>
    public class OpenApiCallLog : BaseModel {

        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// 开放API调用者ID
        /// </summary>
        [Required]
        public Guid OpenApiCallerId { get; set; }

        /// <summary>
        /// 调用时间
        /// </summary>
        public DateTime CallTime { get; set; }

        /// <summary>
        /// IP
        /// </summary>
        [MaxLength(50)]
        public string IP { get; set; }

        /// <summary>
        /// 行为
        /// </summary>
        [MaxLength(500)]
        public string Action { get; set; }

        /// <summary>
        /// 输入参数
        /// </summary>
        public string InArgs { get; set; }

        /// <summary>
        /// 输出结果
        /// </summary>
        public string OutResult { get; set; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { get; set; }

        /// <summary>
        /// 开放API调用者
        /// </summary>
        public virtual OpenApiCaller OpenApiCaller { get; set; }

    }

}
