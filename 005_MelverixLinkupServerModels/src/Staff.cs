using Melverix.Linkup.Infrastructure;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Melverix.Linkup.Server.Models
{
    /// <summary>
    /// 工单员
    /// </summary>
    public class Staff : BaseModel
    {
        /// <summary>
        /// 所属组织机构 Id
        /// </summary>
        [Required]
        public System.Guid OrganizationId { get; set; }

        /// <summary>
        /// 登陆名
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Account { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string Password { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [MaxLength(100)]
        public string NickName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [Required, DefaultValue(EnumGender.Male)]
        public EnumGender Gender { get; set; }

        /// <summary>
        /// 电子邮件地址
        /// </summary>
        [MaxLength(100)]
        public string Email { get; set; }

        /// <summary>
        /// QQ 号码
        /// </summary>
        [MaxLength(100)]
        public string QQ { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        [MaxLength(50)]
        public string Telphone { get; set; }

        /// <summary>
        /// 移动电话
        /// </summary>
        [MaxLength(50)]
        public string Cellphone { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(500)]
        public string Remark { get; set; }


        /// <summary>
        /// 创建时间
        /// </summary>
        [Required]
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// 是否域管理员
        /// </summary>
        [Required]
        public bool DomainAdmin { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [Required, DefaultValue(false)]
        public bool Removed { get; set; }

        /// <summary>
        /// 是否在线
        /// </summary>
        [Required]
        public bool Online { get; set; }

        /// <summary>
        /// 最近登录时间
        /// </summary>
        public System.DateTime? LastLoginTime { get; set; }

        /// <summary>
        /// 最近登录 IP 地址
        /// </summary>
        public string LastLoginIPAddress { get; set; }

        /// <summary>
        /// 最近登录物理位置
        /// </summary>
        public string LastLoginLocation { get; set; }


        /// <summary>
        /// Navigation to the organization given by OrganizationId, which is required, so every
        /// staff row belongs to one organization.
        /// </summary>
        public virtual Organization Organization { get; set; }

        /// <summary>
        /// Role links for this staff member; virtual collections let EF Core load them lazily when
        /// proxies are on, and they stay null until loaded or assigned.
        /// </summary>
        public virtual ICollection<RoleStaff> RoleStaff { get; set; }

        /// <summary>
        /// Site login appointments that name this staff member; null until loaded or assigned.
        /// </summary>
        public virtual ICollection<SiteLoginAppointedStaff> SiteLoginAppointedStaff { get; set; }

        /// <summary>
        /// Skill group links for this staff member, the other side of SkillGroupStaff.StaffId.
        /// </summary>
        public virtual ICollection<SkillGroupStaff> SkillGroupStaff { get; set; }

        /// <summary>
        /// One entry per login, so this grows with every sign-in; filter or page it rather than
        /// loading it whole. LastLoginTime and the other LastLogin fields hold only the latest
        /// values.
        /// </summary>
        public virtual ICollection<StaffLoginHistory> StaffLoginHistory { get; set; }
    }
}
