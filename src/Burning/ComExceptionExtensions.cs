using System.Runtime.InteropServices;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
    public static class ComExceptionExtensions
    {
        /// <summary>
        /// Whether the exception carries the burning engine's result code; false for null.
        /// </summary>
        public static bool IsError(this COMException ex, STARBURN_RESULT_CODES code)
        {
            return ex != null && ex.ErrorCode == (int)code;
        }
    }
}
