using System;
using System.Xml.Serialization;
using Melverix.Linkup.Infrastructure;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 保存在本地的联系人
    /// 比CustomerStaff简略不少
    /// 客服端本地使用的类
    /// </summary>
    public class Contact : BaseModel
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// 最后修改人
        /// </summary>
        public Guid LatestUpdatedStaffId { get; set; }

        /// <summary>
        /// 最后一次更新时间
        /// </summary>
        public DateTime LatestUpdateTime { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        public EnumGender Gender { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 地区：省
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 地区：市
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { get; set; }

        /// <summary>
        /// 电话，包含手机
        /// </summary>
        public string Telphone { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Cellphone { get; set; }

        /// <summary>
        /// 所属公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
