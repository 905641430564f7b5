/*
 * Drives the main window's rule-template features through Ui: saving the current rules under a
 * name, the order and tooltips of the template list, importing, deleting, and the use count that a
 * rename raises. Most tests first write RuleTemplate.xml beside the program with WriteTemplates.
 * The save test starts without writing it and builds its template through the dialogs. Every test
 * reads the file back with Template to check what the program stored. Answers to dialogs are
 * queued on Ui before the click that opens them, in the order the dialogs appear. Ui's Dispose
 * deletes the file, so no test sees another's templates.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FileRenameAssistant.BaseData;
using FileRenameAssistant.CommonOperate;
using Xunit;

namespace FileRenameAssistant.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// The template store that the main window loads when it opens. This field's name hides
        /// System.IO.File, so file calls in this class spell out System.IO.File.
        /// </summary>
        private static readonly string File = Path.Combine(Application.StartupPath, "RuleTemplate.xml");

        /// <summary>Writes RuleTemplate.xml: each template as name, use count, and its rules' texts.</summary>
        private static void WriteTemplates(params object[][] templates)
        {
            // Each template array is {name, use count, rule option texts}. Every rule is a
            // file-part string rename whose RenameOption is the given text, so imported or saved
            // rules can be told apart by that text. The use count is also written into
            // LastAccessDate, which the tooltip test reads back.
            string xml = "<RuleTemplate>" + string.Concat(templates.Select(t =>
                string.Format("<Template UseCount=\"{1}\" TemplateName=\"{0}\" TemplateRemark=\"about {0}\" LastAccessDate=\"2020-01-0{1} 10:00:00\"><RuleList>{2}</RuleList></Template>",
                    t[0], t[1], string.Concat(((string[])t[2]).Select(r => "<Rule><RenamePart>filePart</RenamePart><RenameMethod>RenameNumber</RenameMethod><RenameType>RenameString</RenameType><RenameOption>" + r + "</RenameOption></Rule>")))))
                + "</RuleTemplate>";
            // Overwrites any earlier store, so the test starts from exactly these templates.
            System.IO.File.WriteAllText(File, xml);
        }

        private static XmlNode Template(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(File);
            // The file is loaded again on each call, so this sees what the program last wrote. It
            // returns null when no template has that name, which the delete test relies on. The
            // name goes into the XPath unescaped, so it must hold no single quote.
            return doc.SelectSingleNode("RuleTemplate/Template[@TemplateName='" + name + "']");
        }

        /// <summary>
        /// Answers the template name dialog by filling name and remark and clicking Confirm, so the
        /// dialog's own checks run, as the name of only spaces shows.
        /// </summary>
        private static Action<TemplateInfoForm> Confirm(string name, string remark = "")
        {
            return f =>
            {
                f.Controls["textBoxTemplateName"].Text = name;
                f.Controls["textBoxTemplateRemark"].Text = remark;
                ((Button)f.Controls["buttonConfirm"]).PerformClick();
            };
        }

        private static string[] Listed(Ui ui)
        {
            ListBox list = ui.Control<ListBox>("listBoxRuleTemplate");
            // GetItemText gives the strings as the list box displays them, whatever objects the
            // items are.
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        [Fact]
        public void SaveAsksForANameAndAsksBeforeReplacing()
        {
            using (Ui ui = new Ui())
            {
                // With no rules yet, saving shows only the message asking for rules and opens no
                // name dialog.
                ui.Click("buttonRuleSave");
                Assert.Equal(new[] { Common.GetString("Message_ChooseAddTemplate") }, ui.Messages);

                RenameTests.AddRule(ui, "filePart", "RenameNumber", "RenameString", "textBoxString", "_a");
                // The queue follows the dialogs: the name of only spaces is refused with a message
                // box, answered OK, and then the name dialog comes again and gets a real name. So
                // CannotNull is the second message, after ChooseAddTemplate.
                ui.Then(Confirm("  ")).Reply(DialogResult.OK).Then(Confirm("Mine", "first"));
                ui.Click("buttonRuleSave");
                Assert.Equal(Common.GetString("CannotNull"), ui.Messages[1]);
                Assert.Equal(new[] { "Mine" }, Listed(ui));
                Assert.Equal("first", Template("Mine").Attributes["TemplateRemark"].Value);

                RenameTests.AddRule(ui, "filePart", "RenameNumber", "RenameString", "textBoxString", "_b");
                // Saving under an existing name asks Override. No returns to the name dialog,
                // which is then cancelled, so the stored template keeps its single rule.
                ui.Then(Confirm("Mine")).Reply(DialogResult.No).Then<TemplateInfoForm>(f => ((Button)f.Controls["buttonCancel"]).PerformClick());
                ui.Click("buttonRuleSave");
                Assert.Equal(Common.GetString("Override"), ui.Messages[2]);
                Assert.Equal(1, Template("Mine").SelectNodes("RuleList/Rule").Count);

                // Yes replaces the template in place: the list still holds one Mine, now with both
                // rules in order and the new remark.
                ui.Then(Confirm("Mine", "second")).Reply(DialogResult.Yes);
                ui.Click("buttonRuleSave");
                Assert.Equal(new[] { "Mine" }, Listed(ui));
                Assert.Equal(new[] { "_a", "_b" }, MyRuleTemplate.GetRuleList("Mine").Select(r => r.RenameOption).ToArray());
                Assert.Equal("second", Template("Mine").Attributes["TemplateRemark"].Value);
            }
        }

        [Fact]
        public void TheListShowsTheMostUsedFirstAndATipForEachTemplate()
        {
            // Written out of use-count order, so the order checked next comes from the program
            // sorting by count, highest first.
            WriteTemplates(new object[] { "Once", 1, new string[0] }, new object[] { "Often", 10, new string[0] }, new object[] { "Twice", 2, new string[0] });
            using (Ui ui = new Ui())
            {
                Assert.Equal(new[] { "Often", "Twice", "Once" }, Listed(ui));

                ListBox list = ui.Control<ListBox>("listBoxRuleTemplate");
                System.Drawing.Rectangle second = list.GetItemRectangle(1);
                // OnMouseMove is protected, so reflection raises it with a point just inside the
                // second item's rectangle, as a real mouse move there would.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.None, 0, second.X + 2, second.Y + 2, 0) });
                // ToolTip keeps its window in a private field; that window's Text is the tip now
                // shown.
                Control tip = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui.Field<ToolTip>("toolTip"));
                // The tip is built from the hovered template's name, remark, use count and last
                // access time, here those written for Twice.
                Assert.Equal(string.Format(Common.GetString("ToolTip_RuleTemplate"), "Twice", "about Twice", "2", "2020-01-02 10:00:00"), tip.Text);
            }
        }

        [Fact]
        public void ImportAsksFirstAndUnregisteredTakesOnlyThreeRules()
        {
            // Four rules are stored, so the limit of three for an unregistered program can be
            // seen.
            WriteTemplates(new object[] { "Four", 1, new[] { "1", "2", "3", "4" } });
            using (Ui ui = new Ui())
            {
                RenameTests.AddRule(ui, "filePart", "RenameNumber", "RenameString", "textBoxString", "_mine");
                BindingSource rules = ui.Field<BindingSource>("myRuleBindingSource");
                // Import first asks before replacing the current rules; No keeps the existing
                // rule.
                ui.Reply(DialogResult.No);
                ui.Click("btnImportRuleTemplate");
                Assert.Equal(new[] { "_mine" }, rules.Cast<MyRule>().Select(r => r.RenameOption).ToArray());

                // Yes replaces the rules, but unregistered only the first three are taken and a
                // third message reports the limit.
                ui.Reply(DialogResult.Yes);
                ui.Click("btnImportRuleTemplate");
                Assert.Equal(new[] { "1", "2", "3" }, rules.Cast<MyRule>().Select(r => r.RenameOption).ToArray());
                Assert.Equal(new[] { Common.GetString("Message_ImportTemplate"), Common.GetString("Message_ImportTemplate"), string.Format(Common.GetString("Message_NoRegRuleLimit"), 3) }, ui.Messages);
                // After an import, the rule group's caption carries the template's name.
                Assert.Equal(Common.GetString("Group_PreviewAndRules") + string.Format(Common.GetString("Group_PreviewAndRulesTemplateName"), "Four"),
                    ui.Control<GroupBox>("groupBoxRuleList").Text);
            }
        }

        [Fact]
        public void DeleteRemovesTheTemplateAfterTheWarning()
        {
            // Kept has the higher use count, so it lists first and index 1 selects Old.
            WriteTemplates(new object[] { "Old", 1, new[] { "x" } }, new object[] { "Kept", 2, new[] { "y" } });
            using (Ui ui = new Ui())
            {
                ui.Control<ListBox>("listBoxRuleTemplate").SelectedIndex = 1;
                // No at the delete warning keeps both templates.
                ui.Reply(DialogResult.No);
                ui.Click("btnDeleteRuleTemplate");
                Assert.Equal(new[] { "Kept", "Old" }, Listed(ui));

                ui.Reply(DialogResult.Yes);
                ui.Click("btnDeleteRuleTemplate");
                Assert.Equal(new[] { "Kept" }, Listed(ui));
                // Old is gone from the file as well as from the list.
                Assert.Null(Template("Old"));
                Assert.Equal(new[] { Common.GetString("Message_DelTemplate"), Common.GetString("Message_DelTemplate") }, ui.Messages);
            }
        }

        [Fact]
        public void StartRenameWithAnImportedTemplateRaisesItsUseCountAndLastUse()
        {
            // Use count 1 before renaming, so a single run should make it 2.
            WriteTemplates(new object[] { "Used", 1, new[] { "_u" } });
            using (TempDir dir = new TempDir("a.txt"))
            using (Ui ui = new Ui(dir.Path))
            {
                ui.Click("btnImportRuleTemplate");
                // Taken one second early because the stored time has whole seconds; the check
                // allows one more second of margin.
                DateTime before = DateTime.Now.AddSeconds(-1);
                ui.Click("buttonStartRename");
                // The imported rule adds its text to the file name before the extension.
                Assert.Equal(new[] { "a_u.txt" }, dir.Names());
                Assert.Equal("2", Template("Used").Attributes["UseCount"].Value);
                Assert.True(DateTime.ParseExact(Template("Used").Attributes["LastAccessDate"].Value, "yyyy-MM-dd HH:mm:ss", null) >= before.AddSeconds(-1));
            }
        }
    }
}
