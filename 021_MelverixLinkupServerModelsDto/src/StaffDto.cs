using System;
using Melverix.Linkup.Infrastructure;
using System.Collections.Generic;

namespace Melverix.Linkup.Server.Models.Dto
{
    /// <summary>
    /// 添加或编辑员工的输入模型
    /// </summary>
    public class StaffInDto : BaseInModelDto
    {
        /// <summary>
        /// 获取或设置域名编号
        /// </summary>
        public Guid DomainId { get; set; }

        /// <summary>
        /// 获取或设置所属组织编号
        /// </summary>
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// 获取或设置登录账号
        /// </summary>
        public String Account { get; set; }

        /// <summary>
        /// 获取或设置登录密码
        /// </summary>
        public String Password { get; set; }

        /// <summary>
        /// 获取或设置员工姓名
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 获取或设置昵称
        /// </summary>
        public String NickName { get; set; }

        /// <summary>
        /// 获取或设置性别
        /// </summary>
        public EnumGender Gender { get; set; }

        /// <summary>
        /// 获取或设置电子邮件
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// 获取或设置QQ
        /// </summary>
        public String QQ { get; set; }

        /// <summary>
        /// 获取或设置固定电话
        /// </summary>
        public String Telphone { get; set; }

        /// <summary>
        /// 获取或设置手机
        /// </summary>
        public String Cellphone { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public String Remark { get; set; }

        /// <summary>
        /// 获取或设置是否域管理员
        /// </summary>
        public Boolean DomainAdmin { get; set; } = false;

        /// <summary>
        /// 获取或设置是否删除
        /// </summary>
        public Boolean Removed { get; set; } = false;
    }

    /// <summary>
    /// 员工编辑页面输出的模型
    /// </summary>
    public class StaffOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 获取或设置所属组织编号
        /// </summary>
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// 获取或设置登录账号
        /// </summary>
        public String Account { get; set; }

        /// <summary>
        /// 获取或设置员工姓名
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 获取或设置昵称
        /// </summary>
        public String NickName { get; set; }

        /// <summary>
        /// 获取或设置性别
        /// </summary>
        public EnumGender Gender { get; set; }

        /// <summary>
        /// 获取或设置电子邮件
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// 获取或设置QQ
        /// </summary>
        public String QQ { get; set; }

        /// <summary>
        /// 获取或设置固定电话
        /// </summary>
        public String Telphone { get; set; }

        /// <summary>
        /// 获取或设置手机
        /// </summary>
        public String Cellphone { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public String Remark { get; set; }

        /// <summary>
        /// 获取或设置创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 获取或设置是否域管理员
        /// </summary>
        public Boolean DomainAdmin { get; set; } = false;

        /// <summary>
        /// 获取或设置是否删除
        /// </summary>
        public Boolean Removed { get; set; } = false;

        /// <summary>
        /// 获取或设置角色
        /// </summary>
        public List<RoleOutDto> Role { get; set; }

        /// <summary>
        /// 获取或设置所属组织名称
        /// </summary>
        public String OrganizationName { get; set; }
    }

    /// <summary>
    /// 员工精简输出的模型
    /// </summary>
    public class StaffSimplifiedOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 获取或设置所属组织编号
        /// </summary>
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// 获取或设置登录账号
        /// </summary>
        public String Account { get; set; }

        /// <summary>
        /// 获取或设置员工姓名
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 获取或设置昵称
        /// </summary>
        public String NickName { get; set; }

        /// <summary>
        /// 获取或设置性别
        /// </summary>
        public EnumGender Gender { get; set; }

        /// <summary>
        /// 获取或设置电子邮件
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// 获取或设置QQ
        /// </summary>
        public String QQ { get; set; }

        /// <summary>
        /// 获取或设置固定电话
        /// </summary>
        public String Telphone { get; set; }

