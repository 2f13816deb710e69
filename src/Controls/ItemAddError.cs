/*
 * Describes one path that failed to be added, holding either a plain message or an exception. Two
 * StarBurn COM error codes are turned into the program's own exceptions for files that are too big
 * and names that are too long. Message prefers the plain message, then the exception's message,
 * then an empty string.
 */
using System;
using CDBurnerXP.Burning;

namespace CDBurnerXP.Controls
{
	public class ItemAddError
	{
		private string m_Path;
		private Exception m_Exception;
		private string m_Message = string.Empty;
		public string Path
		{
			get
			{
				return this.m_Path;
			}
		}
		public string Message
		{
			get
			{
				if (!string.IsNullOrEmpty(this.m_Message))
				{
					return this.m_Message;
				}
				if (this.m_Exception != null)
				{
					return this.m_Exception.Message;
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// Passes 0 as the name length limit.
		/// </summary>
		public ItemAddError(string path, Exception ex) : this(path, ex, 0)
		{
		}
		public ItemAddError(string path, Exception ex, int nameMaxLength)
		{
			this.m_Path = path;
			System.Runtime.InteropServices.COMException comException = ex as System.Runtime.InteropServices.COMException;
			if (comException != null)
			{
				if (comException.IsError(RocketDivision.StarBurnX.STARBURN_RESULT_CODES.FS_E_FILE_TOO_BIG))
				{
					ex = new CDBurnerXP.Burning.FileTooBigException();
				}
				// Both codes are checked in turn, so if both matched, the name-too-long exception
				// would replace the file-too-big one.
				if (comException.IsError(RocketDivision.StarBurnX.STARBURN_RESULT_CODES.FS_E_NAME_TOO_LONG))
				{
					ex = new CDBurnerXP.Burning.FileNameTooLongException(nameMaxLength);
				}
			}
			this.m_Exception = ex;
		}
		public ItemAddError(string path, string message)
		{
			this.m_Path = path;
			this.m_Message = message;
		}
		public override string ToString()
		{
			// Shows the exception's type name instead of its message, for example "C:\a.iso
			// (FileTooBigException)".
			return this.m_Path + " (" + (this.m_Exception != null ? this.m_Exception.GetType().Name : this.Message) + ")";
		}
	}
}
