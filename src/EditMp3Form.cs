/*
 * Edits ID3 tags in a modal dialog whose caller sets EditType and FileArray before showing it,
 * because Load reads both. Load fills the boxes from whichever tag the first file has, and Save
 * writes only through ID3V1X, wherever the values came from. A failed save shows the exception
 * text and leaves the dialog open, while a good one closes it with DialogResult.OK, so the caller
 * can tell the two apart.
 */
using System;
using System.Windows.Forms;
using FileRenameAssistant.CommonOperate;
using FileRenameAssistant.Mp3;

namespace FileRenameAssistant
{
    /// <summary>
    /// MP3标签编辑: Single edits the first file's title, artist, album, year and track; Multi
    /// writes artist, album and year into every file and keeps each file's own title and track.
    /// </summary>
    public class EditMp3Form : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelTitle;
        private Label labelArtist;
        private Label labelAlbum;
        private Label labelYear;
        private Label labelOrder;
        private TextBox textBoxTitle;
        private TextBox textBoxArtist;
        private TextBox textBoxAlbum;
        private TextBox textBoxYear;
        private TextBox textBoxOrder;
        private Button buttonCancel;
        private Button buttonConfirm;

        private EnumType.EditType editType;
        public EnumType.EditType EditType
        {
            get { return editType; }
            set { editType = value; }
        }

        /// <summary>
        /// Single mode reads and writes only element 0, so an empty array throws when the form
        /// loads; in Multi mode an empty array saves nothing and closes with OK.
        /// </summary>
        private string[] fileArray;
        public string[] FileArray
        {
            get { return fileArray; }
            set { fileArray = value; }
        }

        public EditMp3Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Single loads the first file's tag, version 1 first, else version 2; Multi leaves the
        /// title and track to each file.
        /// </summary>
        private void EditMp3Form_Load(object sender, EventArgs e)
        {
            if (this.editType == EnumType.EditType.Multi)
            {
                this.textBoxTitle.Enabled = false;
                this.textBoxOrder.Enabled = false;
                return;
            }
            // Version 1 is tried first and version 2 only when it finds no tag; a file with
            // neither leaves all five boxes empty.
            ID3Base id3 = new ID3V1X(this.fileArray[0]);
            if (!id3.HasTag)
            {
                id3 = new ID3V2X(this.fileArray[0]);
            }
            if (id3.HasTag)
            {
                this.textBoxTitle.Text = id3.GetTitle();
                this.textBoxArtist.Text = id3.GetArtist();
                this.textBoxAlbum.Text = id3.GetAlbum();
                this.textBoxYear.Text = id3.GetYear();
                this.textBoxOrder.Text = id3.GetOrder();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A save that fails (a track that is no number, a read-only file) is shown, and the
        /// dialog stays open.
        /// </summary>
        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.editType == EnumType.EditType.Single)
                {
                    ID3V1X id3 = new ID3V1X(this.fileArray[0]);
                    id3.SetTag(this.textBoxTitle.Text, this.textBoxArtist.Text, this.textBoxAlbum.Text, this.textBoxYear.Text, this.textBoxOrder.Text);
                }
                else
                {
                    // A failure on one file ends the loop: files before it already carry the new
                    // values, and the rest are untouched.
                    foreach (string file in this.fileArray)
                    {
                        ID3V1X id3 = new ID3V1X(file);
                        id3.SetTag(this.textBoxArtist.Text, this.textBoxAlbum.Text, this.textBoxYear.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // Returning here skips the OK close, so the user can correct a box and press Save
                // again.
                Notify.Error(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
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

        /// <summary>
        /// Builds the five rows in a loop, 28 pixels apart, and names each box textBox plus its
        /// caption key, as in textBoxMP3_Title; the tests find the boxes by these names.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelArtist = new System.Windows.Forms.Label();
            this.labelAlbum = new System.Windows.Forms.Label();
            this.labelYear = new System.Windows.Forms.Label();
            this.labelOrder = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxArtist = new System.Windows.Forms.TextBox();
            this.textBoxAlbum = new System.Windows.Forms.TextBox();
            this.textBoxYear = new System.Windows.Forms.TextBox();
            this.textBoxOrder = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels and text boxes, one row each
            // 
            Label[] labels = { this.labelTitle, this.labelArtist, this.labelAlbum, this.labelYear, this.labelOrder };
            TextBox[] textBoxes = { this.textBoxTitle, this.textBoxArtist, this.textBoxAlbum, this.textBoxYear, this.textBoxOrder };
            string[] captions = { "MP3_Title", "MP3_Artist", "MP3_Album", "MP3_Year", "MP3_Order" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new System.Drawing.Point(12, 15 + i * 28);
                labels[i].Name = "label" + captions[i];
                labels[i].Text = Common.GetString(captions[i]);
                textBoxes[i].Location = new System.Drawing.Point(90, 12 + i * 28);
                textBoxes[i].Name = "textBox" + captions[i];
                textBoxes[i].Size = new System.Drawing.Size(200, 21);
                textBoxes[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(textBoxes[i]);
            }
            // 
            // buttonConfirm
            // 
            this.buttonConfirm.Location = new System.Drawing.Point(134, 155);
            this.buttonConfirm.Name = "buttonConfirm";
            this.buttonConfirm.Size = new System.Drawing.Size(75, 23);
            this.buttonConfirm.TabIndex = 5;
            this.buttonConfirm.Text = Common.GetString("Save");
            this.buttonConfirm.UseVisualStyleBackColor = true;
            this.buttonConfirm.Click += new System.EventHandler(this.buttonConfirm_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(215, 155);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = Common.GetString("Cancel");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // EditMp3Form
            // 
            this.AcceptButton = this.buttonConfirm;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(304, 190);
            this.Controls.Add(this.buttonConfirm);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditMp3Form";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Common.GetString("MP3");
            this.Load += new System.EventHandler(this.EditMp3Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
