/*
 * Turns a MethodInfo into a delegate of shape (object instance, object[] args) returning object.
 * The delegate is built from an expression tree and compiled once in the constructor; Invoke only
 * calls it.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Melverix.Linkup.Common
{
    /// <summary>
    /// Compiles the call once, so each Invoke skips reflection. A void method returns null.
    /// </summary>
    public class MethodInvoker : IMethodInvoker
    {
        private readonly Func<Object, Object[], Object> _invoker;

        public MethodInfo MethodInfo { get; private set; }

        public MethodInvoker(MethodInfo methodInfo)
        {
            this.MethodInfo = methodInfo;

            ParameterExpression instance = Expression.Parameter(typeof(Object), "instance");
            ParameterExpression parameters = Expression.Parameter(typeof(Object[]), "parameters");

            // Each argument is read from the array by its position and cast to its parameter's
            // type. Example: for M(int a, string b), parameters[0] is unboxed to int and
            // parameters[1] is cast to string. A short array fails when Invoke runs, not here.
            Expression[] arguments = methodInfo.GetParameters()
                .Select((p, i) => (Expression)Expression.Convert(Expression.ArrayIndex(parameters, Expression.Constant(i)), p.ParameterType))
                .ToArray();

            // A static method gets no instance expression, so the instance passed to Invoke is
            // ignored and may be null. Otherwise the instance is cast to ReflectedType.
            Expression instanceCast = methodInfo.IsStatic ? null : Expression.Convert(instance, methodInfo.ReflectedType);
            MethodCallExpression call = Expression.Call(instanceCast, methodInfo, arguments);

            Expression body = methodInfo.ReturnType == typeof(void)
                ? (Expression)Expression.Block(call, Expression.Constant(null, typeof(Object)))
                : Expression.Convert(call, typeof(Object));

            _invoker = Expression.Lambda<Func<Object, Object[], Object>>(body, instance, parameters).Compile();
        }

        public Object Invoke(Object instance, params Object[] parameters)
        {
            return _invoker(instance, parameters);
        }
    }
}
