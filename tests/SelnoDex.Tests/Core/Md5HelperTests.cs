using System.IO;
using SelnoDex.Core.Common;
using Xunit;

namespace SelnoDex.Tests.Core
{
    // The duplicate-bill check and the request signature rest on these hashes.
    public class Md5HelperTests
    {
        [Fact]
        public void FileAndStringHashesAreLowerHexMd5()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            try
            {
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md5Helper.ComputeFileMd5(path));
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md5Helper.ComputeString("abc"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void MissingFileGivesEmptyHash()
        {
            Assert.Equal(string.Empty, Md5Helper.ComputeFileMd5(Path.Combine(Path.GetTempPath(), "no-such-bill.jpg")));
        }
    }
}
