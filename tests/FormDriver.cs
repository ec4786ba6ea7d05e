/*
 * Drives the program's forms as a user would where Windows Forms offers no public way in: empties
 * the kept connection settings, finds controls by name, calls the forms' own event handlers, and reads and closes the modal window (the
 * code preview or a message box) that an action opens.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate.Tests
{
    static class FormDriver
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Empties the kept connection settings, so that a server form opens unconnected.</summary>
        public static void ForgetConnection()
        {
            foreach (Action<string> set in new Action<string>[] { ConfigModel.Instance.SetServer, ConfigModel.Instance.SetUser, ConfigModel.Instance.SetPwd, ConfigModel.Instance.SetDataBase })
                set("");
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        /// <summary>
        /// Runs the action and returns the text of the modal window it opened (the preview's code or
        /// the message box's text), closing that window; null when none opened.
        /// </summary>
        public static string Modal(Action action)
        {
            string text = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (form == null) return;
                timer.Stop();
                RichTextBox preview = form.Controls.OfType<RichTextBox>().SingleOrDefault();
                text = preview != null ? preview.Text : (string)form.GetType().GetField("msgbox_text", Private).GetValue(form);
                form.Close();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return text;
        }
    }
}
