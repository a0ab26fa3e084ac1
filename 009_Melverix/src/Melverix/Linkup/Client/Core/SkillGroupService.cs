/*
 * Keeps a cached list of skill groups with their staff and answers lookups against it.
 * LoadSkillGroup fills it from the API through ServiceUnity.Mapper. Until a load succeeds the list
 * is null, and each query handles that on its own terms: GetSkillGroup returns null,
 * AnyStaffOnline returns false, and IsStaffInSkillGroup returns true. AnyStaffOnline also asks
 * ServiceUnity.StaffContext for each member's live status.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 技能组服务
    /// </summary>
    public class SkillGroupService
    {
        #region 属性及字段

        /// <summary>
        /// Only stored and exposed through Settings; nothing in this class reads it.
        /// </summary>
        SkillGroupSettings settings;
        /// <summary>
        /// 技能组员工信息列表
        /// </summary>
        System.Collections.Generic.List<SkillGroupAndStaff> skillGroupList;

        /// <summary>
        /// 技能组设置
        /// </summary>
        public SkillGroupSettings Settings { get => settings; set => settings = value; }

        /// <summary>
        /// 技能组列表
        /// </summary>
        public List<SkillGroupAndStaff> SkillGroupList { get => skillGroupList; set => skillGroupList = value; }

        #endregion

        #region 方法

        public SkillGroupService()
        {

        }

        /// <summary>
        /// 同步技能组数据
        /// </summary>
        public void LoadSkillGroup()
        {
            var result = ApiUnity.Instance.SkillGroup.GetAllSkillGroupAndStaffList();
            // On a failed call the previous list stays in place, so queries keep answering from
            // the last good load, or from null if none has succeeded.
            if (!result.Successful)
            {
                return;
            }
            // Swaps in a whole new list reference instead of editing the old one, so a caller
            // still holding the old list does not see it change.
            SkillGroupList = ServiceUnity.Mapper.Map<List<SkillGroupAndStaff>>(result.NormalResult.Data);
        }

        /// <summary>
        /// 获取技能组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SkillGroupAndStaff GetSkillGroup(Guid id)
        {
            // An empty id returns null at once, without searching the list.
            if (id == Guid.Empty)
            {
                return null;
            }
            if (SkillGroupList == null)
            {
                return null;
            }
            return SkillGroupList.FirstOrDefault(m => m.Id == id);
        }

        /// <summary>
        /// 指定技能组中是否有在线的员工
        /// </summary>
        /// <param name="skillGroupId"></param>
        /// <returns></returns>
        public bool AnyStaffOnline(Guid skillGroupId)
        {
            if (SkillGroupList == null)
            {
                return false;
            }
            // Only the first group whose Id matches is examined.
            var m = SkillGroupList.FirstOrDefault(g => g.Id == skillGroupId);
            if (m == null || m.SkillGroupStaff == null || m.SkillGroupStaff.Count == 0)
            {
                return false;
            }
            foreach (var item in m.SkillGroupStaff)
            {
                var staffContext = ServiceUnity.StaffContext.GetStaffContext(item.StaffId);
                // A staff member without a context counts as offline; any status other than
                // Unknow counts as online.
                if (staffContext != null && staffContext.Status != Infrastructure.EnumStaffOnlineStatus.Unknow)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定员工是否归属于指定技能组
        /// </summary>
        /// <param name="skillGroupId"></param>
        /// <param name="staffId"></param>
        /// <returns></returns>
        public bool IsStaffInSkillGroup(Guid skillGroupId, Guid staffId)
        {
            // With nothing loaded, membership is not enforced and the check passes for any staff
            // member.
            if (SkillGroupList == null)
            {
                return true;
            }
            var m = SkillGroupList.FirstOrDefault(g => g.Id == skillGroupId);
            if (m == null || m.SkillGroupStaff == null || m.SkillGroupStaff.Count == 0)
            {
                // An unknown group, or one with no staff listed, also admits everyone. Only a
                // group with a non-empty staff list restricts: with staff A and B, asking for C
                // returns false.
                return true;
            }
            return m.SkillGroupStaff.Any(s => s.StaffId == staffId);
        }
        #endregion

    }
}
