using System.IO;

namespace CDBurnerXP.Burning
{
    /// <summary>
    /// A track of an audio disc: its file and its CD-Text.
    /// </summary>
    public class AudioTrack
    {
        /// <summary>
        /// The most characters a CD-Text field of a track holds here.
        /// </summary>
        public const int CDTextSize = 80;

        public AudioTrack(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public string CDTextTitle { get; set; }

        public string CDTextArtist { get; set; }

        /// <summary>
        /// The text cut to CDTextSize characters.
        /// </summary>
        public static string StripToCDTextSize(string text)
        {
            return Conversion.Limit(text, CDTextSize);
        }

        /// <summary>
        /// Renames the file within its folder, e.g. to "Artist - Title.mp3", and follows it.
        /// </summary>
        public void Rename(string newFileName)
        {
            string newPath = Path.Combine(Path.GetDirectoryName(FileName), newFileName);
            File.Move(FileName, newPath);
            FileName = newPath;
        }
    }
}
