/*
 * Asks whether an existing file should be replaced by a new one. It shows the file name and the
 * size and modification text of both copies. The caller sets FileName, DestSize, DestDate,
 * SourceSize and SourceDate before showing the dialog, and the Load handler formats them into the
 * labels. Each button stores a code in ReplaceResult and closes the dialog: 0 Yes, 1 Yes to All, 2
 * No, 3 Cancel. Cancel returns DialogResult.Cancel and the other buttons return OK.
 */
namespace Advantech.Graph
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class FormConReplace : Form
    {
        private string m_desDate;
        private string m_desSize;
        private string m_fileName;
        /// <summary>
        /// Starts at 3, the Cancel code, until a button sets another value.
        /// </summary>
        private int m_result;
        private string m_srcDate;
        private string m_srcSize;
        private IContainer components;
        private Label labelFileName;
        private Label label1;
        private Label labelDesSize;
        private Label labelDesDate;
        private Label label2;
        private Label labelSrcDate;
        private Label labelSrcSize;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Button buttonYes;
        private Button buttonYesAll;
        private Button buttonNo;
        private Button buttonCancel;

        public FormConReplace()
        {
            this.InitializeComponent();
            this.m_result = 3;
            this.m_fileName = "";
            this.m_srcSize = "";
            this.m_srcDate = "";
            this.m_desSize = "";
            this.m_desDate = "";
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.m_result = 3;
            base.DialogResult = DialogResult.Cancel;
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            this.m_result = 2;
            base.DialogResult = DialogResult.OK;
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            this.m_result = 0;
            base.DialogResult = DialogResult.OK;
        }

        private void buttonYesAll_Click(object sender, EventArgs e)
        {
            this.m_result = 1;
            base.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once on load, so the text properties must be set before the form is shown. The
        /// quoted name is appended to the designer text. The "Des" labels describe the existing
        /// file and the "Src" labels describe the file offered in its place.
        /// </summary>
        private void FormConReplace_Load(object sender, EventArgs e)
        {
            this.labelFileName.Text = this.labelFileName.Text + "'" + this.m_fileName + "'";
            this.labelSrcSize.Text = this.m_srcSize + " bytes";
            this.labelSrcDate.Text = "Modified: " + this.m_srcDate;
            this.labelDesSize.Text = this.m_desSize + " bytes";
            this.labelDesDate.Text = "Modified: " + this.m_desDate;
        }

        private void InitializeComponent()
        {
            this.labelFileName = new Label();
            this.label1 = new Label();
            this.labelDesSize = new Label();
            this.labelDesDate = new Label();
            this.label2 = new Label();
            this.labelSrcDate = new Label();
            this.labelSrcSize = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.buttonYes = new Button();
            this.buttonYesAll = new Button();
            this.buttonNo = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            base.SuspendLayout();
            this.labelFileName.Location = new Point(0x10, 0x10);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new Size(0x198, 40);
            this.labelFileName.TabIndex = 0;
            this.labelFileName.Text = "This folder already contains a file called ";
            this.label1.Location = new Point(0x10, 0x40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x198, 0x17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Would you like to replace the existing file";
            this.labelDesSize.Location = new Point(0x48, 0x60);
            this.labelDesSize.Name = "labelDesSize";
            this.labelDesSize.Size = new Size(0x160, 0x13);
            this.labelDesSize.TabIndex = 2;
            this.labelDesSize.Text = "label2";
            this.labelDesDate.Location = new Point(0x48, 120);
            this.labelDesDate.Name = "labelDesDate";
            this.labelDesDate.Size = new Size(0x160, 0x13);
            this.labelDesDate.TabIndex = 3;
            this.labelDesDate.Text = "label3";
            this.label2.Location = new Point(0x10, 0x98);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x198, 0x17);
            this.label2.TabIndex = 4;
            this.label2.Text = "With this one?";
            this.labelSrcDate.Location = new Point(0x48, 0xd0);
            this.labelSrcDate.Name = "labelSrcDate";
            this.labelSrcDate.Size = new Size(0x160, 0x13);
            this.labelSrcDate.TabIndex = 6;
            this.labelSrcDate.Text = "label3";
            this.labelSrcSize.Location = new Point(0x48, 0xb8);
            this.labelSrcSize.Name = "labelSrcSize";
            this.labelSrcSize.Size = new Size(0x160, 0x13);
            this.labelSrcSize.TabIndex = 5;
            this.labelSrcSize.Text = "label2";
            this.pictureBox1.Image = Advantech.Graph.Properties.Resources.netfile;
            this.pictureBox1.Location = new Point(0x10, 0x60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x20, 0x20);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox2.Image = Advantech.Graph.Properties.Resources.netfile;
            this.pictureBox2.Location = new Point(0x10, 0xb8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x20, 0x20);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            this.buttonYes.Location = new Point(0x30, 240);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new Size(0x4b, 0x17);
            this.buttonYes.TabIndex = 9;
            this.buttonYes.Text = "Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new EventHandler(this.buttonYes_Click);
            this.buttonYesAll.Location = new Point(0x90, 240);
            this.buttonYesAll.Name = "buttonYesAll";
            this.buttonYesAll.Size = new Size(0x4b, 0x17);
            this.buttonYesAll.TabIndex = 10;
            this.buttonYesAll.Text = "Yes to All";
            this.buttonYesAll.UseVisualStyleBackColor = true;
            this.buttonYesAll.Click += new EventHandler(this.buttonYesAll_Click);
            this.buttonNo.Location = new Point(240, 240);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new Size(0x4b, 0x17);
            this.buttonNo.TabIndex = 11;
            this.buttonNo.Text = "No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new EventHandler(this.buttonNo_Click);
            this.buttonCancel.Location = new Point(0x150, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(440, 270);
            base.ControlBox = false;
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonNo);
            base.Controls.Add(this.buttonYesAll);
            base.Controls.Add(this.buttonYes);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.labelSrcDate);
            base.Controls.Add(this.labelSrcSize);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.labelDesDate);
            base.Controls.Add(this.labelDesSize);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.labelFileName);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormConReplace";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Confirm File Replace";
            base.Load += new EventHandler(this.FormConReplace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            base.ResumeLayout(false);
        }

        public string DestDate
        {
            set
            {
                this.m_desDate = value;
            }
        }

        public string DestSize
        {
            set
            {
                this.m_desSize = value;
            }
        }

        public string FileName
        {
            set
            {
                this.m_fileName = value;
            }
        }

        /// <summary>
        /// Read after the dialog closes to learn the choice: 0 replace, 1 replace all, 2 keep the
        /// existing file, 3 cancel.
        /// </summary>
        public int  ReplaceResult
        {
            get
            {
                return this.m_result;
            }
        }

        public string SourceDate
        {
            set
            {
                this.m_srcDate = value;
            }
        }

        public string SourceSize
        {
            set
            {
                this.m_srcSize = value;
            }
        }
    }
}
