/*
 * Gives each test its own folder under the temp path, copies printcomworker.exe into its worker
 * subfolder and points the printer InstallPath registry value there. Dispose restores the old
 * value and deletes the folder. Helpers create input files, list archived files and look up
 * control state. Dialogs answers modal forms from a timer while a command blocks, one answer per
 * form in the order given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using renraVo.Example;

namespace renraVo.Tests
{
    // Each test gets its own folder, with the printcomworker stand-in registered there.
    public abstract class TestHost : IDisposable
    {
        private const string PrinterKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\calvotec gmbh\\evtaLor Printer";
        /// <summary>
        /// Captured before the constructor overwrites it. If the value is absent, it is null, and
        /// Dispose then writes an empty string.
        /// </summary>
        private readonly object installPath = Microsoft.Win32.Registry.GetValue(PrinterKey, "InstallPath", null);
        /// <summary>
        /// A new GUID per instance. xUnit builds one instance per test, so parallel or repeated
        /// runs never share a folder.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "renraVo.Tests", Guid.NewGuid().ToString("N"));
        protected string Archive { get { return Path.Combine(Folder, "worker", "archive"); } }

        protected TestHost()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "worker"));
            // Copies without overwrite, which the fresh folder allows. The registry value then
            // sends the add-in to this copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printcomworker.exe"), Path.Combine(Folder, "worker", "printcomworker.exe"));
            Microsoft.Win32.Registry.SetValue(PrinterKey, "InstallPath", Path.Combine(Folder, "worker"));
        }

        public void Dispose()
        {
            Microsoft.Win32.Registry.SetValue(PrinterKey, "InstallPath", installPath ?? "");
            // Deletes recursively, taking the archive and every file the test created with it.
            Directory.Delete(Folder, true);
        }

        protected string NewFile(string name, string content = "Inhalt")
        {
            string file = Path.Combine(Folder, name);
            File.WriteAllText(file, content);
            return file;
        }

        // The archived versions, as "<id>/<version>/<name>".
        protected string[] Archived()
        {
            // With no archive folder yet, nothing has been archived.
            if (!Directory.Exists(Archive)) return new string[0];
            // Walks exactly two directory levels, id and then version, and takes the files found
            // there. Cutting off Archive and one separator leaves the relative path, and sorting
            // makes the order independent of the file system.
            return Directory.GetDirectories(Archive).SelectMany(Directory.GetDirectories).SelectMany(Directory.GetFiles)
                .Select(f => f.Substring(Archive.Length + 1)).OrderBy(f => f).ToArray();
        }

        protected static bool Enabled(OfficeHost host, string control)
        {
            // Single throws unless exactly one control matches location:caption, so a typo fails
            // the test instead of reading the wrong control.
            return host.Controls().Single(c => c.Key + ":" + c.Value.Caption == control).Value.Enabled;
        }

        // Answers the dialogs that the add-in shows, in turn, and keeps what they said.
        protected sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Each form is recorded as its Text, a colon and the private msgbox_text field. If the
            /// form has no such field, nothing follows the colon.
            /// </summary>
            public readonly List<string> Shown = new List<string>();
            private readonly Queue<Action<Form>> answers;
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            /// dialog's message loop while the command under test waits.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 50 };

            public Dialogs(params Action<Form>[] answers)
            {
                this.answers = new Queue<Action<Form>>(answers);
                timer.Tick += answer;
                timer.Start();
            }

            public static void Yes(Form form) { form.DialogResult = DialogResult.Yes; }
            public static void No(Form form) { form.DialogResult = DialogResult.No; }
            public static void Ok(Form form) { form.DialogResult = DialogResult.OK; }

            private void answer(object sender, EventArgs e)
            {
                // Only visible modal forms are answered. ToList copies them first, because
                // answering closes them and changes Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    object text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(form);
                    Shown.Add(form.Text + ": " + text);
                    // Dequeue throws if more dialogs appear than answers were given.
                    answers.Dequeue()(form);
                }
            }

            public void Dispose()
            {
                timer.Dispose();
                // Fewer dialogs than answers fails the test here and lists what was shown.
                if (answers.Count > 0) throw new InvalidOperationException("Not shown: " + answers.Count + " dialogs; shown: " + string.Join(" | ", Shown));
            }
        }
    }
}
