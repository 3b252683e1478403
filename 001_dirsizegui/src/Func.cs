/*
 * Computes folder sizes for the scan. StartDirSizeCheckASync lists the immediate subfolders of the
 * given folder, asks GetSingleDirectorySizeASync for each one's total in turn, and adds a row with
 * that total in five units. GetSingleDirectorySizeASync walks a folder recursively; it reads each
 * entry on a pool thread and awaits it before moving to the next, so the running total changes one
 * entry at a time. Cancellation travels as OperationCanceledException up to
 * StartDirSizeCheckASync, which then returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using YYProject.XXHash;

namespace dirsize_gui
{
    static class Func
    {
        /// <summary>
        /// These are matched case-insensitively as substrings of a folder's own name, so
        /// "$Recycle.Bin" and "old-recycle.bin" are both skipped.
        /// </summary>
        internal static string[] SkipDirNames = new string[]
        {
            "System Volume Information",
            "Recycle.bin",
            "$Recycle.Bin"
        };

		/// <summary>
		/// 走査処理を開始して終わるまで待機する
		/// </summary>
		/// <param name="DirPath"></param>
		internal static async Task<bool> StartDirSizeCheckASync(string DirPath, ToolStripItem toolStripItem = null, bool CountHardLinkAtOnce = false, CancellationToken Token = new CancellationToken())
		{
			bool result = true;
			try
			{
				// Only subfolders get rows; files lying directly in DirPath are not counted.
				var DirectoryArray = Directory.GetDirectories(DirPath);
				foreach (var DirName in DirectoryArray)
				{
					if (toolStripItem != null)
					{
						toolStripItem.Text = DirName + "　のサイズ情報取得中";
					}
					// A skipped folder returns -1, which shows up as -1 bytes in its row. A folder that
					// may not be read shows -1 too, and the scan goes on with the next one.
					long Count;
					try
					{
						Count = await GetSingleDirectorySizeASync(DirName, CountHardLinkAtOnce, Token);
					}
					catch (UnauthorizedAccessException)
					{
						Count = -1;
					}
					SizeData SizeData = new SizeData(Count);
					// Values follow the column order set in Program.Main: path, TiB, GiB, MiB,
					// KiB, bytes.
					Program.dataTable.Rows.Add(DirName ?? "", SizeData.TiBString, SizeData.GiBString, SizeData.MiBString, SizeData.KiBString, (long)SizeData.Byte);
					if (toolStripItem != null)
					{
						toolStripItem.Text = DirName + "　のサイズ情報取得完了";
					}
				}
				if (toolStripItem != null)
				{
					toolStripItem.Text = DirPath + "　のサイズ情報取得完了";
				}
			}
			catch (OperationCanceledException)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// 個別のディレクトリのサイズを計測する
		/// </summary>
		/// <param name="DirPath"></param>
		/// <param name="CountHardLinkAtOnce"></param>
		/// <param name="Token"></param>
		/// <returns></returns>
		internal static async Task<long> GetSingleDirectorySizeASync(string DirPath, bool CountHardLinkAtOnce, CancellationToken Token = new CancellationToken())
		{
			if (Token.IsCancellationRequested)
			{
				Token.ThrowIfCancellationRequested();
			}
			DirectoryInfo DirectoryInfo = new DirectoryInfo(DirPath);
			foreach (var Skipper in SkipDirNames.Select(Name => Name.ToLower()))
			{
				if (DirectoryInfo.Name.ToLower().Contains(Skipper)) { return -1; }
			}
			long size = 0;
			// An UnauthorizedAccessException here reaches the caller. The top-level call turns it
			// into -1, while in a nested call the catch below swallows it.
			var DirectoryList = Directory.GetFileSystemEntries(DirPath);
			for (int i = 0; i < DirectoryList.Length; i++)
			{
				string FileSystemName = DirectoryList[i];
				await Task.Run(async () =>
				{
					try
					{
						if (File.Exists(FileSystemName))
						{
							FileInfo FileInfo = new FileInfo(FileSystemName);
							// Ordinary files add their length; files marked as reparse points are
							// counted only in count-once mode.
							if (!(FileInfo.Attributes.HasFlag(FileAttributes.ReparsePoint)))
							{
								size += FileInfo.Length;
							}
							else
							{
								if (CountHardLinkAtOnce)
								{
									using (XXHash64 Hasher = new XXHash64())
									{
										using (FileStream InputFileStream = FileInfo.OpenRead())
										{
											var HashByteString = Hasher.ComputeHash(InputFileStream);
											// Files with equal XXHash64 content hashes are counted
											// once across the whole scan. For example, two 10 MB
											// files with identical bytes add 10 MB, not 20. The
											// list is searched linearly.
											if (!Program.RedundantHashes.Any(h => h.SequenceEqual(HashByteString)))
											{
												size += InputFileStream.Length;
												Program.RedundantHashes.Add(HashByteString);
											}
										}
									}

								}
							}
						}
						else if (Directory.Exists(FileSystemName))
						{
							DirectoryInfo SubDirectoryInfo = new DirectoryInfo(FileSystemName);
							FileAttributes DirInfoAttribute = SubDirectoryInfo.Attributes;
							// Subfolders that are reparse points, such as junctions, are not
							// followed.
							if (!DirInfoAttribute.HasFlag(FileAttributes.ReparsePoint))
							{
								size += await GetSingleDirectorySizeASync(FileSystemName, CountHardLinkAtOnce, Token);
							}
						}
					}
					// A cancel in a subfolder ends the whole scan; other errors leave the entry out.
					catch (OperationCanceledException)
					{
						throw;
					}
					catch (Exception)
					{
					}
				});
			}
			return size;
		}
	}
}