        /// <summary>
        /// 获取或设置手机
        /// </summary>
        public String Cellphone { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public String Remark { get; set; }

        /// <summary>
        /// 获取或设置是否域管理员
        /// </summary>
        public Boolean DomainAdmin { get; set; } = false;

        /// <summary>
        /// 获取或设置所属组织名称
        /// </summary>
        public String OrganizationName { get; set; }
    }

    /// <summary>
    /// 员工列表输出的模型
    /// </summary>
    public class StaffInListDto : BaseOutModelDto
    {
        /// <summary>
        /// 获取或设置所属组织编号
        /// </summary>
        public Guid OrganizationId { get; set; }

        /// <summary>
        /// 获取或设置登录账号
        /// </summary>
        public String Account { get; set; }

        /// <summary>
        /// 获取或设置员工姓名
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 获取或设置昵称
        /// </summary>
        public String NickName { get; set; }

        /// <summary>
        /// 获取或设置性别
        /// </summary>
        public EnumGender Gender { get; set; }

        /// <summary>
        /// 获取或设置电子邮件
        /// </summary>
        public String Email { get; set; }

        /// <summary>
        /// 获取或设置QQ
        /// </summary>
        public String QQ { get; set; }

        /// <summary>
        /// 获取或设置固定电话
        /// </summary>
        public String Telphone { get; set; }

        /// <summary>
        /// 获取或设置手机
        /// </summary>
        public String Cellphone { get; set; }

        /// <summary>
        /// 获取或设置备注
        /// </summary>
        public String Remark { get; set; }

        /// <summary>
        /// 获取或设置创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 获取或设置是否域管理员
        /// </summary>
        public Boolean DomainAdmin { get; set; } = false;

        /// <summary>
        /// 获取或设置是否删除
        /// </summary>
        public Boolean Removed { get; set; } = false;

        /// <summary>
        /// 获取或设置所属组织名称
        /// </summary>
        public String OrganizationName { get; set; }
    }

    /// <summary>
    /// 员工使用设置中的Operation部分的输入模型
    /// </summary>
    public class StaffSettings_OperationInDto : BaseInModelDto
    {
        /// <summary>
        /// 获取或设置在界面双击访客列表中的访客，是否就马上开始邀请
        /// </summary>
        public Boolean DoubleClickVisitCustomerToStartInvite { get; set; }

        /// <summary>
        /// 获取或设置移除已下线的访客前台连接的设置
        /// </summary>
        public Boolean AutoRemoveOfflineCustomer { get; set; }

        /// <summary>
        /// 获取或设置自动移除下线访客的分钟数设置
        /// </summary>
        public Int32 AutoRemoveOfflineCustomerMinute { get; set; }

        /// <summary>
        /// 获取或设置将超过一定分钟数没有交流活动的访客的状态转变为离开的设置
        /// </summary>
        public Boolean AutoTurnStatusIntoLeaving { get; set; }

        /// <summary>
        /// 获取或设置转变为离开的分钟数的设置
        /// </summary>
        public Int32 AutoTurnStatusIntoLeavingMinute { get; set; }
    }

    /// <summary>
    /// 员工使用设置中的Operation部分的输出模型
    /// </summary>
    public class StaffSettings_OperationOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 获取或设置在界面双击访客列表中的访客，是否就马上开始邀请
        /// </summary>
        public Boolean DoubleClickVisitCustomerToStartInvite { get; set; }

        /// <summary>
        /// 获取或设置移除已下线的访客前台连接的设置
        /// </summary>
        public Boolean AutoRemoveOfflineCustomer { get; set; }

        /// <summary>
        /// 获取或设置自动移除下线访客的分钟数设置
        /// </summary>
        public Int32 AutoRemoveOfflineCustomerMinute { get; set; }

        /// <summary>
        /// 获取或设置将超过一定分钟数没有交流活动的访客的状态转变为离开的设置
        /// </summary>
        public Boolean AutoTurnStatusIntoLeaving { get; set; }

        /// <summary>
        /// 获取或设置转变为离开的分钟数的设置
        /// </summary>
        public Int32 AutoTurnStatusIntoLeavingMinute { get; set; }
    }
}
