/*
 * Checks that GetTypeListBaseOn returns the concrete subclasses of a base, whether direct or
 * through an abstract middle class. Abstract types, the base itself and unrelated types are left
 * out.
 */
using System.Linq;
using Melverix.Linkup.Common;
using Xunit;

namespace Melverix.Linkup.Tests.Common
{
    public class ReflectionHelperTests
    {
        public abstract class HandlerBase { }
        public abstract class AbstractHandler : HandlerBase { }
        public class FirstHandler : HandlerBase { }
        public class SecondHandler : AbstractHandler { }
        public class Unrelated { }

        [Fact]
        public void GetTypeListBaseOn_finds_the_concrete_subclasses_a_dispatcher_can_create()
        {
            var types = ReflectionHelper.GetTypeListBaseOn<HandlerBase>();

            // Names are sorted before comparing, so the order the helper returns them in does not
            // matter.
            Assert.Equal(new[] { "FirstHandler", "SecondHandler" }, types.Select(t => t.Name).OrderBy(n => n));
        }
    }
}
