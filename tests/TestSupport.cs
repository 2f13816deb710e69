using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CsLib.Tests
{
    /// <summary>
    /// The stand-in drives all tests share: E: a DVD writer with a closed video DVD, F: a CD-ROM
    /// reader without a disc, G: a writer whose medium tests may change.
    /// </summary>
    static class TestDrives
    {
        public static readonly string Folder = Create();

        private static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cslib-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "E", "VIDEO_TS"));
            File.WriteAllText(Path.Combine(folder, "E.drive"), "vendor=PIONEER\nproduct=DVD-RW DVR-112\nrevision=1.21\nmaxreadspeed=16620\nmaxwritespeed=24930\n");
            File.WriteAllText(Path.Combine(folder, "E.medium"), "type=512\ncapacity=2297888\nlabel=HOLIDAY\nstatus=closed\nfilesystem=udf\nprotection=css\nregions=5\ntrack=1 data mode1\ntrack=2 audio unknown 4500\n");
            File.WriteAllBytes(Path.Combine(folder, "E", "VIDEO_TS", "VIDEO_TS.IFO"), new byte[5000]);
            File.WriteAllText(Path.Combine(folder, "F.drive"), "vendor=VIRTUAL\nproduct=CD-ROM\nmediaread=14\nmediawrite=0\nwritemodes=0\ntestwrite=0\n");
            File.WriteAllText(Path.Combine(folder, "G.drive"), "vendor=VIRTUAL\nproduct=DVD WRITER\n");
            File.WriteAllText(Path.Combine(folder, "G.medium"), "type=512\ncapacity=2297888\nstatus=blank\n");
            Environment.SetEnvironmentVariable("STARBURNX_DRIVES", folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
            return folder;
        }
    }

    static class FormTester
    {
        /// <summary>
        /// Shows the form, waits until done() holds (at most 20 s), runs check on the open form,
        /// then closes it and rethrows what check threw.
        /// </summary>
        public static void ShowUntil(Form form, Func<bool> done, Action check)
        {
            ShowUntil(form, done, check, null);
        }

        /// <summary>
        /// The same, answering each other window that opens meanwhile (message boxes, dialogs) with
        /// the text of the button answer gives (null: leave it open).
        /// </summary>
        public static void ShowUntil(Form form, Func<bool> done, Action check, Func<Form, string> answer)
        {
            Exception failure = null;
            DateTime started = DateTime.Now;
            var timer = new Timer { Interval = 50 };
            bool stepping = false;
            Action<Exception> fail = ex =>
            {
                timer.Stop();
                failure = failure ?? ex;
                foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    open.Close();
            };
            // The ticks only answer windows; the steps run from the message loop, so that a
            // window they open does not hold up the timer.
            timer.Tick += (s, e) =>
            {
                try
                {
                    if (answer != null)
                        Answer(form, answer);
                }
                catch (Exception ex)
                {
                    fail(ex);
                    return;
                }
                if (stepping || !timer.Enabled)
                    return;
                stepping = true;
                form.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        if ((Application.OpenForms.Cast<Form>().Count(open => open.Visible) > 1 || !done()) && (DateTime.Now - started).TotalSeconds < 30)
                            return;
                        timer.Stop();
                        check();
                        fail(null);
                    }
                    catch (Exception ex)
                    {
                        fail(ex);
                    }
                    finally
                    {
                        stepping = false;
                    }
                }));
            };
            form.Shown += (s, e) => timer.Start();
            Application.Run(form);
            timer.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Runs action (which opens a modal window) while answering the windows that open.
        /// </summary>
        public static void WhileAnswering(Func<Form, string> answer, Action action)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => Answer(null, answer);
                timer.Start();
                action();
            }
        }

        private static readonly HashSet<Form> answered = new HashSet<Form>();

        private static void Answer(Form main, Func<Form, string> answer)
        {
            var forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
                if (form != main && form.Modal && form.Visible && !answered.Contains(form))
                    forms.Add(form);
            foreach (Form form in forms)
            {
                string buttonText = answer(form);
                if (buttonText == null)
                    continue;
                answered.Add(form);
                Button button = FindButton(form, buttonText);
                if (button == null)
                    throw new InvalidOperationException("No button " + buttonText + " in " + Text(form));
                button.PerformClick();
            }
        }

        private static Button FindButton(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button button = control as Button ?? FindButton(control, text);
                if (button != null && button.Text.Replace("&", "") == text)
                    return button;
            }
            return null;
        }

        /// <summary>
        /// The text a window shows: a message box's message, else its controls' texts.
        /// </summary>
        public static string Text(Control control)
        {
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null)
                return (string)message.GetValue(control);
            string text = control.Text;
            foreach (Control child in control.Controls)
                text += "\n" + Text(child);
            return text;
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
