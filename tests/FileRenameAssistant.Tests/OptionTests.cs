/*
 * Drives the main window through the Ui helper to check that each option check box saves its
 * appSettings value and takes effect. The options covered are subfolder scanning when a folder is
 * added, the exit confirmation, the Explorer folder menu written to the registry, and the
 * unregistered state with its register dialog. Dialogs are answered by handlers registered with
 * Then before the click that opens them. Message boxes are answered by Reply before the action
 * that shows them. Settings are read back from the executable's configuration file on disk, so
 * each check covers what was saved and not only the check box.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;
using Microsoft.Win32;
using Xunit;

namespace FileRenameAssistant.Tests
{
    public class OptionTests
    {
        private static string Setting(string key)
        {
            // Opens the configuration anew on each call so it sees what the handlers just saved. A
            // key missing from appSettings makes the indexer return null, and reading Value then
            // throws.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        private static void SetSetting(string key, string value)
        {
            // Only changes a key that already exists: for a missing key the indexer gives null and
            // the assignment throws.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[key].Value = value;
            // Modified writes only the changed values, and RefreshSection drops the cached section
            // so later reads through ConfigurationManager see the new value.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>Answers the folder dialog with the folder it opens on, the current folder.</summary>
        private static void AddFolder(Ui ui, string path)
        {
            // Process-wide state: every later step in the same test run sees this directory too.
            Environment.CurrentDirectory = path;
            // Registered before the click because the dialog opens modally inside it and would
            // otherwise block.
            ui.Then<Form>(f => f.DialogResult = DialogResult.OK);
            ui.Click("toolStripButtonAddDir");
        }

        [Fact]
        public void AddFilesAndAddFolderWithOrWithoutSubfolders()
        {
            using (TempDir dir = new TempDir("a.txt", "b.txt", "c.txt", "sub/d.txt"))
            using (Ui ui = new Ui())
            {
                // the open dialog's file name box, then its Open button
                Environment.CurrentDirectory = dir.Path;
                // The file name box is taken as the second ComboBox among the dialog's top-level
                // controls, so this depends on that control order. The two quoted names select
                // a.txt and b.txt together and leave c.txt and sub/d.txt out.
                ui.Then<Form>(f =>
                {
                    Control[] all = f.Controls.Cast<Control>().ToArray();
                    all.Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = "\"a.txt\" \"b.txt\"";
                    ((Button)all.Single(c => c.Text == "Open")).PerformClick();
                });
                ui.Click("toolStripButtonAddFiles");
                // Sorted because the list order is not what is being checked.
                Assert.Equal(new[] { "a.txt", "b.txt" }, ui.Column("FileName").OrderBy(n => n).ToArray());

                CheckBox subfolders = ui.Control<CheckBox>("checkBoxIncludeChildDir");
                subfolders.Checked = true;
                // Checking the box saves the setting at once, with no separate save step.
                Assert.Equal("True", Setting("includeChildDir"));
                AddFolder(ui, dir.Path);
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "d.txt" }, ui.Column("FileName").OrderBy(n => n).ToArray());
                // d.txt's full path lies inside sub, which shows the folder scan went into the
                // subfolder.
                Assert.Equal(dir.File("sub/d.txt"), ui.Column("FullName").Single(n => n.EndsWith("d.txt")));

                // Emptying the list first makes the next count depend only on the add without
                // subfolders.
                ui.Click("toolStripButtonFileRemoveAll");
                subfolders.Checked = false;
                Assert.Equal("False", Setting("includeChildDir"));
                AddFolder(ui, dir.Path);
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, ui.Column("FileName").OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void ExitConfirmationAsksAndNoKeepsTheWindowOpen()
        {
            using (Ui ui = new Ui())
            {
                ui.Control<CheckBox>("checkBoxExitConfirm").Checked = true;
                // Queued before Close so the confirmation box gets No instead of waiting for
                // input.
                ui.Reply(DialogResult.No);
                ui.Form.Close();
                ui.WaitIdle();
                // Still visible means the No answer cancelled the close.
                Assert.True(ui.Form.Visible);
                Assert.Equal(new[] { Common.GetString("ConfirmClosing") }, ui.Messages);

                ui.Control<CheckBox>("checkBoxExitConfirm").Checked = false;
                Assert.Equal("False", Setting("exitConfirm"));
                ui.Form.Close();
                ui.WaitIdle();
                Assert.True(ui.Form.IsDisposed);
                // With confirmation off the close proceeds without a box, so the one message from
                // the first close is still the only one.
                Assert.Single(ui.Messages);
            }
            // Outside the using so it runs after the window is gone; it saves True again so the
            // False written above does not carry into other tests.
            SetSetting("exitConfirm", "True");
        }

        [Fact]
        public void FolderMenuOptionWritesAndRemovesExplorersTwoEntries()
        {
            // Windows always has this key; Mono's registry starts without it
            Registry.ClassesRoot.CreateSubKey(@"Folder\shell").Close();
            using (Ui ui = new Ui())
            {
                // Turning the option on writes two verbs under Folder\shell, each with a caption
                // and a command subkey.
                ui.Control<CheckBox>("checkBoxContextMenu").Checked = true;
                Assert.Equal("True", Setting("contextMenu"));
                using (RegistryKey recursing = Registry.ClassesRoot.OpenSubKey(@"Folder\shell\FileRenameAssistantRecursing"))
                using (RegistryKey plain = Registry.ClassesRoot.OpenSubKey(@"Folder\shell\FileRenameAssistant"))
                {
                    Assert.Equal(Common.GetString("AssertionMessage"), recursing.GetValue(""));
                    // Explorer fills %1 with the clicked folder; every argument is quoted so paths
                    // with spaces stay whole. Only the recursing verb passes -s.
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"-s\" \"%1\"", recursing.OpenSubKey("command").GetValue(""));
                    Assert.Equal(Common.GetString("AssertionMessageAll"), plain.GetValue(""));
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", plain.OpenSubKey("command").GetValue(""));
                }

                ui.Control<CheckBox>("checkBoxContextMenu").Checked = false;
                Assert.Equal("False", Setting("contextMenu"));
                // Unchecking deletes both verb keys, so OpenSubKey returns null for each.
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"Folder\shell\FileRenameAssistantRecursing"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(@"Folder\shell\FileRenameAssistant"));
                // Neither change shows a message box.
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void UnregisteredAtStartWithOrWithoutAKeyFile()
        {
            string keyFile = Path.Combine(Application.StartupPath, "EncryptNumber.ini");
            // Runs the same checks twice, first with no key file and then with one whose text
            // still leaves the program unregistered.
            foreach (bool withKeyFile in new[] { false, true })
            {
                if (withKeyFile)
                {
                    File.WriteAllText(keyFile, "0123-4567-89AB-CDEF");
                }
                try
                {
                    using (Ui ui = new Ui())
                    {
                        // The title is the Form_Text pattern filled with the Unregister text and
                        // the program version.
                        Assert.Equal(string.Format(Common.GetString("Form_Text"), Common.GetString("Unregister"), Common.PROGRAM_VERSION), ui.Form.Text);
                        Button register = ui.Control<Button>("buttonRegister");
                        Assert.Equal(Common.GetString("BuyNow"), register.Text);
                        Assert.Equal(Color.Red, register.ForeColor);
                    }
                }
                finally
                {
                    // File.Delete does not throw for a missing file, so this is harmless after the
                    // pass without a key file.
                    File.Delete(keyFile);
                }
            }
        }

        [Fact]
        public void RegisterDialogCancelDoesNothingAndOkStartsTheRegistrationProgramAndCloses()
        {
            // LanguageSetting is en-US: the English dialog, then PutInRegFloder.exe, not the other language's program
            string[] programs = { "PutInRegFloder.exe", "孝顺存文件夹.exe" };
            foreach (string program in programs)
            {
                // Both names get a copy of the same helper program from the test output folder.
                // The test takes a .log file beside a name as proof that this name was started.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stand-in-program"), Path.Combine(Application.StartupPath, program), true);
            }
            try
            {
                using (Ui ui = new Ui())
                {
                    // With exit confirmation on, a closing prompt would appear in Messages, so the
                    // empty check below shows that the register path closes without asking.
                    ui.Control<CheckBox>("checkBoxExitConfirm").Checked = true;
                    ui.Then<RegisterSoftFormEnglish>(f => ((Button)f.Controls["buttonCancel"]).PerformClick());
                    ui.Click("buttonRegister");
                    // Gives any started process time to write its log before the test checks that
                    // none was written.
                    ui.Pump(500);
                    Assert.True(ui.Form.Visible);
                    Assert.False(File.Exists(Path.Combine(Application.StartupPath, programs[0] + ".log")));

                    ui.Then<RegisterSoftFormEnglish>(f => ((Button)f.Controls["buttonConfirm"]).PerformClick());
                    ui.Click("buttonRegister");
                    // Waits until the English program has run and left its log.
                    ui.Until(() => File.Exists(Path.Combine(Application.StartupPath, programs[0] + ".log")));
                    // Confirming the dialog closes and disposes the main window.
                    Assert.True(ui.Form.IsDisposed);
                    Assert.Empty(ui.Messages);
                    // The program under the other name was never started.
                    Assert.False(File.Exists(Path.Combine(Application.StartupPath, programs[1] + ".log")));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no copies or logs stay beside the
                // executable.
                foreach (string program in programs)
                {
                    File.Delete(Path.Combine(Application.StartupPath, program));
                    File.Delete(Path.Combine(Application.StartupPath, program + ".log"));
                }
            }
        }
    }
}
