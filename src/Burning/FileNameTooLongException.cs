/*
 * Builds its message by formatting the static MessageText, which all instances share, with the
 * maximum name length as argument {0}.
 */
using System;

namespace CDBurnerXP.Burning
{
    public class FileNameTooLongException : Exception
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
        /// While MessageText is still empty the message is empty. A template without {0} ignores
        /// the length.
        /// </summary>
        public FileNameTooLongException(int nameMaxLength)
            : base(string.Format(MessageText, nameMaxLength))
        { }
    }
}
