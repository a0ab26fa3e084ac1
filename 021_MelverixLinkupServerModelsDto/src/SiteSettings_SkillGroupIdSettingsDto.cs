/*
 * Input and output shapes for one boolean switch that decides whether skill group parameters in
 * the web chat code take effect. The outgoing type carries only this flag, with no site
 * identifier.
 */
namespace Melverix.Linkup.Server.Models.Dto
{
    public class SiteSettings_SkillGroupIdSettingsInDto : BaseInModelDto
    {
        /// <summary>
        /// 客户端是否可以指定技能组的开关
        /// （为True，网页端聊天代码可以添加技能组参数；
        /// 为false，网页端聊天代码中的技能组参数添加了也不会生效）
        /// 渠道设置=》客户端是否可以指定技能组
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class SiteSettings_SkillGroupIdSettingsOutDto : BaseOutModelDto
    {
        /// <summary>
        /// 客户端是否可以指定技能组的开关
        /// （为True，网页端聊天代码可以添加技能组参数；
        /// 为false，网页端聊天代码中的技能组参数添加了也不会生效）
        /// 渠道设置=》客户端是否可以指定技能组
        /// </summary>
        public bool Enabled { get; set; }
    }
}
