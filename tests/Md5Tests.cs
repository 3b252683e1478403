using System.IO;
using Xunit;

namespace Tests
{
    public class Md5Tests
    {
        [Fact]
        public void WritesLowercaseMd5BesideEachFileAndSkipsMissingPaths()
        {
            string folder = Run.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "hello\n");
            File.WriteAllText(Path.Combine(folder, "a.log"), "world\n");
            File.WriteAllText(Path.Combine(folder, "sub", "b.log"), "world\n");

            Run.Exe("005_part", folder, "a.txt", "a.log", "sub/b.log", "missing.txt");

            // md5sum of "hello\n" and "world\n".
            Assert.Equal("b1 94 6a c9 24 92 d2 34 7c 62 35 b4 d2 61 11 84", File.ReadAllText(Path.Combine(folder, "a.txt.md5")));
            Assert.Equal("59 17 85 b7 94 60 1e 21 2b 26 0e 25 92 56 36 fd", File.ReadAllText(Path.Combine(folder, "a.log.md5")));
            Assert.Equal("59 17 85 b7 94 60 1e 21 2b 26 0e 25 92 56 36 fd", File.ReadAllText(Path.Combine(folder, "sub", "b.log.md5")));
            Assert.Equal(new[] { "a.log", "a.log.md5", "a.txt", "a.txt.md5", "sub" }, Run.Names(folder));
        }
    }
}
