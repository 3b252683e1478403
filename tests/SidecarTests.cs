/*
 * Runs each program in a scratch folder, then checks three things: a file's hash is written beside
 * it as spaced uppercase hex, a repeated file gets a numbered sidecar, and folders and missing
 * paths write nothing.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class SidecarTests
    {
        /// <summary>
        /// sha256sum and sha512sum of "hello\n".
        /// </summary>
        [Theory]
        [InlineData("003_part", "sha256", "5891b5b522d5df086d0ff0b110fbd9d21bb4fc7163af34d08286a2e846f6be03")]
        [InlineData("004_512", "sha512", "e7c22b994c59d9cf2b48e549b1e24666636045930d3da7c1acb299d1c3b7f931f94aae41edda2c2b207a36e10f8bcb8d45223e54878f5b316e7ce3b6bc019629")]
        public void WritesNumberedSidecarsAndSkipsFoldersAndMissingPaths(string program, string extension, string sum)
        {
            string folder = Run.NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.txt"), "hello\n");
            Directory.CreateDirectory(Path.Combine(folder, "somefolder"));

            // a.txt is named twice, so the second sidecar must not overwrite the first.
            Run.Exe(program, folder, "a.txt", "somefolder", "missing.txt", "a.txt");

            // Each hex pair becomes a space plus two uppercase digits: "5891b5" gives " 58 91 B5".
            string expected = string.Concat(Enumerable.Range(0, sum.Length / 2).Select(i => " " + sum.Substring(i * 2, 2).ToUpperInvariant()));
            Assert.Equal(expected, File.ReadAllText(Path.Combine(folder, "a.txt." + extension)));
            Assert.Equal(expected, File.ReadAllText(Path.Combine(folder, "a.txt.1." + extension)));
            // Ordinal sorting puts "a.txt.1." before "a.txt." because '1' sorts below letters.
            Assert.Equal(new[] { "a.txt", "a.txt.1." + extension, "a.txt." + extension, "somefolder" }, Run.Names(folder));
        }
    }
}
