using System;

namespace CDBurnerXP.IO
{
    public static class Debug
    {
        /// <summary>
        /// Writes an error that was handled to the error output.
        /// </summary>
        public static void LogError(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }
}
