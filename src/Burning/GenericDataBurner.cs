using System.Runtime.InteropServices;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
    /// <summary>
    /// A data disc compilation, kept in the tree of the burning engine's data burner for its file
    /// system.
    /// </summary>
    public class GenericDataBurner
    {
        public enum FileSystem
        {
            IsoJoliet,
            Udf
        }

        private UDFDataBurner m_DataBurner;

        public GenericDataBurner(FileSystem fileSystem)
        {
            m_DataBurner = CreateDataBurner(fileSystem);
            FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_1_02;
        }

        /// <summary>
        /// The engine's tree of the compilation.
        /// </summary>
        public UDFDataBurner DataBurner
        {
            get { return m_DataBurner; }
        }

        public FileSystem FileSystemType
        {
            get { return m_DataBurner is ISO9660DataBurner ? FileSystem.IsoJoliet : FileSystem.Udf; }
        }

        /// <summary>
        /// The UDF version used when the file system is UDF.
        /// </summary>
        public STARBURN_UDF_VERSION FileSystemVersion { get; set; }

        /// <summary>
        /// Whether the compilation continues a disc's earlier session, whose file system is fixed.
        /// </summary>
        public bool IsImported { get; set; }

        private static UDFDataBurner CreateDataBurner(FileSystem fileSystem)
        {
            return fileSystem == FileSystem.IsoJoliet ? new ISO9660DataBurner() : new UDFDataBurner();
        }

        /// <summary>
        /// Rebuilds the compilation in the file system. When a file or folder breaks its limits,
        /// the engine's error is thrown with the item's path on disc in Data["File"], and the
        /// compilation stays as it was.
        /// </summary>
        public void SetFileSystemType(FileSystem fileSystem)
        {
            if (fileSystem == FileSystemType)
                return;

            UDFDataBurner dataBurner = CreateDataBurner(fileSystem);
            CopyFiles(m_DataBurner, dataBurner, string.Empty);
            m_DataBurner = dataBurner;
        }

        private static void CopyFiles(IDataFolder source, IDataFolder target, string path)
        {
            foreach (DataFile file in source.Files)
            {
                string pathOnDisc = path + "\\" + file.Name;
                try
                {
                    DataFolder folder = file as DataFolder;
                    if (folder != null)
                    {
                        CopyFiles(folder, target.CreateFolder(file.Name), pathOnDisc);
                    }
                    else
                    {
                        target.AddFileEx(file.FullPath, file.Name);
                    }
                }
                catch (COMException ex)
                {
                    if (!ex.Data.Contains("File"))
                        ex.Data["File"] = pathOnDisc;
                    throw;
                }
            }
        }
    }
}
