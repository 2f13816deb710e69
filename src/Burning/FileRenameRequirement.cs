using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
    public class FileRenameRequirement
    {
        /// <summary>
        /// These fields are set once from the item and then hold a snapshot, so later renames of
        /// the item on disc do not change originalName.
        /// </summary>
        public string originalName;
        public string newName;
        public string pathOnDisc;
        public bool isFolder;

        /// <param name="pathOnDisc">fully qualified path without disc name.</param>
        /// <param name="newName">new name of the file</param>
        public FileRenameRequirement(IDataFile dataItem, string pathOnDisc, string newName)
        {
            this.originalName = dataItem.Name;
            // A folder item is identified by whether it implements IDataFolder; everything else
            // counts as a file.
            this.isFolder = dataItem is IDataFolder;
            this.newName = newName;
            this.pathOnDisc = pathOnDisc;
        }
    }
}
