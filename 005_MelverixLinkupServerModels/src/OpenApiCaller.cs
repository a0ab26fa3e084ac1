using System;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models {

    /// <summary>
    /// 开放API调用者
    /// </summary>
    public class OpenApiCaller : BaseModel {

        /// <summary>
        /// 站点ID
        /// </summary>
        [Required]
        public Guid SiteId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// IP白名单：多个IP用“;”分隔
        /// </summary>
        [MaxLength(500)]
        public string IPWhiteList { get; set; }

        /// <summary>
        /// 密钥
        /// </summary>
        [MaxLength(100)]
        public string SecretKey { get; set; }

        /// <summary>
        /// 回调API：支持两种回调
        /// 1. 实时回调：当订单数据发生改变时，实时触发对该回调api的请求{
        ///     在请求url加上参数：OrderId，用get方法请求该API{
        ///         返回json对象例子：{
        ///             OrderNumber: "订单号",
        ///             Code: -1-失败,1-成功,
        ///             Message: "处理消息",
        ///             ... : [可添加更多返回参数]
        ///             }
        ///         }
        ///     }
        /// 2. 批量回调：需在设置里手动触发，以get方法请求该API，不需要任何参数{
        ///     返回json对象数组：[{
        ///         OrderNumber: "订单号",
        ///         DispatchCallbackTime: "回调时间",
        ///         UpdateTime: "更新日期"
        ///         },
        ///         {...} ... ]
        ///     }
        /// </summary>
        [MaxLength(2000)]
        public string CallbackApiUrl { get; set; }

        /// <summary>
        /// 启用
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Required]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 站点
        /// </summary>
        public virtual Site Site { get; set; }

    }

}
