/*
 * Runs binding validation across WPF elements and gathers the resulting error messages into one
 * ValidateResult. For each element, reflection finds its dependency properties, and every bound
 * one is pushed back to its source so validation rules fire. The element's current validation
 * errors are then copied in. UpdateSourceFor covers a single element, while UpdateSource walks all
 * logical descendants of a root and shares one result among them.
 */
using Melverix.Linkup.Client.Controls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Melverix.Linkup.Common;

namespace Melverix.Linkup.Client.Core
{
    //========== 验证主调部分 ==========//

    /// <summary>
    /// 验证帮助类
    /// </summary>
    public class ValidateHelper
    {
        #region UpdateSource


        /// <summary>
        /// 获取依赖属性列表
        /// </summary>
        /// <param name="targetObject">目标对象</param>
        /// <returns>返回包含依赖属性的集合</returns>
        public static List<DependencyProperty> GetDependencyPropertyList(object targetObject)
        {
            var resultList = new List<DependencyProperty>();
            if (targetObject == null)
            {
                return resultList;
            }
            var fieldInfoList = targetObject.GetType().GetAllFieldInfo();
            foreach (var fieldInfo in fieldInfoList)
            {
                if (fieldInfo.FieldType == typeof(DependencyProperty))
                {
                    // Only fields whose declared type is DependencyProperty and whose value, read
                    // with no instance, is non-null are returned.
                    if (fieldInfo.GetValue(null) is DependencyProperty property)
                    {
                        resultList.Add(property);
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// 处理源监听
        /// </summary>
        /// <param name="frameworkElement">目标对象</param>
        /// <returns>返回自带Validation的对象集合</returns>
        public static ValidateResult UpdateSourceFor(FrameworkElement frameworkElement)
        {
            // Only this element is checked; its children are not visited.
            var resultList = new ValidateResult();
            FindSource(frameworkElement, resultList);
            return resultList;
        }
        private static void FindSource(FrameworkElement frameworkElement, ValidateResult resultList)
        {
            if (frameworkElement == null)
            {
                return;
            }

            var targetObject = frameworkElement;

            //获取这个元素包含的所有依赖属性（包括从父级继承下来的）
            //取每一个依赖属性查找此元素是否有绑定了数据源
            //组装此元素是否适用于数据验证
            var dependencyPropertyList = GetDependencyPropertyList(targetObject);
            if (dependencyPropertyList == null || dependencyPropertyList.Count == 0)
            {
                return;
            }
            //换句话来说，必须将不同的依赖属性都UpdateSource一下，才能获取到完成验证的报错信息
            foreach (var dependencyProperty in dependencyPropertyList)
            {
                if (dependencyProperty == null)
                {
                    continue;
                }
                var bindingExpression = targetObject.GetBindingExpression(dependencyProperty);
                // A property with no binding gives null and is passed over by the null-conditional
                // call.
                bindingExpression?.UpdateSource();
            }
            // Errors are read once, after every binding is updated, so each error on the element
            // is added once, whichever binding raised it. For example, two bound properties that
            // each fail add two entries.
            foreach (var errItem in Validation.GetErrors(targetObject))
            {
                resultList.ValidationErrorList.Add(new ValidationErrorInfo(errItem.ErrorContent.ToString()));
            }
        }

        /// <summary>
        /// 验证所有的视图对象
        /// </summary>
        /// <param name="frameworkElement">目标元素，验证根对象，一般取UserControl或Window</param>
        /// <returns>是否完成验证</returns>
        public static ValidateResult UpdateSource(FrameworkElement frameworkElement)
        {
            var resultList = new ValidateResult();
            FindSourceRecursive(frameworkElement, resultList);
            return resultList;
        }

        #endregion


        private static void FindSourceRecursive(FrameworkElement frameworkElement, ValidateResult resultList)
        {
            // The root passed in is never checked itself; each child is checked and then its own
            // subtree, depth first, and all of them append to the same result.
            foreach (var item in LogicalTreeHelper.GetChildren(frameworkElement))
            {
                if (item is FrameworkElement element)
                {
                    FindSource(element, resultList);
                    FindSourceRecursive(element, resultList);
                }
            }
        }
    }

    /// <summary>
    /// 验证结果类
    /// </summary>
    public class ValidateResult
    {
        /// <summary>
        /// 获取验证是否已完成
        /// </summary>
        public bool Success
        {
            get
            {
                // Success is derived, not stored: it is true for a null or empty error list, so a
                // result where no elements were checked also counts as success. For example, two
                // collected errors give Count 2 and Success false.
                if (ValidationErrorList == null || ValidationErrorList.Count == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 获取或设置此验证信息包含的验证错误列表
        /// </summary>
        public List<ValidationErrorInfo> ValidationErrorList { get; set; } = new List<ValidationErrorInfo>();
    }
}
