/*
 * Dialog that has the user pick a .cfg file, proposes a shortened upload name from it and collects
 * a description. Browse fills the read-only path box and a filtered name, and KeyPress blocks
 * certain characters typed into the name box. Apply checks all inputs and copies them into the
 * public properties before closing, so a caller reads FileName, Description and FilePath after the
 * form has closed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.Cloud.CommonConfigForm.TabFirmware
{
    public partial class FormAddFile : Form
    {
        /// <summary>
        /// Set by a successful Apply; the constructor sets it to an empty string, so an empty value
        /// after closing means Apply never succeeded, while Description and FilePath stay null in
        /// that case.
        /// </summary>
        public string FileName { get; set; }
        public string Description { get; set; }
        public string FilePath { get; set; }
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Browse appends this suffix when it truncates a name, and Apply rejects names that lack
        /// it; EndsWith is case-sensitive, so a name ending in ".CFG" fails.
        /// </summary>
        const string FileExtension = ".cfg";
          

        public FormAddFile()
        {
            this.InitializeComponent();
            this.FileName = "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string filter = "Configuration files (*.cfg)|*.cfg";
            // Sixteen characters plus the four-character extension give at most 20, the same as
            // the name box's MaxLength.
            int maxNamelength = 16;
            this.openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = filter;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtFilePath.Text = openFileDialog1.FileName;
                string fileName = System.IO.Path.GetFileName(openFileDialog1.FileName);
                //Remove illegal characters from file name. Keep only letters, digits, dots, underscores and hyphens
                fileName = new string(fileName.Where(c => char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-').ToArray());
                if (fileName.Length > maxNamelength)
                {
                    // Names of 17 to 20 characters that already end in .cfg are kept; any longer
                    // name, or one without the suffix, is cut to 16 characters and gets .cfg, so
                    // "my_long_configuration.cfg" (25) becomes "my_long_configur.cfg".
                    if (fileName.Length > maxNamelength+4 || !fileName.EndsWith(FileExtension))
                    {
                        fileName = fileName.Substring(0, maxNamelength);  //Truncate file name
                        fileName += FileExtension;
                        MessageBox.Show("The file name is too long, it will be truncated to 20 characters.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }                    
                }
                this.txtFileName.Text = fileName;
            }
        }

        /// <summary>
        /// Setting Handled drops the typed character, so only keys outside this list reach the box,
        /// including letters, digits, dot, underscore, hyphen and space.
        /// </summary>
        private void txtFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            var restriction = "!@#$%^&*()+=[]{}|;:'\",<>?/~`"; 
            if (restriction.Contains(e.KeyChar))
                e.Handled = true;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The checks run in order, and the first failure shows a warning and returns, which
            // leaves the form open with nothing stored.
            if (string.IsNullOrEmpty(this.txtFilePath.Text))
            {
                MessageBox.Show("Please select a file first.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(this.txtFileName.Text))
            {
                MessageBox.Show("Please enter a file name.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!this.txtFileName.Text.EndsWith(FileExtension))
            {
                MessageBox.Show("The file extension of the file name is not correct. It should be .cfg", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The description must have at least five characters, and whitespace counts toward
            // them.
            int descriptionMaxLength = 5;
            if (this.txbDescription.Text.Length < descriptionMaxLength)
            {
                MessageBox.Show("Description must be at least 5 characters long.", "Infomation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The properties are copied only after every check has passed.
            this.FileName = this.txtFileName.Text;
            this.Description = this.txbDescription.Text;
            this.FilePath = this.txtFilePath.Text;
            this.Close();
        }
    }
}
