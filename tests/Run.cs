using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Scratch folders, and the programs of the build run as their users run them.
    /// </summary>
    static class Run
    {
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// mono NAME.exe ARGS in the folder given; the build copies NAME.exe beside the tests.
        /// </summary>
        internal static void Exe(string name, string folder, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".exe");
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
            };
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        internal static string[] Names(string folder)
        {
            return Directory.GetFileSystemEntries(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }
    }
}
