/*
 * Starts the main window with the folder-menu switch on a folder of three empty files, one in a
 * subfolder, and checks that the grid lists all three and the title shows the unregistered state.
 */
using System.Linq;
using FileRenameAssistant.CommonOperate;
using Xunit;

namespace FileRenameAssistant.Tests
{
    public class StartTests
    {
        [Fact]
        public void FolderMenuStartListsEveryFileOfTheFolderAndItsSubfolders()
        {
            using (TempDir dir = new TempDir("a.txt", "b.txt", "sub/c.txt"))
            using (Ui ui = new Ui("-s", dir.Path))
            {
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, ui.Column("FileName").OrderBy(n => n).ToArray());
                Assert.Equal(string.Format(Common.GetString("Form_Text"), Common.GetString("Unregister"), Common.PROGRAM_VERSION), ui.Form.Text);
            }
        }
    }
}
