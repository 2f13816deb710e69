using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace CDBurnerXP.Text
{
	/// <summary>
	/// This class will compare two strings like Windows does in Explorer. 'Book 2' comes before 'Book 10'
	/// and 'Book 10' comes before 'Book 20' for example
	/// </summary>
	public sealed class StringLogicalComparer : IComparer
	{
		#region "Declarations"

		// Should be accessed using the Default property. This is a threadsafe singleton
		private static readonly IComparer _default = new StringLogicalComparer();

		// False = Win API function does not exist, True = It exists, Null = Not tested yet
		private static bool? winFunctionExists = null;
		#endregion

		[DllImport("shlwapi.dll", EntryPoint = "StrCmpLogicalW", CharSet = CharSet.Unicode)]
		private static extern int StrCmpLogicalW(string psz1, string psz2);

		// Prevents instance creation
		private StringLogicalComparer()
		{
		}

		public static IComparer Default
		{
			get { return _default; }
		}

		public int Compare(object x, object y)
		{
			if (x == null && y == null)
			{
				return 0;
			}

			// Nulls sort before any non-null value, and two nulls are equal.
			if (x == null)
			{
				return -1;
			}

			if (y == null)
			{
				return 1;
			}

			// The logical comparison is used only when both are strings. Other pairs go to
			// Comparer.Default, which needs comparable types.
			if (x is string && y is string)
			{
				return Compare((string) x, (string) y);
			}

			// Just compare objects
			return Comparer.Default.Compare(x, y);
		}

		public static int Compare(string s1, string s2)
		{
			// The search for StrCmpLogicalW runs only on the first call, and the result is cached
			// for every later call.
			if (!winFunctionExists.HasValue)
			{
				IntPtr lib = Kernel32.LoadWin32Library("shlwapi.dll");

				if (lib == IntPtr.Zero)
				{
					winFunctionExists = false;
				}
				else
				{
					try
					{
						IntPtr fptr = Kernel32.GetProcAddress(lib, "StrCmpLogicalW");
						winFunctionExists = (fptr != IntPtr.Zero);
					}
					finally
					{
						Kernel32.FreeLibraryEx(lib);
					}
				}
			}

			if (winFunctionExists.HasValue && winFunctionExists.Value)
			{
				return StrCmpLogicalW(s1, s2);
			}

			// Without StrCmpLogicalW this is a culture-sensitive text comparison, so 'Book 10'
			// sorts before 'Book 2'.
			return s1.CompareTo(s2);
		}
	}
}
