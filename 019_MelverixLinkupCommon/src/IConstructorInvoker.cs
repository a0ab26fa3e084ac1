/*
 * Defines a way to create an instance from a list of constructor arguments.
 */
namespace Melverix.Linkup.Common
{
    public interface IConstructorInvoker
    {
        /// <summary>
        /// 调用类型的构造函数
        /// </summary>
        object Invoke(params object[] parameters);
    }
}
