/*
 * Pins the MD5 helpers. The string hash comes back as uppercase hex, and an empty password gives
 * an empty string rather than a hash. The file hash comes back lowercase, and it must still read a
 * file that another stream holds open.
 */
using System.IO;
using Melverix.Linkup.Common;
using Xunit;

namespace Melverix.Linkup.Tests.Common
{
    public class IOHelperTests
    {
        // LoginView sends IOHelper.GetMD5HashFromString(password) as the password.
        [Theory]
        [InlineData("123456", "E1DB6F0379E148A24BE84916D1457BD0")]
        [InlineData("", "")]
        public void Login_password_is_sent_as_uppercase_md5(string password, string expected)
        {
            Assert.Equal(expected, IOHelper.GetMD5HashFromString(password));
        }

        [Fact]
        public void File_hash_is_read_while_another_reader_holds_the_file()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "123456");
            // The held stream only reads and shares reading, so the helper passes only if it opens
            // the file read-only with a share mode that allows this stream.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The file holds the same six characters as the first InlineData case, so this
                // hash equals that one apart from case.
                Assert.Equal("e10adc3949ba59abbe56e057f20f883e", IOHelper.GetMD5HashFromFile(path));
            }
            File.Delete(path);
        }
    }
}
