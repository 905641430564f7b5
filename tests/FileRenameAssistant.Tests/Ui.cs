using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileRenameAssistant.Tests
{
    /// <summary>
    /// Opens MainForm as Program does and drives it: pumps its messages, answers the dialogs that
    /// a step shows (message boxes and the program's own dialogs) with the answers queued for
    /// them, in turn, and keeps the texts of the message boxes. A dialog that comes while no
    /// answer is queued is answered No.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        private static readonly FieldInfo MessageText = MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<KeyValuePair<Type, Action<Form>>> answers = new Queue<KeyValuePair<Type, Action<Form>>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>The version that the update server gives, or null for a server that fails.</summary>
        public static string ServedVersion = Common.PROGRAM_VERSION;

        /// <summary>Serves the update server of the tests' App.config, on 127.0.0.1.</summary>
        static Ui()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(new Uri(ConfigurationManager.AppSettings.Get("ServerUrl")).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string version = ServedVersion;
                    context.Response.StatusCode = version == null ? 500 : 200;
                    byte[] body = Encoding.UTF8.GetBytes("<VersionInfo currentVersion=\"" + version + "\" />");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public Ui(params string[] args)
        {
            // beside the program: the installed version, as the setup puts it
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Update"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update", "config.xml"), Path.Combine(Application.StartupPath, "Update", "config.xml"), true);
            // The program fills these tables once, for its one main window.
            ListBaseData.DictRenamePart.Clear();
            ListBaseData.DictRenameMethod.Clear();
            ListBaseData.DictRenameType.Clear();
            ListBaseData.DictEmptyOption.Clear();
            ListBaseData.DictMP3.Clear();
            this.timer.Interval = 50;
            this.timer.Tick += this.AnswerDialogs;
            this.timer.Start();
            this.Form = new MainForm(args);
            this.Form.Show();
            this.WaitIdle();
        }

        /// <summary>The next dialog of this kind is answered by this action.</summary>
        public Ui Then<T>(Action<T> answer) where T : Form
        {
            this.answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
            return this;
        }

        /// <summary>The next message box is closed with this result.</summary>
        public Ui Reply(DialogResult result)
        {
            this.answers.Enqueue(new KeyValuePair<Type, Action<Form>>(MessageBoxForm, f => f.DialogResult = result));
            return this;
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)this.Form.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks a button or tool strip button of the main window and waits for its work.</summary>
        public Ui Click(string name)
        {
            object item = this.Field<object>(name);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
            this.WaitIdle();
            return this;
        }

        /// <summary>Pumps messages until the progress indicator is gone and every dialog answered.</summary>
        public void WaitIdle()
        {
            this.Until(() => !this.Field<Control>("progressIndicator").Visible && !this.Field<BackgroundWorker>("backgroundWorkerVersionCheck").IsBusy
                && this.answers.Count == 0);
            this.Pump(200);
        }

        public void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000)
            {
                this.Pump(20);
            }
            Assert.True(done(), "timed out");
        }

        public void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>The file list as the grid shows it.</summary>
        public string[] Column(string column)
        {
            DataGridView grid = this.Control<DataGridView>("dataGridViewFileList");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null)
            {
                return;
            }
            bool first = this.seen.Add(top);
            if (first && MessageBoxForm.IsInstanceOfType(top))
            {
                this.Messages.Add((string)MessageText.GetValue(top));
            }
            Action<Form> answer = null;
            if (this.answers.Count > 0 && this.answers.Peek().Key.IsInstanceOfType(top))
            {
                answer = this.answers.Dequeue().Value;
            }
            else if (this.answers.Count == 0 && first)
            {
                answer = f => f.DialogResult = DialogResult.No;
            }
            if (answer != null)
            {
                // run from the dialog's own loop, so that a dialog the answer opens is answered too
                top.BeginInvoke(answer, top);
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.Form.Dispose();
            this.timer.Dispose();
            File.Delete(Path.Combine(Application.StartupPath, "RuleTemplate.xml"));
            Directory.Delete(Path.Combine(Application.StartupPath, "Update"), true);
        }
    }

    /// <summary>A folder of empty files for a test, removed after it.</summary>
    internal sealed class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fra-" + Guid.NewGuid().ToString("N"));

        public TempDir(params string[] files)
        {
            Directory.CreateDirectory(this.Path);
            foreach (string file in files)
            {
                string full = this.File(file);
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(full));
                System.IO.File.WriteAllText(full, string.Empty);
            }
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(this.Path, name);
        }

        public string[] Names()
        {
            return Directory.GetFiles(this.Path).Select(System.IO.Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        public void Dispose()
        {
            Directory.Delete(this.Path, true);
        }
    }
}
