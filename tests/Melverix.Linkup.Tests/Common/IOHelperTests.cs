using Melverix.Linkup.Common;
using Xunit;

namespace Melverix.Linkup.Tests.Common
{
    public class IOHelperTests
    {
        // LoginView sends IOHelper.GetMD5HashFromString(password) as the password.
        [Theory]
        [InlineData("123456", "E10ADC3949BA59ABBE56E057F20F883E")]
        [InlineData("", "")]
        public void Login_password_is_sent_as_uppercase_md5(string password, string expected)
        {
            Assert.Equal(expected, IOHelper.GetMD5HashFromString(password));
        }
    }
}
