using System;
using System.IO;

namespace CDBurnerXP.IO
{
    public static class PathEx
    {
        /// <summary>
        /// The size of a file in bytes; 0 when it cannot be read.
        /// </summary>
        public static long TryGetFileSize(string fileName)
        {
            try
            {
                return new FileInfo(fileName).Length;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }
    }
}
