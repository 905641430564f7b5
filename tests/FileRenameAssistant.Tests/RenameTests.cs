/*
 * Checks the rename rules and the file list of the main window through the Ui helper. Choosing a
 * part, method and type shows the matching option group. Each added rule is stored as a MyRule in
 * the form's binding source and listed in the rule grid, and Preview and Start rename apply the
 * rules in order to every listed file. Choose, AddRule, Rules and Previewed are the shared steps,
 * and Choose and AddRule are internal so other tests can reuse them. Results are judged by grid
 * columns, the messages collected in Ui.Messages and the file names left on disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileRenameAssistant.BaseData;
using FileRenameAssistant.CommonOperate;
using Xunit;

namespace FileRenameAssistant.Tests
{
    public class RenameTests
    {
        /// <summary>Chooses a rule in the rule area; options are text boxes and their texts.</summary>
        internal static void Choose(Ui ui, string part, string method, string type, params string[] options)
        {
            // Set in the order part, method, type, because the method decides whether the type box
            // is usable at all.
            ui.Control<ComboBox>("comboBoxRenamePart").SelectedValue = part;
            ui.Control<ComboBox>("comboBoxRenameMethod").SelectedValue = method;
            // A null type leaves the type box as it is, which is how methods that disable it are
            // chosen.
            if (type != null)
            {
                ui.Control<ComboBox>("comboBoxRenameType").SelectedValue = type;
            }
            // Options come in name/value pairs; an odd count makes options[i + 1] run past the end
            // and throw. A later pair for the same box overwrites an earlier one.
            for (int i = 0; i < options.Length; i += 2)
            {
                ui.Control<TextBox>(options[i]).Text = options[i + 1];
            }
        }

        internal static void AddRule(Ui ui, string part, string method, string type, params string[] options)
        {
            Choose(ui, part, method, type, options);
            ui.Click("buttonAddRule");
        }

        private static MyRule[] Rules(Ui ui)
        {
            // Reads the private binding source rather than the grid, so tests see the rule objects
            // and their ToString text.
            return ui.Field<BindingSource>("myRuleBindingSource").Cast<MyRule>().ToArray();
        }

        private static string[] Previewed(Ui ui)
        {
            // The FileRename column holds the new names only after Preview has run.
            ui.Click("buttonPreview");
            return ui.Column("FileRename");
        }

        [Fact]
        public void EachMethodShowsItsOptions()
        {
            using (Ui ui = new Ui())
            {
                // Here the group shown follows the type: RenameNumber shows the digit options and
                // RenameString shows the string options, whichever method is chosen.
                Choose(ui, "filePart", "RenameFile", "RenameNumber");
                Assert.True(ui.Control<GroupBox>("groupBoxDigit").Visible);
                Choose(ui, "filePart", "RenameNumber", "RenameString");
                Assert.True(ui.Control<GroupBox>("groupBoxString").Visible);
                Assert.False(ui.Control<GroupBox>("groupBoxDigit").Visible);
                Choose(ui, "filePart", "RenameNumber", "RenameMp3File");
                Assert.True(ui.Control<GroupBox>("groupBoxMP3").Visible);
                Choose(ui, "filePart", "ReplaceFile", null);
                Assert.True(ui.Control<GroupBox>("groupBoxStringReplace").Visible);
                // ReplaceFile has its own group and disables the type box.
                Assert.False(ui.Control<ComboBox>("comboBoxRenameType").Enabled);
                Choose(ui, "filePart", "UpperCase", null);
                // UpperCase needs no options, so the whole option panel is disabled.
                Assert.False(ui.Control<Panel>("panelRuleOptionGroup").Enabled);
            }
        }

        [Fact]
        public void RulesAreAddedShownUpdatedEditedMovedAndDeleted()
        {
            using (Ui ui = new Ui())
            {
                // The radio buttons are part of the digit options read when the rule is added, so
                // they are set first.
                ui.Control<RadioButton>("radioButtonSubtration").Checked = true;
                ui.Control<RadioButton>("radioButtonPad").Checked = true;
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", "textBoxValueStart", "9", "textBoxValueExtent", "2", "textBoxPadLength", "3", "textBoxPadChar", "0");
                AddRule(ui, "RenamePartExtName", "ReplaceFile", null, "textBoxOriString", "a", "textBoxReplaceString", "b");
                // ToString is part#method#type#options, with the options joined by |. For rule one
                // that is start 9, - for subtraction, extent 2, pad, length 3 and pad char 0. Rule
                // two stores type RenameNumber because the null type left the type box at its
                // previous value.
                Assert.Equal(new[] { "filePart#RenameFile#RenameNumber#9|-|2|pad|3|0", "RenamePartExtName#ReplaceFile#RenameNumber#a|b" }, Rules(ui).Select(r => r.ToString()).ToArray());

                DataGridView grid = ui.Control<DataGridView>("dataGridViewRuleList");
                DataGridViewRow first = grid.Rows[0];
                // The grid shows localized captions, not the stored keys.
                Assert.Equal(Common.GetString("RenamePartFileName"), first.Cells[0].Value);
                Assert.Equal(Common.GetString("RenameMethodInsert"), first.Cells[1].Value);
                Assert.Equal(Common.GetString("RenameTypeIndex"), first.Cells[2].Value);
                // The option column joins the serial number text and the padding text into one
                // string.
                Assert.Equal(string.Format(Common.GetString("GenerateRuleOptionAddSerialNumberRule"), "9", "-", "2")
                    + string.Format(Common.GetString("GenerateRuleRepeatSerialNumberRule"), "3", "0"), first.Cells[3].Value);
                Assert.Equal(string.Format(Common.GetString("GenerateRuleOptionReplaceRule"), "a", "b"), grid.Rows[1].Cells[3].Value);

                // the edit button loads the selected rule back, update replaces it
                ui.Control<RadioButton>("radioButtonAdd").Checked = true;
                // Both radios are flipped to the other choice first, so the checks after Edit
                // prove the rule's own values were loaded back.
                ui.Control<RadioButton>("radioButtonNoPad").Checked = true;
                grid.CurrentCell = grid.Rows[0].Cells[0];
                ui.Click("buttonRuleEdit");
                Assert.Equal("RenameFile", ui.Control<ComboBox>("comboBoxRenameMethod").SelectedValue);
                Assert.Equal("9", ui.Control<TextBox>("textBoxValueStart").Text);
                Assert.True(ui.Control<RadioButton>("radioButtonSubtration").Checked);
                Assert.True(ui.Control<RadioButton>("radioButtonPad").Checked);
                // Update replaces the rule in place at index 0 rather than adding a third one.
                ui.Control<TextBox>("textBoxValueStart").Text = "7";
                ui.Click("buttonUpdateRule");
                Assert.Equal("filePart#RenameFile#RenameNumber#7|-|2|pad|3|0", Rules(ui)[0].ToString());

                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Moving the second rule up swaps the two, and moving it down swaps them back.
                ui.Click("buttonRuleUp");
                Assert.Equal("ReplaceFile", Rules(ui)[0].RenameMethod);
                ui.Click("buttonRuleDown");
                Assert.Equal("ReplaceFile", Rules(ui)[1].RenameMethod);
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // Deleting row 0 removes the RenameFile rule, and the grid redraws from the
                // remaining one.
                ui.Click("buttonRuleDelete");
                Assert.Equal(new[] { "ReplaceFile" }, Rules(ui).Select(r => r.RenameMethod).ToArray());
                Assert.Equal(new object[] { Common.GetString("RenameMethodReplace") }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
            }
        }

        [Fact]
        public void RuleInputChecksShowTheirMessageAndAddNothing()
        {
            using (Ui ui = new Ui())
            {
                // Valid digit options. Each case below appends one pair that overrides a single
                // field, so exactly one check fails per add.
                string[] digit = { "textBoxValueStart", "1", "textBoxValueExtent", "1", "textBoxPadLength", "2", "textBoxPadChar", "0" };
                ui.Control<RadioButton>("radioButtonPad").Checked = true;
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", digit.Concat(new[] { "textBoxValueStart", "x" }).ToArray());
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", digit.Concat(new[] { "textBoxValueExtent", "" }).ToArray());
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", digit.Concat(new[] { "textBoxPadLength", "two" }).ToArray());
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", digit.Concat(new[] { "textBoxPadChar", "" }).ToArray());
                // The '?' is a character not allowed in file names, unlike the empty pad char
                // above.
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", digit.Concat(new[] { "textBoxPadChar", "?" }).ToArray());
                AddRule(ui, "filePart", "RenameNumber", "RenameString", "textBoxString", "a|b");
                AddRule(ui, "filePart", "ReplaceFile", null, "textBoxOriString", "", "textBoxReplaceString", "b");
                AddRule(ui, "filePart", "ReplaceFile", null, "textBoxOriString", "a", "textBoxReplaceString", "<");

                // The nine characters that Windows does not allow in file names; the message lists
                // them.
                string chars = @"\/*?:""<>|";
                // One message per failed add, in call order. The '?' pad char is reported as
                // NoFileChars labelled Message_CutFlag, the empty pad char as PadCharError, 'a|b'
                // under Message_RenameString and '<' under Message_DestiString.
                Assert.Equal(new[]
                {
                    Common.GetString("Message_NumberInputError"),
                    Common.GetString("Message_ExtentInputError"),
                    Common.GetString("Message_LengthInputError"),
                    Common.GetString("Message_PadCharError"),
                    string.Format(Common.GetString("Message_NoFileChars"), Common.GetString("Message_CutFlag"), chars),
                    string.Format(Common.GetString("Message_NoFileChars"), Common.GetString("Message_RenameString"), chars),
                    Common.GetString("Message_InputOriString"),
                    string.Format(Common.GetString("Message_NoFileChars"), Common.GetString("Message_DestiString"), chars),
                }, ui.Messages);
                // No rule was added by any of the eight calls.
                Assert.Empty(Rules(ui));
            }
        }

        [Fact]
        public void PreviewAppliesTheRulesInOrderToTheNameOrTheExtension()
        {
            // The upper-case extension of cd.TXT shows that extensions keep their case unless a
            // rule changes it.
            using (TempDir dir = new TempDir("ab.txt", "cd.TXT"))
            using (Ui ui = new Ui(dir.Path))
            {
                // Names are taken in list order, and the expected values below are indexed the
                // same way.
                string[] names = ui.Column("FileName");
                ui.Control<RadioButton>("radioButtonSubtration").Checked = true;
                ui.Control<RadioButton>("radioButtonPad").Checked = true;
                AddRule(ui, "filePart", "RenameFile", "RenameNumber", "textBoxValueStart", "5", "textBoxValueExtent", "2", "textBoxPadLength", "2", "textBoxPadChar", "0");
                AddRule(ui, "RenamePartExtName", "RenameNumber", "RenameString", "textBoxString", "1");
                AddRule(ui, "filePart", "ReplaceFile", null, "textBoxOriString", "0", "textBoxReplaceString", "_");
                // The first file gets 05, the second 03 (5 minus 2), put before the name. 1 is
                // appended to the extension, then 0 becomes _ in the name. So ab.txt becomes
                // _5ab.txt1 and cd.TXT becomes _3cd.TXT1.
                string[] expected = { "_5{0}.{1}1", "_3{0}.{1}1" };
                Assert.Equal(names.Select((n, i) => string.Format(expected[i], Path.GetFileNameWithoutExtension(n), Path.GetExtension(n).Substring(1))).ToArray(),
                    Previewed(ui));

                // Clearing the binding source empties the rule list directly, without the delete
                // button.
                ui.Field<BindingSource>("myRuleBindingSource").Clear();
                AddRule(ui, "filePart", "UpperCase", null);
                AddRule(ui, "RenamePartExtName", "LowerCase", null);
                ui.Control<RadioButton>("radioButtonAdd").Checked = true;
                ui.Control<RadioButton>("radioButtonNoPad").Checked = true;
                // Adds 1 for the first file and 2 for the second to the extension, after the case
                // rules: ab.txt becomes AB.txt1 and cd.TXT becomes CD.txt2.
                AddRule(ui, "RenamePartExtName", "RenameNumber", "RenameNumber", "textBoxValueStart", "1", "textBoxValueExtent", "1");
                Assert.Equal(names.Select((n, i) => Path.GetFileNameWithoutExtension(n).ToUpper() + Path.GetExtension(n).ToLower() + (1 + i)).ToArray(),
                    Previewed(ui));

                ui.Field<BindingSource>("myRuleBindingSource").Clear();
                AddRule(ui, "RenamePartExtName", "RenameString", null);
                AddRule(ui, "filePart", "RenameFile", "RenameString", "textBoxString", "x.");
                // Renaming the extension with no text empties it, so no dot is left; inserting x.
                // then gives x.ab.
                Assert.Equal(names.Select(n => "x." + Path.GetFileNameWithoutExtension(n)).ToArray(), Previewed(ui));
                AddRule(ui, "filePart", "RenameString", null);
                // Each rule works on the previous result split anew into name and extension. x.ab
                // has name x and extension .ab, and the expected value shows this rule leaves the
                // name empty, giving .ab.
                Assert.Equal(names.Select(n => "." + Path.GetFileNameWithoutExtension(n)).ToArray(), Previewed(ui));
            }
        }

        [Fact]
        public void PreviewStopsWhenItsProgressIndicatorIsClickedAndConfirmed()
        {
            // 1000 files make the preview run long enough to be cancelled part way.
            using (TempDir dir = new TempDir(Enumerable.Range(0, 1000).Select(i => "f" + i).ToArray()))
            using (Ui ui = new Ui(dir.Path))
            {
                AddRule(ui, "filePart", "RenameNumber", "RenameString", "textBoxString", "x");
                ui.Field<Button>("buttonPreview").PerformClick();
                // Queued so the cancel confirmation is answered Yes when the indicator is clicked.
                ui.Reply(DialogResult.Yes);
                // OnClick is protected, so it is called by reflection to raise the indicator's
                // Click as a user click would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Field<Control>("progressIndicator"), new object[] { EventArgs.Empty });
                ui.WaitIdle();
                Assert.Equal(new[] { Common.GetString("ConfirmCancelLoad") }, ui.Messages);
                // Rows the stopped preview never reached keep an empty new name.
                Assert.Contains("", ui.Column("FileRename"));

                // a rename stopped in its preview renames nothing
                ui.Field<Button>("buttonStartRename").PerformClick();
                // The same cancel, this time during the preview that Start rename runs first.
                ui.Reply(DialogResult.Yes);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Field<Control>("progressIndicator"), new object[] { EventArgs.Empty });
                ui.WaitIdle();
                Assert.Equal(new[] { Common.GetString("ConfirmCancelLoad"), Common.GetString("ConfirmCancelLoad") }, ui.Messages);
                // A file ending in x would mean the rename went ahead after the cancel.
                Assert.DoesNotContain(dir.Names(), n => n.EndsWith("x"));
            }
        }

        [Fact]
        public void StartRenameRenamesOnDiskMarksAFailedRowAndUndoPutsEveryNameBack()
        {
            using (TempDir dir = new TempDir("a.txt", "b.txt", "c.txt"))
            using (Ui ui = new Ui(dir.Path))
            {
                AddRule(ui, "filePart", "RenameFile", "RenameString", "textBoxString", "x_");
                // Taking x_b.txt makes the rename of b.txt fail because its target exists.
                File.WriteAllText(dir.File("x_b.txt"), "taken");
                ui.Click("buttonStartRename");

                // a and c are renamed; b.txt stays, next to the file that blocked it.
                Assert.Equal(new[] { "b.txt", "x_a.txt", "x_b.txt", "x_c.txt" }, dir.Names());
                DataGridView grid = ui.Control<DataGridView>("dataGridViewFileList");
                // The failed row is found by its name because the list order is not fixed here.
                int failed = ui.Column("FileName").ToList().IndexOf("b.txt");
                Assert.Equal(Color.Red, grid.Rows[failed].DefaultCellStyle.ForeColor);
                Assert.NotEqual(Common.GetString("Message_BatchSuccess"), ui.Column("OpResult")[failed]);
                Assert.Equal(new[] { "x_a.txt", "x_c.txt" }, ui.Column("FileName").Where(n => n != "b.txt").OrderBy(n => n).ToArray());
                // The numbers are 3 files, 2 renamed and 1 failed.
                Assert.Equal(string.Format(Common.GetString("Message_BatchMessage"), 3, 2, 1), ui.Messages.Last());

                ui.Click("buttonUndoRename");
                // Undo renames x_a.txt and x_c.txt back. x_b.txt stays because it was never
                // produced by the rename.
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "x_b.txt" }, dir.Names());
                Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, ui.Column("FileName").OrderBy(n => n).ToArray());
                Assert.Equal(string.Format(Common.GetString("Message_UndoMessageAllSuccess"), 2), ui.Messages.Last());

                // a file taken off the list before undo keeps its new name and is not counted
                ui.Click("buttonStartRename");
                string removed = ui.Column("FileName")[0];
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                ui.Click("toolStripButtonFileRemoveSelect");
                ui.Click("buttonUndoRename");
                // If the removed row is x_a.txt, only c.txt is restored and x_a.txt stays on disk.
                // If it is the failed b.txt, both are restored, and Distinct drops the repeated
                // b.txt.
                string[] restored = new[] { "a.txt", "c.txt" }.Where(n => "x_" + n != removed).ToArray();
                // Ordinal order, so upper- and lower-case names sort the same way the expected
                // list does.
                Assert.Equal(restored.Concat(new[] { "b.txt", "x_b.txt", removed }).Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray(), dir.Names());
                Assert.Equal(string.Format(Common.GetString("Message_UndoMessageAllSuccess"), restored.Length), ui.Messages.Last());
            }
        }

        [Fact]
        public void FileListMovesSelectsRemovesAndCounts()
        {
            using (TempDir dir = new TempDir("a", "b", "c"))
            using (Ui ui = new Ui(dir.Path))
            {
                DataGridView grid = ui.Control<DataGridView>("dataGridViewFileList");
                string[] names = ui.Column("FileName");
                // With all three rows selected, moving is refused and the message names the count
                // 3.
                ui.Click("toolStripButtonFileSelectAll");
                ui.Click("toolStripButtonFileOrderUp");
                Assert.Equal(string.Format(Common.GetString("Message_ChooseOneAtTime"), 3), ui.Messages.Last());
                // The label shows the total files, then the selected count.
                Assert.Equal(string.Format(Common.GetString("FileInfo"), 3, 3), ui.Field<ToolStripLabel>("labelCurrentFileInfo").Text);

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                ui.Click("toolStripButtonFileOrderUp");
                // Moving row 1 up swaps it with row 0.
                Assert.Equal(new[] { names[1], names[0], names[2] }, ui.Column("FileName"));
                ui.Click("toolStripButtonFileOrderDown");
                Assert.Equal(names, ui.Column("FileName"));
                // The selection follows the moved file back to row 1.
                Assert.True(grid.Rows[1].Selected);

                ui.Click("toolStripButtonFileSelectRevert");
                // Inverting the selection of row 1 alone selects rows 0 and 2.
                Assert.Equal(new[] { true, false, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Selected).ToArray());
                ui.Click("toolStripButtonFileRemoveSelect");
                Assert.Equal(new[] { names[1] }, ui.Column("FileName"));
                // The second number is whatever is still selected after the removal.
                Assert.Equal(string.Format(Common.GetString("FileInfo"), 1, grid.SelectedRows.Count), ui.Field<ToolStripLabel>("labelCurrentFileInfo").Text);
                ui.Click("toolStripButtonFileRemoveAll");
                Assert.Empty(ui.Column("FileName"));
            }
        }

        [Fact]
        public void FilterKeepsOrDropsMatchingNamesWithOrWithoutCase()
        {
            using (TempDir dir = new TempDir("Song.mp3", "song.txt", "note.txt"))
            using (Ui ui = new Ui(dir.Path))
            {
                string[] names = ui.Column("FileName");
                // Matching ignores case by default, so both Song.mp3 and song.txt are kept.
                ui.Control<TextBox>("textBoxFilter").Text = "song";
                Assert.Equal(new[] { "Song.mp3", "song.txt" }, ui.Column("FileName").OrderBy(n => n, System.StringComparer.Ordinal).ToArray());
                ui.Control<CheckBox>("checkBoxCase").Checked = true;
                // With case on, only song.txt matches song.
                Assert.Equal(new[] { "song.txt" }, ui.Column("FileName"));
                ui.Control<CheckBox>("checkBoxInclude").Checked = true;
                // checkBoxInclude flips the filter to keep the names that do not match.
                Assert.Equal(new[] { "Song.mp3", "note.txt" }, ui.Column("FileName").OrderBy(n => n, System.StringComparer.Ordinal).ToArray());

                // with the first file hidden, up moves the file shown
                ui.Control<TextBox>("textBoxFilter").Text = names[0];
                DataGridView grid = ui.Control<DataGridView>("dataGridViewFileList");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // names[0] is filtered out, so grid row 1 is names[2]. Moving it up swaps it with
                // the shown names[1], not with the hidden names[0].
                ui.Click("toolStripButtonFileOrderUp");
                Assert.Equal(new[] { names[2], names[1] }, ui.Column("FileName"));
            }
        }

        [Fact]
        public void UnregisteredRefusesAFourthRuleAndRenamesOnlyTheFirstFiftyFiles()
        {
            // 52 files, two more than the unregistered limit of 50.
            using (TempDir dir = new TempDir(Enumerable.Range(0, 52).Select(i => "f" + i).ToArray()))
            using (Ui ui = new Ui(dir.Path))
            {
                // Four adds of the same rule; the fourth is refused with the limit message.
                for (int i = 0; i < 4; i++)
                {
                    AddRule(ui, "filePart", "RenameNumber", "RenameString", "textBoxString", "x");
                }
                Assert.Equal(3, Rules(ui).Length);
                Assert.Equal(string.Format(Common.GetString("Message_NoRegRuleLimit"), 3), ui.Messages.Single());

                ui.Click("buttonStartRename");
                // Each of the three rules appends x, so a renamed file ends in xxx; exactly 50 of
                // the 52 do.
                Assert.Equal(50, dir.Names().Count(n => n.EndsWith("xxx")));
                // After the rule-limit message come the file-limit notice and then the all-success
                // summary for 50 files.
                Assert.Equal(new[] { string.Format(Common.GetString("Message_NoRegLimits"), 50), string.Format(Common.GetString("Message_BatchMessageAllSuccess"), 50) },
                    ui.Messages.Skip(1).ToArray());
            }
        }
    }
}
