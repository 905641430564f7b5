/*
 * Checks the update check against the local server that Ui runs, whose answer is set through the
 * static Ui.ServedVersion: the same version, a failing server (null) and a newer version. The
 * update button reports each case by message box. With a newer version it asks first and, without
 * AutoUpgrade.exe in the Update folder, says so and offers the setup download. Dispose restores
 * the served version after each test, because the field is shared with every other test.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;
using Xunit;

namespace FileRenameAssistant.Tests
{
    public class UpdateTests : IDisposable
    {
        [Fact]
        public void UpdateButtonComparesTheVersionsAndStartsTheUpdater()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("buttonAutoUpdate");
                Assert.Equal(new[] { Common.GetString("Message_NoVersionUpdate") }, ui.Messages);

                Ui.ServedVersion = null;
                ui.Click("buttonAutoUpdate");
                // The network error text ends the message, after whatever detail comes before it.
                Assert.EndsWith(Common.GetString("Message_AutoupgradeNetError"), ui.Messages[1]);

                // a newer version without the updater: it says why and offers the setup download
                Ui.ServedVersion = "9.9";
                // Yes accepts the newer version; No declines the download offered after the
                // missing-updater message.
                ui.Reply(DialogResult.Yes).Reply(DialogResult.No);
                ui.Click("buttonAutoUpdate");
                Assert.Equal(Common.GetString("Message_NewVersion"), ui.Messages[2]);
                Assert.Equal(Common.GetString("Message_AutoupgradeExeError") + Common.GetString("Message_AutoupgradeNetError"), ui.Messages[3]);

                string updater = Path.Combine(Application.StartupPath, "Update", "AutoUpgrade.exe");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stand-in-program"), updater);
                // With an updater in place, Yes starts it and the main window closes. The test
                // waits for the .log file beside the updater.
                ui.Control<CheckBox>("checkBoxExitConfirm").Checked = true;
                ui.Reply(DialogResult.Yes);
                ui.Click("buttonAutoUpdate");
                ui.Until(() => File.Exists(updater + ".log"));
                Assert.True(ui.Form.IsDisposed);
                // The update confirmation is the only message added, making five.
                Assert.Equal(5, ui.Messages.Count);
            }
        }

        [Fact]
        public void CheckAtStartIsQuietForTheSameVersionAndAsksOtherwise()
        {
            using (Ui ui = new Ui())
            {
                Assert.Empty(ui.Messages);
            }
            // At startup, a newer version asks whether to update, and a failing server reports the
            // network error, while the same version shows nothing.
            Ui.ServedVersion = "9.9";
            using (Ui ui = new Ui())
            {
                Assert.Equal(new[] { Common.GetString("Message_NewVersionConfirm") }, ui.Messages);
            }
            Ui.ServedVersion = null;
            using (Ui ui = new Ui())
            {
                Assert.Equal(new[] { Common.GetString("Message_AutoupgradeNetError") }, ui.Messages);
            }
        }

        public void Dispose()
        {
            Ui.ServedVersion = Common.PROGRAM_VERSION;
        }
    }
}
