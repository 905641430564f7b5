using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileRenameAssistant.Tests
{
    /// <summary>
    /// Opens MainForm as Program does and drives it: pumps its messages, answers each dialog that
    /// a step shows (message boxes and the program's own dialogs) in turn, and keeps the texts of
    /// the message boxes. A dialog with no answer queued is answered No.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Timer timer = new Timer();

        public Ui(params string[] args)
        {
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

        /// <summary>The next dialog is answered by this action.</summary>
        public Ui Then(Action<Form> answer)
        {
            this.answers.Enqueue(answer);
            return this;
        }

        /// <summary>The next dialog is closed with this result.</summary>
        public Ui Reply(DialogResult result)
        {
            return this.Then(f => f.DialogResult = result);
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
            this.Until(() => !this.Field<Control>("progressIndicator").Visible && this.answers.Count == 0);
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
                System.Threading.Thread.Sleep(5);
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
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || !this.answered.Add(form))
                {
                    continue;
                }
                if (MessageText.DeclaringType.IsInstanceOfType(form))
                {
                    this.Messages.Add((string)MessageText.GetValue(form));
                }
                Action<Form> answer = this.answers.Count > 0 ? this.answers.Dequeue() : f => f.DialogResult = DialogResult.No;
                answer(form);
            }
        }

        public void Dispose()
        {
            this.timer.Stop();
            this.Form.Dispose();
            this.timer.Dispose();
            File.Delete(Path.Combine(Application.StartupPath, "RuleTemplate.xml"));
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
