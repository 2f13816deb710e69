/*
 * Gives each project kind a fixed integer value.
 */
namespace CDBurnerXP.Forms
{
    public enum ProjectType
    {
        Exit = -1,
        /// <summary>
        /// Zero, so default(ProjectType) is None.
        /// </summary>
        None = 0,
        Data = 1,
        Audio = 2,
        BurnIso = 3,
        CopyData = 4,
        CopyAudio = 5,
        ConvertIso = 6,
        Erase = 7
    }
}
