/*
 * Writes a SHA-512 hash file for each command-line argument that names an existing file. Main
 * reads each file, hashes it and writes the hex text to a path that GetOutputPath picks so that no
 * existing file is overwritten.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace 急ぎのやつ512
{
    class Program
    {
        /// <summary>
        /// Output is 64 bytes as uppercase hex, each with a leading space: bytes 0x0A, 0xFF give "
        /// 0A FF".
        /// </summary>
        static void Main(string[] args)
        {
            foreach (string Path in args)
            {
                // Missing paths and directories are skipped without error.
                bool FileIs = File.Exists(Path) && !File.GetAttributes(Path).HasFlag(FileAttributes.Directory);
                //ファイルのみ
                if (File.Exists(Path) & FileIs)
                {
                    //出力ファイル
                    string OutputPath = GetOutputPath(Path);
                    //FileStream
                    using (FileStream Fs = File.OpenRead(Path))
                    {
                        //SHA512
                        using (SHA512Cng Sc = new SHA512Cng())
                        {
                            //Hash
                            byte[] Hash = Sc.ComputeHash(Fs);
                            //出力生成
                            StringBuilder Sb = new StringBuilder();
                            //Loop
                            foreach (byte Bte in Hash)
                            {
                                //Append
                                Sb.Append(" " + Bte.ToString("X2"));
                            }
                            //output
                            File.WriteAllText(OutputPath, Sb.ToString());
                        }
                    }
                }
            }
        }
        //出力用ファイル名
        private static string GetOutputPath(string Path)
        {
            //初期化
            ulong Number = 0;
            //初期化
            string OPath = $"{Path}.sha512";
            // Probes names in turn: for a.txt it tries a.txt.sha512, then a.txt.1.sha512,
            // a.txt.2.sha512, and so on until a name is free.
            while (File.Exists(OPath))
            {
                Number++;
                OPath = string.Format("{0}.{1}.sha512", Path, Number);
            }
            //return
            return OPath;
        }
    }
}
