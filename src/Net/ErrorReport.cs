using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using CDBurnerXP.IO;

namespace CDBurnerXP.Net
{
    /// <summary>
    /// Sends a report of an error (exception type, message, stack trace, program version) to the
    /// error report service, whose address the environment variable CSLIB_ERROR_REPORT_URL holds.
    /// </summary>
    public class ErrorReport
    {
        protected Exception m_Exception;

        public ErrorReport(Exception exception)
        {
            m_Exception = exception;
        }

        public static string ServiceUrl
        {
            get { return Environment.GetEnvironmentVariable("CSLIB_ERROR_REPORT_URL"); }
        }

        /// <summary>
        /// Sends the report in the background; a failure is only logged.
        /// </summary>
        public void BeginSubmit()
        {
            ThreadPool.QueueUserWorkItem(delegate { Submit(); });
        }

        private void Submit()
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.UploadValues(ServiceUrl, new NameValueCollection
                    {
                        { "type", m_Exception.GetType().FullName },
                        { "message", m_Exception.Message },
                        { "stack", m_Exception.StackTrace ?? string.Empty },
                        { "version", Application.ProductVersion },
                    });
                }
            }
            catch (Exception ex) when (ex is WebException || ex is ArgumentException || ex is NotSupportedException)
            {
                Debug.LogError(ex);
            }
        }
    }
}
