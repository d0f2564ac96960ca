/*
 * Lists every file under a chosen folder in a grid, lets the user tick files, and packs the ticked
 * files into one .ehf output file. Apply checks the save path and the file names, counts the
 * ticked rows and snapshots the grid into EmbedItem objects. CreateEncapsulatedFile then writes,
 * in order, a 12-byte fixed header, a 20-byte name/size segment per file, a header checksum, a
 * payload checksum and the payloads. With gzip on, each file is first compressed to a sibling .gz
 * file that the later passes reread, and these copies are deleted at the end only when the folder
 * was picked with Browse. The whole run is synchronous on the UI thread, and progress is shown
 * through delegate fields that repaint grid cells and the Apply button text.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO.Compression;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// State shared between btnApply_Click and CreateEncapsulatedFile lives in fields. The counter
    /// and the to-do list are reset at the start of each Apply, while the snapshot array is rebuilt
    /// only when at least one row is ticked.
    /// </summary>
    public class FormHtmlFilesPackager : Form
    {
        #region private structure / const / enum
        /// <summary>
        /// These delegate types match the four update helpers, so each helper can pass itself to
        /// Control.Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void dataGridViewUpdateInfoCallback(Int32 iRow, String iVal);
        private delegate void dataGridViewUpdateInfoCallback2(Int32 iRow, Int32 iClm, string iVal);
        private delegate void dataGridViewFocusOnRowCallback(int iRow);
        private delegate void buttonTxtInfoCallback(string iVal);

        #endregion

        #region private class / structure
        /// <summary>
        /// Combo box entry that shows m_Name and supplies the SaveFileDialog filter.
        /// </summary>
        protected class ComboItem
        {
            protected string m_Name;
            protected string m_FileFilter;

            public ComboItem(string name, string fileFilter)
            {
                m_Name = name;
                m_FileFilter = fileFilter;
            }

            /// <summary>
            /// The string uses SaveFileDialog's "description|pattern" filter syntax and is assigned
            /// to the dialog's Filter unchanged.
            /// </summary>
            public string GetFileFilter()
            {
                return m_FileFilter;
            }


            /// <summary>
            /// ComboBox shows an item's ToString, so this is the text the user sees in the list.
            /// </summary>
            public override string ToString()
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Snapshot of one grid row taken before packaging, so the passes do not read the grid
        /// cells again.
        /// </summary>
        protected class EmbedItem
        {
            /// <summary>
            /// Every value is copied from the cells of one row, so later passes are unaffected if
            /// the grid changes afterwards, except for RowIdx, which still points into the grid.
            /// </summary>
            public EmbedItem(int rowIdx, bool isJoin, string embdedStatus, string fileType, string fileName, string fileFullPath)
            {
                RowIdx = rowIdx;
                IsJoin = isJoin;
                EmbdedStatus = embdedStatus;
                FileType = fileType;
                FileName = fileName;
                FileFullPath = fileFullPath;
            }

            /// <summary>
            /// Used only to direct focus, status and size updates back to the row. The grid must
            /// keep the same order during a run for these updates to land on the right file.
            /// </summary>
            public int RowIdx;

            /// <summary>
            /// Every packaging pass and the cleanup step act only on items where this is true.
            /// </summary>
            public bool IsJoin;

            /// <summary>
            /// The status cells are emptied just before the snapshot, so this holds an empty
            /// string.
            /// </summary>
            public string EmbdedStatus;

            /// <summary>
            /// Comes from Path.GetExtension, so it includes the leading dot, for example ".html",
            /// or is empty when the file has no extension.
            /// </summary>
            public string FileType;

            /// <summary>
            /// Name without its folder. It is the text encoded into the 16-byte name field.
            /// </summary>
            public string FileName;

            /// <summary>
            /// Absolute path. The gzip copy sits at this path with ".gz" appended.
            /// </summary>
            public string FileFullPath;
        }

        #endregion

        #region private const
        /// <summary>
        /// These indexes must follow the column order given to dgvFileList.Columns.AddRange.
        /// </summary>
        private const int m_ClmJoin = 0;
        /// <summary>
        /// Each index selects a cell in dgvFileList.Rows[i].Cells, and RefreshFileList adds the
        /// cells of each row in this same order.
        /// </summary>
        private const int m_ClmNo = 1;
        private const int m_ClmStatus = 2;
        private const int m_clmOriginalFileSize = 3;
        private const int m_ClmclmPerCompressFileSize = 4;
        private const int m_ClmType = 5;
        private const int m_ClmFileName = 6;
        private const int m_ClmFilePath = 7;
        /// <summary>
        /// The four bytes are 'H', 'M', 'L' followed by the version character from
        /// txtVersionIdInfo.
        /// </summary>
        private const UInt16 m_EmbedVersionAreaLength = 4;
        /// <summary>
        /// Holds the header length value, stored low byte first.
        /// </summary>
        private const UInt16 m_EmbedHeaderLength = 2;     //unit :byte
        /// <summary>
        /// One byte: 1 when payloads are gzip data, 0 when they are raw.
        /// </summary>
        private const UInt16 m_EmbedFlagsLength = 1;     //unit :byte
        /// <summary>
        /// These three bytes are always written as zero.
        /// </summary>
        private const UInt16 m_EmbedReservedLength = 3;
        /// <summary>
        /// Holds the number of embedded files, stored low byte first.
        /// </summary>
        private const UInt16 m_EmbedSegmentsLength = 2;    //unit :byte
        /// <summary>
        /// Names shorter than this are padded with zero bytes.
        /// </summary>
        private const UInt16 m_EmbedFileNameLength = 16;  //unit :byte
        /// <summary>
        /// Must match the byte size of an int, since sizes come from BitConverter.GetBytes(int).
        /// </summary>
        private const UInt16 m_EmbedDataSizeLength = 4;   //unit :byte
        /// <summary>
        /// Appended to a full path to name the temporary compressed copy, for example "index.html"
        /// becomes "index.html.gz".
        /// </summary>
        private const string m_GZipFileType = ".gz";
        /// <summary>
        /// The original size is shown as 100% of itself, and the compressed column is shown as a
        /// percentage of it.
        /// </summary>
        private const string m_OneHundredPercent = " (100.00%)";
        #endregion

        #region private member

        /// <summary>
        /// The four delegate fields are bound in the constructor and are the only way the packaging
        /// passes touch the grid and the Apply button.
        /// </summary>
        private dataGridViewUpdateInfoCallback DataGridViewStatusUpdate;

        private dataGridViewUpdateInfoCallback2 DataGridViewCellInfoUpdate;

        private dataGridViewFocusOnRowCallback DataGridViewFocusOnRow;

        private buttonTxtInfoCallback ButtonTxtInfoUpdate;

        /// <summary>
        /// Replaced on each successful refresh. If GetFiles throws, the previous array stays.
        /// </summary>
        private string[] m_SourceFolderFilesAry = null;

        /// <summary>
        /// Grid row indexes ticked at Apply time. Only its Count is read afterwards, to decide
        /// whether packaging runs.
        /// </summary>
        private List<int> m_ListToDo = null;

        /// <summary>
        /// Snapshot of all grid rows, ticked or not. Each pass filters on IsJoin.
        /// </summary>
        private EmbedItem[] m_EmbedItemAry = null;

        /// <summary>
        /// Written into the header as the file count and used to size the header buffer.
        /// </summary>
        private int m_TotalEmbedFileinPayload = 0;
        #endregion

        #region constructor
        public FormHtmlFilesPackager()
        {

            // The designer-created controls must exist before the combo box, which is set up next,
            // can be changed.
            InitializeComponent();

            // This replaces the plain strings added by the designer with ComboItem objects. The
            // cast in btnSaveAs_Click depends on that.
            cbxEncapsulatedType.Items.Clear();
            cbxEncapsulatedType.Items.Add(new ComboItem("Encapsulated User's HTML File Format", "Encapsulated files (*.ehf)|*.ehf"));
            // Selecting index 0 makes SelectedItem non-null, so the cast in btnSaveAs_Click cannot
            // fail on a null item.
            cbxEncapsulatedType.SelectedIndex = 0;


            // The delegate fields call the helpers directly. Each helper decides by itself whether
            // it has to go through Invoke.
            DataGridViewStatusUpdate = new dataGridViewUpdateInfoCallback(dataGridViewStatusUpdate);

            DataGridViewCellInfoUpdate = new dataGridViewUpdateInfoCallback2(dataGridViewFileSizeUpdate);

            DataGridViewFocusOnRow = new dataGridViewFocusOnRowCallback(dataGridViewFocusOnIndexRow);

            ButtonTxtInfoUpdate = new buttonTxtInfoCallback(buttonTxtInfoStringUpdate);
        }

        #endregion

        #region protected methods

        /// <summary>
        /// components is the designer container. Disposing it only on the explicit path follows the
        /// standard Form pattern.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Packaging runs on the UI thread, so Invoke is not taken there. Update() forces an
        /// immediate repaint, which is what makes per-file progress visible while the message loop
        /// is blocked.
        /// </summary>
        private void dataGridViewFileSizeUpdate(Int32 iRow, Int32 iClm, string iVal)
        {

            if (this.dgvFileList.InvokeRequired)
            {

                // Invoke blocks until the UI thread has run the call, so updates arrive in the
                // order they were issued.
                this.dgvFileList.Invoke(new dataGridViewUpdateInfoCallback2(dataGridViewFileSizeUpdate), new object[] { iRow, iClm, iVal });
            }
            else
            {
                // iRow is a display index, so it addresses the row by its current sorted position.
                dgvFileList.Rows[iRow].Cells[iClm].Value = iVal;
                this.dgvFileList.Update();
            }



        }

        /// <summary>
        /// The colour is chosen by substring. Anything not matching the listed failure or finish
        /// words shows yellow, as in progress.
        /// </summary>
        private void dataGridViewStatusUpdate(Int32 iRow, String iVal)
        {

            if (this.dgvFileList.InvokeRequired)
            {

                this.dgvFileList.Invoke(new dataGridViewUpdateInfoCallback(dataGridViewStatusUpdate), new object[] { iRow, iVal });
            }
            else
            {
                dgvFileList.Rows[iRow].Cells[m_ClmStatus].Value = iVal;

                // The order of the checks matters. "Processing failed" contains "Processing", so
                // it turns yellow and not red.
                if (iVal.Contains("Processing") || iVal.Contains("Verifying") || iVal.Contains("Calculating"))
                {
                    dgvFileList.Rows[iRow].Cells[m_ClmStatus].Style.BackColor = Color.Yellow;
                }
                else if (iVal.Contains("Failed") || iVal.Contains("failed") || iVal.Contains("Error") || iVal.Contains("error"))
                {
                    // The check is case-sensitive, so only the spellings listed here are
                    // recognised.
                    dgvFileList.Rows[iRow].Cells[m_ClmStatus].Style.BackColor = Color.Red;
                }
                else if (iVal.Contains("Finish") || iVal.Contains("Done"))
                {
                    dgvFileList.Rows[iRow].Cells[m_ClmStatus].Style.BackColor = Color.LightGreen;
                }
                else
                {
                    dgvFileList.Rows[iRow].Cells[m_ClmStatus].Style.BackColor = Color.Yellow;
                }


                this.dgvFileList.Update();
            }

        }

        /// <summary>
        /// Makes the row being packed the current row, which scrolls the grid to it.
        /// </summary>
        private void dataGridViewFocusOnIndexRow(int iRow)
        {

            if (this.dgvFileList.InvokeRequired)
            {

                this.dgvFileList.Invoke(new dataGridViewFocusOnRowCallback(dataGridViewFocusOnIndexRow), new object[] { iRow });
            }
            else
            {
                // Column 0 is the Join check box column, so the check box cell becomes the current
                // cell.
                dgvFileList.CurrentCell = dgvFileList.Rows[iRow].Cells[0];
                this.dgvFileList.Update();
            }

        }


        /// <summary>
        /// Shows progress text on the Apply button. CreateEncapsulatedFile sets it to "Processing"
        /// at the start and back to "Apply" at the end.
        /// </summary>
        private void buttonTxtInfoStringUpdate(string iVal)
        {

            if (btnApply.InvokeRequired)
            {

                this.btnApply.Invoke(new buttonTxtInfoCallback(buttonTxtInfoStringUpdate), new object[] { iVal });
            }
            else
            {
                btnApply.Text = iVal;
                this.btnApply.Update();
            }

        }


        /// <summary>
        /// Only this handler sets m_SourceFolderPath. Typing a folder and pressing Refresh fills
        /// the grid but leaves the path empty.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var folderDlg = new FolderBrowserDialog();

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                txtSourceFolder.Text = folderDlg.SelectedPath;
                // The gzip cleanup in CreateEncapsulatedFile runs only when this path is not
                // empty.
                m_SourceFolderPath = folderDlg.SelectedPath;
                RefreshFileList(folderDlg.SelectedPath);

            }
        }

        /// <summary>
        /// Only fills the text box. The .ehf extension is checked later, in btnApply_Click.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();

            // The cast needs SelectedItem to be a ComboItem, which the constructor ensures by
            // replacing the designer's strings.
            dlg.Filter = ((ComboItem)cbxEncapsulatedType.SelectedItem).GetFileFilter();

            dlg.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtSavePath.Text = dlg.FileName;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Rebuilds the grid from the folder tree. Every new row starts unticked, with empty status
        /// and size cells.
        /// </summary>
        private void RefreshFileList(string i_strSourceFolder)
        {

            // Whitespace-only input counts as empty here, and the method returns without any
            // message.
            if (i_strSourceFolder.Trim() == String.Empty)
            {
                return;
            }

            try
            {
                // AllDirectories includes files in every subfolder, and "*.*" matches all files.
                m_SourceFolderFilesAry = Directory.GetFiles(i_strSourceFolder, "*.*", SearchOption.AllDirectories);
            }
            catch (Exception ex)
            {
                // A missing or unreadable folder ends up here, and the grid keeps its previous
                // rows.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // Returning here leaves the previous list in the grid untouched.
            if (m_SourceFolderFilesAry.Length == 0)
            {
                MessageBox.Show("No files found !", "Message");
                return;
            }

            // Clearing the rows also drops any tick marks and statuses from the previous list.
            dgvFileList.Rows.Clear();

            for (var i = 0; i < m_SourceFolderFilesAry.Length; i++)
            {
                DataGridViewRow row = new DataGridViewRow();

                row.Tag = Path.GetFullPath(m_SourceFolderFilesAry[i]);

                // The cells are added in column-constant order: Join, No., Status, the two size
                // columns, Type, File Name, File Path.
                DataGridViewCell cell = new DataGridViewCheckBoxCell();
                cell.Value = false;
                cell.Style.BackColor = Color.LightBlue;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = "";
                row.Cells.Add(cell);
                cell.Style.BackColor = Color.LightBlue;

                cell = new DataGridViewTextBoxCell();
                cell.Value = "";
                cell.Style.BackColor = Color.LightCyan;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = "";
                cell.Style.BackColor = Color.LightCyan;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = "";
                cell.Style.BackColor = Color.LightCyan;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                // Files without an extension get "", which sorts before every dotted extension in
                // the ascending sort below.
                cell.Value = Path.GetExtension(m_SourceFolderFilesAry[i]);
                cell.Style.BackColor = Color.LightBlue;
                row.Cells.Add(cell);

                cell = new DataGridViewTextBoxCell();
                cell.Value = Path.GetFileName(m_SourceFolderFilesAry[i]);
                row.Cells.Add(cell);
                cell.Style.BackColor = Color.LightBlue;

                cell = new DataGridViewTextBoxCell();
                cell.Value = Path.GetFullPath(m_SourceFolderFilesAry[i]);
                cell.Style.BackColor = Color.LightBlue;
                row.Cells.Add(cell);

                dgvFileList.Rows.Add(row);

            }

            // Column 5 is the type column. Numbering is done after sorting, so "No." follows the
            // sorted display order, not the order Directory.GetFiles returned.
            dgvFileList.Sort(dgvFileList.Columns[m_ClmType], ListSortDirection.Ascending);

            // The grid was just filled from this array, so its length equals the row count.
            // Numbering runs 1 to N down the sorted rows.
            for (var i = 0; i < m_SourceFolderFilesAry.Length; i++)
            {
                DataGridViewCellInfoUpdate(i, m_ClmNo, (i + 1).ToString());
            }
        }


        /// <summary>
        /// Sets every Join cell to the box's state. btnRefresh_Click clears the box, which fires
        /// this handler again and unticks all rows.
        /// </summary>
        private void cbxSelectAllFiles_CheckedChanged(object sender, EventArgs e)
        {
            for (var i = 0; i < dgvFileList.Rows.Count; i++)
            {
                dgvFileList.Rows[i].Cells[m_ClmJoin].Value = cbxSelectAllFiles.Checked;
            }
        }

        /// <summary>
        /// Uses the typed text as it stands, so m_SourceFolderPath is not updated here.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshFileList(txtSourceFolder.Text);
            cbxSelectAllFiles.Checked = false;
        }

        /// <summary>
        /// Clears the status text and colour of every row so that results from an earlier Apply are
        /// not mixed with the new run.
        /// </summary>
        private void RefreshDgViewStatusContent()
        {
            for (var i = 0; i < dgvFileList.Rows.Count; i++)
            {

                dgvFileList.Rows[i].Cells[m_ClmStatus].Value = "";
                dgvFileList.Rows[i].Cells[m_ClmStatus].Style.BackColor = Color.LightCyan;
            }
        }

        /// <summary>
        /// Snapshots each grid row in row order. RowIdx is the grid row index later used to report
        /// progress. With no rows the array is left as it was.
        /// </summary>
        private void RefreshEmbedItemArray(ref EmbedItem[] embedItemAry)
        {

            if (dgvFileList.Rows.Count > 0)
            {
                // A new array is allocated on every call, sized to the whole grid and not only to
                // the ticked rows.
                embedItemAry = new EmbedItem[dgvFileList.Rows.Count];

                for (var i = 0; i < dgvFileList.Rows.Count; i++)
                {
                    bool tmp_IsJoin = false;
                    // A check box cell holds a bool, so ToString gives "True" or "False".
                    // Lowercasing makes this comparison match.
                    if ("true" == dgvFileList.Rows[i].Cells[m_ClmJoin].Value.ToString().ToLower())
                    {
                        tmp_IsJoin = true;
                    }
                    else
                    {
                        tmp_IsJoin = false;
                    }

                    // The status cell is not null here because RefreshDgViewStatusContent sets it
                    // to "" at the start of each run.
                    string tmp_EmbedStatus = dgvFileList.Rows[i].Cells[m_ClmStatus].Value.ToString().Trim();
                    string tmp_FileType = dgvFileList.Rows[i].Cells[m_ClmType].Value.ToString().Trim();
                    string tmp_FilePath = dgvFileList.Rows[i].Cells[m_ClmFileName].Value.ToString().Trim();
                    string tmp_FileFullPath = dgvFileList.Rows[i].Cells[m_ClmFilePath].Value.ToString().Trim();

                    embedItemAry[i] = new EmbedItem(i, tmp_IsJoin, tmp_EmbedStatus, tmp_FileType, tmp_FilePath, tmp_FileFullPath);
                }
            }
        }

        /// <summary>
        /// Non-empty only after Browse. It gates deletion of the .gz copies.
        /// </summary>
        string m_SourceFolderPath = string.Empty;

        /// <summary>
        /// The steps run in this order: reset the counters, clear the statuses, check the save
        /// path, collect ticked rows while checking name lengths, snapshot the grid, then package.
        /// Any failed check returns before the output file is touched.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Both are reset here so that a run after a cancelled one does not carry over its
            // counts.
            m_TotalEmbedFileinPayload = 0;
            m_ListToDo = new List<int>();

            // This runs before validation, so statuses are cleared even when Apply then stops on
            // an error.
            RefreshDgViewStatusContent();

            if (txtSavePath.Text.Length == 0)
            {
                MessageBox.Show("Please specify file save location!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            try
            {
                // FileInfo throws ArgumentException for paths containing invalid characters, which
                // the catch below reports.
                FileInfo fInfo = new FileInfo(txtSavePath.Text);
                // The extension is lowercased first, so "OUT.EHF" is accepted.
                if (fInfo.Extension.ToLower() != ".ehf")
                {
                    MessageBox.Show("Please specify a Encapsulated files (*.ehf) !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            catch (System.ArgumentException)
            {
                MessageBox.Show("Invalid file path!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            for (var i = 0; i < dgvFileList.Rows.Count; i++)
            {

                if ("true" == dgvFileList.Rows[i].Cells[m_ClmJoin].Value.ToString().ToLower())
                {

                    string tmp_FileLength;

                    try
                    {
                        // tmp_FileLength holds the file name text, not a length. A null cell makes
                        // ToString throw, and the catch turns that into an empty name, which is
                        // rejected below.
                        tmp_FileLength = dgvFileList.Rows[i].Cells[m_ClmFileName].Value.ToString();
                    }
                    catch
                    {
                        tmp_FileLength = string.Empty;
                    }

                    // 16 matches m_EmbedFileNameLength. The first bad name stops the run before
                    // the output file is created.
                    if (tmp_FileLength == string.Empty || tmp_FileLength.Length > 16)
                    {
                        MessageBox.Show("Please limit file names to 16 characters before pressing 'Apply'!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The list stores grid row indexes of the ticked files.
                    m_ListToDo.Add(i);

                    // This is the count written into the header, so it must stay equal to
                    // m_ListToDo.Count.
                    m_TotalEmbedFileinPayload++;

                }

            }


            // With nothing ticked, Apply ends here with no message and no output file.
            if (m_ListToDo.Count > 0)
            {
                // Rebuilt from the grid on every run so that IsJoin matches the rows counted
                // above.
                RefreshEmbedItemArray(ref m_EmbedItemAry);
                // Runs to completion before the click handler returns, so the form takes no input
                // while packaging.
                CreateEncapsulatedFile();
            }



        }

        /// <summary>
        /// Writes the gzip copy next to the source as path + ".gz", overwriting any file already at
        /// that name. Later passes and the cleanup step find it by that name.
        /// </summary>
        private void CompressFile(string path)
        {
            // The source is opened for reading only, and the compressed copy is created or
            // truncated next to it.
            FileStream sourceFile = File.OpenRead(path);
            FileStream destFile = File.Create(path + m_GZipFileType);

            // The whole file is held in memory at once, so memory use is about the size of the
            // file.
            byte[] buffer = new byte[sourceFile.Length];
            sourceFile.Read(buffer, 0, buffer.Length);

            // Disposing the GZipStream writes the gzip trailer and closes destFile. The FileInfo
            // length read by the caller is only complete after this.
            using (GZipStream output = new GZipStream(destFile,
                CompressionMode.Compress))
            {
                output.Write(buffer, 0, buffer.Length);
            };

            // Close the files.
            sourceFile.Close();
            // The GZipStream has already closed destFile, so this second Close has no further
            // effect.
            destFile.Close();
        }

        /// <summary>
        /// Sums every byte as an unsigned value into a 32-bit int and returns it as 4 bytes in
        /// machine byte order, low byte first on Windows. For example, bytes 0x01 and 0xFF give
        /// 256, written as 00 01 00 00. Sums past Int32.MaxValue wrap in C#'s default unchecked
        /// context.
        /// </summary>
        private void GetChecksum(byte[] byData, out byte[] byChecksum)
        {
            // Each byte adds 0 to 255. For example, 1000 bytes of 0xFF sum to 255000.
            int intSum = 0;
            byChecksum = new byte[4];

            for (int i = 0; i < byData.Length; i++)
            {
                intSum = intSum + byData[i];
            }

            byChecksum = BitConverter.GetBytes(intSum);

        }

        /// <summary>
        /// Output layout, in order: 4 version bytes, 2 bytes of header length, 1 flag byte, 3
        /// reserved bytes, 2 bytes of file count, N segments of 16-byte name plus 4-byte size, a
        /// 4-byte header checksum, a 4-byte payload checksum, and then the payloads back to back.
        /// With 3 files the payloads start at byte 72 + 8 = 80. The header bytes are also copied
        /// into byArrayData so they can be checksummed.
        /// </summary>
        private void CreateEncapsulatedFile()
        {


            // The button is repainted at once, because the message loop does not run until the
            // method returns.
            ButtonTxtInfoUpdate("Processing");

            string strSavePath = txtSavePath.Text.ToString().Trim();

            // use EmbedDataSegmentLength to write data to bin
            const int EmbedEachSegmentLength = m_EmbedFileNameLength + m_EmbedDataSizeLength;
            // Starts at 0 and is computed in two steps below: the fixed part first, then the
            // segments.
            int intHeaderTotalLength = 0;
            FileInfo embedFile;
            FileStream embedFileFs;


            byte[] byTmp = null;
            byte[] byArrayData = null;
            byte[] checksumBytes = null;


            int intFileSize;
            // Sum of the stored sizes, compressed or raw, over all ticked files. It sizes the
            // buffer for the second pass.
            int intFileLength = 0;   // Total File Length


            // 4 version ,2 total header length ,1 flag ,3 Reserved , 2 segment length = 12;
            intHeaderTotalLength = m_EmbedHeaderLength + m_EmbedFlagsLength + m_EmbedReservedLength + m_EmbedSegmentsLength + m_EmbedVersionAreaLength;

            // The header length counts the 12 fixed bytes plus 20 bytes (16 name + 4 size) per
            // ticked file, but not the two checksums that follow it. For example, 3 files give 12
            // + 3 * 20 = 72 bytes.
            intHeaderTotalLength = intHeaderTotalLength + (m_TotalEmbedFileinPayload * EmbedEachSegmentLength);

            int intTotalIndex;

            // FileMode.Create truncates any existing file at the save path before writing.
            using (FileStream fs = new FileStream(strSavePath, FileMode.Create))
            {

                // Mirrors exactly the bytes written to bw up to the end of the segments. Its
                // length is the header length itself.
                byArrayData = new byte[intHeaderTotalLength];

                // The writer writes straight into fs and is closed explicitly near the end of the
                // using block.
                BinaryWriter bw = new BinaryWriter(fs);

                // Starts at -1 because the fixed fields use pre-increment
                // (byArrayData[++intTotalIndex]), so the first byte lands at index 0.
                intTotalIndex = -1;


                byTmp = new byte[m_EmbedVersionAreaLength];

                // Each byte goes both to byTmp, which is then written to the file, and to
                // byArrayData at the next index, for the checksum. The version bytes take indexes
                // 0 to 3.
                byTmp[0] = byArrayData[++intTotalIndex] = System.Convert.ToByte('H');
                byTmp[1] = byArrayData[++intTotalIndex] = System.Convert.ToByte('M');
                byTmp[2] = byArrayData[++intTotalIndex] = System.Convert.ToByte('L');
                // The fourth version byte is the single character in txtVersionIdInfo (default
                // "A"). char.Parse throws unless the trimmed text is exactly one character, and
                // Convert.ToByte throws for characters above 255.
                byTmp[3] = byArrayData[++intTotalIndex] = System.Convert.ToByte(char.Parse(txtVersionIdInfo.Text.ToString().Trim()));
                bw.Write(byTmp);


                // The header length field takes indexes 4 and 5.
                byTmp = new byte[m_EmbedHeaderLength];

                // Written low byte first. 72 (0x48) becomes 0x48 0x00. Only the low 16 bits are
                // kept, so 12 + N * 20 fits for up to N = 3276 files.
                byTmp[0] = byArrayData[++intTotalIndex] = (byte)(intHeaderTotalLength & 0xFF);
                byTmp[1] = byArrayData[++intTotalIndex] = (byte)((intHeaderTotalLength >> 8) & 0xFF);
                bw.Write(byTmp);


                byTmp = new byte[m_EmbedFlagsLength];
                byTmp[0] = 0;
                if (cbxGzipCompression.Checked == true)
                {
                    // Flag value 1 means the stored payloads are gzip data. 0 means raw file
                    // bytes.
                    byTmp[0] = 1;
                }
                // The flag takes index 6.
                byArrayData[++intTotalIndex] = byTmp[0];
                bw.Write(byTmp);


                byTmp = new byte[m_EmbedReservedLength];

                // The chained assignment sets all three reserved bytes to zero and moves the index
                // from 6 to 9.
                byTmp[0] = byArrayData[++intTotalIndex] =
                byTmp[1] = byArrayData[++intTotalIndex] =
                byTmp[2] = byArrayData[++intTotalIndex] = 0x00;
                bw.Write(byTmp);


                byTmp = new byte[m_EmbedSegmentsLength];
                // The file count is also stored low byte first in 16 bits. It must match the
                // number of name/size segments that follow.
                byTmp[0] = byArrayData[++intTotalIndex] = (byte)(m_TotalEmbedFileinPayload & 0xFF);
                // The count takes indexes 10 and 11. For 3 files the bytes are 0x03 0x00.
                byTmp[1] = byArrayData[++intTotalIndex] = (byte)((m_TotalEmbedFileinPayload >> 8) & 0xFF);
                bw.Write(byTmp);

                // After the 12 fixed bytes intTotalIndex is 11, the last index written. This moves
                // it to 12, the next free index, because the segment copies below use it as a
                // start offset rather than pre-incrementing.
                intTotalIndex++;


                // The number of IsJoin items here must equal m_TotalEmbedFileinPayload, or the
                // segment copies overrun byArrayData. Both come from the same ticked grid rows.
                foreach (EmbedItem entity in m_EmbedItemAry)
                {
                    if (entity.IsJoin == true)
                    {
                        byTmp = null;

                        // Focus moves first, so the row being worked on is visible when its status
                        // turns yellow.
                        DataGridViewFocusOnRow(entity.RowIdx);

                        DataGridViewStatusUpdate(entity.RowIdx, "Verifying");
                        string strHtmlName = entity.FileName;
                        string strFileFullPath = entity.FileFullPath;

                        FileInfo info = new System.IO.FileInfo(strFileFullPath);
                        // The original size is always read from the uncompressed source, even when
                        // gzip is on.
                        int originalFileSize = Convert.ToInt32(info.Length);

                        // The original size is shown followed by " (100.00%)", for example "1000
                        // (100.00%)".
                        DataGridViewCellInfoUpdate(entity.RowIdx, m_clmOriginalFileSize, originalFileSize.ToString() + m_OneHundredPercent);

                        byTmp = new byte[m_EmbedFileNameLength];


                        // Encoding.ASCII gives one byte per character, so the 16-character limit
                        // in btnApply_Click keeps this within the 16-byte field. Shorter names are
                        // left zero-padded by the new array.
                        byte[] tmpArray = System.Text.Encoding.ASCII.GetBytes(strHtmlName);

                        Array.Copy(tmpArray, 0, byTmp, 0, tmpArray.Length);

                        bw.Write(byTmp);

                        // The first segment's name goes to indexes 12 to 27 and its size to 28 to
                        // 31, so segment k starts at 12 + 20 * k.
                        Array.Copy(byTmp, 0, byArrayData, intTotalIndex, m_EmbedFileNameLength);
                        intTotalIndex = intTotalIndex + m_EmbedFileNameLength;

                        if (cbxGzipCompression.Checked == true)
                        {
                            // The compressed copy is made only in this pass. The second and third
                            // passes open the same .gz file again.
                            CompressFile(strFileFullPath);
                            embedFile = new FileInfo(strFileFullPath + m_GZipFileType);
                        }
                        else
                        {
                            embedFile = new FileInfo(strFileFullPath);
                        }

                        // Convert.ToInt32 throws OverflowException for files of 2 GB or more.
                        intFileSize = Convert.ToInt32(embedFile.Length);
                        // The buffer in the second pass must hold this total exactly. Each file's
                        // bytes are copied in at a running offset.
                        intFileLength = intFileLength + intFileSize;
                        // The ratio uses float division, so a zero-byte original shows NaN instead
                        // of throwing. For example, 1000 bytes compressed to 400 shows "400
                        // (40.00%)".
                        DataGridViewCellInfoUpdate(entity.RowIdx, m_ClmclmPerCompressFileSize, intFileSize.ToString() + " (" + string.Format("{0:0.00%}", (float)intFileSize / (float)originalFileSize) + ")");



                        byTmp = new byte[m_EmbedDataSizeLength];


                        // This replaces the array above with BitConverter's 4 bytes. The following
                        // Array.Copy of m_EmbedDataSizeLength bytes relies on an int being 4
                        // bytes.
                        byTmp = BitConverter.GetBytes(intFileSize);


                        // The size field is written low byte first on Windows, as BitConverter
                        // gives it. For example, 400 becomes 90 01 00 00.
                        bw.Write(byTmp);
                        Array.Copy(byTmp, 0, byArrayData, intTotalIndex, m_EmbedDataSizeLength);
                        intTotalIndex = intTotalIndex + m_EmbedDataSizeLength;

                    }

                }

                checksumBytes = null;
                // The first checksum covers only the header bytes collected in byArrayData (fixed
                // fields and segments), and is written directly after them.
                GetChecksum(byArrayData, out checksumBytes);
                bw.Write(checksumBytes);

                // The header checksum is already written, so the reference can be dropped before
                // the payload buffer is built.
                checksumBytes = null;

                // write binary file stream
                intTotalIndex = 0;

                // Sized from the sizes totalled in the first pass, so each file must still have
                // the size recorded in its segment when it is read again.
                byArrayData = new byte[intFileLength];

                // Second pass. The payload checksum has to be written before the payload, so every
                // file is read once here only to sum it, then read again below to write it.
                foreach (EmbedItem entity in m_EmbedItemAry)
                {
                    if (entity.IsJoin == true)
                    {

                        byTmp = null;

                        DataGridViewFocusOnRow(entity.RowIdx);

                        // "Calculating" shows the row yellow while its bytes are only being
                        // summed, not written.
                        DataGridViewStatusUpdate(entity.RowIdx, "Calculating");

                        string strFileFullPath = entity.FileFullPath;

                        if (cbxGzipCompression.Checked == true)
                        {
                            embedFile = new FileInfo(strFileFullPath + m_GZipFileType);
                            // The same file chosen in the first pass is opened again, decided by
                            // the checkbox in the same way.
                            embedFileFs = new FileStream(strFileFullPath + m_GZipFileType, FileMode.Open, FileAccess.Read);
                        }
                        else
                        {
                            embedFile = new FileInfo(strFileFullPath);
                            embedFileFs = new FileStream(strFileFullPath, FileMode.Open, FileAccess.Read);
                        }

                        // The size is read again here, and the copy below relies on it equalling
                        // the first-pass size.
                        intFileSize = Convert.ToInt32(embedFile.Length);

                        BinaryReader br = new BinaryReader(embedFileFs);
                        byTmp = br.ReadBytes(intFileSize);
                        // Each file is closed before the next is opened, so at most one payload
                        // file is open at a time.
                        br.Close();
                        embedFileFs.Close();

                        // Payloads are placed back to back in row order. For example, sizes 400
                        // and 250 fill offsets 0 to 399 and 400 to 649.
                        System.Array.Copy(byTmp, 0, byArrayData, intTotalIndex, intFileSize);
                        intTotalIndex = intTotalIndex + intFileSize;

                    }
                }

                // The second checksum covers all payloads concatenated, in the same row order as
                // the segments.
                GetChecksum(byArrayData, out checksumBytes);
                bw.Write(checksumBytes);


                // Third pass. It writes the payloads in the same order as the segments, which is
                // how a reader matches each size to its data.
                foreach (EmbedItem entity in m_EmbedItemAry)
                {
                    if (entity.IsJoin == true)
                    {
                        byTmp = null;

                        DataGridViewFocusOnRow(entity.RowIdx);

                        // Any status containing "Processing" shows yellow, so the row turns yellow
                        // while its bytes are being written.
                        DataGridViewStatusUpdate(entity.RowIdx, "Processing");

                        string strFileFullPath = entity.FileFullPath;



                        if (cbxGzipCompression.Checked == true)
                        {
                            embedFile = new FileInfo(strFileFullPath + m_GZipFileType);
                            embedFileFs = new FileStream(strFileFullPath + m_GZipFileType, FileMode.Open, FileAccess.Read);
                        }
                        else
                        {
                            embedFile = new FileInfo(strFileFullPath);
                            embedFileFs = new FileStream(strFileFullPath, FileMode.Open, FileAccess.Read);
                        }

                        intFileSize = Convert.ToInt32(embedFile.Length);

                        BinaryReader br = new BinaryReader(embedFileFs);
                        byTmp = br.ReadBytes(intFileSize);
                        br.Close();
                        embedFileFs.Close();

                        // Payloads are written with no separators, so a reader finds each boundary
                        // from the sizes in the segments.
                        bw.Write(byTmp);

                        // "Done" turns the row light green, which marks that file as written to
                        // the output.
                        DataGridViewStatusUpdate(entity.RowIdx, "Done");
                    }

                }



                // Closing the writer also closes fs. The later fs.Close and the disposal by using
                // have no further effect.
                bw.Close();
                fs.Close();
            }

            #region "Delete the temporary GZip files."

            // Runs only after the output is closed, because the second and third passes reread the
            // .gz files. m_SourceFolderPath is set only by Browse, so if it is still empty nothing
            // is deleted.
            if (cbxGzipCompression.Checked == true && m_SourceFolderPath != string.Empty)
            {

                foreach (EmbedItem entity in m_EmbedItemAry)
                {
                    if (entity.IsJoin == true)
                    {
                        // File.Delete does not throw when the file is already gone, so a missing
                        // .gz copy is skipped silently.
                        System.IO.File.Delete(entity.FileFullPath + m_GZipFileType);
                    }
                }
            }

            #endregion


            // The message appears after cleanup, once the output file is closed.
            MessageBox.Show("Encapsulated Embed HTML File done!");
            // Puts the button text back to its designer value for the next run.
            ButtonTxtInfoUpdate("Apply");

        }


        #endregion

        /// <summary>
        /// Closing the form leads to the Dispose override above.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// No component is added to this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of Columns.AddRange here fixes the column indexes held in the m_Clm constants.
        /// Gzip compression starts checked, and the version box starts hidden with the text "A",
        /// which is still read when packaging.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHtmlFilesPackager));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.gbxSource = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label1 = new Label();
            this.txtSourceFolder = new TextBox();
            this.btnBrowse = new Button();
            this.gbxDestination = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.cbxEncapsulatedType = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtSavePath = new TextBox();
            this.btnSaveAs = new Button();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.gbxFileList = new GroupBox();
            this.dgvFileList = new DataGridView();
            this.clmJoin = new DataGridViewCheckBoxColumn();
            this.clmNo = new DataGridViewTextBoxColumn();
            this.clmStatus = new DataGridViewTextBoxColumn();
            this.clmOriginalFileSize = new DataGridViewTextBoxColumn();
            this.clmPerCompressFileSize = new DataGridViewTextBoxColumn();
            this.clmFileType = new DataGridViewTextBoxColumn();
            this.clmFileName = new DataGridViewTextBoxColumn();
            this.clmFilePath = new DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.cbxSelectAllFiles = new CheckBox();
            this.btnRefresh = new Button();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.cbxGzipCompression = new CheckBox();
            this.labVersionIdInfo = new Label();
            this.txtVersionIdInfo = new TextBox();
            this.btnExit = new Button();
            this.btnApply = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbxSource.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbxDestination.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbxFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 175F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new Size(958, 482);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gbxSource, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gbxDestination, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel2.Size = new Size(952, 169);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gbxSource
            // 
            this.gbxSource.Controls.Add(this.tableLayoutPanel3);
            this.gbxSource.Dock = DockStyle.Fill;
            this.gbxSource.Location = new Point(3, 3);
            this.gbxSource.Name = "gbxSource";
            this.gbxSource.Size = new Size(946, 59);
            this.gbxSource.TabIndex = 0;
            this.gbxSource.TabStop = false;
            this.gbxSource.Text = "Source";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtSourceFolder, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnBrowse, 2, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 18);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.tableLayoutPanel3.Size = new Size(940, 38);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(64, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Folder : ";
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSourceFolder.Location = new Point(73, 11);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.Size = new Size(744, 22);
            this.txtSourceFolder.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(823, 8);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(114, 27);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse ...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // gbxDestination
            // 
            this.gbxDestination.Controls.Add(this.tableLayoutPanel4);
            this.gbxDestination.Dock = DockStyle.Fill;
            this.gbxDestination.Location = new Point(3, 68);
            this.gbxDestination.Name = "gbxDestination";
            this.gbxDestination.Size = new Size(946, 94);
            this.gbxDestination.TabIndex = 1;
            this.gbxDestination.TabStop = false;
            this.gbxDestination.Text = "Destination";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel4.Controls.Add(this.cbxEncapsulatedType, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtSavePath, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnSaveAs, 2, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel4.Size = new Size(940, 73);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // cbxEncapsulatedType
            // 
            this.cbxEncapsulatedType.Anchor = AnchorStyles.Left;
            this.cbxEncapsulatedType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxEncapsulatedType.FormattingEnabled = true;
            this.cbxEncapsulatedType.Items.AddRange(new object[] {
            "Encapsulated Embed Utility HTML Format",
            "Encapsulated User's HTML File Format"});
            this.cbxEncapsulatedType.Location = new Point(73, 7);
            this.cbxEncapsulatedType.Name = "cbxEncapsulatedType";
            this.cbxEncapsulatedType.Size = new Size(238, 20);
            this.cbxEncapsulatedType.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Type : ";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(64, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "File Path : ";
            // 
            // txtSavePath
            // 
            this.txtSavePath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtSavePath.Location = new Point(73, 43);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new Size(744, 22);
            this.txtSavePath.TabIndex = 16;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.btnSaveAs.Location = new Point(823, 40);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new Size(114, 27);
            this.btnSaveAs.TabIndex = 17;
            this.btnSaveAs.Text = "Save as ...";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new EventHandler(this.btnSaveAs_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.gbxFileList, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 178);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel5.Size = new Size(952, 251);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // gbxFileList
            // 
            this.gbxFileList.Controls.Add(this.dgvFileList);
            this.gbxFileList.Dock = DockStyle.Fill;
            this.gbxFileList.Location = new Point(4, 4);
            this.gbxFileList.Name = "gbxFileList";
            this.gbxFileList.Size = new Size(944, 202);
            this.gbxFileList.TabIndex = 0;
            this.gbxFileList.TabStop = false;
            this.gbxFileList.Text = "File List : ";
            // 
            // dgvFileList
            // 
            this.dgvFileList.AllowUserToAddRows = false;
            this.dgvFileList.AllowUserToDeleteRows = false;
            this.dgvFileList.AllowUserToResizeRows = false;
            this.dgvFileList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFileList.Columns.AddRange(new DataGridViewColumn[] {
            this.clmJoin,
            this.clmNo,
            this.clmStatus,
            this.clmOriginalFileSize,
            this.clmPerCompressFileSize,
            this.clmFileType,
            this.clmFileName,
            this.clmFilePath});
            this.dgvFileList.Dock = DockStyle.Fill;
            this.dgvFileList.Location = new Point(3, 18);
            this.dgvFileList.Name = "dgvFileList";
            this.dgvFileList.RowTemplate.Height = 24;
            this.dgvFileList.Size = new Size(938, 181);
            this.dgvFileList.TabIndex = 1;
            // 
            // clmJoin
            // 
            this.clmJoin.FillWeight = 40F;
            this.clmJoin.HeaderText = "";
            this.clmJoin.Name = "clmJoin";
            this.clmJoin.Width = 40;
            // 
            // clmNo
            // 
            this.clmNo.FillWeight = 45F;
            this.clmNo.HeaderText = "No.";
            this.clmNo.Name = "clmNo";
            this.clmNo.ReadOnly = true;
            this.clmNo.Width = 45;
            // 
            // clmStatus
            // 
            this.clmStatus.FillWeight = 70F;
            this.clmStatus.HeaderText = "Status";
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            this.clmStatus.Width = 70;
            // 
            // clmOriginalFileSize
            // 
            this.clmOriginalFileSize.HeaderText = "Original Bytes";
            this.clmOriginalFileSize.Name = "clmOriginalFileSize";
            this.clmOriginalFileSize.ReadOnly = true;
            // 
            // clmPerCompressFileSize
            // 
            this.clmPerCompressFileSize.FillWeight = 120F;
            this.clmPerCompressFileSize.HeaderText = "Compressed Bytes";
            this.clmPerCompressFileSize.Name = "clmPerCompressFileSize";
            this.clmPerCompressFileSize.ReadOnly = true;
            this.clmPerCompressFileSize.Width = 120;
            // 
            // clmFileType
            // 
            this.clmFileType.FillWeight = 65F;
            this.clmFileType.HeaderText = "Type";
            this.clmFileType.Name = "clmFileType";
            this.clmFileType.ReadOnly = true;
            this.clmFileType.Width = 65;
            // 
            // clmFileName
            // 
            this.clmFileName.FillWeight = 155F;
            this.clmFileName.HeaderText = "File Name";
            this.clmFileName.Name = "clmFileName";
            this.clmFileName.ReadOnly = true;
            this.clmFileName.Width = 155;
            // 
            // clmFilePath
            // 
            this.clmFilePath.FillWeight = 350F;
            this.clmFilePath.HeaderText = "File Path";
            this.clmFilePath.Name = "clmFilePath";
            this.clmFilePath.ReadOnly = true;
            this.clmFilePath.Width = 300;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cbxSelectAllFiles);
            this.flowLayoutPanel1.Controls.Add(this.btnRefresh);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(4, 213);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(944, 34);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // cbxSelectAllFiles
            // 
            this.cbxSelectAllFiles.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxSelectAllFiles.AutoSize = true;
            this.cbxSelectAllFiles.Location = new Point(3, 8);
            this.cbxSelectAllFiles.Name = "cbxSelectAllFiles";
            this.cbxSelectAllFiles.Size = new Size(87, 16);
            this.cbxSelectAllFiles.TabIndex = 8;
            this.cbxSelectAllFiles.Text = "Select all files";
            this.cbxSelectAllFiles.UseVisualStyleBackColor = true;
            this.cbxSelectAllFiles.CheckedChanged += new EventHandler(this.cbxSelectAllFiles_CheckedChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(96, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(114, 27);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnExit, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnApply, 2, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(3, 435);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new Size(952, 44);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = AnchorStyles.Left;
            this.flowLayoutPanel2.Controls.Add(this.cbxGzipCompression);
            this.flowLayoutPanel2.Controls.Add(this.labVersionIdInfo);
            this.flowLayoutPanel2.Controls.Add(this.txtVersionIdInfo);
            this.flowLayoutPanel2.Location = new Point(3, 8);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(536, 28);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // cbxGzipCompression
            // 
            this.cbxGzipCompression.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxGzipCompression.AutoSize = true;
            this.cbxGzipCompression.Checked = true;
            this.cbxGzipCompression.CheckState = CheckState.Checked;
            this.cbxGzipCompression.Location = new Point(3, 6);
            this.cbxGzipCompression.Name = "cbxGzipCompression";
            this.cbxGzipCompression.Size = new Size(110, 16);
            this.cbxGzipCompression.TabIndex = 10;
            this.cbxGzipCompression.Text = "Gzip Compression";
            this.cbxGzipCompression.UseVisualStyleBackColor = true;
            // 
            // labVersionIdInfo
            // 
            this.labVersionIdInfo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labVersionIdInfo.AutoSize = true;
            this.labVersionIdInfo.Location = new Point(119, 8);
            this.labVersionIdInfo.Name = "labVersionIdInfo";
            this.labVersionIdInfo.Size = new Size(89, 12);
            this.labVersionIdInfo.TabIndex = 0;
            this.labVersionIdInfo.Text = "EHF Version ID : ";
            this.labVersionIdInfo.Visible = false;
            // 
            // txtVersionIdInfo
            // 
            this.txtVersionIdInfo.Location = new Point(214, 3);
            this.txtVersionIdInfo.Name = "txtVersionIdInfo";
            this.txtVersionIdInfo.Size = new Size(46, 22);
            this.txtVersionIdInfo.TabIndex = 1;
            this.txtVersionIdInfo.Text = "A";
            this.txtVersionIdInfo.TextAlign = HorizontalAlignment.Center;
            this.txtVersionIdInfo.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(835, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(114, 27);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(715, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(114, 27);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // FormHtmlFilesPackager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(958, 482);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHtmlFilesPackager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Html Files Packager";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbxSource.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbxDestination.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gbxFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFileList)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox gbxSource;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label1;
        private TextBox txtSourceFolder;
        private Button btnBrowse;
        private GroupBox gbxDestination;
        private TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// At run time this holds one ComboItem, which the constructor puts in place of the
        /// designer's two strings.
        /// </summary>
        private ComboBox cbxEncapsulatedType;
        private Label label2;
        private Label label3;
        private TextBox txtSavePath;
        private Button btnSaveAs;
        private TableLayoutPanel tableLayoutPanel5;
        private GroupBox gbxFileList;
        /// <summary>
        /// Rows are added in code only, since user add, delete and resize of rows are turned off.
        /// </summary>
        private DataGridView dgvFileList;
        private FlowLayoutPanel flowLayoutPanel1;
        private CheckBox cbxSelectAllFiles;
        private Button btnRefresh;
        private TableLayoutPanel tableLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label labVersionIdInfo;
        /// <summary>
        /// Hidden on the form, but its text is still parsed into the fourth version byte on every
        /// run.
        /// </summary>
        private TextBox txtVersionIdInfo;
        /// <summary>
        /// Its Checked state is read again in each pass and in cleanup. The run holds the UI
        /// thread, so the state cannot change between these reads.
        /// </summary>
        private CheckBox cbxGzipCompression;
        private Button btnExit;
        private Button btnApply;
        private DataGridViewCheckBoxColumn clmJoin;
        private DataGridViewTextBoxColumn clmNo;
        private DataGridViewTextBoxColumn clmStatus;
        private DataGridViewTextBoxColumn clmOriginalFileSize;
        private DataGridViewTextBoxColumn clmPerCompressFileSize;
        private DataGridViewTextBoxColumn clmFileType;
        private DataGridViewTextBoxColumn clmFileName;
        private DataGridViewTextBoxColumn clmFilePath;

        #endregion

    }
}
