/*
 * Exception for a failed burn whose message is built once, in the constructor, from the NMSDVDXLib
 * write error it wraps. The error code chooses the format: device errors add context and sense
 * details, file and folder errors add the quoted file name, and system and other errors give their
 * code with the library's message. Message and ToString both return that text.
 */
using System;
using NMSDVDXLib;

namespace CDBurnerXP.Net
{
    internal class BurnProcessFailedException : Exception
    {
        private WriteErrorX m_Error;
        private string m_ErrorMessage = string.Empty;


        /// <summary>
        /// Overrides the base message, since the base constructor is called without one.
        /// </summary>
        public override string Message
        {
            get
            {
                return this.m_ErrorMessage;
            }
        }



        public BurnProcessFailedException(WriteErrorX error)
        {
            this.m_Error = error;
            this.m_ErrorMessage = this.GenerateErrorMessage(this.m_Error);
        }



        protected string GenerateErrorMessage(WriteErrorX objError)
        {
            DeviceErrorX deviceError;
            FileErrorX fileError;
            string errorMsg = string.Empty;

            switch (objError.GetWriteErrorCode())
            {
                case eWriteErrorCodeX.WRITE_DEVICE_ERROR:
                    deviceError = objError.GetDeviceError();
                    // Every format starts with the code in parentheses followed by three spaces;
                    // here the context message is followed by a new line, the sense message and
                    // the sense string.
                    errorMsg = "(" + deviceError.GetDeviceErrorCode().ToString() + ")   " +  deviceError.GetErrorContextMsg() + Environment.NewLine +  deviceError.GetSenseErrorMsg() + " - " +  deviceError.GetSenseString();
                    break;
                case eWriteErrorCodeX.FILE_ERROR:
                    fileError = objError.GetFileError();
                    errorMsg = "(" + fileError.GetFileErrorCode().ToString() + ")   " + fileError.GetErrorMsg() + Environment.NewLine + "'" + fileError.GetFileName() + "'";
                    break;
                case eWriteErrorCodeX.FOLDER_ERROR:
                    fileError = objError.GetFileError();
                    errorMsg = "(" + fileError.GetFileErrorCode().ToString() + ")   " + fileError.GetErrorMsg() + Environment.NewLine + "'" + fileError.GetFileName() + "'";
                    break;
                case eWriteErrorCodeX.SYSTEM_ERROR:
                    errorMsg = "(" + objError.GetSystemErrorCode().ToString() + ")   " +  objError.GetErrorMsg();
                    break;
                default:
                    errorMsg = "(" + objError.GetWriteErrorCode().ToString() + ")   " +  objError.GetErrorMsg();
                    break;
            }

            return errorMsg;
        }

        public override string ToString()
        {
            // Returns only the message, without the type name and stack trace that the base
            // ToString includes.
            return this.Message;
        }
    }
}
