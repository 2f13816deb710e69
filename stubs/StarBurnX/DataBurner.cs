// Stand-in for the StarBurnX COM burning engine: the data burners and their tree of folders and
// files. Adding a file or folder checks the burner's file system limits: names up to 127
// characters on UDF; up to 107 characters and no file of 4 GiB or more on ISO 9660/Joliet.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace RocketDivision.StarBurnX
{
    public interface IDataFile
    {
        string Name { get; }
    }

    public interface IDataFolder : IDataFile
    {
        DataFiles Files { get; }
        DataFile GetFileObject(string name);
        DataFolder CreateFolder(string name);
        DataFile AddFileEx(string fileName, string nameOnMedia);
    }

    public class DataFile : IDataFile
    {
        internal DataFile(string name, string fullPath, long size)
        {
            Name = name;
            FullPath = fullPath;
            Size = size;
        }

        public string Name { get; private set; }

        /// <summary>The source file on disk.</summary>
        public string FullPath { get; private set; }

        public long Size { get; private set; }
    }

    public class DataFiles : IEnumerable
    {
        private readonly List<DataFile> files = new List<DataFile>();

        public int Count { get { return files.Count; } }

        internal void Add(DataFile file)
        {
            files.Add(file);
        }

        public void Remove(DataFile file)
        {
            files.Remove(file);
        }

        public IEnumerator GetEnumerator()
        {
            return files.GetEnumerator();
        }
    }

    public class DataFolder : DataFile, IDataFolder
    {
        private readonly UDFDataBurner burner;
        private readonly DataFiles files = new DataFiles();

        internal DataFolder(UDFDataBurner burner, string name)
            : base(name, null, 0)
        {
            this.burner = burner ?? (UDFDataBurner)this;
        }

        public DataFiles Files { get { return files; } }

        /// <summary>A name ending in "\" finds a folder only.</summary>
        public DataFile GetFileObject(string name)
        {
            bool folderOnly = name.EndsWith("\\");
            name = name.TrimEnd('\\');
            foreach (DataFile file in files)
                if (string.Equals(file.Name, name, System.StringComparison.OrdinalIgnoreCase) && (!folderOnly || file is DataFolder))
                    return file;
            return null;
        }

        public DataFolder CreateFolder(string name)
        {
            burner.CheckName(name);
            var folder = new DataFolder(burner, name);
            files.Add(folder);
            return folder;
        }

        public DataFile AddFileEx(string fileName, string nameOnMedia)
        {
            long size = new FileInfo(fileName).Length;
            burner.CheckName(nameOnMedia);
            if (size > burner.MaxFileSize)
                throw DriveFolder.Error(STARBURN_RESULT_CODES.FS_E_FILE_TOO_BIG, "The file is too big for the file system: " + fileName);
            var file = new DataFile(nameOnMedia, fileName, size);
            files.Add(file);
            return file;
        }
    }

    /// <summary>A data disc in the UDF file system.</summary>
    public class UDFDataBurner : DataFolder
    {
        public UDFDataBurner()
            : base(null, string.Empty)
        {
        }

        public virtual int MaxNameLength { get { return 127; } }

        public virtual long MaxFileSize { get { return long.MaxValue; } }

        internal void CheckName(string name)
        {
            if (name.Length > MaxNameLength)
                throw DriveFolder.Error(STARBURN_RESULT_CODES.FS_E_NAME_TOO_LONG, "The name is too long for the file system: " + name);
        }
    }

    /// <summary>A data disc in the ISO 9660 file system with Joliet names; it builds the same tree.</summary>
    public class ISO9660DataBurner : UDFDataBurner
    {
        public override int MaxNameLength { get { return 107; } }

        public override long MaxFileSize { get { return 4L * 1024 * 1024 * 1024 - 1; } }
    }
}
