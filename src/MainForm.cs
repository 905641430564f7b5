/*
 * Drives a batch file-renaming window: files are loaded into a DataTable-backed list, the user
 * builds an ordered list of rename rules, previews the resulting names, then renames the files on
 * disk and can undo the last run. Files arrive from the add dialogs or from folder arguments on
 * the command line, and background workers load them while the grid is bound to an empty copy of
 * the table. A separate worker computes the preview and writes each new name into the FileRename
 * column, and each rule after the first starts from the previous rule's output. Starting a rename
 * reruns that same preview worker with a swapped completion handler, so the disk moves happen on
 * the UI thread only after the names have been refreshed. Rule lists are saved to and loaded from
 * templates through MyRuleTemplate, checkbox options are persisted in appSettings, and a version
 * check runs in the background at load.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Net;
using System.Xml;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using FileRenameAssistant.BaseData;
using FileRenameAssistant.CommonOperate;
using FileRenameAssistant.Mp3;

namespace FileRenameAssistant
{
    public class MainForm : System.Windows.Forms.Form
    {
        //No reg,can handle 50 files or less
        private static readonly int NO_REG_FILE_COUNT = 50;
        /// <summary>
        /// Cap on the number of rules while regFlag is false; both adding a rule by hand and
        /// importing a template stop at this count.
        /// </summary>
        private static readonly int NO_REG_RULE_COUNT = 3;
        /// <summary>
        /// Shown to the user in the Message_NoFileChars text; CheckChar's regex rejects this same
        /// set of characters.
        /// </summary>
        private static readonly string NO_FILE_CHARS = @"\/*?:""<>|";
        /// <summary>
        /// Command-line arguments kept until MainForm_Load hands them to OperateParam, after the
        /// tables and combo boxes exist.
        /// </summary>
        private string[] args;
        /// <summary>
        /// Name of the template currently loaded or saved, with its remark on the next line; empty
        /// means no template, which skips the use-count update on rename and drops the name from
        /// the rule-list title.
        /// </summary>
        private string templateName = string.Empty;
        private string templateRemark = string.Empty;
        /// <summary>
        /// Backing table of listBoxRuleTemplate; import, delete and the tooltip all index its Rows
        /// by the list box position, so both must come from the same GetTemplateList call.
        /// </summary>
        private DataTable dtRuleTemplate = null;//Rule sample

        protected DataTable dtOption = new DataTable();
        // Add files data table
        private DataTable dtFileList = new DataTable();
        // Add files filter dataview
        private DataView dvFileList = null;
        /// <summary>
        /// One row per file moved in the latest rename run, added as the old and new full paths; it
        /// is cleared when a new run starts and read by the undo button.
        /// </summary>
        private DataTable dtFileRenameRecord = new DataTable();
        //register flag
        private static bool regFlag = false;
        /// <summary>
        /// The server base comes from the ServerUrl appSetting when present, otherwise Deploy set
        /// to "1" selects the first built-in base and any other value the second; the fields below
        /// all derive from it.
        /// </summary>
        private static readonly string SERVER_IP = ConfigurationManager.AppSettings.Get("ServerUrl") ?? (ConfigurationManager.AppSettings.Get("Deploy") == "1"
            ? "http://www.downloads.example/Soft"
            : "http://203.0.113.10/Soft");
        private static readonly string SERVER_URL = SERVER_IP + "/FileRenameAssist";
        /// <summary>
        /// Opened through the shell when an update check or auto-upgrade launch fails and the user
        /// agrees.
        /// </summary>
        private readonly string NEWEST_SETUP_ZIP = string.Concat(SERVER_IP, "/FileRenameAssistantTool.zip");    
        /// <summary>
        /// Fetched by both AutoUpgradeCheck overloads; its root element must carry a currentVersion
        /// attribute.
        /// </summary>
        private readonly string SERVER_VERSION_URL = SERVER_URL + "/VersionInfo.xml";
        private readonly string SERVER_HELP_URL = SERVER_IP + @"/FileRenameAssist/FileRename-Help-Soft.html";
        //current processing dir
        private string currentDir = string.Empty;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxFileList;
        private System.Windows.Forms.OpenFileDialog openFileDialogAddFiles;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogAddDir;
        private System.Windows.Forms.GroupBox groupBoxGenerateRules;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxRenameMethod;
        private System.Windows.Forms.ComboBox comboBoxRenamePart;
        private System.Windows.Forms.ComboBox comboBoxRenameType;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label labelOption;
        private System.Windows.Forms.GroupBox groupBoxDigit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioButtonAdd;
        private System.Windows.Forms.RadioButton radioButtonSubtration;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButtonPad;
        private System.Windows.Forms.RadioButton radioButtonNoPad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBoxString;
        private System.Windows.Forms.TextBox textBoxPadChar;
        private System.Windows.Forms.TextBox textBoxPadLength;
        private System.Windows.Forms.TextBox textBoxValueExtent;
        private System.Windows.Forms.TextBox textBoxValueStart;
        private System.Windows.Forms.GroupBox groupBoxRuleList;
        private System.Windows.Forms.GroupBox groupBoxRuleSet;
        private System.Windows.Forms.Panel panelRuleOptionGroup;
        private System.Windows.Forms.DataGridView dataGridViewFileList;
        private System.Windows.Forms.Button buttonAddRule;
        private System.Windows.Forms.DataGridView dataGridViewRuleList;
        private System.Windows.Forms.BindingSource myRuleBindingSource;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.TextBox textBoxString;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonStartRename;
        private System.Windows.Forms.Button buttonUndoRename;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddFiles;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddDir;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileOrderUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileOrderDown;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileReOrderByName;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileSelectAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileSelectRevert;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileRemoveSelect;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileRemoveAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonFileMove;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.Button buttonUpdateRule;
        private System.Windows.Forms.Panel panelRuleList;
        private System.Windows.Forms.Button buttonRuleUp;
        private System.Windows.Forms.Button buttonRuleDown;
        private System.Windows.Forms.Button buttonRuleDelete;
        private System.Windows.Forms.Button buttonRuleSave;
        private System.Windows.Forms.GroupBox groupBoxCommonRule;
        private System.Windows.Forms.ToolStripLabel labelCurrentFileInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileSizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileAttributeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accessDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox groupBoxMainOperate;
        private System.Windows.Forms.ListBox listBoxRuleTemplate;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.GroupBox groupBoxStringReplace;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxOriString;
        private System.Windows.Forms.TextBox textBoxReplaceString;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnDeleteRuleTemplate;
        private System.Windows.Forms.Button btnImportRuleTemplate;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonRuleEdit;
        private System.Windows.Forms.GroupBox groupBoxFileFilter;
        private System.Windows.Forms.CheckBox checkBoxCase;
        private System.Windows.Forms.CheckBox checkBoxInclude;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.Button buttonFileFilter;
        private System.Windows.Forms.CheckBox checkBoxContextMenu;
        private System.Windows.Forms.CheckBox checkBoxIncludeChildDir;
        private System.Windows.Forms.GroupBox groupBoxSystemOption;
        private System.Windows.Forms.Button buttonWebHome;
        private System.Windows.Forms.Button buttonAutoUpdate;
        private System.Windows.Forms.CheckBox checkBoxExitConfirm;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridViewTextBoxColumn renamePartDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn renameMethodDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn renameTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn renameOptionDataGridViewTextBoxColumn;
        private ProgressControls.ProgressIndicator progressIndicator;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVersionCheck;
        private System.Windows.Forms.GroupBox groupBoxMP3;
        private System.Windows.Forms.ComboBox comboBoxMP3;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMp3Edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSingle;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMulti;
        private System.ComponentModel.BackgroundWorker backgroundWorkerAddFiles;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRenamePreview;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileRename;
        private System.Windows.Forms.DataGridViewTextBoxColumn ErrorFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OpResult;

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="args"></param>
        public MainForm(string[] args)
        {
            //set culture info
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ConfigurationManager.AppSettings.Get("LanguageSetting"));
            this.args = args;
            // The UI culture is set above before the designer code runs, because
            // ComponentResourceManager looks resources up for the current UI culture; a missing
            // LanguageSetting makes the CultureInfo constructor throw.
            InitializeComponent();
        }

        /// <summary>
        /// The order here matters: tables exist before the grid binds them, ListBaseData is filled
        /// before the combo boxes read its dictionaries, the template file is generated before the
        /// list is read, regFlag is known before the title is built, and command-line folders are
        /// added last.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //init file data tables
            Common.InitFileDataTable(dtFileList);
            // Gives the record table its columns before any rename adds rows to it.
            Common.InitFileRenameRecordDataTable(dtFileRenameRecord);
            // The grid is bound to the default view rather than the table so that FileFilterOp's
            // RowFilter hides rows, and preview and rename walk the same filtered view.
            dvFileList = dtFileList.DefaultView;
            // SuspendFileListArea and ResumeFileListArea swap this binding while workers write
            // into dtFileList.
            this.dataGridViewFileList.DataSource = this.dvFileList;
            //init rule data tables
            ListBaseData.InitData();
            // Selection changes raised while these lists are filled run the rename method handler,
            // which in turn fills the rename type list.
            Common.InitListControl(this.comboBoxRenamePart, ListBaseData.DictRenamePart);
            Common.InitListControl(this.comboBoxRenameMethod, ListBaseData.DictRenameMethod);
            Common.InitListControl(this.comboBoxMP3, ListBaseData.DictMP3);
            //load rule template
            MyRuleTemplate.GenerateRuleTemplateFile();
            // Reads the templates back after GenerateRuleTemplateFile so the list box has a file
            // to read from.
            ReadRuleTemplateListAndDisplay();
            //load system option
            LoadSystemOption();
            //check register
            if (!File.Exists(Path.Combine(Application.StartupPath, "EncryptNumber.ini")))
            {
                // With no registration file the program stays in the limited mode checked by the
                // rule and file caps.
                regFlag = false;
            }
            else
            {
                // regFlag is static, so the result is shared by any other MainForm in the process.
                regFlag = Common.RegisterCheck();
            }

            //set title
            string strTitle = Common.GetString("Form_Text");
            // The title template takes the registration text as its first argument and
            // Common.PROGRAM_VERSION as its second.
            string strReg = string.Empty;
            if (regFlag)
            {
                this.buttonRegister.Text = Common.GetString("Register");
                strReg = Common.GetString("Registered");
                this.buttonRegister.ForeColor = Color.Blue;
            }
            else
            {
                strReg = Common.GetString("Unregister");
                this.buttonRegister.Text = Common.GetString("BuyNow");
                this.buttonRegister.ForeColor = Color.Red;
            }
            // Example: a title template of "Renamer {0} {1}" with the unregistered text and
            // version 2.1 yields that text and number in those slots.
            this.Text = string.Format(strTitle, strReg, Common.PROGRAM_VERSION);
            //check selected dir/files
            this.OperateParam(this.args); 
            //bind single and multi edit event
            toolStripMenuItemSingle.Click += new EventHandler(toolStripMenuItemSingle_Click);
            // Handlers for the MP3 context menu items are attached here instead of in
            // InitializeComponent, once per load.
            toolStripMenuItemMulti.Click += new EventHandler(toolStripMenuItemMulti_Click);
            //check for a new version
            this.backgroundWorkerVersionCheck.RunWorkerAsync();
        }

        /// <summary>
        /// Params operate
        /// </summary>
        /// <param name="args"></param>
        public void OperateParam(string[] args)
        {
            // An empty array, as when started without arguments, leaves the list untouched.
            if (args.Length > 0)
            {
                StringBuilder sb = new StringBuilder();
                string dirs = string.Empty;
                int j = 0;
                //with sub dir
                if (args[0] == "-s")
                {
                    // Setting Checked raises CheckedChanged, which writes includeChildDir back to
                    // the configuration file, so a "-s" launch also changes the saved option.
                    this.checkBoxIncludeChildDir.Checked = true;
                    j = 1;
                }
                else
                {
                    this.checkBoxIncludeChildDir.Checked = false;
                }

                // Starts after "-s" when it was given; each remaining argument is a folder path
                // followed by the separator.
                for (int i = j; i < args.Length; i++)
                {
                    sb.Append(args[i]).Append("|");
                }
                // Example: arguments "-s", "dirA", "dirB" give "dirA|dirB|"; the trailing
                // separator is dropped by RemoveEmptyEntries in backgroundWorker_DoWork.
                dirs = sb.ToString();
                this.AddDirs(dirs);
            }
        }

        /// <summary>
        /// Confirm exit when the exit confirm option is set.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // DialogResult.OK is set by the register and upgrade paths before they call Close, so
            // those exits skip the question.
            if (this.checkBoxExitConfirm.Checked && this.DialogResult != DialogResult.OK)
            {
                if (Notify.Question(Common.GetString("ConfirmClosing")) == DialogResult.No)
                {
                    e.Cancel = true;
                 }
            }
        }

        private void comboBoxRenameMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue must be non-null here; this runs whenever the method list selection
            // changes, including while it is first filled.
            string selectValue = comboBoxRenameMethod.SelectedValue.ToString();
            switch (selectValue)
            {
                // Both number-style methods need a type choice, so the type list is refilled with
                // the full set of rename types.
                case "RenameFile":
                case "RenameNumber":
                    this.panelRuleOptionGroup.Enabled = true;
                    this.comboBoxRenameType.Enabled = true;
                    Common.InitListControl(comboBoxRenameType, ListBaseData.DictRenameType);
                    break;
                // Replacement needs only the two string boxes, so the type combo is disabled and
                // the replace group is shown directly.
                case "ReplaceFile":
                    this.panelRuleOptionGroup.Enabled = true;
                    this.comboBoxRenameType.Enabled = false;
                    Common.SetGroupBoxVisible(this.panelRuleOptionGroup, "groupBoxStringReplace");
                    break;
                // These methods take no options; the empty option list keeps
                // comboBoxRenameType.SelectedValue a value GenerateRule can read.
                case "RenameString":
                case "UpperCase":
                case "LowerCase":
                    this.panelRuleOptionGroup.Enabled = false;
                    this.comboBoxRenameType.Enabled = false;
                    Common.InitListControl(comboBoxRenameType, ListBaseData.DictEmptyOption);
                    break;
            }
        }

        private void comboBoxRenameType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is null while the list is being refilled or empty, so it is mapped to
            // an empty string that matches no case.
            string selectValue = comboBoxRenameType.SelectedValue == null ?
                string.Empty : comboBoxRenameType.SelectedValue.ToString();
            switch (selectValue)
            {
                case "RenameNumber":
                    Common.SetGroupBoxVisible(this.panelRuleOptionGroup, "groupBoxDigit");
                    break;
                case "RenameString":
                    Common.SetGroupBoxVisible(this.panelRuleOptionGroup, "groupBoxString");
                    break;
                case "RenameMp3File":
                    Common.SetGroupBoxVisible(this.panelRuleOptionGroup, "groupBoxMP3");
                    break;
            }
        }

        private void radioButtonNoPad_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetPadInfoEnable();
        }

        private void radioButtonPad_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetPadInfoEnable();
        }

        /// <summary>
        /// Enable or disable pad info by pad option
        /// </summary>
        private void SetPadInfoEnable()
        {
            // Pad length and pad character only matter for the "pad" option, and
            // GenerateRenameOption validates them only when radioButtonPad is checked.
            if (this.radioButtonNoPad.Checked)
            {
                this.textBoxPadLength.Enabled = false;
                this.textBoxPadChar.Enabled = false;
            }
            else
            {
                this.textBoxPadLength.Enabled = true;
                this.textBoxPadChar.Enabled = true;
            }
        }

        private void buttonAddRule_Click(object sender, System.EventArgs e)
        {
            // Example: unregistered with three rules already listed, the fourth add shows the
            // limit message and adds nothing.
            if (!regFlag && this.dataGridViewRuleList.Rows.Count >= MainForm.NO_REG_RULE_COUNT)
            {
                this.ShowNoRegRuleLimit();
                return;
            }
            // GenerateRule returns null after it has shown the validation error, so nothing is
            // added on bad input.
            MyRule myRule = this.GenerateRule();
            if (null != myRule)
            {
                this.myRuleBindingSource.Add(myRule);
            }
        }

        /// <summary>
        /// update current selected rule
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUpdateRule_Click(object sender, System.EventArgs e)
        {
            // The rule grid has MultiSelect off, so at most one row is selected.
            if (this.dataGridViewRuleList.SelectedRows.Count == 0)
            {
                Notify.Information(Common.GetString("PleaseSelectModifyObject"));
                return;
            }
            // Updating goes through the same validation as adding; on failure the selected rule is
            // left as it was.
            MyRule myRule = this.GenerateRule();
            if (null != myRule)
            {
                // Replacing the item at the same index keeps the rule's place in the order preview
                // applies them.
                this.myRuleBindingSource[this.dataGridViewRuleList.SelectedRows[0].Index] = myRule;
            }
        }

        /// <summary>
        /// Create rule info
        /// </summary>
        /// <returns></returns>
        private MyRule GenerateRule()
        {
            // Validation in GenerateRenameOption throws with a localized message after focusing
            // the bad box; the catch turns that into an error dialog and a null result.
            try
            {
                // The three combo values are the keys that RenamePreview and SetRuleEdit switch
                // on, not display text.
                string renamePart = comboBoxRenamePart.SelectedValue.ToString();
                string renameMethod = comboBoxRenameMethod.SelectedValue.ToString();
                string renameType = comboBoxRenameType.SelectedValue.ToString();
                string renameOption = this.GenerateRenameOption(renameMethod, renameType);

                MyRule myRule = new MyRule(
                    renamePart,
                    renameMethod,
                    renameType,
                    renameOption);

                return myRule;
            }
            catch (Exception ex)
            {
                // Any exception, including a null SelectedValue, is reported this way instead of
                // escaping the click handler.
                Notify.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Generate rename rule option setting
        /// </summary>
        /// <param name="renameMethod"></param>
        /// <param name="renameType"></param>
        /// <returns></returns>
        private string GenerateRenameOption(string renameMethod, string renameType)
        {
            // The option string is a list of fields joined by MyRule.SPLIT_OPTION_CHAR;
            // RenamePreview and SetRuleEdit split it back by position, so the field order here is
            // a contract.
            StringBuilder sb = new StringBuilder();
            // Methods not listed, such as UpperCase and LowerCase, produce an empty option string.
            switch (renameMethod)
            {
                //number : 1,2,...
                //number pad : 001,002,...
                case "RenameFile":
                case "RenameNumber":
                    // Number rules produce start, sign, step, pad flag, and for "pad" also length
                    // and character.
                    if ("RenameNumber" == renameType)
                    {
                        try
                        {
                            // The conversions only validate; the trimmed text itself is what gets
                            // stored below.
                            Convert.ToInt32(this.textBoxValueStart.Text.Trim());
                        }
                        catch
                        {
                            this.textBoxValueStart.Focus();
                            this.textBoxValueStart.SelectAll();
                            throw new Exception(Common.GetString("Message_NumberInputError"));
                        }
                        try
                        {
                            Convert.ToInt32(this.textBoxValueExtent.Text.Trim());
                        }
                        catch
                        {
                            this.textBoxValueExtent.Focus();
                            this.textBoxValueExtent.SelectAll();
                            throw new Exception(Common.GetString("Message_ExtentInputError"));
                        }
                        try
                        {
                            // Pad length is parsed only when padding is chosen, so a leftover bad
                            // value is ignored for "noPad".
                            if (this.radioButtonPad.Checked)
                            {
                                Convert.ToInt32(this.textBoxPadLength.Text.Trim());
                            }
                        }
                        catch
                        {
                            this.textBoxPadLength.Focus();
                            this.textBoxPadLength.SelectAll();
                            throw new Exception(Common.GetString("Message_LengthInputError"));
                        }
                        // The pad character must be exactly one character because RenamePreview
                        // converts it with Convert.ToChar.
                        if (this.radioButtonPad.Checked && this.textBoxPadChar.Text.Length != 1)
                        {
                            this.textBoxPadChar.Focus();
                            this.textBoxPadChar.SelectAll();
                            throw new Exception(Common.GetString("Message_PadCharError"));
                        }
                        // The pad character goes into the option string and into file names, so it
                        // may not be one of the reserved file name characters.
                        this.CheckChar(this.textBoxPadChar,Common.GetString("Message_CutFlag"));
                        // Example: start 5, add, step 2, pad length 3, pad char 0 gives the six
                        // fields 5, +, 2, pad, 3, 0 joined by the split character.
                        sb.Append(this.textBoxValueStart.Text.Trim()).Append(MyRule.SPLIT_OPTION_CHAR);
                        string AddSubtration = this.radioButtonAdd.Checked ? "+" : "-";
                        sb.Append(AddSubtration).Append(MyRule.SPLIT_OPTION_CHAR);
                        sb.Append(this.textBoxValueExtent.Text.Trim()).Append(MyRule.SPLIT_OPTION_CHAR);
                        // For "noPad" the string ends after four fields, and RenamePreview reads
                        // fields four and five only when field three is "pad".
                        string pad = this.radioButtonNoPad.Checked ? "noPad" : "pad";
                        sb.Append(pad);
                        // Length and character are appended only for "pad", which is why index 4
                        // and 5 exist only in that case.
                        if ("pad" == pad)
                        {
                            sb.Append(MyRule.SPLIT_OPTION_CHAR);
                            sb.Append(this.textBoxPadLength.Text.Trim()).Append(MyRule.SPLIT_OPTION_CHAR);
                            sb.Append(this.textBoxPadChar.Text);
                        }
                    }
                    else if ("RenameString" == renameType)
                    {
                        // The fixed string becomes part of each file name, so reserved characters
                        // are refused here.
                        this.CheckChar(this.textBoxString, Common.GetString("Message_RenameString"));
                        sb.Append(this.textBoxString.Text);
                    }
                    else if ("RenameMp3File" == renameType)
                    {
                        // Stores the MP3 choice whose value RenamePreview turns into a "Get"
                        // method name on the tag readers.
                        sb.Append(this.comboBoxMP3.SelectedValue);
                    }
                    break;
                // Replacement stores the search text and the replacement as two fields; an empty
                // replacement is allowed and removes the search text from names.
                case "ReplaceFile":
                    //string replace
                    if (this.textBoxOriString.Text.Length == 0)
                    {
                        this.textBoxOriString.Focus();
                        throw new Exception(Common.GetString("Message_InputOriString"));
                    }
                    // The source and target strings are checked separately so the error message
                    // names the box at fault.
                    this.CheckChar(this.textBoxOriString, Common.GetString("Message_SourceString"));
                    this.CheckChar(this.textBoxReplaceString, Common.GetString("Message_DestiString"));
                    sb.Append(this.textBoxOriString.Text).Append(MyRule.SPLIT_OPTION_CHAR).Append(this.textBoxReplaceString.Text);
                    break;
            }

            // The empty string is returned for methods without options, and MyRule still stores
            // it.
            return sb.ToString();
        }

        /// <summary>
        /// check rename option info,file couldn't use these chars:(\/*?:"<>|)
        /// </summary>
        /// <param name="textBox"></param>
        private void CheckChar(TextBox textBox, string attr)
        {
            // The character class matches any one of backslash, slash, asterisk, question mark,
            // colon, double quote, angle brackets or pipe.
            Regex regex = new Regex(@"[\\/*?:""<>|]+");
            // An empty box has nothing to match, so it passes.
            if (regex.IsMatch(textBox.Text))
            {
                textBox.Focus();
                textBox.SelectAll();
                // The box is focused and selected before throwing so the user lands on the text to
                // correct.
                throw new Exception(string.Format(Common.GetString("Message_NoFileChars"), attr, NO_FILE_CHARS));
            }
        }

        /// <summary>
        /// Show no register info
        /// </summary>
        private void ShowNoRegInfo()
        {
            // The message template receives the file cap as its argument.
            Notify.Information(string.Format(Common.GetString("Message_NoRegLimits"), MainForm.NO_REG_FILE_COUNT));
        }

        /// <summary>
        /// Show no register rule limt info
        /// </summary>
        private void ShowNoRegRuleLimit()
        {
            // The message template receives the rule cap as its argument.
            Notify.Information(string.Format(Common.GetString("Message_NoRegRuleLimit"), MainForm.NO_REG_RULE_COUNT));
        }

        /// <summary>
        /// rename undo event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUndoRename_Click(object sender, System.EventArgs e)
        {
            //init foreground color
            foreach (DataGridViewRow row in this.dataGridViewFileList.Rows)
            {
                // Colors and result cells from the previous run are cleared before the undo
                // results are written.
                row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                row.Cells["OpResult"].Value = string.Empty;
                row.Cells["ErrorFlag"].Value = false;
            }
            // rows counts records, while successRows and errorRows count only records that reached
            // a matching list row or threw, so they need not add up to rows.
            int rows = this.dtFileRenameRecord.Rows.Count;
            int successRows = 0;
            int errorRows = 0;
            // Records are undone in the order they were written, which is the order files were
            // renamed.
            for (int i = 0; i < rows; i++)
            {
                try
                {
                    // FullName holds the path before renaming and NewFullName the path after, as
                    // added by RenamePreview_RunWorkerCompleted.
                    string oldFileName = this.dtFileRenameRecord.Rows[i]["FullName"].ToString();
                    string newFileName = this.dtFileRenameRecord.Rows[i]["NewFullName"].ToString();
                    // The FileInfo is built before the list search so its Name and FullName
                    // reflect the target after MoveTo.
                    FileInfo fi = new FileInfo(oldFileName);
                    // A linear scan of the whole table, not the filtered view, so rows hidden by
                    // the filter are found too.
                    for (int j = 0; j < this.dtFileList.Rows.Count; j++)
                    {
                        // Only the first row with an equal full path is updated, then the scan
                        // stops.
                        if (this.dtFileList.Rows[j]["FullName"].ToString() == oldFileName)
                        {
                            // MoveTo throws when the source is gone or the target exists; the
                            // catch below counts that as an error and the rest of the records
                            // still run.
                            fi.MoveTo(newFileName);
                            this.dtFileList.Rows[j]["FileName"] = fi.Name;
                            this.dtFileList.Rows[j]["FullName"] = fi.FullName;
                            this.dtFileList.Rows[j]["OpResult"] = Common.GetString("Message_UndoSuccess");
                            this.dtFileList.Rows[j]["ErrorFlag"] = false;
                            successRows++;
                            break;
                        }
                    }
                }
                catch
                {
                    // Failures are counted only; the row's OpResult is not written in this path.
                    errorRows++;
                }
            }
            // Committing the edits keeps later Select and RowState checks from seeing these
            // changes as pending.
            this.dtFileList.AcceptChanges();
            // The record table is not cleared here, but the button stays disabled until the next
            // successful rename enables it.
            this.buttonUndoRename.Enabled = false;
            string strMessage = string.Empty;
            // Example: three records, all moved, shows the all-success text with 3; with one
            // failure the other text gets 3, 2 and 1.
            if (errorRows == 0)
            {
                strMessage = string.Format(Common.GetString("Message_UndoMessageAllSuccess"), successRows);
            }
            else
            {
                strMessage = string.Format(Common.GetString("Message_UndoMessage"), rows, successRows, errorRows);
            }
            Notify.Information(strMessage);
        }

        /// <summary>
        ///Generate file count infomation
        /// </summary>
        private void GenerateCurrentFileInfo()
        {
            // Rows.Count counts the rows the grid shows, which is the filtered view, not the whole
            // table.
            string fileInfo = Common.GetString("FileInfo");
            fileInfo = string.Format(fileInfo, this.dataGridViewFileList.Rows.Count, this.dataGridViewFileList.SelectedRows.Count);
            this.labelCurrentFileInfo.Text = fileInfo;
        }

        /// <summary>
        /// Rename file preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPreview_Click(object sender, System.EventArgs e)
        {
            // Counts come from the grid, so a filter that hides every file also stops the preview.
            if (this.dataGridViewFileList.Rows.Count == 0)
            {
                Notify.Information(Common.GetString("PleaseFileSelect"));
                return;
            }
            // With no rules there is nothing to compute, so the worker is not started.
            if (this.dataGridViewRuleList.Rows.Count == 0)
            {
                Notify.Information(Common.GetString("PleaseSelectBulk"));
                return;
            }
            //init foreground color
            foreach (DataGridViewRow row in this.dataGridViewFileList.Rows)
            {
                row.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                row.Cells["FileRename"].Value = string.Empty;
            }
            // The grid is unbound before the worker starts, since RenamePreview writes FileRename
            // into the table from the worker thread.
            this.SuspendFileListArea();
            // RunWorkerAsync throws if the worker is still busy; the disabled buttons from
            // SuspendFileListArea keep a second start away.
            this.backgroundWorkerRenamePreview.RunWorkerAsync();
        }

        /// <summary>
        /// Generate new file names of all files by all rules
        /// </summary>
        private void RenamePreview()
        {
            // Rules run in list order; rule f reads the name rule f minus 1 left in FileRename, so
            // later rules build on earlier ones.
            int ruleIndex = this.dataGridViewRuleList.Rows.Count;
            for (int f = 0; f < ruleIndex; f++)
            {
                MyRule myRule = (MyRule)this.myRuleBindingSource[f];
                // The option fields are split once per rule and indexed by position as laid out by
                // GenerateRenameOption.
                string[] methodRulArr = myRule.RenameOption.Split(Convert.ToChar(MyRule.SPLIT_OPTION_CHAR));
                // RenameFile and RenameNumber share this branch; GenerateFileRename later decides
                // whether the option text goes before or after the existing part.
                if ("RenameFile" == myRule.RenameMethod || "RenameNumber" == myRule.RenameMethod)
                {
                    if ("RenameNumber" == myRule.RenameType)
                    {
                        // Start and step are read as 64-bit values, so value = start + extent * i
                        // has more room than the 32-bit checks done when the rule was made.
                        long start = Convert.ToInt64(methodRulArr[0]);
                        long extent = Convert.ToInt64(methodRulArr[2]);
                        // Subtraction is applied by negating the step once, before the file loop.
                        if (methodRulArr[1] == "-")
                        {
                            extent = -extent;
                        }
                        // Files are numbered by their position in the filtered view, so hiding or
                        // reordering rows changes each file's number.
                        for (int i = 0; i < this.dvFileList.Count; i++)
                        {
                            // Progress and cancellation are checked before each file, so a cancel
                            // leaves later files with the name from the previous rule or an empty
                            // one.
                            CalculateProgressPercent(f, i);
                            //check cancel pending status
                            if (this.backgroundWorkerRenamePreview.CancellationPending)
                            {
                                return;
                            }
                            // Example: start 5, step 2 with "+" gives 5, 7, 9 for files 0, 1, 2;
                            // with "-" it gives 5, 3, 1 and then negative numbers.
                            long value = start + extent * i;
                            string sValue = value.ToString();
                            //pad
                            if (methodRulArr[3] == "pad")
                            {
                                // PadLeft adds characters only when the text is shorter; example:
                                // 7 with length 3 and char 0 becomes "007", while 1234 stays
                                // "1234".
                                sValue = sValue.PadLeft(Convert.ToInt32(methodRulArr[4]), Convert.ToChar(methodRulArr[5]));
                            }
                            // Writes into the view's underlying row, which is the same DataRow the
                            // grid shows after ResumeFileListArea.
                            this.dvFileList[i].Row["FileRename"] = this.GenerateFileRename(myRule, i, f, sValue);
                        }
                    }
                    else if ("RenameString" == myRule.RenameType)
                    {
                        // The whole option string is the fixed text, so a string containing the
                        // split character is kept intact here.
                        string sValue = myRule.RenameOption;
                        for (int i = 0; i < this.dvFileList.Count; i++)
                        {
                            CalculateProgressPercent(f, i);
                            //check cancel pending status
                            if (this.backgroundWorkerRenamePreview.CancellationPending)
                            {
                                return;
                            }
                            this.dvFileList[i].Row["FileRename"] = this.GenerateFileRename(myRule, i, f, sValue);
                        }
                    }
                    else if ("RenameMp3File" == myRule.RenameType)
                    {
                        // The stored option is the suffix of a tag reader method name; a value X
                        // calls the method GetX.
                        string rType = myRule.RenameOption;
                        for (int i = 0; i < this.dvFileList.Count; i++)
                        {
                            CalculateProgressPercent(f, i);
                            //check cancel pending status
                            if (this.backgroundWorkerRenamePreview.CancellationPending)
                            {
                                return;
                            }
                            // An empty result makes the ID3v2 reader the fallback when there is no
                            // ID3v1 tag or its value is empty.
                            string result = string.Empty;
                            // A new tag reader is created for each file and rule; no reader is
                            // shared across files.
                            ID3V1X id3v1x = new ID3V1X(this.dvFileList[i]["FullName"].ToString());
                            //mp3 type1 rule process
                            if (id3v1x.HasTag)
                            {
                                // The method is found by name through reflection; GetMethod
                                // returns null when no such method exists, and Invoke on that null
                                // throws.
                                result = id3v1x.GetType().GetMethod("Get" + rType).Invoke(id3v1x, null).ToString();
                            }
                            //mp3 type2 rule process
                            if (result == string.Empty)
                            {
                                // Reached only when the ID3v1 step gave nothing, so an ID3v1 value
                                // takes precedence over the ID3v2 one.
                                ID3V2X id3v2x = new ID3V2X(this.dvFileList[i]["FullName"].ToString());
                                if (id3v2x.HasTag)
                                {
                                    result = id3v2x.GetType().GetMethod("Get" + rType).Invoke(id3v2x, null).ToString();
                                }
                            }
                            // With no tag at all, result stays empty and GenerateFileRename adds
                            // nothing, so the name from the previous step is kept.
                            this.dvFileList[i].Row["FileRename"] = this.GenerateFileRename(myRule, i, f, result);
                        }
                    }
                }
                else if ("ReplaceFile" == myRule.RenameMethod || "LowerCase" == myRule.RenameMethod || "UpperCase" == myRule.RenameMethod || "RenameString" == myRule.RenameMethod)
                {
                    // These methods work on the name text alone, so they do not call
                    // GenerateFileRename.
                    for (int i = 0; i < this.dvFileList.Count; i++)
                    {
                        CalculateProgressPercent(f, i);
                        //check cancel pending status
                        if (this.backgroundWorkerRenamePreview.CancellationPending)
                        {
                            return;
                        }
                        // Each branch below builds the whole new name into result, which replaces
                        // FileRename for this file.
                        string result = string.Empty;
                        string fileName = this.dvFileList[i]["FileName"].ToString();
                        // The first rule reads the file's current name; later rules read the name
                        // the previous rule produced.
                        if (f != 0)
                        {
                            fileName = this.dvFileList[i]["FileRename"].ToString();
                        }
                        // The name-only part and the extension are taken apart with Common helpers
                        // and joined back with a single dot below.
                        string fileNameOnly = Common.GetFileNameOnly(fileName);
                        string fileExtendOnly = Common.GetFileExtendOnly(fileName);
                        if (myRule.RenameMethod == "RenameString")
                        {
                            if (myRule.RenamePart == "filePart")//only file part
                            {
                                if (fileExtendOnly != string.Empty)
                                {
                                    result += "." + fileExtendOnly;
                                }
                            }
                            else
                            {
                                result = fileNameOnly;
                            }
                        }
                        else if (myRule.RenameMethod == "ReplaceFile")
                        {
                            // For the name part, each occurrence of the search text in the name is
                            // replaced and the extension is kept as it was.
                            if (myRule.RenamePart == "filePart")
                            {
                                // String.Replace is ordinal and case-sensitive; example: name
                                // "a_b_c" with "_" to "-" becomes "a-b-c".
                                result = fileNameOnly.Replace(methodRulArr[0], methodRulArr[1]);
                                if (fileExtendOnly != string.Empty)
                                {
                                    result += "." + fileExtendOnly;
                                }
                            }
                            else
                            {
                                // For the extension part only the extension changes; a file whose
                                // name part is empty ends up named by the new extension alone.
                                result = fileExtendOnly.Replace(methodRulArr[0], methodRulArr[1]);
                                if (fileNameOnly != string.Empty)
                                {
                                    result = fileNameOnly + "." + result;
                                }
                            }
                        }
                        else if (myRule.RenameMethod == "LowerCase" || myRule.RenameMethod == "UpperCase")
                        {
                            // Only the chosen part changes case, and the other part is appended or
                            // prefixed unchanged.
                            if (myRule.RenamePart == "filePart")
                            {
                                if (myRule.RenameMethod == "LowerCase")
                                {
                                    result = fileNameOnly.ToLower();
                                }
                                else
                                {
                                    result = fileNameOnly.ToUpper();
                                }
                                if (fileExtendOnly != string.Empty)
                                {
                                    result += "." + fileExtendOnly;
                                }
                            }
                            else
                            {
                                if (myRule.RenameMethod == "LowerCase")
                                {
                                    result = fileExtendOnly.ToLower();
                                }
                                else
                                {
                                    result = fileExtendOnly.ToUpper();
                                }
                                if (fileNameOnly != string.Empty)
                                {
                                    result = fileNameOnly + "." + result;
                                }
                            }
                        }
                        // This branch writes result directly, so an empty result clears
                        // FileRename.
                        this.dvFileList[i].Row["FileRename"] = result;
                    }
                }
            }
        }

        /// <summary>
        /// Joins optionPart with one part of the current name: RenameFile puts it in front of that
        /// part, any other method puts it after.
        /// </summary>
        private string GenerateFileRename(MyRule myRule, int fileIndex, int ruleIndex, string optionPart)
        {
            string result = string.Empty;
            // For the first rule the base is the current file name; later rules start from the
            // previous rule's FileRename, as in RenamePreview.
            string fileName = this.dvFileList[fileIndex]["FileName"].ToString();
            // ruleIndex is the rule's position in the list, not a count, so 0 always means the
            // first rule.
            if (ruleIndex != 0)
                fileName = this.dvFileList[fileIndex]["FileRename"].ToString();
            string fileNameOnly = Common.GetFileNameOnly(fileName);
            string fileExtendOnly = Common.GetFileExtendOnly(fileName);
            // Example with name part "photo" and extension "jpg": RenameFile with "005" gives
            // "005photo.jpg", RenameNumber gives "photo005.jpg".
            if (myRule.RenamePart == "filePart")
            {
                // RenameFile prefixes; RenameNumber, the other method that reaches here, appends.
                if (myRule.RenameMethod == "RenameFile")
                {
                    result = optionPart + fileNameOnly;
                }
                else
                {
                    result = fileNameOnly + optionPart;
                }
                if (fileExtendOnly != string.Empty)
                {
                    result += "." + fileExtendOnly;
                }
            }
            else
            {
                // For the extension part the same prefix or suffix rule applies to the extension;
                // example: "photo.jpg" with RenameNumber and "1" gives "photo.jpg1".
                if (myRule.RenameMethod == "RenameFile")
                {
                    result = optionPart + fileExtendOnly;
                }
                else
                {
                    result = fileExtendOnly + optionPart;
                }
                // When both the option and the extension are empty, the result stays empty and no
                // dot or name is added.
                if (result != string.Empty)
                {
                    result = fileNameOnly + "." + result;
                }
            }
            // The string returned is only a name; RenamePreview_RunWorkerCompleted joins it with
            // the file's directory.
            return result;
        }

        /// <summary>
        /// Process percent calculation
        /// </summary>
        /// <param name="ruleIndex"></param>
        /// <param name="fileIndex"></param>
        private void CalculateProgressPercent(int ruleIndex, int fileIndex)
        {
            // Progress counts steps across all rules: rule index times file count plus file index,
            // out of rules times files.
            int ruleCount = this.dataGridViewRuleList.Rows.Count;
            int fileCount = this.dvFileList.Count;
            // Only every hundredth step is reported, to keep ReportProgress calls and sleeps low
            // on large lists.
            if ((ruleIndex * fileCount + fileIndex) % 100 == 0)
            {
                // Example: 3 rules and 250 files give 750 steps; rule 1, file 50 is step 300,
                // reported as 300 * 100 / 750 = 40.
                int percent = (ruleIndex * fileCount + fileIndex) * 100 / (ruleCount * fileCount);
                this.backgroundWorkerRenamePreview.ReportProgress(percent);
                // The pause on each reported step slows the worker so the UI thread can draw the
                // progress control.
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// RenamePreview checks CancellationPending itself and returns early; setting e.Cancel
        /// afterwards marks the run as cancelled for the completion handler.
        /// </summary>
        private void backgroundWorkerRenamePreview_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.RenamePreview();
            // RenamePreview_RunWorkerCompleted relies on this to skip renaming after a cancelled
            // preview.
            e.Cancel = this.backgroundWorkerRenamePreview.CancellationPending;
        }

        private void backgroundWorkerRenamePreview_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the progress control can be set directly.
            progressIndicator.Percentage = e.ProgressPercentage;
        }

        private void backgroundWorkerRenamePreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the grid binding that SuspendFileListArea replaced, even when the preview
            // was cancelled.
            this.ResumeFileListArea();
        }

        /// <summary>
        /// Process button event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStartRename_Click(object sender, System.EventArgs e)
        {
            // Each run keeps only its own moves, so undo reverses the latest rename run only.
            this.dtFileRenameRecord.Rows.Clear();
            this.buttonUndoRename.Enabled = false;
            // These checks come before the worker starts, so an empty list or rule list leaves the
            // handlers unchanged.
            if (this.dataGridViewFileList.Rows.Count == 0)
            {
                Notify.Information(Common.GetString("PleaseFileSelect"));
                return;
            }
            if (this.dataGridViewRuleList.Rows.Count == 0)
            {
                Notify.Information(Common.GetString("PleaseSelectBulk"));
                return;
            }
            //update rule count and last access date
            if(this.templateName != string.Empty)
            {
                // The template's use count and access date are updated before renaming, and the
                // list is reread so its order reflects the new values.
                MyRuleTemplate.UpdateUseCountAndAccessDate(this.templateName);
                ReadRuleTemplateListAndDisplay();
            }

            // The preview must run first because renaming uses FileRename values that the worker
            // writes.
            this.SuspendFileListArea();
            // The normal completion handler is swapped for the rename handler so the disk moves
            // run on the UI thread after the fresh preview; a cancel through the progress control
            // also lands there.
            this.backgroundWorkerRenamePreview.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.backgroundWorkerRenamePreview_RunWorkerCompleted);
            this.backgroundWorkerRenamePreview.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.RenamePreview_RunWorkerCompleted);
            // The preview button reruns the same worker with the normal handler once the rename
            // handler has swapped it back.
            this.backgroundWorkerRenamePreview.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after the preview started by buttonStartRename; it swaps the
        /// handlers back first so the next plain preview uses the normal one.
        /// </summary>
        private void RenamePreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both swap lines run before any early return, so a cancelled or failed run also
            // restores the preview handler.
            this.backgroundWorkerRenamePreview.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerRenamePreview_RunWorkerCompleted);
            this.backgroundWorkerRenamePreview.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.RenamePreview_RunWorkerCompleted);
            //a cancelled or failed preview leaves no new names to rename by
            if (e.Cancelled || e.Error != null)
            {
                this.ResumeFileListArea();
                if (e.Error != null)
                {
                    Notify.Error(e.Error.Message);
                }
                return;
            }
            // total is what the summary reports; unregistered, it is capped at the file limit even
            // though more files are listed.
            int total = this.dvFileList.Count;
            int success = 0;
            int error = 0;
            // Example: 80 files unregistered gives total 50; the loop below renames indexes 0 to
            // 49 and stops at 50.
            if (!regFlag && MainForm.NO_REG_FILE_COUNT < total)
            {
                total = MainForm.NO_REG_FILE_COUNT;
            }
            // Walks the filtered view, so files hidden by the filter are not renamed.
            for (int i = 0;i<this.dvFileList.Count;i++)
            {
                // The limit message is shown once, when the loop reaches the cap, and the
                // remaining files are left untouched.
                if (!regFlag && i == MainForm.NO_REG_FILE_COUNT)
                {
                    this.ShowNoRegInfo();
                    break;
                }
                try
                {
                    // Each file is handled in its own try so one failure marks that row and the
                    // loop goes on.
                    string oldFileName = this.dvFileList[i]["FullName"].ToString();
                    FileInfo fi = new FileInfo(oldFileName);
                    // The new name is combined with the file's own directory, so a file can only
                    // be renamed where it already is.
                    string newFileName = Path.Combine(fi.DirectoryName,this.dvFileList[i]["FileRename"].ToString());
                    //the new name stays in the file's own folder
                    if (Path.GetFileName(this.dvFileList[i]["FileRename"].ToString()) != this.dvFileList[i]["FileRename"].ToString())
                    {
                        // A name that Path.GetFileName shortens contains a directory part, so it
                        // is refused with the reserved-character message instead of being moved.
                        throw new Exception(string.Format(Common.GetString("Message_NoFileChars"), this.dvFileList[i]["FileRename"], NO_FILE_CHARS));
                    }
                    // MoveTo throws when the target already exists or the name is invalid; the
                    // catch writes that message to the row.
                    fi.MoveTo(newFileName);
                    // The record is written only after the move succeeded, so undo sees only files
                    // that really moved.
                    this.dtFileRenameRecord.Rows.Add(new object[] { oldFileName, newFileName });

                    // The row now carries the new name and path, and FileRename is cleared so a
                    // second run needs a new preview.
                    this.dvFileList[i].Row["FileName"] = this.dvFileList[i]["FileRename"].ToString();
                    this.dvFileList[i].Row["FullName"] = newFileName;
                    this.dvFileList[i].Row["OpResult"] = Common.GetString("Message_BatchSuccess");
                    this.dvFileList[i].Row["ErrorFlag"] = false;
                    this.dvFileList[i].Row["FileRename"] = "";
                    success++;
                }
                catch (Exception ex)
                {
                    // The exception text is shown in the row, and ErrorFlag drives the red color
                    // set after rebinding.
                    this.dvFileList[i].Row["OpResult"] = ex.Message;
                    this.dvFileList[i].Row["ErrorFlag"] = true;
                    error++;
                }
            }
            // Commits the row edits made during the loop.
            this.dtFileList.AcceptChanges();
            // Undo is offered only when at least one file moved.
            if (success > 0)
            {
                this.buttonUndoRename.Enabled = true;
            }
            string strMessage = string.Empty;
            // Example: total 50 with 2 failures gives the mixed message with 50, 48 and 2.
            if (error == 0)
            {
                strMessage = string.Format(Common.GetString("Message_BatchMessageAllSuccess"), total);
            }
            else
            {
                strMessage = string.Format(Common.GetString("Message_BatchMessage"), total, success, error);
            }
            // The grid is rebound before the coloring pass, so the styles are set on the rows now
            // shown.
            this.ResumeFileListArea();
            //set failed rows color
            for (int i = 0; i < this.dataGridViewFileList.Rows.Count; i++)
            {
                // ErrorFlag is read from the hidden grid column bound to the table's ErrorFlag
                // field.
                if (Convert.ToBoolean(this.dataGridViewFileList.Rows[i].Cells["ErrorFlag"].Value))
                {
                    this.dataGridViewFileList.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
            // The summary appears after the grid has been rebound and colored.
            Notify.Information(strMessage);
        }

        /// <summary>
        /// Add dir event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddDir_Click(object sender, System.EventArgs e)
        {
            // Opens at the working directory, which backgroundWorker_DoWork sets to the last
            // folder added.
            this.folderBrowserDialogAddDir.SelectedPath = Environment.CurrentDirectory;
            if (this.folderBrowserDialogAddDir.ShowDialog() == DialogResult.OK)
            {
                // A single selected folder has no separator and is passed on as one entry.
                this.AddDirs(this.folderBrowserDialogAddDir.SelectedPath);
            }
        }

        /// <summary>
        /// Add dirs
        /// </summary>
        /// <param name="path"></param>
        private void AddDirs(string path)
        {
            // Grid unbinding and disabling happen before the worker starts, since ProcessDirectory
            // adds rows from the worker thread.
            this.SuspendFileListArea();
            // The argument is a separator-joined list of folders; RunWorkerAsync throws if this
            // worker is still busy.
            this.backgroundWorker.RunWorkerAsync(path);
        }
        #region add dir operate

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the string given to RunWorkerAsync in AddDirs.
            string path = e.Argument.ToString();
            // An empty argument adds nothing and the worker completes at once.
            if ((path != null) && (path != string.Empty))
            {
                // The pipe separates folders and empty entries are skipped, so trailing separators
                // from OperateParam are harmless.
                foreach (string dir in path.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Changing the process working directory also changes where the add dialogs
                    // open next time.
                    Environment.CurrentDirectory = dir;
                    // Folders are processed one after another; a cancel in one folder returns from
                    // ProcessDirectory, and the next folder still starts.
                    ProcessDirectory(dir);
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // currentDir is written by the worker and read here on the UI thread to show which
            // folder is being scanned.
            this.progressIndicator.Text = this.currentDir;
            this.progressIndicator.Percentage = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Rebinds the grid and updates the file count once the scan ends, whether cancelled or
            // not.
            this.ResumeFileListArea();
        }

        // Process all files in the directory passed in, recurse on any directories 
        // that are found, and process the files they contain.
        private void ProcessDirectory(string path)
        {
            //set current dir
            this.currentDir = path;
            // Only the files directly in this folder; subfolders are handled by the recursion
            // below.
            string[] fileArray = Directory.GetFiles(path);
            // Reused for each lookup in the loop below.
            DataRow[] drs = null;
            // Files are added in the order Directory.GetFiles returns them.
            for (int i = 0; i < fileArray.Length; i++)
            {
                // Progress is reported for the first file and every hundredth after it, and each
                // report pauses the worker briefly.
                if (i % 100 == 0)
                {
                    // Example: 250 files report 0 at i 0, 40 at i 100 and 80 at i 200, from (i +
                    // 1) * 100 / 250 in integer math.
                    int percent = (i + 1) * 100 / fileArray.Length;
                    this.backgroundWorker.ReportProgress(percent);
                    Thread.Sleep(50);
                }
                // Checked before each file, so a cancel keeps the rows already added.
                if (this.backgroundWorker.CancellationPending)
                {
                    return;
                }
                // FileInfo gives the name and the full path stored in the row.
                FileInfo fi = new FileInfo(fileArray[i]);
                // Single quotes are doubled for the filter syntax; example: a path with O'Brien is
                // matched as O''Brien.
                drs = this.dtFileList.Select(string.Format("FullName='{0}'", fi.FullName.Replace("'", "''")));
                // A path already in the table is skipped, so adding a folder twice does not
                // duplicate rows.
                if (drs.Length == 0)
                {
                    // The five values follow the column order set by Common.InitFileDataTable,
                    // with an empty new name, empty result and false error flag.
                    this.dtFileList.Rows.Add(new object[] {
					"",
					fi.Name,
					fi.FullName,
					"",
                    false
				});
                }
            }

            // Recurse into subdirectories of this directory after all files are process which is in current directory.
            if (this.checkBoxIncludeChildDir.Checked)
            {
                // Stops before listing subfolders when a cancel is pending.
                if (this.backgroundWorker.CancellationPending)
                {
                    return;
                }
                // Subfolders are processed depth-first after all of this folder's files.
                string[] subdirectoryEntries = Directory.GetDirectories(path);
                for (int i = 0; i < subdirectoryEntries.Length; i++)
                {
                    // Each recursive call updates currentDir, so the progress text follows the
                    // folder being scanned.
                    this.ProcessDirectory(subdirectoryEntries[i]);
                }
            }
        }
        #endregion

        #region addfiles

        /// <summary>
        /// Add files event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonAddFiles_Click(object sender, System.EventArgs e)
        {
            // Opens where the last folder was added and starts with no file name filled in.
            this.openFileDialogAddFiles.InitialDirectory = Environment.CurrentDirectory;
            this.openFileDialogAddFiles.FileName = string.Empty;
            // With RestoreDirectory false the dialog can leave the working directory at the folder
            // the user picked.
            this.openFileDialogAddFiles.RestoreDirectory = false;
            if (this.openFileDialogAddFiles.ShowDialog() == DialogResult.OK)
            {
                // FileNames holds every selected file because the dialog is set to Multiselect in
                // InitializeComponent.
                this.AddFiles(this.openFileDialogAddFiles.FileNames);
            }
        }

        private void AddFiles(string[] files)
        {
            this.SuspendFileListArea();
            // The file array itself is the worker argument and is cast back in the DoWork handler.
            this.backgroundWorkerAddFiles.RunWorkerAsync(files);
        }

        private void backgroundWorkerAddFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] files = (string[])e.Argument;
            // An empty selection adds nothing and the worker completes at once.
            if (files.Length > 0)
            {
                this.ProcessFiles(files);
            }
        }
        private void backgroundWorkerAddFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread with the percentage from ProcessFiles.
            this.progressIndicator.Percentage = e.ProgressPercentage;
        }

        private void backgroundWorkerAddFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Rebinds the grid and refreshes the file count after the files are added.
            this.ResumeFileListArea();
        }

        /// <summary>
        /// Adds each given path not already listed, with the same progress, pause, cancel and
        /// duplicate rules as ProcessDirectory.
        /// </summary>
        private void ProcessFiles(string[] files)
        {
            DataRow[] drs = null;
            for (int i = 0; i < files.Length; i++)
            {
                // Reports for the first file and every hundredth one; example: 150 files report 0
                // and 67.
                if (i % 100 == 0)
                {
                    int percent = (i + 1) * 100 / files.Length;
                    this.backgroundWorkerAddFiles.ReportProgress(percent);
                    Thread.Sleep(50);
                }
                if (this.backgroundWorkerAddFiles.CancellationPending)
                {
                    return;
                }
                FileInfo fi = new FileInfo(files[i]);
                // Quotes are doubled for the filter expression, as in ProcessDirectory.
                drs = this.dtFileList.Select(string.Format("FullName='{0}'", fi.FullName.Replace("'", "''")));
                if (drs.Length == 0)
                {
                    this.dtFileList.Rows.Add(new object[] {
					"",
					fi.Name,
					fi.FullName,
					"",
                    false
				});
                }
            }
        }
        #endregion

        /// <summary>
        /// Suspend file list
        /// </summary>
        private void SuspendFileListArea()
        {
            // Clone copies only the columns, so the grid shows an empty list and no longer reacts
            // to rows a worker adds to dtFileList.
            this.dataGridViewFileList.DataSource = this.dtFileList.Clone();
            // Disables the buttons and controls that could start another worker or change the list
            // during the run.
            this.SetFileListAreaEnable(false);
            this.progressIndicator.Visible = true;
            // Clicking the progress control is how the user cancels, through
            // progressIndicator_Click.
            this.progressIndicator.Start();
        }

        /// <summary>
        /// Resume file list
        /// </summary>
        private void ResumeFileListArea()
        {
            // Rebinding to the view shows all rows added or changed during the run at once.
            this.dataGridViewFileList.DataSource = this.dvFileList;
            this.progressIndicator.Stop();
            this.progressIndicator.Text = "";
            this.progressIndicator.Percentage = 0;
            this.progressIndicator.Visible = false;
            this.SetFileListAreaEnable(true);
            // The count reflects the rebound view, after any filter.
            this.GenerateCurrentFileInfo();
        }

        /// <summary>
        /// Set file list area enable or disable
        /// </summary>
        private void SetFileListAreaEnable(bool enabled)
        {
            // Preview and rename are locked together so the shared preview worker cannot be
            // started twice.
            this.buttonPreview.Enabled = enabled;
            this.buttonStartRename.Enabled = enabled;
            this.toolStrip.Enabled = enabled;
            this.groupBoxFileFilter.Enabled = enabled;
            this.groupBoxSystemOption.Enabled = enabled;
            this.dataGridViewFileList.Enabled = enabled;
        }
        /// <summary>
        /// Cancel progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void progressIndicator_Click(object sender, EventArgs e)
        {
            // Cancels only after the user confirms; the workers stop at their next
            // CancellationPending check.
            if(Notify.Question(Common.GetString("ConfirmCancelLoad")) == DialogResult.Yes)
            {

                // Each worker is checked separately, so whichever one is running is cancelled.
                if (this.backgroundWorker.IsBusy)
                {
                    this.backgroundWorker.CancelAsync();
                }
                if (this.backgroundWorkerAddFiles.IsBusy)
                {
                    this.backgroundWorkerAddFiles.CancelAsync();
                }
                if (this.backgroundWorkerRenamePreview.IsBusy)
                {
                    this.backgroundWorkerRenamePreview.CancelAsync();
                }
            }
        }

        #region Move rule

        /// <summary>
        /// File item move up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonFileOrderUp_Click(object sender, System.EventArgs e)
        {
            // Moving works on exactly one selected file; otherwise the message reports how many
            // are selected.
            int selectCount = this.dataGridViewFileList.SelectedRows.Count;
            if (selectCount != 1)
            {
                Notify.Information(string.Format(Common.GetString("Message_ChooseOneAtTime"), selectCount));
            }
            else
            {
                // The grid row index equals the view index because the grid is bound to the view.
                int index = this.dataGridViewFileList.SelectedRows[0].Index;
                // The first row cannot move up, so nothing happens there.
                if (index > 0)
                {
                    // Rows are swapped by exchanging their values, since a DataTable has no way to
                    // move a row; the view order is what preview numbering uses.
                    object[] oValue = dvFileList[index].Row.ItemArray;
                    dvFileList[index].Row.ItemArray = dvFileList[index - 1].Row.ItemArray;
                    dvFileList[index - 1].Row.ItemArray = oValue;
                    // The selection follows the moved file so repeated clicks keep moving it.
                    this.dataGridViewFileList.Rows[index - 1].Selected = true;
                    this.dataGridViewFileList.Rows[index].Selected = false;
                }
            }
        }

        /// <summary>
        /// File item move down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonFileOrderDown_Click(object sender, System.EventArgs e)
        {
            int selectCount = this.dataGridViewFileList.SelectedRows.Count;
            if (selectCount != 1)
            {
                Notify.Information(string.Format(Common.GetString("Message_ChooseOneAtTime"), selectCount));
            }
            else
            {
                int index = this.dataGridViewFileList.SelectedRows[0].Index;
                // The last row cannot move down.
                if (index < this.dataGridViewFileList.Rows.Count - 1)
                {
                    // Same value swap as moving up, with the next row.
                    object[] oValue = dvFileList[index].Row.ItemArray;
                    dvFileList[index].Row.ItemArray = dvFileList[index + 1].Row.ItemArray;
                    dvFileList[index + 1].Row.ItemArray = oValue;
                    this.dataGridViewFileList.Rows[index + 1].Selected = true;
                    this.dataGridViewFileList.Rows[index].Selected = false;
                }
            }
        }

        /// <summary>
        /// File item select all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonFileSelectAll_Click(object sender, System.EventArgs e)
        {
            // Selecting all raises SelectionChanged, which updates the count label.
            this.dataGridViewFileList.SelectAll();
        }

        /// <summary>
        /// File item select reverse
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonFileSelectRevert_Click(object sender, System.EventArgs e)
        {
            // Flips each visible row's selection; rows hidden by the filter are not touched.
            foreach (DataGridViewRow row in this.dataGridViewFileList.Rows)
            {
                row.Selected = !row.Selected;
            }
        }

        /// <summary>
        /// Remove selected items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonFileRemoveSelect_Click(object sender, System.EventArgs e)
        {
            // Rows to delete are collected before any delete, because deleting while walking
            // SelectedRows would change that collection.
            int selectCount = this.dataGridViewFileList.SelectedRows.Count;
            DataRow[] selectedRows = new DataRow[selectCount];
            for (int i = selectCount - 1; i >= 0; i--)
            {
                // Each grid row maps to its DataRow through the DataRowView it is bound to.
                selectedRows[i] = ((DataRowView)this.dataGridViewFileList.SelectedRows[i].DataBoundItem).Row;
            }
            // Rows are marked deleted first and removed from the table by AcceptChanges below.
            foreach (DataRow row in selectedRows)
            {
                //remove selected row
                row.Delete();
            }
            //deleted rows leave the table, so that its row indexes are the rows listed
            this.dtFileList.AcceptChanges();
            //refresh data view: Mono's grid keeps the rows of deleted items until it is bound again
            this.dataGridViewFileList.DataSource = null;
            // Rebinding makes the grid rebuild its rows from the view after the deletes.
            this.dataGridViewFileList.DataSource = this.dvFileList;
            this.GenerateCurrentFileInfo();
        }

        /// <summary>
        /// Remove all items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonFileRemoveAll_Click(object sender, System.EventArgs e)
        { 
            // Clears every row, including rows hidden by the filter; the rename record table is
            // not touched.
            this.dtFileList.Clear();
            this.GenerateCurrentFileInfo();
        }

        #endregion

        #region 
        private void toolStripButtonFileReOrderByName_Click(object sender, System.EventArgs e)
        {
        }

        private void toolStripButtonFileCopy_Click(object sender, System.EventArgs e)
        {
        }

        private void toolStripButtonFileMove_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the selected-file count in the label current.
        /// </summary>
        private void dataGridViewFileList_SelectionChanged(object sender, EventArgs e)
        {
            this.GenerateCurrentFileInfo();
        }

        /// <summary>
        /// Rule : move up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRuleUp_Click(object sender, System.EventArgs e)
        {
            // With no rule selected the click does nothing.
            if (this.dataGridViewRuleList.SelectedRows.Count > 0)
            {
                // MultiSelect is off for this grid, so the first selected row is the only one.
                int index = this.dataGridViewRuleList.SelectedRows[0].Index;
                if (index > 0)
                {
                    // The rule is taken out and put back one place earlier, which is the order
                    // RenamePreview applies rules in.
                    MyRule myRule = (MyRule)this.myRuleBindingSource[index];
                    this.myRuleBindingSource.RemoveAt(index);
                    this.myRuleBindingSource.Insert(index - 1, myRule);
                    // Selection moves with the rule so repeated clicks keep moving it.
                    this.dataGridViewRuleList.SelectedRows[0].Selected = false;
                    this.dataGridViewRuleList.Rows[index - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Rule: move down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRuleDown_Click(object sender, System.EventArgs e)
        {
            if (this.dataGridViewRuleList.SelectedRows.Count > 0)
            {
                int index = this.dataGridViewRuleList.SelectedRows[0].Index;
                // The last rule cannot move down.
                if (index != -1 && index < this.dataGridViewRuleList.Rows.Count - 1)
                {
                    MyRule myRule = (MyRule)this.myRuleBindingSource[index];
                    this.myRuleBindingSource.RemoveAt(index);
                    this.myRuleBindingSource.Insert(index + 1, myRule);
                    this.dataGridViewRuleList.SelectedRows[0].Selected = false;
                    this.dataGridViewRuleList.Rows[index + 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Rule: delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRuleDelete_Click(object sender, System.EventArgs e)
        {
            if (this.dataGridViewRuleList.SelectedRows.Count > 0)
            {
                // Index -1 would mean no bound row, so it is excluded before removing.
                int index = this.dataGridViewRuleList.SelectedRows[0].Index;
                if (index != -1)
                {
                    // Removing from the binding source also removes the grid row.
                    this.myRuleBindingSource.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Convert object to string
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string ConvertToString(object obj)
        {
            // Returns the empty string for null instead of throwing.
            if (obj != null)
            {
                return obj.ToString();
            }
            else return string.Empty;
        }
        /// <summary>
        /// Rule : save as a template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRuleSave_Click(object sender, System.EventArgs e)
        {
            // An empty rule list cannot be saved and shows a message instead.
            if (this.dataGridViewRuleList.Rows.Count > 0)
            {
                MyRuleTemplate myTemplate = new MyRuleTemplate();
                // The dialog gets this form and the current name and remark, and this.templateName
                // and this.templateRemark are read after it closes with OK.
                TemplateInfoForm templateInfo = new TemplateInfoForm() ;
                templateInfo.MyMainForm = this;
                templateInfo.TemplateName = this.templateName;
                templateInfo.TemplateRemark = this.templateRemark;

                if (templateInfo.ShowDialog() == DialogResult.OK)
                {
                    //check duplicate templates
                    if (MyRuleTemplate.CheckExist(this.templateName))
                    {
                        // An existing template with the same name is removed first, so saving
                        // under that name replaces it.
                        MyRuleTemplate.RemoveTemplate(this.templateName);
                    }
                    
                    // The template takes the current name and remark and is stamped with the save
                    // time.
                    myTemplate.TemplateName = this.templateName;
                    myTemplate.TemplateRemark = this.templateRemark;
                    myTemplate.LastAccessDate = DateTime.Now;
                    //Add rule in current list
                    for (int i = 0; i < this.dataGridViewRuleList.Rows.Count; i++)
                    {
                        // Rules are copied in list order, which is the order they run when the
                        // template is used again.
                        MyRule currentRule = (MyRule)this.myRuleBindingSource[i];
                        myTemplate.Add(currentRule);
                    }
                    // Stores the template and then rereads the list so the new entry shows up.
                    myTemplate.AddTemplate();
                    this.ReadRuleTemplateListAndDisplay();
                }
            }
            else
            {
                // Shown when there are no rules to save.
                Notify.Information(Common.GetString("Message_ChooseAddTemplate"));
            }
        }
        #endregion

        /// <summary>
        /// Edit rule twice click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewRuleList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header rows have negative indexes and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Row index equals the binding source index since the grid is bound to it.
            MyRule myRule = (MyRule)this.myRuleBindingSource[e.RowIndex];
            this.SetRuleEdit(myRule);
        }

        /// <summary>
        /// Set rule info in edit mode
        /// </summary>
        /// <param name="myRule"></param>
        private void SetRuleEdit(MyRule myRule)
        {
            // Part, then method, then type: setting the method first refreshes the type list that
            // the type value is then chosen from.
            this.comboBoxRenamePart.SelectedValue = myRule.RenamePart;
            this.comboBoxRenameMethod.SelectedValue = myRule.RenameMethod;
            this.comboBoxRenameType.SelectedValue = myRule.RenameType;
            // The option fields are read back in the positions GenerateRenameOption wrote them.
            string[] arr = myRule.RenameOption.Split(Convert.ToChar(MyRule.SPLIT_OPTION_CHAR));
            switch (myRule.RenameMethod)
            {
                case "RenameFile":
                case "RenameNumber":
                    // Fields four and five exist only for "pad", so they are read only in that
                    // branch.
                    if (myRule.RenameType == "RenameNumber")
                    {
                        this.textBoxValueStart.Text = arr[0];
                        if (arr[1] == "+")
                        {
                            this.radioButtonAdd.Checked = true;
                        }
                        else
                        {
                            this.radioButtonSubtration.Checked = true;
                        }
                        this.textBoxValueExtent.Text = arr[2];
                        // For "noPad" the pad boxes keep their old text and are disabled by
                        // SetPadInfoEnable.
                        if (arr[3] == "pad")
                        {
                            this.radioButtonPad.Checked = true;
                            this.textBoxPadLength.Text = arr[4];
                            this.textBoxPadChar.Text = arr[5];
                        }
                        else
                        {
                            this.radioButtonNoPad.Checked = true;
                        }
                    }
                    else if (myRule.RenameType == "RenameString")
                    {
                        this.textBoxString.Text = arr[0];
                    }
                    else if (myRule.RenameType == "RenameMp3File")
                    {
                        // The stored value selects the matching MP3 entry in the combo box.
                        this.comboBoxMP3.SelectedValue = arr[0];
                    }
                    break;
                case "ReplaceFile":
                    // Search text and replacement are the first two fields of a ReplaceFile
                    // option.
                    this.textBoxOriString.Text = arr[0];
                    this.textBoxReplaceString.Text = arr[1];
                    break;
            }
        }

        /// <summary>
        /// Set rule list groupbox title
        /// </summary>
        private void SetRuleListGroupBoxTitle()
        {
            // With no template name the title is the plain group text.
            string templateNameTitle = string.Empty;
            if (this.templateName != string.Empty)
            {
                templateNameTitle = string.Format(Common.GetString("Group_PreviewAndRulesTemplateName"), this.templateName);
            }
            // The formatted template name is appended to the base title.
            this.groupBoxRuleList.Text = Common.GetString("Group_PreviewAndRules") + templateNameTitle;
        }
        /// <summary>
        /// Edit selected rule
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRuleEdit_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no rule is selected.
            if (this.dataGridViewRuleList.SelectedRows.Count == 0)
            {
                return;
            }
            // Loads the selected rule into the editor so it can be changed and saved with the
            // update button.
            MyRule myRule = (MyRule)this.myRuleBindingSource[this.dataGridViewRuleList.SelectedRows[0].Index];
            this.SetRuleEdit(myRule);
        }

        /// <summary>
        /// Set template name
        /// </summary>
        public void SetRuleTemplateInfo(string templateName, string templateRemark)
        {
            // Public so the template dialog can set the name and remark; the title refreshes right
            // after.
            this.templateName = templateName;
            this.templateRemark = templateRemark;
            this.SetRuleListGroupBoxTitle();
        }
        /// <summary>
        /// Read rule templates 
        /// </summary>
        private void ReadRuleTemplateListAndDisplay()
        {
            // Templates are requested in "DESC" order; the list box shows the TemplateName column.
            this.dtRuleTemplate = MyRuleTemplate.GetTemplateList("DESC");
            this.listBoxRuleTemplate.DisplayMember = "TemplateName";
            // DisplayMember is set before DataSource so the list shows names as soon as it binds.
            this.listBoxRuleTemplate.DataSource = this.dtRuleTemplate;
        }
        //import valid rule template
        private void ImportRuleTemplate()
        {
            // No selection means nothing to import.
            if (this.listBoxRuleTemplate.SelectedIndex == -1)
            {
                return;
            }
            // When rules already exist the user is asked first, since importing replaces them.
            if (this.dataGridViewRuleList.Rows.Count > 0)
            {
                if (System.Windows.Forms.DialogResult.No == Notify.Question(Common.GetString("Message_ImportTemplate")))
                {
                    return;
                }
            }
            // The current rules are cleared before the template's rules are added.
            this.myRuleBindingSource.Clear();
            // The template name is taken from the table row at the list box index, which works
            // because both share the same order.
            List<MyRule> MyRuleList = MyRuleTemplate.GetRuleList(this.dtRuleTemplate.Rows[this.listBoxRuleTemplate.SelectedIndex]["TemplateName"].ToString());
            // A null list, which MyRuleTemplate.GetRuleList may return, keeps the rule list
            // cleared and the template name unchanged.
            if (null != MyRuleList)
            {
                for (int i = 0; i < MyRuleList.Count; i++)
                {
                    // Example: unregistered and importing five rules, only the first three are
                    // added and the limit message is shown.
                    if (!regFlag && i >= MainForm.NO_REG_RULE_COUNT)
                    {
                        this.ShowNoRegRuleLimit();
                        break;
                    }
                    this.myRuleBindingSource.Add(MyRuleList[i]);
                }
                // The imported template becomes the current one, so the title shows it and a later
                // rename updates its use count.
                this.SetRuleTemplateInfo(this.dtRuleTemplate.Rows[this.listBoxRuleTemplate.SelectedIndex]["TemplateName"].ToString()
                    , Convert.ToString(this.dtRuleTemplate.Rows[this.listBoxRuleTemplate.SelectedIndex]["TemplateRemark"]));
            }
        }

        /// <summary>
        /// Delete rule template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteRuleTemplate_Click(object sender, EventArgs e)
        {
            // Deleting needs a selected template.
            if (this.listBoxRuleTemplate.SelectedIndex  == -1)
            {
                Notify.Information(Common.GetString("Message_SelectOneToDel"));
                return;
            }
            // Returns when the user answers No.
            if (System.Windows.Forms.DialogResult.No == Notify.WarningWithSelect(Common.GetString("Message_DelTemplate")))
            {
                return;
            }
            // The template is removed by name and the list is reread right after so the indexes
            // match again.
            MyRuleTemplate.RemoveTemplate(this.dtRuleTemplate.Rows[this.listBoxRuleTemplate.SelectedIndex]["TemplateName"].ToString());
            this.ReadRuleTemplateListAndDisplay();
        }

        /// <summary>
        /// Rule Template: import
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxCommonRule_DoubleClick(object sender, EventArgs e)
        {
            // Double-click and the import button share ImportRuleTemplate.
            this.ImportRuleTemplate();
        }

        private void btnImportRuleTemplate_Click(object sender, EventArgs e)
        {
            // Same import path as the list double-click.
            this.ImportRuleTemplate();
        }

        /// <summary>
        /// Show rule template info as tool tip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxRuleTemplate_MouseMove(object sender, MouseEventArgs e)
        {
            // Each item's rectangle is tested against the mouse point; the row at the same index
            // supplies the tooltip text.
            for (int i = 0; i < this.listBoxRuleTemplate.Items.Count; i++)
            {
                Rectangle itemRect = this.listBoxRuleTemplate.GetItemRectangle(i);
                Point mousePoint = new Point(e.X, e.Y);
                if (itemRect.Contains(mousePoint))
                {
                    // Item index i is used as the row index in dtRuleTemplate, the table the list
                    // box is bound to.
                    DataRow row = this.dtRuleTemplate.Rows[i];
                    string tipText = Common.GetString("ToolTip_RuleTemplate");
                    tipText = string.Format(tipText,
                        Convert.ToString(row["TemplateName"]),
                        Convert.ToString(row["TemplateRemark"]),
                        Convert.ToString(row["UseCount"]),
                        Convert.ToString(row["LastAccessDate"]));
                    // The tooltip is placed just below and right of the pointer and hides after
                    // two seconds.
                    this.toolTip.Show(tipText, this.listBoxRuleTemplate, e.X + 10, e.Y + 10, 2000);
                }
            }
        }

        /// <summary>
        /// Load system option
        /// </summary>
        private void LoadSystemOption()
        {
            
            // bool.Parse throws unless the setting is "True" or "False", in any letter case, so
            // each key must be present in appSettings.
            this.checkBoxIncludeChildDir.Checked = bool.Parse(ConfigurationManager.AppSettings.Get("includeChildDir"));
            // A value different from the current state raises CheckedChanged, which saves the
            // setting and for this box also writes or removes the shell menu keys.
            this.checkBoxContextMenu.Checked = bool.Parse(ConfigurationManager.AppSettings.Get("contextMenu"));
            // checkBoxExitConfirm starts checked in the designer, so only a saved "False" raises
            // its handler here.
            this.checkBoxExitConfirm.Checked = bool.Parse(ConfigurationManager.AppSettings.Get("exitConfirm"));
        }

        private void checkBoxIncludeChindDir_CheckedChanged(object sender, EventArgs e)
        {
            // Opens the executable's own configuration file; the includeChildDir key must already
            // exist there, since its indexer result is used directly.
            Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Stored as "True" or "False", which LoadSystemOption reads back with bool.Parse.
            myConfiguration.AppSettings.Settings["includeChildDir"].Value = this.checkBoxIncludeChildDir.Checked.ToString();
            // Only modified settings are written back to the file.
            myConfiguration.Save(ConfigurationSaveMode.Modified);
            // Refreshing makes later AppSettings.Get calls read the value just saved instead of
            // the cached one.
            ConfigurationManager.RefreshSection("appSettings");
        }

        private void checkBoxExitConfirm_CheckedChanged(object sender, EventArgs e)
        {
            Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Same save sequence as the subfolder option, for exitConfirm.
            myConfiguration.AppSettings.Settings["exitConfirm"].Value = this.checkBoxExitConfirm.Checked.ToString();
            myConfiguration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        private void checkBoxContextMenu_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the contextMenu setting first, then adds or removes the shell menu entries for
            // folders.
            Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            myConfiguration.AppSettings.Settings["contextMenu"].Value = this.checkBoxContextMenu.Checked.ToString();
            myConfiguration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // Menu captions come from the localized strings.
            string recursingMenuText = Common.GetString("AssertionMessage");
            string menuText = Common.GetString("AssertionMessageAll");
            RegistryKey rkey1, rkey2;
            RegistryKey rkey3;
            RegistryKey rkey4;
            RegistryKey rkey5;
            RegistryKey rkey6;
            try
            {
                // Checked adds two folder menu entries; unchecked removes both.
                if (this.checkBoxContextMenu.Checked)
                {
                    // Opening the key for writing fails without rights to HKEY_CLASSES_ROOT, and
                    // the catch reports that.
                    rkey1 = Registry.ClassesRoot.OpenSubKey("Folder\\shell",true);
                    // CreateSubKey opens the key if it already exists, so checking twice does not
                    // fail.
                    rkey2 = rkey1.CreateSubKey("FileRenameAssistantRecursing");
                    rkey2.SetValue("", recursingMenuText);
                    rkey3 = rkey2.CreateSubKey("command");
                    // The shell replaces "%1" with the folder's path, and "-s" makes OperateParam
                    // include subfolders.
                    rkey3.SetValue("", "\"" + Application.ExecutablePath + "\" \"-s\" \"%1\"");
                    rkey3.Close();
                    rkey2.Close();

                    rkey4 = rkey1.CreateSubKey("FileRenameAssistant");
                    rkey4.SetValue("", menuText);
                    rkey5 = rkey4.CreateSubKey("command");
                    // This entry passes only the folder, so OperateParam unchecks the subfolder
                    // option.
                    rkey5.SetValue("", "\"" + Application.ExecutablePath + "\" \"%1\"");
                    rkey5.Close();
                    rkey4.Close();

                    // The parent key is closed after both entries are written.
                    rkey1.Close();
                }
                else
                {
                    // Removal uses the same parent key as the add branch.
                    rkey6 = Registry.ClassesRoot.OpenSubKey("Folder\\shell", true);
                    // The false argument means a missing entry is not an error, so unchecking
                    // twice is harmless.
                    rkey6.DeleteSubKeyTree("FileRenameAssistantRecursing", false);
                    rkey6.DeleteSubKeyTree("FileRenameAssistant", false);
                    rkey6.Close();
                }
            }
            catch (Exception ex)
            {
                // The error text is appended to a localized prefix.
                Notify.Error(Common.GetString("Message_SessError") + ex.Message);
            }
        }

        /// <summary>
        /// file filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxFilter_TextChanged(object sender, EventArgs e)
        {
            // The filter reapplies on each keystroke.
            this.FileFilterOp();
        }

        /// <summary>
        /// file filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxInclude_CheckedChanged(object sender, EventArgs e)
        {
            this.FileFilterOp();
        }

        /// <summary>
        /// file filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxCase_CheckedChanged(object sender, EventArgs e)
        {
            this.FileFilterOp();
        }

        /// <summary>
        /// file filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFileFilter_Click(object sender, EventArgs e)
        {
            this.FileFilterOp();
        }

        /// <summary>
        /// file filter
        /// </summary>
        private void FileFilterOp()
        {
            // When checkBoxInclude is checked the filter keeps names that do not contain the text.
            string noInclude = this.checkBoxInclude.Checked ? "not" : string.Empty;
            // Case sensitivity is a property of the table, and it applies to the view's LIKE
            // comparison.
            this.dtFileList.CaseSensitive = this.checkBoxCase.Checked;
            //escape quote and like wildcards of the filter text
            string filterText = Regex.Replace(this.textBoxFilter.Text.Replace("'", "''"), @"[\*%\[\]]", "[$0]");
            // Example: text "50%" becomes "50[%]", so the view keeps names containing the literal
            // "50%"; empty text gives "%%", which keeps all names, or none with "not".
            this.dvFileList.RowFilter =  string.Format("FileName {0} like '%{1}%'", noInclude, filterText);
            // Refreshes the count after the view changed.
            this.GenerateCurrentFileInfo();
        }

        /// <summary>
        /// Open web home
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonWebHome_Click(object sender, EventArgs e)
        {
            // Opens the list page under the server base, passing the program version as a query
            // value.
            System.Diagnostics.Process.Start(string.Format("{0}/List.aspx?version={1}", SERVER_IP, Common.PROGRAM_VERSION));
        }

        /// <summary>
        /// Register or buy now
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // The registration form is picked by the language setting; only "en-US" gets the
            // English form.
            if (ConfigurationManager.AppSettings.Get("LanguageSetting") == "en-US")
            {
                RegisterSoftFormEnglish registerSoftForm = new RegisterSoftFormEnglish();
                registerSoftForm.StartPosition = FormStartPosition.CenterParent;
                if (registerSoftForm.ShowDialog() == DialogResult.OK)
                {
                    // After a successful registration the helper program is started and the form
                    // closes.
                    System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "PutInRegFloder.exe"));
                    // OK skips the exit confirmation in MainForm_FormClosing.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // Any other language uses this form, with the same close sequence after OK.
                RegisterSoftForm registerSoftForm = new RegisterSoftForm();
                registerSoftForm.StartPosition = FormStartPosition.CenterParent;
                if (registerSoftForm.ShowDialog() == DialogResult.OK)
                {
                    System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "孝顺存文件夹.exe"));
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Open Help page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {

            // Opens the help page URL through the shell's default handler.
            System.Diagnostics.Process.Start(SERVER_HELP_URL);
        }

        /// <summary>
        /// Check last version
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAutoUpdate_Click(object sender, EventArgs e)
        {
            // The no-update message appears only when the check returned true; the other outcomes
            // already showed their own dialogs.
            if(this.AutoUpgradeCheck())
            {
                Notify.Information(Common.GetString("Message_NoVersionUpdate"));
            }
        }

        private void backgroundWorkerVersionCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker reference is passed on so the check can set e.Result for the completion
            // handler.
            BackgroundWorker worker = sender as BackgroundWorker;
            // Runs on a worker thread, so this overload shows no dialogs and only reports through
            // e.Result.
            this.AutoUpgradeCheck(worker, e);
        }

        /// <summary>
        /// The button's check: it compares versions and shows its dialogs directly on the UI
        /// thread, returning true only when the versions are equal.
        /// </summary>
        private bool AutoUpgradeCheck()
        {
            string currentVersion;
            string newVersion;
            try
            {
                currentVersion = string.Empty;
                newVersion = string.Empty;
                // The local version comes from the root element of Update\config.xml next to the
                // program; a missing file is an error.
                string configFile = Path.Combine(Application.StartupPath, @"Update\config.xml");
                if (!File.Exists(configFile))
                {
                    throw new Exception(Common.GetString("Message_NoConfigFileFind"));
                }
                XmlDocument myDocument = new XmlDocument();
                myDocument.Load(configFile);
                XmlNode myNode = myDocument.DocumentElement;
                // Reading the "version" attribute throws when it is missing, which lands in the
                // catch below.
                currentVersion = myNode.Attributes["version"].InnerText;
                // The server file is downloaded synchronously, so the UI waits for the response
                // when this runs from the button.
                HttpWebRequest myRequest = WebRequest.Create(SERVER_VERSION_URL) as HttpWebRequest;
                WebResponse myResponse = myRequest.GetResponse();
                StreamReader sr = new StreamReader(myResponse.GetResponseStream());
                XmlDocument myServerDoc = new XmlDocument();
                // With no resolver the downloaded XML cannot load external DTDs or entities.
                myServerDoc.XmlResolver = null;
                myServerDoc.Load(sr);
                sr.Close();
                myNode = myServerDoc.DocumentElement;
                // A missing currentVersion attribute throws and is handled like a network error.
                newVersion = myNode.Attributes["currentVersion"].InnerText;

                // An ordinal-style equality check only: any difference, higher or lower, counts as
                // a new version.
                if (String.Compare(currentVersion, newVersion) == 0)
                {
                    return true;
                }

                //Confirm perform to update
                if (Notify.Question(Common.GetString("Message_NewVersion")) == DialogResult.Yes)
                {
                    // The upgrade program is expected in the Update folder next to the executable.
                    string configRelaFile = Path.Combine(Application.StartupPath, @"Update\AutoUpgrade.exe");
                    if (File.Exists(configRelaFile))
                    {
                        System.Diagnostics.Process.Start(configRelaFile);
                        // OK marks this as an intended exit, so the closing confirmation is
                        // skipped.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // A missing upgrade program is reported through the catch, which offers
                        // the setup download.
                        throw new Exception(Common.GetString("Message_AutoupgradeExeError"));
                    }
                }
                // False here covers both a declined upgrade and a started one.
                return false;
            }
            catch (Exception ex)
            {
                // Any failure, from a missing file to a network error, offers to open the newest
                // setup download.
                DialogResult result = Notify.Question(ex.Message + Common.GetString("Message_AutoupgradeNetError"));
                if (result == DialogResult.Yes)
                {
                    // Process.Start with the download URL hands it to the default handler.
                    System.Diagnostics.Process.Start(NEWEST_SETUP_ZIP);
                }
                return false;
            }
        }

        /// <summary>
        /// Background version of the check: same reads and comparison, but it reports "noUpgrade",
        /// "upgrade" or "networkError" through e.Result and shows nothing.
        /// </summary>
        private bool AutoUpgradeCheck(BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                string currentVersion = string.Empty ;
                string newVersion = string.Empty;
                string configFile = Path.Combine(Application.StartupPath,@"Update\config.xml");
                if (!File.Exists(configFile))
                {
                    throw new Exception(Common.GetString("Message_NoConfigFileFind"));
                }
                XmlDocument myDocument = new XmlDocument();
                myDocument.Load(configFile);
                XmlNode myNode = myDocument.DocumentElement;
                currentVersion = myNode.Attributes["version"].InnerText;
                HttpWebRequest myRequest = WebRequest.Create(SERVER_VERSION_URL) as HttpWebRequest;
                WebResponse myResponse = myRequest.GetResponse();
                StreamReader sr = new StreamReader(myResponse.GetResponseStream());
                XmlDocument myServerDoc = new XmlDocument();
                myServerDoc.XmlResolver = null;
                myServerDoc.Load(sr);
                sr.Close();
                myNode = myServerDoc.DocumentElement;
                newVersion = myNode.Attributes["currentVersion"].InnerText;

                // Equal versions mean nothing to do.
                if (String.Compare(currentVersion, newVersion) == 0)
                {
                    e.Result = "noUpgrade";// no update
                    return true;
                }

                else
                {
                    // Any difference is reported as an upgrade for the completion handler to
                    // offer.
                    e.Result = "upgrade";//need update
                    return false;
                }
            }
            catch (Exception)
            {
                // Every exception, not only network ones, is reported as "networkError".
                e.Result = "networkError";
                return false;
            }
        }

        private void backgroundWorkerVersionCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so the dialogs the worker could not show are shown here;
            // "noUpgrade" shows nothing.
            if (e.Result.ToString() == "upgrade")
            {
                //Confirm perform to update
                if (Notify.Question(Common.GetString("Message_NewVersionConfirm")) == DialogResult.Yes)
                {
                    // Same launch path as the button check: the upgrade program in the Update
                    // folder.
                    string configRelaFile = Path.Combine(Application.StartupPath, @"Update\AutoUpgrade.exe");
                    if (File.Exists(configRelaFile))
                    {
                        System.Diagnostics.Process.Start(configRelaFile);
                        // Marks the close as intended before closing, so no exit confirmation
                        // appears.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // When the upgrade program is missing the user may open the setup download
                        // instead.
                        DialogResult result = Notify.Question(Common.GetString("Message_AutoupgradeExeError"));
                        if (result == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(NEWEST_SETUP_ZIP);
                        }
                    }
                }
            }
            else if (e.Result.ToString() == "networkError")
            {
                // Offers the download after any failure of the background check.
                DialogResult result = Notify.Question(Common.GetString("Message_AutoupgradeNetError"));
                if (result == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(NEWEST_SETUP_ZIP);
                }
            }
        }

        #region Mp3 Edit

        private void dataGridViewFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on a real cell are handled; header clicks have negative indexes.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >=0)
            {
                // A right click on an unselected row selects just that row, while a click inside
                // an existing selection keeps it, so the menu can work on several files.
                if(!this.dataGridViewFileList.Rows[e.RowIndex].Selected){
                    this.dataGridViewFileList.ClearSelection();  
                    this.dataGridViewFileList.Rows[e.RowIndex].Selected = true; 
		        }   
                //Mono shows the grid's own menu only, not a cell's
                this.dataGridViewFileList.ContextMenuStrip = contextMenuStripMp3Edit;
            }
        }
 
        private void toolStripMenuItemMulti_Click(Object sender, EventArgs e)
        {
            // Multi mode passes every selected file to the edit form.
            CallMp3EditForm(EnumType.EditType.Multi);
        }

        private void toolStripMenuItemSingle_Click(Object sender, EventArgs e)
        {
            // Single mode passes the same selected files and differs only in EditType.
            CallMp3EditForm(EnumType.EditType.Single);
        }

        private void CallMp3EditForm(EnumType.EditType editType)
        {
            // Paths are copied from the selected grid rows in SelectedRows order.
            int selectedCount = this.dataGridViewFileList.SelectedRows.Count;
            string[] fileArray = new string[selectedCount];
            for (int j = 0; j < selectedCount; j++)
            {
                // FullName is the grid column bound to the full path field.
                fileArray[j] = this.dataGridViewFileList.SelectedRows[j].Cells["FullName"].Value.ToString();
            }
            // The edit form receives the mode and the file paths before it is shown.
            EditMp3Form mp3Form = new EditMp3Form();
            mp3Form.EditType = editType;
            mp3Form.FileArray = fileArray;
            // Modal, so the list cannot change while tags are being edited.
            mp3Form.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the binding source, tooltip and context menu
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events; the handlers in this class run
        /// only through these hookups, and the preview worker's completion handler wired here is
        /// the one buttonStartRename swaps out and RenamePreview_RunWorkerCompleted restores.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dataGridViewFileList = new System.Windows.Forms.DataGridView();
            this.groupBoxFileList = new System.Windows.Forms.GroupBox();
            this.progressIndicator = new ProgressControls.ProgressIndicator();
            this.groupBoxSystemOption = new System.Windows.Forms.GroupBox();
            this.checkBoxExitConfirm = new System.Windows.Forms.CheckBox();
            this.checkBoxContextMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeChildDir = new System.Windows.Forms.CheckBox();
            this.groupBoxFileFilter = new System.Windows.Forms.GroupBox();
            this.buttonFileFilter = new System.Windows.Forms.Button();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.checkBoxInclude = new System.Windows.Forms.CheckBox();
            this.checkBoxCase = new System.Windows.Forms.CheckBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDir = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileOrderUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileOrderDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileReOrderByName = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileSelectRevert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileRemoveSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.labelCurrentFileInfo = new System.Windows.Forms.ToolStripLabel();
            this.openFileDialogAddFiles = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogAddDir = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxGenerateRules = new System.Windows.Forms.GroupBox();
            this.panelRuleOptionGroup = new System.Windows.Forms.Panel();
            this.groupBoxMP3 = new System.Windows.Forms.GroupBox();
            this.comboBoxMP3 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxStringReplace = new System.Windows.Forms.GroupBox();
            this.textBoxReplaceString = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxOriString = new System.Windows.Forms.TextBox();
            this.groupBoxString = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxString = new System.Windows.Forms.TextBox();
            this.panelRuleList = new System.Windows.Forms.Panel();
            this.groupBoxDigit = new System.Windows.Forms.GroupBox();
            this.textBoxPadChar = new System.Windows.Forms.TextBox();
            this.textBoxPadLength = new System.Windows.Forms.TextBox();
            this.textBoxValueExtent = new System.Windows.Forms.TextBox();
            this.textBoxValueStart = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonNoPad = new System.Windows.Forms.RadioButton();
            this.radioButtonPad = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonSubtration = new System.Windows.Forms.RadioButton();
            this.radioButtonAdd = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxRuleSet = new System.Windows.Forms.GroupBox();
            this.buttonUpdateRule = new System.Windows.Forms.Button();
            this.buttonAddRule = new System.Windows.Forms.Button();
            this.comboBoxRenameMethod = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxRenamePart = new System.Windows.Forms.ComboBox();
            this.comboBoxRenameType = new System.Windows.Forms.ComboBox();
            this.label = new System.Windows.Forms.Label();
            this.labelOption = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.groupBoxRuleList = new System.Windows.Forms.GroupBox();
            this.buttonRuleEdit = new System.Windows.Forms.Button();
            this.dataGridViewRuleList = new System.Windows.Forms.DataGridView();
            this.renamePartDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.renameMethodDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.renameTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.renameOptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myRuleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.buttonRuleSave = new System.Windows.Forms.Button();
            this.buttonRuleDelete = new System.Windows.Forms.Button();
            this.buttonRuleDown = new System.Windows.Forms.Button();
            this.buttonRuleUp = new System.Windows.Forms.Button();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.buttonStartRename = new System.Windows.Forms.Button();
            this.buttonUndoRename = new System.Windows.Forms.Button();
            this.groupBoxCommonRule = new System.Windows.Forms.GroupBox();
            this.btnDeleteRuleTemplate = new System.Windows.Forms.Button();
            this.btnImportRuleTemplate = new System.Windows.Forms.Button();
            this.listBoxRuleTemplate = new System.Windows.Forms.ListBox();
            this.groupBoxMainOperate = new System.Windows.Forms.GroupBox();
            this.buttonWebHome = new System.Windows.Forms.Button();
            this.buttonAutoUpdate = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerVersionCheck = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStripMp3Edit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSingle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerAddFiles = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRenamePreview = new System.ComponentModel.BackgroundWorker();
            this.FileRename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ErrorFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileList)).BeginInit();
            this.groupBoxFileList.SuspendLayout();
            this.groupBoxSystemOption.SuspendLayout();
            this.groupBoxFileFilter.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.groupBoxGenerateRules.SuspendLayout();
            this.panelRuleOptionGroup.SuspendLayout();
            this.groupBoxMP3.SuspendLayout();
            this.groupBoxStringReplace.SuspendLayout();
            this.groupBoxString.SuspendLayout();
            this.groupBoxDigit.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxRuleSet.SuspendLayout();
            this.groupBoxRuleList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRuleList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myRuleBindingSource)).BeginInit();
            this.groupBoxCommonRule.SuspendLayout();
            this.groupBoxMainOperate.SuspendLayout();
            this.contextMenuStripMp3Edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewFileList
            // 
            this.dataGridViewFileList.AllowUserToAddRows = false;
            this.dataGridViewFileList.AllowUserToDeleteRows = false;
            this.dataGridViewFileList.AllowUserToOrderColumns = true;
            this.dataGridViewFileList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFileList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileRename,
            this.ErrorFlag,
            this.FileName,
            this.FullName,
            this.OpResult});
            this.dataGridViewFileList.Location = new System.Drawing.Point(5, 90);
            this.dataGridViewFileList.Name = "dataGridViewFileList";
            this.dataGridViewFileList.ReadOnly = true;
            this.dataGridViewFileList.RowTemplate.Height = 23;
            this.dataGridViewFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFileList.Size = new System.Drawing.Size(827, 222);
            this.dataGridViewFileList.TabIndex = 8;
            this.dataGridViewFileList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFileList_CellMouseDown);
            this.dataGridViewFileList.SelectionChanged += new System.EventHandler(this.dataGridViewFileList_SelectionChanged);
            // 
            // groupBoxFileList
            // 
            this.groupBoxFileList.Controls.Add(this.progressIndicator);
            this.groupBoxFileList.Controls.Add(this.groupBoxSystemOption);
            this.groupBoxFileList.Controls.Add(this.groupBoxFileFilter);
            this.groupBoxFileList.Controls.Add(this.dataGridViewFileList);
            this.groupBoxFileList.Controls.Add(this.toolStrip);
            this.groupBoxFileList.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFileList.Location = new System.Drawing.Point(0, 57);
            this.groupBoxFileList.Name = "groupBoxFileList";
            this.groupBoxFileList.Size = new System.Drawing.Size(842, 318);
            this.groupBoxFileList.TabIndex = 999;
            this.groupBoxFileList.TabStop = false;
            // 
            // progressIndicator
            // 
            this.progressIndicator.BackColor = System.Drawing.Color.White;
            this.progressIndicator.CircleColor = System.Drawing.Color.Silver;
            this.progressIndicator.Location = new System.Drawing.Point(227, 116);
            this.progressIndicator.Name = "progressIndicator";
            this.progressIndicator.Percentage = 0F;
            this.progressIndicator.ShowPercentage = true;
            this.progressIndicator.ShowText = true;
            this.progressIndicator.Size = new System.Drawing.Size(396, 195);
            this.progressIndicator.TabIndex = 13;
            this.progressIndicator.TextDisplay = ProgressControls.TextDisplayModes.Both;
            this.progressIndicator.Visible = false;
            this.progressIndicator.Click += new System.EventHandler(this.progressIndicator_Click);
            // 
            // groupBoxSystemOption
            // 
            this.groupBoxSystemOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSystemOption.Controls.Add(this.checkBoxExitConfirm);
            this.groupBoxSystemOption.Controls.Add(this.checkBoxContextMenu);
            this.groupBoxSystemOption.Controls.Add(this.checkBoxIncludeChildDir);
            this.groupBoxSystemOption.Location = new System.Drawing.Point(475, 45);
            this.groupBoxSystemOption.Name = "groupBoxSystemOption";
            this.groupBoxSystemOption.Size = new System.Drawing.Size(360, 39);
            this.groupBoxSystemOption.TabIndex = 12;
            this.groupBoxSystemOption.TabStop = false;
            // 
            // checkBoxExitConfirm
            // 
            this.checkBoxExitConfirm.AutoSize = true;
            this.checkBoxExitConfirm.Checked = true;
            this.checkBoxExitConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExitConfirm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxExitConfirm.Location = new System.Drawing.Point(254, 16);
            this.checkBoxExitConfirm.Name = "checkBoxExitConfirm";
            this.checkBoxExitConfirm.Size = new System.Drawing.Size(84, 16);
            this.checkBoxExitConfirm.TabIndex = 21;
            this.checkBoxExitConfirm.UseVisualStyleBackColor = true;
            this.checkBoxExitConfirm.CheckedChanged += new System.EventHandler(this.checkBoxExitConfirm_CheckedChanged);
            // 
            // checkBoxContextMenu
            // 
            this.checkBoxContextMenu.AutoSize = true;
            this.checkBoxContextMenu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxContextMenu.Location = new System.Drawing.Point(154, 16);
            this.checkBoxContextMenu.Name = "checkBoxContextMenu";
            this.checkBoxContextMenu.Size = new System.Drawing.Size(72, 16);
            this.checkBoxContextMenu.TabIndex = 20;
            this.checkBoxContextMenu.UseVisualStyleBackColor = true;
            this.checkBoxContextMenu.CheckedChanged += new System.EventHandler(this.checkBoxContextMenu_CheckedChanged);
            // 
            // checkBoxIncludeChildDir
            // 
            this.checkBoxIncludeChildDir.AutoSize = true;
            this.checkBoxIncludeChildDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxIncludeChildDir.Location = new System.Drawing.Point(40, 16);
            this.checkBoxIncludeChildDir.Name = "checkBoxIncludeChildDir";
            this.checkBoxIncludeChildDir.Size = new System.Drawing.Size(84, 16);
            this.checkBoxIncludeChildDir.TabIndex = 19;
            this.checkBoxIncludeChildDir.UseVisualStyleBackColor = true;
            this.checkBoxIncludeChildDir.CheckedChanged += new System.EventHandler(this.checkBoxIncludeChindDir_CheckedChanged);
            // 
            // groupBoxFileFilter
            // 
            this.groupBoxFileFilter.Controls.Add(this.buttonFileFilter);
            this.groupBoxFileFilter.Controls.Add(this.textBoxFilter);
            this.groupBoxFileFilter.Controls.Add(this.checkBoxInclude);
            this.groupBoxFileFilter.Controls.Add(this.checkBoxCase);
            this.groupBoxFileFilter.Location = new System.Drawing.Point(12, 45);
            this.groupBoxFileFilter.Name = "groupBoxFileFilter";
            this.groupBoxFileFilter.Size = new System.Drawing.Size(320, 39);
            this.groupBoxFileFilter.TabIndex = 11;
            this.groupBoxFileFilter.TabStop = false;
            // 
            // buttonFileFilter
            // 
            this.buttonFileFilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonFileFilter.Location = new System.Drawing.Point(320, 11);
            this.buttonFileFilter.Name = "buttonFileFilter";
            this.buttonFileFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonFileFilter.TabIndex = 3;
            this.buttonFileFilter.UseVisualStyleBackColor = true;
            this.buttonFileFilter.Visible = false;
            this.buttonFileFilter.Click += new System.EventHandler(this.buttonFileFilter_Click);
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Location = new System.Drawing.Point(16, 14);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(140, 21);
            this.textBoxFilter.TabIndex = 2;
            this.textBoxFilter.TextChanged += new System.EventHandler(this.textBoxFilter_TextChanged);
            // 
            // checkBoxInclude
            // 
            this.checkBoxInclude.AutoSize = true;
            this.checkBoxInclude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxInclude.Location = new System.Drawing.Point(165, 17);
            this.checkBoxInclude.Name = "checkBoxInclude";
            this.checkBoxInclude.Size = new System.Drawing.Size(60, 16);
            this.checkBoxInclude.TabIndex = 1;
            this.checkBoxInclude.UseVisualStyleBackColor = true;
            this.checkBoxInclude.CheckedChanged += new System.EventHandler(this.checkBoxInclude_CheckedChanged);
            // 
            // checkBoxCase
            // 
            this.checkBoxCase.AutoSize = true;
            this.checkBoxCase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxCase.Location = new System.Drawing.Point(235, 17);
            this.checkBoxCase.Name = "checkBoxCase";
            this.checkBoxCase.Size = new System.Drawing.Size(84, 16);
            this.checkBoxCase.TabIndex = 0;
            this.checkBoxCase.UseVisualStyleBackColor = true;
            this.checkBoxCase.CheckedChanged += new System.EventHandler(this.checkBoxCase_CheckedChanged);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDir,
            this.toolStripButtonAddFiles,
            this.toolStripButtonFileOrderUp,
            this.toolStripButtonFileOrderDown,
            this.toolStripButtonFileReOrderByName,
            this.toolStripButtonFileSelectAll,
            this.toolStripButtonFileSelectRevert,
            this.toolStripButtonFileRemoveSelect,
            this.toolStripButtonFileRemoveAll,
            this.toolStripButtonFileCopy,
            this.toolStripButtonFileMove,
            this.toolStripButton10,
            this.toolStripButton11,
            this.labelCurrentFileInfo});
            this.toolStrip.Location = new System.Drawing.Point(3, 17);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(836, 25);
            this.toolStrip.TabIndex = 10;
            // 
            // toolStripButtonAddDir
            // 
            this.toolStripButtonAddDir.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddDir.Image")));
            this.toolStripButtonAddDir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddDir.Name = "toolStripButtonAddDir";
            this.toolStripButtonAddDir.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonAddDir.Click += new System.EventHandler(this.toolStripButtonAddDir_Click);
            // 
            // toolStripButtonAddFiles
            // 
            this.toolStripButtonAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddFiles.Image")));
            this.toolStripButtonAddFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButtonAddFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddFiles.Name = "toolStripButtonAddFiles";
            this.toolStripButtonAddFiles.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonAddFiles.Click += new System.EventHandler(this.toolStripButtonAddFiles_Click);
            // 
            // toolStripButtonFileOrderUp
            // 
            this.toolStripButtonFileOrderUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileOrderUp.Image")));
            this.toolStripButtonFileOrderUp.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(102)))));
            this.toolStripButtonFileOrderUp.Name = "toolStripButtonFileOrderUp";
            this.toolStripButtonFileOrderUp.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonFileOrderUp.Click += new System.EventHandler(this.toolStripButtonFileOrderUp_Click);
            // 
            // toolStripButtonFileOrderDown
            // 
            this.toolStripButtonFileOrderDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileOrderDown.Image")));
            this.toolStripButtonFileOrderDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileOrderDown.Name = "toolStripButtonFileOrderDown";
            this.toolStripButtonFileOrderDown.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonFileOrderDown.Click += new System.EventHandler(this.toolStripButtonFileOrderDown_Click);
            // 
            // toolStripButtonFileReOrderByName
            // 
            this.toolStripButtonFileReOrderByName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFileReOrderByName.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileReOrderByName.Image")));
            this.toolStripButtonFileReOrderByName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileReOrderByName.Name = "toolStripButtonFileReOrderByName";
            this.toolStripButtonFileReOrderByName.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFileReOrderByName.Visible = false;
            this.toolStripButtonFileReOrderByName.Click += new System.EventHandler(this.toolStripButtonFileReOrderByName_Click);
            // 
            // toolStripButtonFileSelectAll
            // 
            this.toolStripButtonFileSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileSelectAll.Image")));
            this.toolStripButtonFileSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileSelectAll.Name = "toolStripButtonFileSelectAll";
            this.toolStripButtonFileSelectAll.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonFileSelectAll.Click += new System.EventHandler(this.toolStripButtonFileSelectAll_Click);
            // 
            // toolStripButtonFileSelectRevert
            // 
            this.toolStripButtonFileSelectRevert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileSelectRevert.Image")));
            this.toolStripButtonFileSelectRevert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileSelectRevert.Name = "toolStripButtonFileSelectRevert";
            this.toolStripButtonFileSelectRevert.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonFileSelectRevert.Click += new System.EventHandler(this.toolStripButtonFileSelectRevert_Click);
            // 
            // toolStripButtonFileRemoveSelect
            // 
            this.toolStripButtonFileRemoveSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileRemoveSelect.Image")));
            this.toolStripButtonFileRemoveSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileRemoveSelect.Name = "toolStripButtonFileRemoveSelect";
            this.toolStripButtonFileRemoveSelect.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonFileRemoveSelect.Click += new System.EventHandler(this.toolStripButtonFileRemoveSelect_Click);
            // 
            // toolStripButtonFileRemoveAll
            // 
            this.toolStripButtonFileRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileRemoveAll.Image")));
            this.toolStripButtonFileRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileRemoveAll.Name = "toolStripButtonFileRemoveAll";
            this.toolStripButtonFileRemoveAll.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonFileRemoveAll.Click += new System.EventHandler(this.toolStripButtonFileRemoveAll_Click);
            // 
            // toolStripButtonFileCopy
            // 
            this.toolStripButtonFileCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFileCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileCopy.Image")));
            this.toolStripButtonFileCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileCopy.Name = "toolStripButtonFileCopy";
            this.toolStripButtonFileCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFileCopy.Visible = false;
            this.toolStripButtonFileCopy.Click += new System.EventHandler(this.toolStripButtonFileCopy_Click);
            // 
            // toolStripButtonFileMove
            // 
            this.toolStripButtonFileMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFileMove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileMove.Image")));
            this.toolStripButtonFileMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFileMove.Name = "toolStripButtonFileMove";
            this.toolStripButtonFileMove.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFileMove.Visible = false;
            this.toolStripButtonFileMove.Click += new System.EventHandler(this.toolStripButtonFileMove_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton10.Visible = false;
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton11.Visible = false;
            // 
            // labelCurrentFileInfo
            // 
            this.labelCurrentFileInfo.Name = "labelCurrentFileInfo";
            this.labelCurrentFileInfo.Size = new System.Drawing.Size(0, 22);
            // 
            // openFileDialogAddFiles
            // 
            this.openFileDialogAddFiles.Multiselect = true;
            // 
            // groupBoxGenerateRules
            // 
            this.groupBoxGenerateRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGenerateRules.Controls.Add(this.panelRuleOptionGroup);
            this.groupBoxGenerateRules.Controls.Add(this.groupBoxRuleSet);
            this.groupBoxGenerateRules.Controls.Add(this.labelOption);
            this.groupBoxGenerateRules.Location = new System.Drawing.Point(8, 377);
            this.groupBoxGenerateRules.Name = "groupBoxGenerateRules";
            this.groupBoxGenerateRules.Size = new System.Drawing.Size(640, 122);
            this.groupBoxGenerateRules.TabIndex = 1;
            this.groupBoxGenerateRules.TabStop = false;
            // 
            // panelRuleOptionGroup
            // 
            this.panelRuleOptionGroup.Controls.Add(this.groupBoxMP3);
            this.panelRuleOptionGroup.Controls.Add(this.groupBoxStringReplace);
            this.panelRuleOptionGroup.Controls.Add(this.groupBoxString);
            this.panelRuleOptionGroup.Controls.Add(this.groupBoxDigit);
            this.panelRuleOptionGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRuleOptionGroup.Location = new System.Drawing.Point(3, 70);
            this.panelRuleOptionGroup.Name = "panelRuleOptionGroup";
            this.panelRuleOptionGroup.Size = new System.Drawing.Size(634, 188);
            this.panelRuleOptionGroup.TabIndex = 12;
            // 
            // groupBoxMP3
            // 
            this.groupBoxMP3.Controls.Add(this.comboBoxMP3);
            this.groupBoxMP3.Controls.Add(this.label34);
            this.groupBoxMP3.Controls.Add(this.panel1);
            this.groupBoxMP3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxMP3.Location = new System.Drawing.Point(0, 134);
            this.groupBoxMP3.Name = "groupBoxMP3";
            this.groupBoxMP3.Size = new System.Drawing.Size(634, 45);
            this.groupBoxMP3.TabIndex = 13;
            this.groupBoxMP3.TabStop = false;
            this.groupBoxMP3.Visible = false;
            // 
            // comboBoxMP3
            // 
            this.comboBoxMP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMP3.FormattingEnabled = true;
            this.comboBoxMP3.Location = new System.Drawing.Point(99, 12);
            this.comboBoxMP3.Name = "comboBoxMP3";
            this.comboBoxMP3.Size = new System.Drawing.Size(107, 20);
            this.comboBoxMP3.TabIndex = 4;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label34.Location = new System.Drawing.Point(38, 16);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 12);
            this.label34.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(6, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 92);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxStringReplace
            // 
            this.groupBoxStringReplace.Controls.Add(this.textBoxReplaceString);
            this.groupBoxStringReplace.Controls.Add(this.label10);
            this.groupBoxStringReplace.Controls.Add(this.label6);
            this.groupBoxStringReplace.Controls.Add(this.textBoxOriString);
            this.groupBoxStringReplace.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxStringReplace.Location = new System.Drawing.Point(0, 91);
            this.groupBoxStringReplace.Name = "groupBoxStringReplace";
            this.groupBoxStringReplace.Size = new System.Drawing.Size(634, 43);
            this.groupBoxStringReplace.TabIndex = 1001;
            this.groupBoxStringReplace.TabStop = false;
            this.groupBoxStringReplace.Visible = false;
            // 
            // textBoxReplaceString
            // 
            this.textBoxReplaceString.Location = new System.Drawing.Point(267, 12);
            this.textBoxReplaceString.Name = "textBoxReplaceString";
            this.textBoxReplaceString.Size = new System.Drawing.Size(100, 21);
            this.textBoxReplaceString.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(214, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(38, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            // 
            // textBoxOriString
            // 
            this.textBoxOriString.Location = new System.Drawing.Point(99, 13);
            this.textBoxOriString.Name = "textBoxOriString";
            this.textBoxOriString.Size = new System.Drawing.Size(100, 21);
            this.textBoxOriString.TabIndex = 0;
            // 
            // groupBoxString
            // 
            this.groupBoxString.Controls.Add(this.label9);
            this.groupBoxString.Controls.Add(this.textBoxString);
            this.groupBoxString.Controls.Add(this.panelRuleList);
            this.groupBoxString.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxString.Location = new System.Drawing.Point(0, 45);
            this.groupBoxString.Name = "groupBoxString";
            this.groupBoxString.Size = new System.Drawing.Size(634, 46);
            this.groupBoxString.TabIndex = 10;
            this.groupBoxString.TabStop = false;
            this.groupBoxString.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(38, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 1;
            // 
            // textBoxString
            // 
            this.textBoxString.Location = new System.Drawing.Point(99, 13);
            this.textBoxString.Name = "textBoxString";
            this.textBoxString.Size = new System.Drawing.Size(100, 21);
            this.textBoxString.TabIndex = 0;
            // 
            // panelRuleList
            // 
            this.panelRuleList.Location = new System.Drawing.Point(6, 29);
            this.panelRuleList.Name = "panelRuleList";
            this.panelRuleList.Size = new System.Drawing.Size(582, 92);
            this.panelRuleList.TabIndex = 0;
            // 
            // groupBoxDigit
            // 
            this.groupBoxDigit.Controls.Add(this.textBoxPadChar);
            this.groupBoxDigit.Controls.Add(this.textBoxPadLength);
            this.groupBoxDigit.Controls.Add(this.textBoxValueExtent);
            this.groupBoxDigit.Controls.Add(this.textBoxValueStart);
            this.groupBoxDigit.Controls.Add(this.label8);
            this.groupBoxDigit.Controls.Add(this.groupBox1);
            this.groupBoxDigit.Controls.Add(this.label7);
            this.groupBoxDigit.Controls.Add(this.label5);
            this.groupBoxDigit.Controls.Add(this.radioButtonSubtration);
            this.groupBoxDigit.Controls.Add(this.radioButtonAdd);
            this.groupBoxDigit.Controls.Add(this.label4);
            this.groupBoxDigit.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxDigit.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDigit.Name = "groupBoxDigit";
            this.groupBoxDigit.Size = new System.Drawing.Size(634, 45);
            this.groupBoxDigit.TabIndex = 8;
            this.groupBoxDigit.TabStop = false;
            this.groupBoxDigit.Visible = false;
            // 
            // textBoxPadChar
            // 
            this.textBoxPadChar.Enabled = false;
            this.textBoxPadChar.Location = new System.Drawing.Point(607, 15);
            this.textBoxPadChar.MaxLength = 1;
            this.textBoxPadChar.Name = "textBoxPadChar";
            this.textBoxPadChar.Size = new System.Drawing.Size(18, 21);
            this.textBoxPadChar.TabIndex = 17;
            // 
            // textBoxPadLength
            // 
            this.textBoxPadLength.Enabled = false;
            this.textBoxPadLength.Location = new System.Drawing.Point(518, 15);
            this.textBoxPadLength.Name = "textBoxPadLength";
            this.textBoxPadLength.Size = new System.Drawing.Size(19, 21);
            this.textBoxPadLength.TabIndex = 16;
            // 
            // textBoxValueExtent
            // 
            this.textBoxValueExtent.Location = new System.Drawing.Point(306, 16);
            this.textBoxValueExtent.Name = "textBoxValueExtent";
            this.textBoxValueExtent.Size = new System.Drawing.Size(29, 21);
            this.textBoxValueExtent.TabIndex = 15;
            // 
            // textBoxValueStart
            // 
            this.textBoxValueStart.Location = new System.Drawing.Point(55, 15);
            this.textBoxValueStart.Name = "textBoxValueStart";
            this.textBoxValueStart.Size = new System.Drawing.Size(49, 21);
            this.textBoxValueStart.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(551, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonNoPad);
            this.groupBox1.Controls.Add(this.radioButtonPad);
            this.groupBox1.Location = new System.Drawing.Point(341, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(140, 28);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // radioButtonNoPad
            // 
            this.radioButtonNoPad.AutoSize = true;
            this.radioButtonNoPad.Checked = true;
            this.radioButtonNoPad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonNoPad.Location = new System.Drawing.Point(6, 10);
            this.radioButtonNoPad.Name = "radioButtonNoPad";
            this.radioButtonNoPad.Size = new System.Drawing.Size(59, 16);
            this.radioButtonNoPad.TabIndex = 10;
            this.radioButtonNoPad.TabStop = true;
            this.radioButtonNoPad.UseVisualStyleBackColor = true;
            this.radioButtonNoPad.CheckedChanged += new System.EventHandler(this.radioButtonNoPad_CheckedChanged);
            // 
            // radioButtonPad
            // 
            this.radioButtonPad.AutoSize = true;
            this.radioButtonPad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonPad.Location = new System.Drawing.Point(71, 10);
            this.radioButtonPad.Name = "radioButtonPad";
            this.radioButtonPad.Size = new System.Drawing.Size(47, 16);
            this.radioButtonPad.TabIndex = 11;
            this.radioButtonPad.UseVisualStyleBackColor = true;
            this.radioButtonPad.CheckedChanged += new System.EventHandler(this.radioButtonPad_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(487, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(272, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 4;
            // 
            // radioButtonSubtration
            // 
            this.radioButtonSubtration.AutoSize = true;
            this.radioButtonSubtration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonSubtration.Location = new System.Drawing.Point(208, 17);
            this.radioButtonSubtration.Name = "radioButtonSubtration";
            this.radioButtonSubtration.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSubtration.TabIndex = 3;
            this.radioButtonSubtration.UseVisualStyleBackColor = true;
            // 
            // radioButtonAdd
            // 
            this.radioButtonAdd.AutoSize = true;
            this.radioButtonAdd.Checked = true;
            this.radioButtonAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonAdd.Location = new System.Drawing.Point(149, 17);
            this.radioButtonAdd.Name = "radioButtonAdd";
            this.radioButtonAdd.Size = new System.Drawing.Size(47, 16);
            this.radioButtonAdd.TabIndex = 2;
            this.radioButtonAdd.TabStop = true;
            this.radioButtonAdd.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(7, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            // 
            // groupBoxRuleSet
            // 
            this.groupBoxRuleSet.Controls.Add(this.buttonUpdateRule);
            this.groupBoxRuleSet.Controls.Add(this.buttonAddRule);
            this.groupBoxRuleSet.Controls.Add(this.comboBoxRenameMethod);
            this.groupBoxRuleSet.Controls.Add(this.label1);
            this.groupBoxRuleSet.Controls.Add(this.label2);
            this.groupBoxRuleSet.Controls.Add(this.comboBoxRenamePart);
            this.groupBoxRuleSet.Controls.Add(this.comboBoxRenameType);
            this.groupBoxRuleSet.Controls.Add(this.label);
            this.groupBoxRuleSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxRuleSet.Location = new System.Drawing.Point(3, 17);
            this.groupBoxRuleSet.Name = "groupBoxRuleSet";
            this.groupBoxRuleSet.Size = new System.Drawing.Size(634, 53);
            this.groupBoxRuleSet.TabIndex = 12;
            this.groupBoxRuleSet.TabStop = false;
            // 
            // buttonUpdateRule
            // 
            this.buttonUpdateRule.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpdateRule.Image")));
            this.buttonUpdateRule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonUpdateRule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonUpdateRule.Location = new System.Drawing.Point(535, 18);
            this.buttonUpdateRule.Name = "buttonUpdateRule";
            this.buttonUpdateRule.Size = new System.Drawing.Size(76, 23);
            this.buttonUpdateRule.TabIndex = 7;
            this.buttonUpdateRule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonUpdateRule.UseVisualStyleBackColor = true;
            this.buttonUpdateRule.Click += new System.EventHandler(this.buttonUpdateRule_Click);
            // 
            // buttonAddRule
            // 
            this.buttonAddRule.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddRule.Image")));
            this.buttonAddRule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddRule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAddRule.Location = new System.Drawing.Point(443, 18);
            this.buttonAddRule.Name = "buttonAddRule";
            this.buttonAddRule.Size = new System.Drawing.Size(84, 23);
            this.buttonAddRule.TabIndex = 6;
            this.buttonAddRule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddRule.UseVisualStyleBackColor = true;
            this.buttonAddRule.Click += new System.EventHandler(this.buttonAddRule_Click);
            // 
            // comboBoxRenameMethod
            // 
            this.comboBoxRenameMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRenameMethod.FormattingEnabled = true;
            this.comboBoxRenameMethod.Location = new System.Drawing.Point(193, 20);
            this.comboBoxRenameMethod.Name = "comboBoxRenameMethod";
            this.comboBoxRenameMethod.Size = new System.Drawing.Size(107, 20);
            this.comboBoxRenameMethod.TabIndex = 3;
            this.comboBoxRenameMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxRenameMethod_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(146, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            // 
            // comboBoxRenamePart
            // 
            this.comboBoxRenamePart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRenamePart.FormattingEnabled = true;
            this.comboBoxRenamePart.Location = new System.Drawing.Point(44, 20);
            this.comboBoxRenamePart.Name = "comboBoxRenamePart";
            this.comboBoxRenamePart.Size = new System.Drawing.Size(96, 20);
            this.comboBoxRenamePart.TabIndex = 2;
            // 
            // comboBoxRenameType
            // 
            this.comboBoxRenameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRenameType.FormattingEnabled = true;
            this.comboBoxRenameType.Location = new System.Drawing.Point(338, 20);
            this.comboBoxRenameType.Name = "comboBoxRenameType";
            this.comboBoxRenameType.Size = new System.Drawing.Size(86, 20);
            this.comboBoxRenameType.TabIndex = 5;
            this.comboBoxRenameType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRenameType_SelectedIndexChanged);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label.Location = new System.Drawing.Point(304, 24);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(29, 12);
            this.label.TabIndex = 4;
            // 
            // labelOption
            // 
            this.labelOption.AutoSize = true;
            this.labelOption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOption.Location = new System.Drawing.Point(163, 46);
            this.labelOption.Name = "labelOption";
            this.labelOption.Size = new System.Drawing.Size(0, 12);
            this.labelOption.TabIndex = 6;
            // 
            // btnHelp
            // 
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(641, 20);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(71, 23);
            this.btnHelp.TabIndex = 18;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // buttonRegister
            // 
            this.buttonRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRegister.Location = new System.Drawing.Point(729, 20);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(71, 23);
            this.buttonRegister.TabIndex = 17;
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // groupBoxRuleList
            // 
            this.groupBoxRuleList.Controls.Add(this.buttonRuleEdit);
            this.groupBoxRuleList.Controls.Add(this.dataGridViewRuleList);
            this.groupBoxRuleList.Controls.Add(this.buttonRuleSave);
            this.groupBoxRuleList.Controls.Add(this.buttonRuleDelete);
            this.groupBoxRuleList.Controls.Add(this.buttonRuleDown);
            this.groupBoxRuleList.Controls.Add(this.buttonRuleUp);
            this.groupBoxRuleList.Location = new System.Drawing.Point(8, 505);
            this.groupBoxRuleList.Name = "groupBoxRuleList";
            this.groupBoxRuleList.Size = new System.Drawing.Size(640, 151);
            this.groupBoxRuleList.TabIndex = 11;
            this.groupBoxRuleList.TabStop = false;
            // 
            // buttonRuleEdit
            // 
            this.buttonRuleEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonRuleEdit.Image")));
            this.buttonRuleEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRuleEdit.Location = new System.Drawing.Point(599, 91);
            this.buttonRuleEdit.Name = "buttonRuleEdit";
            this.buttonRuleEdit.Size = new System.Drawing.Size(32, 23);
            this.buttonRuleEdit.TabIndex = 5;
            this.buttonRuleEdit.UseVisualStyleBackColor = true;
            this.buttonRuleEdit.Click += new System.EventHandler(this.buttonRuleEdit_Click);
            // 
            // dataGridViewRuleList
            // 
            this.dataGridViewRuleList.AllowUserToAddRows = false;
            this.dataGridViewRuleList.AllowUserToOrderColumns = true;
            this.dataGridViewRuleList.AutoGenerateColumns = false;
            this.dataGridViewRuleList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRuleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRuleList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.renamePartDataGridViewTextBoxColumn,
            this.renameMethodDataGridViewTextBoxColumn,
            this.renameTypeDataGridViewTextBoxColumn,
            this.renameOptionDataGridViewTextBoxColumn});
            this.dataGridViewRuleList.DataSource = this.myRuleBindingSource;
            this.dataGridViewRuleList.Location = new System.Drawing.Point(6, 17);
            this.dataGridViewRuleList.MultiSelect = false;
            this.dataGridViewRuleList.Name = "dataGridViewRuleList";
            this.dataGridViewRuleList.ReadOnly = true;
            this.dataGridViewRuleList.RowHeadersVisible = false;
            this.dataGridViewRuleList.RowTemplate.Height = 23;
            this.dataGridViewRuleList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewRuleList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRuleList.Size = new System.Drawing.Size(585, 128);
            this.dataGridViewRuleList.TabIndex = 0;
            this.dataGridViewRuleList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewRuleList_CellMouseDoubleClick);
            // 
            // renamePartDataGridViewTextBoxColumn
            // 
            this.renamePartDataGridViewTextBoxColumn.DataPropertyName = "RenamePartName";
            this.renamePartDataGridViewTextBoxColumn.Name = "renamePartDataGridViewTextBoxColumn";
            this.renamePartDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // renameMethodDataGridViewTextBoxColumn
            // 
            this.renameMethodDataGridViewTextBoxColumn.DataPropertyName = "RenameMethodName";
            this.renameMethodDataGridViewTextBoxColumn.Name = "renameMethodDataGridViewTextBoxColumn";
            this.renameMethodDataGridViewTextBoxColumn.ReadOnly = true;
            this.renameMethodDataGridViewTextBoxColumn.Width = 120;
            // 
            // renameTypeDataGridViewTextBoxColumn
            // 
            this.renameTypeDataGridViewTextBoxColumn.DataPropertyName = "RenameTypeName";
            this.renameTypeDataGridViewTextBoxColumn.Name = "renameTypeDataGridViewTextBoxColumn";
            this.renameTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // renameOptionDataGridViewTextBoxColumn
            // 
            this.renameOptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.renameOptionDataGridViewTextBoxColumn.DataPropertyName = "RenameOptionName";
            this.renameOptionDataGridViewTextBoxColumn.Name = "renameOptionDataGridViewTextBoxColumn";
            this.renameOptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // myRuleBindingSource
            // 
            this.myRuleBindingSource.DataSource = typeof(FileRenameAssistant.BaseData.MyRule);
            // 
            // buttonRuleSave
            // 
            this.buttonRuleSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonRuleSave.Image")));
            this.buttonRuleSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRuleSave.Location = new System.Drawing.Point(599, 114);
            this.buttonRuleSave.Name = "buttonRuleSave";
            this.buttonRuleSave.Size = new System.Drawing.Size(32, 23);
            this.buttonRuleSave.TabIndex = 4;
            this.buttonRuleSave.UseVisualStyleBackColor = true;
            this.buttonRuleSave.Click += new System.EventHandler(this.buttonRuleSave_Click);
            // 
            // buttonRuleDelete
            // 
            this.buttonRuleDelete.Image = ((System.Drawing.Image)(resources.GetObject("buttonRuleDelete.Image")));
            this.buttonRuleDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRuleDelete.Location = new System.Drawing.Point(599, 68);
            this.buttonRuleDelete.Name = "buttonRuleDelete";
            this.buttonRuleDelete.Size = new System.Drawing.Size(32, 23);
            this.buttonRuleDelete.TabIndex = 3;
            this.buttonRuleDelete.UseVisualStyleBackColor = true;
            this.buttonRuleDelete.Click += new System.EventHandler(this.buttonRuleDelete_Click);
            // 
            // buttonRuleDown
            // 
            this.buttonRuleDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonRuleDown.Image")));
            this.buttonRuleDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRuleDown.Location = new System.Drawing.Point(599, 45);
            this.buttonRuleDown.Name = "buttonRuleDown";
            this.buttonRuleDown.Size = new System.Drawing.Size(32, 23);
            this.buttonRuleDown.TabIndex = 2;
            this.buttonRuleDown.UseVisualStyleBackColor = true;
            this.buttonRuleDown.Click += new System.EventHandler(this.buttonRuleDown_Click);
            // 
            // buttonRuleUp
            // 
            this.buttonRuleUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonRuleUp.Image")));
            this.buttonRuleUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRuleUp.Location = new System.Drawing.Point(599, 22);
            this.buttonRuleUp.Name = "buttonRuleUp";
            this.buttonRuleUp.Size = new System.Drawing.Size(32, 23);
            this.buttonRuleUp.TabIndex = 1;
            this.buttonRuleUp.UseVisualStyleBackColor = true;
            this.buttonRuleUp.Click += new System.EventHandler(this.buttonRuleUp_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Image = ((System.Drawing.Image)(resources.GetObject("buttonPreview.Image")));
            this.buttonPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPreview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPreview.Location = new System.Drawing.Point(8, 20);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(99, 23);
            this.buttonPreview.TabIndex = 12;
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonStartRename
            // 
            this.buttonStartRename.Image = ((System.Drawing.Image)(resources.GetObject("buttonStartRename.Image")));
            this.buttonStartRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartRename.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonStartRename.Location = new System.Drawing.Point(119, 20);
            this.buttonStartRename.Name = "buttonStartRename";
            this.buttonStartRename.Size = new System.Drawing.Size(108, 23);
            this.buttonStartRename.TabIndex = 13;
            this.buttonStartRename.UseVisualStyleBackColor = true;
            this.buttonStartRename.Click += new System.EventHandler(this.buttonStartRename_Click);
            // 
            // buttonUndoRename
            // 
            this.buttonUndoRename.BackColor = System.Drawing.Color.Transparent;
            this.buttonUndoRename.Enabled = false;
            this.buttonUndoRename.Image = ((System.Drawing.Image)(resources.GetObject("buttonUndoRename.Image")));
            this.buttonUndoRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonUndoRename.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonUndoRename.Location = new System.Drawing.Point(241, 20);
            this.buttonUndoRename.Name = "buttonUndoRename";
            this.buttonUndoRename.Size = new System.Drawing.Size(103, 23);
            this.buttonUndoRename.TabIndex = 14;
            this.buttonUndoRename.UseVisualStyleBackColor = false;
            this.buttonUndoRename.Click += new System.EventHandler(this.buttonUndoRename_Click);
            // 
            // groupBoxCommonRule
            // 
            this.groupBoxCommonRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCommonRule.Controls.Add(this.btnDeleteRuleTemplate);
            this.groupBoxCommonRule.Controls.Add(this.btnImportRuleTemplate);
            this.groupBoxCommonRule.Controls.Add(this.listBoxRuleTemplate);
            this.groupBoxCommonRule.Location = new System.Drawing.Point(654, 381);
            this.groupBoxCommonRule.Name = "groupBoxCommonRule";
            this.groupBoxCommonRule.Size = new System.Drawing.Size(181, 275);
            this.groupBoxCommonRule.TabIndex = 17;
            this.groupBoxCommonRule.TabStop = false;
            // 
            // btnDeleteRuleTemplate
            // 
            this.btnDeleteRuleTemplate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDeleteRuleTemplate.Location = new System.Drawing.Point(104, 241);
            this.btnDeleteRuleTemplate.Name = "btnDeleteRuleTemplate";
            this.btnDeleteRuleTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteRuleTemplate.TabIndex = 2;
            this.btnDeleteRuleTemplate.UseVisualStyleBackColor = true;
            this.btnDeleteRuleTemplate.Click += new System.EventHandler(this.btnDeleteRuleTemplate_Click);
            // 
            // btnImportRuleTemplate
            // 
            this.btnImportRuleTemplate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImportRuleTemplate.Location = new System.Drawing.Point(7, 241);
            this.btnImportRuleTemplate.Name = "btnImportRuleTemplate";
            this.btnImportRuleTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnImportRuleTemplate.TabIndex = 1;
            this.btnImportRuleTemplate.UseVisualStyleBackColor = true;
            this.btnImportRuleTemplate.Click += new System.EventHandler(this.btnImportRuleTemplate_Click);
            // 
            // listBoxRuleTemplate
            // 
            this.listBoxRuleTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBoxRuleTemplate.FormattingEnabled = true;
            this.listBoxRuleTemplate.ItemHeight = 12;
            this.listBoxRuleTemplate.Location = new System.Drawing.Point(3, 17);
            this.listBoxRuleTemplate.Name = "listBoxRuleTemplate";
            this.listBoxRuleTemplate.ScrollAlwaysVisible = true;
            this.listBoxRuleTemplate.Size = new System.Drawing.Size(175, 220);
            this.listBoxRuleTemplate.TabIndex = 0;
            this.listBoxRuleTemplate.DoubleClick += new System.EventHandler(this.listBoxCommonRule_DoubleClick);
            this.listBoxRuleTemplate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxRuleTemplate_MouseMove);
            // 
            // groupBoxMainOperate
            // 
            this.groupBoxMainOperate.Controls.Add(this.buttonWebHome);
            this.groupBoxMainOperate.Controls.Add(this.buttonAutoUpdate);
            this.groupBoxMainOperate.Controls.Add(this.btnHelp);
            this.groupBoxMainOperate.Controls.Add(this.buttonRegister);
            this.groupBoxMainOperate.Controls.Add(this.buttonUndoRename);
            this.groupBoxMainOperate.Controls.Add(this.buttonStartRename);
            this.groupBoxMainOperate.Controls.Add(this.buttonPreview);
            this.groupBoxMainOperate.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxMainOperate.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMainOperate.Name = "groupBoxMainOperate";
            this.groupBoxMainOperate.Size = new System.Drawing.Size(842, 57);
            this.groupBoxMainOperate.TabIndex = 1000;
            this.groupBoxMainOperate.TabStop = false;
            // 
            // buttonWebHome
            // 
            this.buttonWebHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWebHome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonWebHome.Location = new System.Drawing.Point(465, 20);
            this.buttonWebHome.Name = "buttonWebHome";
            this.buttonWebHome.Size = new System.Drawing.Size(71, 23);
            this.buttonWebHome.TabIndex = 20;
            this.buttonWebHome.UseVisualStyleBackColor = true;
            this.buttonWebHome.Click += new System.EventHandler(this.buttonWebHome_Click);
            // 
            // buttonAutoUpdate
            // 
            this.buttonAutoUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAutoUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAutoUpdate.Location = new System.Drawing.Point(553, 20);
            this.buttonAutoUpdate.Name = "buttonAutoUpdate";
            this.buttonAutoUpdate.Size = new System.Drawing.Size(71, 23);
            this.buttonAutoUpdate.TabIndex = 19;
            this.buttonAutoUpdate.UseVisualStyleBackColor = true;
            this.buttonAutoUpdate.Click += new System.EventHandler(this.buttonAutoUpdate_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // backgroundWorkerVersionCheck
            // 
            this.backgroundWorkerVersionCheck.WorkerReportsProgress = true;
            this.backgroundWorkerVersionCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVersionCheck_DoWork);
            this.backgroundWorkerVersionCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVersionCheck_RunWorkerCompleted);
            // 
            // contextMenuStripMp3Edit
            // 
            this.contextMenuStripMp3Edit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSingle,
            this.toolStripMenuItemMulti});
            this.contextMenuStripMp3Edit.Name = "contextMenuStripMp3Edit";
            this.contextMenuStripMp3Edit.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStripMp3Edit.Size = new System.Drawing.Size(119, 48);
            // 
            // toolStripMenuItemSingle
            // 
            this.toolStripMenuItemSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemSingle.Name = "toolStripMenuItemSingle";
            this.toolStripMenuItemSingle.Size = new System.Drawing.Size(118, 22);
            // 
            // toolStripMenuItemMulti
            // 
            this.toolStripMenuItemMulti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemMulti.Name = "toolStripMenuItemMulti";
            this.toolStripMenuItemMulti.Size = new System.Drawing.Size(118, 22);
            // 
            // backgroundWorkerAddFiles
            // 
            this.backgroundWorkerAddFiles.WorkerReportsProgress = true;
            this.backgroundWorkerAddFiles.WorkerSupportsCancellation = true;
            this.backgroundWorkerAddFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAddFiles_DoWork);
            this.backgroundWorkerAddFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerAddFiles_RunWorkerCompleted);
            this.backgroundWorkerAddFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerAddFiles_ProgressChanged);
            // 
            // backgroundWorkerRenamePreview
            // 
            this.backgroundWorkerRenamePreview.WorkerReportsProgress = true;
            this.backgroundWorkerRenamePreview.WorkerSupportsCancellation = true;
            this.backgroundWorkerRenamePreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRenamePreview_DoWork);
            this.backgroundWorkerRenamePreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRenamePreview_RunWorkerCompleted);
            this.backgroundWorkerRenamePreview.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerRenamePreview_ProgressChanged);
            // 
            // FileRename
            // 
            this.FileRename.DataPropertyName = "FileRename";
            this.FileRename.Name = "FileRename";
            this.FileRename.ReadOnly = true;
            this.FileRename.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ErrorFlag
            // 
            this.ErrorFlag.DataPropertyName = "ErrorFlag";
            this.ErrorFlag.Name = "ErrorFlag";
            this.ErrorFlag.ReadOnly = true;
            this.ErrorFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ErrorFlag.Visible = false;
            // 
            // FileName
            // 
            this.FileName.DataPropertyName = "FileName";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // FullName
            // 
            this.FullName.DataPropertyName = "FullName";
            this.FullName.Name = "FullName";
            this.FullName.ReadOnly = true;
            this.FullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FullName.Width = 200;
            // 
            // OpResult
            // 
            this.OpResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OpResult.DataPropertyName = "OpResult";
            this.OpResult.Name = "OpResult";
            this.OpResult.ReadOnly = true;
            this.OpResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(236)))), ((int)(((byte)(244)))));
            this.ClientSize = new System.Drawing.Size(842, 668);
            this.Controls.Add(this.groupBoxGenerateRules);
            this.Controls.Add(this.groupBoxCommonRule);
            this.Controls.Add(this.groupBoxRuleList);
            this.Controls.Add(this.groupBoxFileList);
            this.Controls.Add(this.groupBoxMainOperate);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileList)).EndInit();
            this.groupBoxFileList.ResumeLayout(false);
            this.groupBoxFileList.PerformLayout();
            this.groupBoxSystemOption.ResumeLayout(false);
            this.groupBoxSystemOption.PerformLayout();
            this.groupBoxFileFilter.ResumeLayout(false);
            this.groupBoxFileFilter.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.groupBoxGenerateRules.ResumeLayout(false);
            this.groupBoxGenerateRules.PerformLayout();
            this.panelRuleOptionGroup.ResumeLayout(false);
            this.groupBoxMP3.ResumeLayout(false);
            this.groupBoxMP3.PerformLayout();
            this.groupBoxStringReplace.ResumeLayout(false);
            this.groupBoxStringReplace.PerformLayout();
            this.groupBoxString.ResumeLayout(false);
            this.groupBoxString.PerformLayout();
            this.groupBoxDigit.ResumeLayout(false);
            this.groupBoxDigit.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxRuleSet.ResumeLayout(false);
            this.groupBoxRuleSet.PerformLayout();
            this.groupBoxRuleList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRuleList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myRuleBindingSource)).EndInit();
            this.groupBoxCommonRule.ResumeLayout(false);
            this.groupBoxMainOperate.ResumeLayout(false);
            this.contextMenuStripMp3Edit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
