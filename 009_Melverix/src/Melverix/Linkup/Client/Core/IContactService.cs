using System;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 访客信息服务接口
    /// </summary>
    public interface IContactService
    {

        /// <summary>
        /// 设置访客的分类属性
        /// </summary>
        /// <param name="customer"></param>
        void SetCustomerCategory(Customer customer);

        /// <summary>
        /// 根据访客分类的Id获取访客分类
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        CustomerCategory GetCustomerCategory(Guid id);

        /// <summary>
        /// 更新访客分类
        /// </summary>
        /// <param name="category"></param>
        void UpdateCustomerCategory(CustomerCategory category);

        /// <summary>
        /// 增加访客分类
        /// </summary>
        /// <param name="category"></param>
        void AddCustomerCategory(CustomerCategory category);

        /// <summary>
        /// 移除访客分类
        /// </summary>
        /// <param name="id"></param>
        void RemoveCustomerCategory(Guid id);

        /// <summary>
        /// 根据访客重要性的Id获取重要性
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        CustomerImportentLevel GetCustomerImportentLevel(Guid id);

        /// <summary>
        /// 更新访客重要性
        /// </summary>
        /// <param name="importentLevel"></param>
        void UpdateCustomerImportentLevel(CustomerImportentLevel importentLevel);

        /// <summary>
        /// 增加访客重要性
        /// </summary>
        /// <param name="importentLevel"></param>
        void AddCustomerImportentLevel(CustomerImportentLevel importentLevel);

        /// <summary>
        /// 移除访客重要性
        /// </summary>
        /// <param name="id"></param>
        void RemoveCustomerImportentLevel(Guid id);

    }
}
