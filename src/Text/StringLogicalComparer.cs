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

			// Without StrCmpLogicalW (e.g. on Linux) the same order is made here: runs of digits
			// compare by their value, the text between them culture-sensitively and ignoring case.
			return CompareLogical(s1, s2);
		}

		private static int CompareLogical(string s1, string s2)
		{
			int i = 0, j = 0;
			while (i < s1.Length && j < s2.Length)
			{
				bool digits = char.IsDigit(s1[i]);
				if (digits != char.IsDigit(s2[j]))
				{
					return digits ? -1 : 1;
				}

				int start1 = i, start2 = j;
				while (i < s1.Length && char.IsDigit(s1[i]) == digits) i++;
				while (j < s2.Length && char.IsDigit(s2[j]) == digits) j++;
				string part1 = s1.Substring(start1, i - start1), part2 = s2.Substring(start2, j - start2);

				int result;
				if (digits)
				{
					part1 = part1.TrimStart('0');
					part2 = part2.TrimStart('0');
					result = part1.Length != part2.Length ? part1.Length - part2.Length : string.CompareOrdinal(part1, part2);
				}
				else
				{
					result = string.Compare(part1, part2, StringComparison.CurrentCultureIgnoreCase);
				}
				if (result != 0)
				{
					return Math.Sign(result);
				}
			}
			return Math.Sign((s1.Length - i) - (s2.Length - j));
		}
	}
}
