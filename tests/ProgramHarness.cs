using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IXRANEX.EservoX.UI.Forms;

namespace IXRANEX.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does (without Application.Run), on a fresh copy of the sample bus, and
    /// drives it the way a user would: pumping its messages, answering its modal dialogs and reading its tips.
    /// </summary>
    public static class ProgramHarness
    {
        /// <summary>Texts of the floating tips (MessageTip) seen while pumping.</summary>
        public static readonly List<string> Tips = new List<string>();

        /// <summary>An exception in a UI handler fails the test that pumps next, instead of ending the application.</summary>
        private static System.Exception uiError;

        static ProgramHarness()
        {
            Application.ThreadException += (s, e) => uiError = e.Exception;
        }

        public static MainForm Start()
        {
            string bus = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bus.txt"), bus, true);
            Environment.SetEnvironmentVariable("SOEMCLR_BUS_FILE", bus);
            Tips.Clear();
            MainForm form = Program.Start();
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Processes the UI's messages until done() holds (or for a short while), failing after the timeout.</summary>
        public static void Pump(Func<bool> done = null, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(done == null ? 200 : timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                ReadTips();
                if (uiError != null)
                {
                    System.Exception error = uiError;
                    uiError = null;
                    throw new InvalidOperationException("a UI handler failed", error);
                }
                if (done != null && done())
                    return;
                Thread.Sleep(10);
            }
            if (done != null)
                throw new TimeoutException("the program did not reach the expected state");
        }

        private static void ReadTips()
        {
            foreach (Form tip in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "TipForm").ToList())
            {
                string text = tip.Controls[0].Text;
                if (tip.Tag == null)
                {
                    tip.Tag = text;
                    Tips.Add(text);
                }
            }
        }

        /// <summary>
        /// Answers the next modal dialog (a message box, a file dialog or one of the program's own) when it shows:
        /// answer gets the dialog and acts on it as the user would.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !before.Contains(f));
                if (dialog == null)
                    return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box (or other modal dialog) with the given button.</summary>
        public static void Answer(DialogResult result)
        {
            Answer(dialog => dialog.DialogResult = result);
        }

        /// <summary>Types a file name into the next file dialog and presses its Open or Save button.</summary>
        public static void AnswerFile(string fileName)
        {
            Answer(dialog =>
            {
                ComboBox name = Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = fileName;
                dialog.AcceptButton.PerformClick();
            });
        }

        /// <summary>Every control of a form, depth first.</summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>The control of that name anywhere on the form.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Controls(parent).OfType<T>().First(c => c.Name == name);
        }
    }
}
