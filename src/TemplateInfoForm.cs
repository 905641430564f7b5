/*
 * Dialog for naming and describing a rule template. The caller sets TemplateName, TemplateRemark
 * and MyMainForm before showing it, and Load copies the two strings into the text boxes. Confirm
 * checks the trimmed name and asks before overwriting an existing template. It then hands the name
 * and remark to MyMainForm.SetRuleTemplateInfo and closes with OK.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using FileRenameAssistant.BaseData;
using FileRenameAssistant.CommonOperate;

namespace FileRenameAssistant
{
    public class TemplateInfoForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox textBoxTemplateName;
        private TextBox textBoxTemplateRemark;
        private Button buttonCancel;
        private Button buttonConfirm;

        private MainForm myMainForm;
        public MainForm MyMainForm
        {
            set { myMainForm = value; }
            get { return myMainForm; }
        }

        private string templateName;
        public string TemplateName
        {
            get { return templateName; }
            set { templateName = value; }
        }

        private string templateRemark;
        public string TemplateRemark
        {
            get { return templateRemark; }
            set { templateRemark = value; }
        }

        public TemplateInfoForm()
        {
            // The UI culture must be set before InitializeComponent, because ApplyResources picks
            // localized text for the current UI culture. A missing language setting passes null to
            // CultureInfo, which throws.
            string language = ConfigurationManager.AppSettings.Get("language");
            CultureInfo myCultur = new CultureInfo(language);
            Thread.CurrentThread.CurrentUICulture = myCultur;

            InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            string tempName = textBoxTemplateName.Text.Trim();

            // A name made only of spaces trims to empty and is rejected the same way as a blank
            // one.
            if (tempName == string.Empty)
            {
                Notify.Information(Common.GetString("CannotNull"));
                textBoxTemplateName.Focus();
                return;
            }

            if (MyRuleTemplate.CheckExist(tempName))
            {
                // Declining the overwrite prompt keeps the dialog open with focus on the name, so
                // another name can be entered.
                if (Notify.Question(Common.GetString("Override")) == DialogResult.No)
                {
                    textBoxTemplateName.Focus();
                    return;
                }
            }

            // Only the trimmed text box values are passed on; the TemplateName and TemplateRemark
            // properties are not updated from the text boxes.
            this.DialogResult = DialogResult.OK;

            myMainForm.SetRuleTemplateInfo(tempName, textBoxTemplateRemark.Text.Trim());
            this.Close();
        }

        private void TemplateInfoForm_Load(object sender, EventArgs e)
        {
            textBoxTemplateName.Text = templateName;
            textBoxTemplateRemark.Text = templateRemark;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateInfoForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTemplateName = new System.Windows.Forms.TextBox();
            this.textBoxTemplateRemark = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // textBoxTemplateName
            // 
            this.textBoxTemplateName.AccessibleDescription = null;
            this.textBoxTemplateName.AccessibleName = null;
            resources.ApplyResources(this.textBoxTemplateName, "textBoxTemplateName");
            this.textBoxTemplateName.BackgroundImage = null;
            this.textBoxTemplateName.Font = null;
            this.textBoxTemplateName.Name = "textBoxTemplateName";
            // 
            // textBoxTemplateRemark
            // 
            this.textBoxTemplateRemark.AccessibleDescription = null;
            this.textBoxTemplateRemark.AccessibleName = null;
            resources.ApplyResources(this.textBoxTemplateRemark, "textBoxTemplateRemark");
            this.textBoxTemplateRemark.BackgroundImage = null;
            this.textBoxTemplateRemark.Font = null;
            this.textBoxTemplateRemark.Name = "textBoxTemplateRemark";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.AccessibleDescription = null;
            this.buttonConfirm.AccessibleName = null;
            resources.ApplyResources(this.buttonConfirm, "buttonConfirm");
            this.buttonConfirm.BackgroundImage = null;
            this.buttonConfirm.Font = null;
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // TemplateInfoForm
            // 
            this.AcceptButton = this.buttonConfirm;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxTemplateRemark);
            this.Controls.Add(this.textBoxTemplateName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateInfoForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.TemplateInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
