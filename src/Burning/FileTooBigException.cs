/*
 * Takes its message from the static MessageText, which all instances share and which starts as an
 * empty string.
 */
using System;

namespace CDBurnerXP.Burning
{
    public class FileTooBigException : Exception
    {
        private static string m_Message = string.Empty;

        /// <summary>
        /// Please set this property before using this class.
        /// </summary>
        public static string MessageText
        {
            get
            {
                return m_Message;
            }
            set
            {
                m_Message = value;
            }
        }

        /// <summary>
        /// The message is read when the exception is constructed, so later changes to MessageText
        /// leave it unchanged.
        /// </summary>
        public FileTooBigException()
            : base(MessageText)
        { }
    }
}
