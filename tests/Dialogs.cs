using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORVENOR.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens, the way a user would: a timer running inside their
    /// message loops hands each new modal window to the next answer in order. An answer returns
    /// false for a window it is not meant for (a Waiting window closes by itself).
    /// </summary>
    static class Dialogs
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // Mono's file dialog opens on the Desktop folder when neither the job's folder nor the one
        // it remembers from the last run exists, and warns in a window of its own when the Desktop
        // is missing too, as on a new machine: the Desktop is made as a user's session has it.
        static Dialogs()
        {
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        /// <summary>Runs the job and checks that every answer was used.</summary>
        public static void Run(Action job, params Func<Form, bool>[] answers)
        {
            int next = 0;
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                if (next >= answers.Length) return;
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                for (int i = open.Count - 1; i >= 0; i--)
                {
                    if (!open[i].Modal || !open[i].Visible) continue;
                    try
                    {
                        if (answers[next](open[i])) next++;
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        next = answers.Length;
                        open[i].Close();
                    }
                    return;
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null) throw failure;
            Assert.True(next == answers.Length, "only " + next + " of " + answers.Length + " windows were answered");
        }

        /// <summary>Pumps the message loop until done() holds or the time is up; returns done().</summary>
        public static bool Until(Func<bool> done, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        static CommonDialog Owner(Form f)
        {
            FieldInfo owner = f.GetType().GetField("owner", Private);
            return owner == null ? null : owner.GetValue(f) as CommonDialog;
        }

        /// <summary>Picks this file in an open or save file dialog.</summary>
        public static Func<Form, bool> File(string path)
        {
            return f =>
            {
                FileDialog dialog = Owner(f) as FileDialog;
                if (dialog == null) return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                return true;
            };
        }

        /// <summary>Picks this folder in a folder browser.</summary>
        public static Func<Form, bool> Folder(string path)
        {
            return f =>
            {
                FolderBrowserDialog dialog = Owner(f) as FolderBrowserDialog;
                if (dialog == null) return false;
                typeof(FolderBrowserDialog).GetField("selectedPath", Private).SetValue(dialog, path);
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>Presses the button with this text in a message box.</summary>
        public static Func<Form, bool> Button(string text)
        {
            return f =>
            {
                Button button = Find(f, text);
                if (button == null || Owner(f) != null) return false;
                button.PerformClick();
                return true;
            };
        }

        /// <summary>Hands a window of type T to look, then closes it.</summary>
        public static Func<Form, bool> Window<T>(Action<T> look) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                try
                {
                    look((T)f);
                }
                finally
                {
                    f.Close();
                }
                return true;
            };
        }

        static Button Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                Button b = c as Button;
                if (b != null && b.Text == text) return b;
                b = Find(c, text);
                if (b != null) return b;
            }
            return null;
        }
    }
}
