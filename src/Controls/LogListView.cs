/*
 * Shows a details-mode log of timestamped information, warning and error messages, each with a
 * system icon, and offers a context-menu command that copies every entry to the clipboard. The
 * static setters only take effect for controls created after they are called, because the
 * constructor reads them. AddItem can be called from any thread and skips a message equal to the
 * one before it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CDBurnerXP.IO;

namespace CDBurnerXP.Controls
{
	/// <summary>
	/// An enhanced controll to support the old log, like the one in the audio writer.
	/// </summary>
	public class LogListView : ListView
	{
		private ContextMenu cmnuLog = new ContextMenu();

		private static string m_EventColHeader = "Event:";
		private static string m_CopyLog = "&Copy log";
		private static string m_TimeColHeader = "Time:";

		public static string CopyLogText
		{
			set { m_CopyLog = value; }
		}

		public static string EventColHeader
		{
			set { m_EventColHeader = value; }
		}

		public static string TimeColHeader
		{
			set { m_TimeColHeader = value; }
		}
 
		public enum LogType
		{
			Information,
			Warning,
			Error
		}

		public LogListView()
		{
			Columns.Clear();
			Columns.Add("Icons", "", 26);
			Columns.Add("Time", m_TimeColHeader, 73);
			// This width comes from the control's size at construction; OnResize recomputes it
			// whenever the control is resized.
			Columns.Add("Events", m_EventColHeader, this.Width - 73 - 25 - 25);
			SmallImageList = new ImageList();
			SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
			// The image order must match the LogType values, because AddItem uses (int)type as the
			// image index.
			SmallImageList.Images.Add(SystemIcons.Information);
			SmallImageList.Images.Add(SystemIcons.Warning);
			SmallImageList.Images.Add(SystemIcons.Error);
			this.DoubleBuffered = true;
			FullRowSelect = true;
			HeaderStyle = ColumnHeaderStyle.Nonclickable;
			View = View.Details;
			this.ContextMenu = cmnuLog;
			cmnuLog.MenuItems.Add(new MenuItem(m_CopyLog, LogListView_Click));
		}
		private void LogListView_Click(object sender, EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ListViewItem item in this.Items)
			{
				// Sub item 0 holds only the icon, so each copied line is the time, a tab and the
				// message.
				sb.Append(item.SubItems[1].Text);
				sb.Append("\t");
				sb.AppendLine(item.SubItems[2].Text);
			}
			SafeClipboard.SetData(sb.ToString(), true);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (Width > 0)
			{
				if (Columns.ContainsKey("Events"))
					Columns["Events"].Width = this.Width - Columns["Time"].Width - Columns["Icons"].Width - 25;//(worst case) + 1 for inset/rounding errors
			}
		}

		/// <summary>
		/// Add an item to the log
		/// </summary>
		/// <param name="type">Message type</param>
		/// <param name="text">Log message</param>
		public void AddItem(LogType type, string text)
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke queues the call and returns at once, so the row may appear after
				// AddItem has returned.
				MethodInvoker mi = delegate { AddItem(type, text); };
				this.BeginInvoke(mi);
			}
			else
			{
				// Only consecutive repeats are dropped: A, A, B, A shows A, B, A.
				if (m_LastMessage == text)
					return;
				ListViewItem item = new ListViewItem("", (int)type);
				item.SubItems.Add(DateTime.Now.ToLongTimeString());
				item.SubItems.Add(text.Replace("\r\n", " ").Replace("\n", " "));
				this.Items.Add(item);
				m_LastMessage = text;
				item.EnsureVisible();
				Refresh();
			}
		}

		private string m_LastMessage;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmnuLog = new ContextMenu();
			this.SuspendLayout();
			// 
			// LogListView
			// 
			this.ResumeLayout(false);
		}
		#endregion
	}
}
