/*
 * Opens the link's Url through the shell with Process.Start once the base class has raised
 * LinkClicked, and logs a failure to start it instead of showing it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// A link that opens its Url in the browser.
    /// </summary>
    public class WebLink : LinkLabel
    {
        public string Url { get; set; }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            try
            {
                // The shell picks the program, so a web address opens in the default browser.
                Process.Start(Url);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is System.ComponentModel.Win32Exception)
            {
                IO.Debug.LogError(ex);
            }
        }
    }
}
