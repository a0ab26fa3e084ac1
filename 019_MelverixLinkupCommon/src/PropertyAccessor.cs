/*
 * Wraps a PropertyInfo with a getter compiled from an expression tree and a setter that goes
 * through MethodInvoker. Both are built once in the constructor. GetValue and SetValue throw
 * NotSupportedException when the property lacks that accessor. The cache and factory types each
 * create a new PropertyAccessor for a given PropertyInfo.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Melverix.Linkup.Common
{
    public class PropertyAccessor : IPropertyAccessor
    {
        private Func<Object, Object> _getter;

        private MethodInvoker _setter;

        public PropertyInfo PropertyInfo { get; private set; }

        public PropertyAccessor(PropertyInfo propertyInfo)
        {
            this.PropertyInfo = propertyInfo;

            GenerateGetter(propertyInfo);
            GenerateSetter(propertyInfo);
        }

        private void GenerateGetter(PropertyInfo o)
        {
            // A write-only property leaves _getter null, so GetValue throws.
            if (!o.CanRead)
            {
                return;
            }

            ParameterExpression instance = Expression.Parameter(typeof(Object), "instance");

            // GetGetMethod(true) also finds non-public getters. For a static getter no instance
            // expression is used, so the argument passed to GetValue is ignored. Otherwise it is
            // cast to ReflectedType, and an object of another type throws InvalidCastException.
            UnaryExpression instanceCast = o.GetGetMethod(true).IsStatic ? null : Expression.Convert(instance, o.ReflectedType);

            MemberExpression propertyAccess = Expression.Property(instanceCast, o);

            // Value types are boxed, so an int property returns its value as an object.
            UnaryExpression convertValue = Expression.Convert(propertyAccess, typeof(Object));

            Expression<Func<Object, Object>> lambda = Expression.Lambda<Func<Object, Object>>(convertValue, instance);

            _getter = lambda.Compile();
        }

        private void GenerateSetter(PropertyInfo o)
        {
            if (!o.CanWrite)
            {
                return;
            }

            // Non-public setters are included, and every write is sent through MethodInvoker.
            _setter = new MethodInvoker(o.GetSetMethod(true));
        }

        public Object GetValue(Object o)
        {
            if (_getter == null)
            {
                throw new NotSupportedException("Cannot Get Value");
            }

            return _getter(o);
        }

        public void SetValue(Object o, Object value)
        {
            if (_setter == null)
            {
                throw new NotSupportedException("Cannot Set Value");
            }

            _setter.Invoke(o, value);
        }

        /// <summary>
        /// The interface members forward to the public methods, so both paths share the null
        /// checks.
        /// </summary>
        Object IPropertyAccessor.GetValue(Object instance)
        {
            return GetValue(instance);
        }

        void IPropertyAccessor.SetValue(Object instance, Object value)
        {
            SetValue(instance, value);
        }
    }

    /// <summary>
    /// Unlike MethodInvokerCache, this cache builds the accessor directly instead of going through
    /// a factory.
    /// </summary>
    public class PropertyAccessorCache : FastReflectionCache<PropertyInfo, IPropertyAccessor>
    {
        protected override IPropertyAccessor Create(PropertyInfo key)
        {
            return new PropertyAccessor(key);
        }
    }

    public class PropertyAccessorFactory : IFastReflectionFactory<PropertyInfo, IPropertyAccessor>
    {
        public IPropertyAccessor Create(PropertyInfo key)
        {
            return new PropertyAccessor(key);
        }

        IPropertyAccessor IFastReflectionFactory<PropertyInfo, IPropertyAccessor>.Create(PropertyInfo key)
        {
            return Create(key);
        }
    }
}
