/*
 * Shows the registration text in a fixed dialog whose only outcome is its DialogResult: the
 * register button or Enter closes it with OK, and the cancel button or Escape closes it with
 * Cancel; the form itself registers nothing.
 */
using System;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;

namespace FileRenameAssistant
{
    /// <summary>
    /// 注册窗口: the registration text, a button that goes on to register (DialogResult.OK) and
    /// one that cancels.
    /// </summary>
    public class RegisterSoftForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelRegInfo;
        private Button buttonCancel;
        private Button buttonConfirm;

        public RegisterSoftForm()
        {
            InitializeComponent();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// buttonCancel also carries DialogResult.Cancel from InitializeComponent, so the result is
        /// Cancel even without this handler's assignment.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.labelRegInfo = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRegInfo
            // 
            this.labelRegInfo.Location = new System.Drawing.Point(12, 12);
            this.labelRegInfo.Name = "labelRegInfo";
            this.labelRegInfo.Size = new System.Drawing.Size(336, 90);
            this.labelRegInfo.Text = Common.GetString("MF_NoRegInfo");
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(152, 110);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(115, 23);
            this.buttonConfirm.TabIndex = 0;
            this.buttonConfirm.Text = Common.GetString("MF_ClickToRegister");
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(273, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = Common.GetString("Cancel");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // RegisterSoftForm
            // 
            this.AcceptButton = this.buttonConfirm;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 145);
            this.Controls.Add(this.labelRegInfo);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterSoftForm";
            this.ShowIcon = false;
            this.Text = Common.GetString("Register");
            this.ResumeLayout(false);
        }
    }
}
