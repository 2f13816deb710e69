/*
 * Checks that BurnErrorReport.BeginSubmit posts a form-encoded report to the address given in the
 * CSLIB_ERROR_REPORT_URL environment variable. A local HttpListener on a free port receives the
 * report.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using CDBurnerXP.Net;
using Xunit;

namespace CsLib.Tests
{
    public class ErrorReportTests
    {
        [Fact]
        public void SubmitsTheReportToTheReportService()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped again
            // right away so that HttpListener can take that port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/report/";
            port.Stop();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Environment.SetEnvironmentVariable("CSLIB_ERROR_REPORT_URL", url);
                // Starts waiting for a request before submitting, so a request that arrives
                // quickly is not missed.
                IAsyncResult request = listener.BeginGetContext(null, null);

                new BurnErrorReport(new COMException("The drive stopped", unchecked((int)0x80041007))).BeginSubmit();

                // BeginSubmit returns before the post is done, so the test waits up to ten seconds
                // for the request.
                Assert.True(request.AsyncWaitHandle.WaitOne(10000));
                HttpListenerContext context = listener.EndGetContext(request);
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.Close();

                Assert.Equal("POST", context.Request.HttpMethod);
                Assert.Contains("type=System.Runtime.InteropServices.COMException", Uri.UnescapeDataString(body));
                // The body is form encoded, so the spaces in the message arrive as '+'.
                Assert.Contains("message=The+drive+stopped", body);
                Assert.Contains("version=", body);
            }
        }
    }
}
