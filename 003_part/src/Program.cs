/*
 * Computes a SHA-256 digest for each command-line argument that names an existing, non-directory
 * file. The digest is written as hex text to a new sidecar file next to the input. GetOutputPath
 * picks a sidecar name that is not already taken.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace 急ぎのやつ {
    class Program {
        static void Main(string[] args) {
            foreach (var InputFile in args) {
                if (System.IO.File.Exists(InputFile) && (File.GetAttributes(InputFile) & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory) {
                    string OutputPath = GetOutputPath(InputFile);

                    using(FileStream InpFileStream = System.IO.File.OpenRead(InputFile)) {
                        using(var SHA256 = new SHA256Cng()) {
                            var hash = SHA256.ComputeHash(InpFileStream);
                            StringBuilder sb = new StringBuilder();
                            foreach (var item in hash) {
                                // Each byte becomes a space plus two uppercase hex digits, so the
                                // text starts with a space; for example, bytes 0x0A, 0xFF give "
                                // 0A FF".
                                sb.Append(" " + item.ToString("X2"));
                            }
                            System.IO.File.WriteAllText(OutputPath, sb.ToString());
                        }
                    }
                }
            }
        }

        static string GetOutputPath(string Path) {
            ulong num = 0;
            string text = Path + ".sha256";
            // If "a.txt.sha256" exists, this tries "a.txt.1.sha256", then "a.txt.2.sha256", and so
            // on, until it finds a free name.
            while (System.IO.File.Exists(text)) {
                num += 1;
                text = string.Format("{0}.{1}.sha256", Path, num);
            };
            return text;
        }
    }
}
