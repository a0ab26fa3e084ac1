using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Melverix.Linkup.Server.Models
{
    public static class LazyLoaderExtensions
    {
        /// <summary>
        /// Has the injected loader fill the navigation named by the calling property, then returns
        /// the backing field it filled.
        /// </summary>
        public static TRelated Load<TRelated>(this ILazyLoader loader, object entity, ref TRelated navigationField, [CallerMemberName] string navigationName = null)
            where TRelated : class
        {
            loader?.Load(entity, navigationName);
            return navigationField;
        }
    }
}
