/*
 * Adds local files and directory trees to a StarBurnX UDF burner image under a backslash-separated
 * folder path, creating missing folders on the way, and counts the files in that image. Both
 * public add methods get their target folder from CreateFolder and then call the private
 * AddFileToFolder, which replaces any entry of the same name. AddFolderToFolder recurses into each
 * subdirectory, and CountFiles recurses into each folder entry.
 */
using System;
using System.IO;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
	public static class DataBurnerExtensions
	{
		/// <summary>
		/// Creates the given folder on <paramref name="dataBurner"/> and all its parent folders.
		/// </summary>
		private static IDataFolder CreateFolder(UDFDataBurner dataBurner, string targetFolder)
		{
			// Leading backslashes are trimmed and empty segments are skipped below, so
			// "\\Music\\\\Rock\\" walks Music and then Rock; a path with no segments returns the
			// burner root itself.
			targetFolder = targetFolder.TrimStart('\\');
			var folders = targetFolder.Split('\\');

			DataFolder currentFolder = null;
			var parent = (DataFolder)dataBurner;
			foreach (var folder in folders)
			{
				if (!string.IsNullOrEmpty(folder))
				{
					// Folders are looked up by their name plus a trailing backslash, so a folder
					// that already exists is reused instead of created a second time.
					currentFolder = parent.GetFileObject(folder + '\\') as DataFolder;
					if (currentFolder == null)
					{
						currentFolder = parent.CreateFolder(folder);
					}

					parent = currentFolder;
				}
			}

			return (IDataFolder)currentFolder ?? (IDataFolder)dataBurner;
		}

		public static void AddFileToFolder(this UDFDataBurner dataBurner, string folderOnDisc, string filename)
		{
			string nameOnMedia = Path.GetFileName(filename);

			var targetFolder = CreateFolder(dataBurner, folderOnDisc);

			AddFileToFolder(targetFolder, filename, nameOnMedia);
		}

		private static void AddFileToFolder(IDataFolder targetFolder, string filename, string nameOnMedia)
		{
			// Any entry with the same name is removed first, so the new file replaces it.
			var existing = targetFolder.GetFileObject(nameOnMedia);
			if (existing != null)
			{
				targetFolder.Files.Remove(existing);
			}

			targetFolder.AddFileEx(filename, nameOnMedia);
		}

		public static void AddFolderToFolder(this UDFDataBurner dataBurner, string folderOnDisc, string path)
		{
			var targetFolder = CreateFolder(dataBurner, folderOnDisc);

			foreach (var file in Directory.GetFiles(path))
			{
				AddFileToFolder(targetFolder, file, Path.GetFileName(file));
			}

			foreach (var dir in Directory.GetDirectories(path))
			{
				// The target path of each subdirectory is built from the root again, so
				// CreateFolder walks the whole path once more for every level.
				AddFolderToFolder(dataBurner, folderOnDisc + '\\' + Path.GetFileName(dir), dir);
			}
		}

		public static int GetFileCount(this UDFDataBurner dataBurner)
		{
			return CountFiles(dataBurner.Files);
		}

		private static int CountFiles(DataFiles dataFiles)
		{
			int sum = 0;

			foreach (DataFile dataBurnerFile in dataFiles)
			{
				var folder = dataBurnerFile as DataFolder;

				// A folder adds the count of its contents and not itself, so an empty folder adds
				// zero.
				if (folder != null)
				{
					sum += CountFiles(folder.Files);
				}
				else
				{
					sum++;
				}
			}

			return sum;
		}
	}
}
