/*
 * Forces every data binding on an element, or on all logical descendants of a root, to write its
 * target value back to its source so that validation rules run. It then reports whether any
 * element ended up with a validation error. Dependency properties are found by reflection over the
 * element type's fields, and each property with a binding is updated. UpdateSource walks the tree
 * and calls UpdateSourceFor on each element.
 */
using Melverix.Linkup.Common;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 用户界面常用反射帮助类
    /// </summary>
    public class UIReflectionHelper
    {
        /// <summary>
        /// 获取依赖属性列表
        /// </summary>
        /// <param name="targetObject">目标对象</param>
        /// <returns>返回包含依赖属性的集合</returns>
        public static List<DependencyProperty> GetDependencyPropertyList(object targetObject)
        {
            var resultList = new List<DependencyProperty>();
            // A null target yields an empty list, not null.
            if (targetObject == null)
            {
                return resultList;
            }
            var fieldInfoList = targetObject.GetType().GetAllFieldInfo();
            foreach (var fieldInfo in fieldInfoList)
            {
                if (fieldInfo.FieldType == typeof(DependencyProperty))
                {
                    // GetValue(null) reads the field without an instance, as for a static field,
                    // and a field holding null is skipped.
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
        /// <param name="targetObject"></param>
        public static bool UpdateSourceFor(FrameworkElement targetObject)
        {
            bool success = true;
            if (targetObject == null)
            {
                return success;
            }
            //获取这个元素包含的所有依赖属性（包括从父级继承下来的）
            //取每一个依赖属性查找此元素是否有绑定了数据源
            //组装此元素是否适用于数据验证
            var dependencyPropertyList = GetDependencyPropertyList(targetObject);
            if (dependencyPropertyList == null || dependencyPropertyList.Count == 0)
            {
                return success;
            }
            //换句话来说，必须将不同的依赖属性都UpdateSource一下，才能获取到完成验证的报错信息
            foreach (var dependencyProperty in dependencyPropertyList)
            {
                if (dependencyProperty == null)
                {
                    continue;
                }
                // Properties without a binding return null here and are skipped.
                var bindingExpression = targetObject.GetBindingExpression(dependencyProperty);
                if (bindingExpression != null)
                {
                    bindingExpression.UpdateSource();
                    // HasError covers the whole element, so once any binding fails, every later
                    // bound property also marks failure; the result is false either way.
                    if (Validation.GetHasError(targetObject) == true)
                    {
                        targetObject.UpdateLayout();
                        success = false;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// 验证所有的视图对象
        /// </summary>
        /// <param name="frameworkElement">目标元素，验证根对象，一般取UserControl或Window</param>
        /// <returns>是否完成验证</returns>
        public static bool UpdateSource(FrameworkElement frameworkElement)
        {
            bool success = true;
            foreach (var item in LogicalTreeHelper.GetChildren(frameworkElement))
            {
                if (item is FrameworkElement element)
                {
                    // The two calls are separate statements, so a failure in one child still lets
                    // its descendants and later siblings be validated. The root itself is not
                    // validated, only the elements below it.
                    if (UpdateSourceFor(element) == false)
                    {
                        success = false;
                    }
                    if (UpdateSource(element) == false)
                    {
                        success = false;
                    }
                }
            }
            return success;
        }

    }
}
