/*
 * The constructor takes the tree's selected node as the COM node and ticks the rate the port runs
 * at now, or 9600 when that rate is not listed. Search saves the port's state and checksum flag,
 * then for each ticked rate sets the port and asks every address from start to end through
 * FindAscii or FindModbus. Each hit goes to AddNode and to the found list. Stop only sets a flag
 * that the address loop tests; the click can run because the loop calls Application.DoEvents
 * between addresses. Afterwards the port's rate and checksum flag are put back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The serial bus scan of a COM port (the tree's selected COM node, its port already open):
    /// asks each address of a range, at each baud rate chosen, for the module's name, in ADAM
    /// ASCII (without, then with checksum) or Modbus RTU. A module that answers is added under the
    /// COM node as the main window reads it: text "name(AA)" (the name before "(" gives its type),
    /// Tag the address, image 11/13/15 (ADAM-4000 ASCII, ASCII with checksum, Modbus), 17/19/21
    /// (ADAM-5000) or 82/84/86 (ADAM-500). The port's own baud rate is set back after the scan; a module found at another
    /// rate is shown with it, for the port's page.
    /// </summary>
    public class FormCOMSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Positions matter: list item i is rate i of this array, and index 3 (9600) is the
        /// constructor's fallback.
        /// </summary>
        private static readonly Baudrate[] m_baudrates = { Baudrate.Baud1200, Baudrate.Baud2400, Baudrate.Baud4800, Baudrate.Baud9600,
            Baudrate.Baud19200, Baudrate.Baud38400, Baudrate.Baud57600, Baudrate.Baud115200 };

        private TreeView m_TreeView;
        private TreeNode m_comNode;
        private AdamCom m_adamCom;
        /// <summary>
        /// Set by the Stop button and cleared at the start of each search; only the address loop
        /// reads it.
        /// </summary>
        private bool m_bStop;

        private System.Windows.Forms.NumericUpDown numStart;
        private System.Windows.Forms.NumericUpDown numEnd;
        private System.Windows.Forms.CheckedListBox chkBaudrates;
        private System.Windows.Forms.RadioButton rbAscii;
        private System.Windows.Forms.RadioButton rbModbus;
        private System.Windows.Forms.ListBox lstFound;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnStop;

        public FormCOMSearch(ref TreeView i_TreeView, ref AdamCom i_adamCom)
        {
            InitializeComponent();
            m_TreeView = i_TreeView;
            m_comNode = i_TreeView.SelectedNode;
            m_adamCom = i_adamCom;
            Baudrate baudrate;
            Databits databits;
            Parity parity;
            Stopbits stopbits;
            m_adamCom.GetComPortState(out baudrate, out databits, out parity, out stopbits);
            int iIndex = Array.IndexOf(m_baudrates, baudrate);
            chkBaudrates.SetItemChecked(iIndex >= 0 ? iIndex : 3, true);
            this.Text = "Search " + m_comNode.Text;
        }

        /// <summary>Scans the range at each checked baud rate; the number of modules found.</summary>
        public int Search()
        {
            Baudrate portBaudrate;
            Databits databits;
            Parity parity;
            Stopbits stopbits;
            m_adamCom.GetComPortState(out portBaudrate, out databits, out parity, out stopbits);
            // FindAscii switches Checksum on each try, so the caller's flag is saved here and
            // restored at the end.
            bool bChecksum = m_adamCom.Checksum;
            int iFound = 0;
            m_bStop = false;
            btnSearch.Enabled = false;
            lstFound.Items.Clear();
            // CheckedIndices are positions in m_baudrates in ascending order, so the slowest
            // ticked rate is tried first.
            foreach (int iBaud in chkBaudrates.CheckedIndices)
            {
                // Only the rate changes; data bits, parity and stop bits stay as the port had
                // them.
                m_adamCom.SetComPortState(m_baudrates[iBaud], databits, parity, stopbits);
                // After Stop this condition fails at once for every remaining rate, so those rates
                // are set on the port but no address is asked.
                for (int iAddr = (int)numStart.Value; iAddr <= (int)numEnd.Value && !m_bStop; iAddr++)
                {
                    labelStatus.Text = "Baud rate " + ((int)m_baudrates[iBaud]).ToString() + ", address " + iAddr.ToString() + " ...";
                    // Update repaints the label right away, since the loop keeps the UI thread
                    // busy.
                    labelStatus.Update();
                    string szName;
                    int iImage;
                    if (rbModbus.Checked ? FindModbus(iAddr, out szName, out iImage) : FindAscii(iAddr, out szName, out iImage))
                    {
                        AddNode(szName, iAddr, iImage);
                        lstFound.Items.Add(szName + "(" + iAddr.ToString("X02") + ")" +
                            (m_baudrates[iBaud] != portBaudrate ? "  at " + ((int)m_baudrates[iBaud]).ToString() + " bps" : ""));
                        iFound++;
                    }
                    // Lets the Stop click and repaints through; disabling btnSearch keeps a second
                    // search from starting meanwhile.
                    Application.DoEvents();
                }
            }
            m_adamCom.SetComPortState(portBaudrate, databits, parity, stopbits);
            m_adamCom.Checksum = bChecksum;
            labelStatus.Text = iFound.ToString() + " module(s) found.";
            btnSearch.Enabled = true;
            return iFound;
        }

        private bool FindAscii(int i_iAddr, out string o_szName, out int o_iImage)
        {
            o_iImage = 0;
            // Pass 0 asks without checksum and pass 1 with it, so a module that answers on pass 0
            // is recorded as plain ASCII.
            for (int i = 0; i < 2; i++)
            {
                m_adamCom.Checksum = (i == 1);
                if (m_adamCom.Configuration(i_iAddr).GetModuleName(out o_szName) && o_szName.Length > 0)
                {
                    o_szName = o_szName.Trim();
                    bool b5000 = o_szName.StartsWith("5000");
                    bool b500 = o_szName.StartsWith("518");
                    // Picked by name prefix: "5000" gives 17/19, "518" gives 82/84 and anything
                    // else 11/13, with the higher number on the checksum pass.
                    o_iImage = b5000 ? (i == 1 ? 19 : 17) : b500 ? (i == 1 ? 84 : 82) : (i == 1 ? 13 : 11);
                    return true;
                }
            }
            // Both passes failed; Checksum is left true here, and Search restores the saved flag.
            o_szName = "";
            return false;
        }

        /// <summary>
        /// An ADAM-4000 gives its name in input registers 30211-30212 (the model number's four hex
        /// digits, then up to two suffix letters); an ADAM-5000 its system code in 10001-10002.
        /// </summary>
        private bool FindModbus(int i_iAddr, out string o_szName, out int o_iImage)
        {
            byte[] values;
            o_szName = "";
            o_iImage = 15;
            if (m_adamCom.Modbus(i_iAddr).ReadInputRegs(211, 2, out values) && values.Length >= 4)
            {
                // Bytes 0x40, 0x17 give "40" + "17" = "4017". The first byte is not padded, so
                // 0x05 gives "5". A nonzero third byte appends one ASCII letter, or two when the
                // fourth is nonzero too.
                o_szName = values[0].ToString("X") + values[1].ToString("X02");
                if (values[2] != 0)
                    o_szName += Encoding.ASCII.GetString(values, 2, (values[3] == 0) ? 1 : 2);
                if (o_szName.StartsWith("518"))
                    o_iImage = 86;
                return true;
            }
            // Tried only when the input registers fail; any reply of at least two bytes counts,
            // and the name is fixed as "5000".
            if (m_adamCom.Modbus(i_iAddr).ReadHoldingRegs(10001, 2, out values) && values.Length >= 2)
            {
                o_szName = "5000";
                o_iImage = 21;
                return true;
            }
            return false;
        }

        private void AddNode(string i_szName, int i_iAddr, int i_iImage)
        {
            m_TreeView.BeginUpdate();
            foreach (TreeNode old in m_comNode.Nodes)
            {
                // A node already holding this address is replaced, so a rescan does not duplicate
                // it; Convert.ToInt32 turns a null Tag into 0.
                if (Convert.ToInt32(old.Tag) == i_iAddr)
                {
                    old.Remove();
                    // The break is needed because removing a node invalidates the foreach
                    // enumeration over Nodes.
                    break;
                }
            }
            // Address 10 gives "name(0Ah)"; the text before "(" is the name.
            TreeNode node = new TreeNode(i_szName + "(" + i_iAddr.ToString("X02") + "h)");
            node.Tag = i_iAddr;
            node.ImageIndex = i_iImage;
            // The selected image is the next index, e.g. 11 and 12.
            node.SelectedImageIndex = i_iImage + 1;
            m_comNode.Nodes.Add(node);
            m_comNode.Expand();
            m_TreeView.EndUpdate();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Rejected here, before Search disables the button or touches the port.
            if (numEnd.Value < numStart.Value)
            {
                MessageBox.Show("The end address is below the start address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Search();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            m_bStop = true;
        }

        private void InitializeComponent()
        {
            this.numStart = new System.Windows.Forms.NumericUpDown();
            this.numEnd = new System.Windows.Forms.NumericUpDown();
            this.chkBaudrates = new System.Windows.Forms.CheckedListBox();
            this.rbAscii = new System.Windows.Forms.RadioButton();
            this.rbModbus = new System.Windows.Forms.RadioButton();
            this.lstFound = new System.Windows.Forms.ListBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            Label labelRange = new Label();
            labelRange.Location = new System.Drawing.Point(12, 16);
            labelRange.Size = new System.Drawing.Size(100, 20);
            labelRange.Text = "Address range";
            this.numStart.Location = new System.Drawing.Point(116, 12);
            this.numStart.Name = "numStart";
            this.numStart.Size = new System.Drawing.Size(56, 20);
            this.numStart.Maximum = 255;
            this.numEnd.Location = new System.Drawing.Point(184, 12);
            this.numEnd.Name = "numEnd";
            this.numEnd.Size = new System.Drawing.Size(56, 20);
            this.numEnd.Maximum = 255;
            this.numEnd.Value = 255;
            this.chkBaudrates.CheckOnClick = true;
            this.chkBaudrates.Location = new System.Drawing.Point(12, 44);
            this.chkBaudrates.Name = "chkBaudrates";
            this.chkBaudrates.Size = new System.Drawing.Size(100, 124);
            foreach (Baudrate baud in m_baudrates)
                this.chkBaudrates.Items.Add(((int)baud).ToString());
            this.rbAscii.Checked = true;
            this.rbAscii.Location = new System.Drawing.Point(124, 44);
            this.rbAscii.Name = "rbAscii";
            this.rbAscii.Size = new System.Drawing.Size(116, 20);
            this.rbAscii.Text = "ADAM ASCII";
            this.rbModbus.Location = new System.Drawing.Point(124, 68);
            this.rbModbus.Name = "rbModbus";
            this.rbModbus.Size = new System.Drawing.Size(116, 20);
            this.rbModbus.Text = "Modbus RTU";
            this.btnSearch.Location = new System.Drawing.Point(124, 112);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(116, 24);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnStop.Location = new System.Drawing.Point(124, 144);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(116, 24);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.labelStatus.Location = new System.Drawing.Point(12, 176);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(228, 20);
            this.lstFound.Location = new System.Drawing.Point(12, 200);
            this.lstFound.Name = "lstFound";
            this.lstFound.Size = new System.Drawing.Size(228, 96);
            this.ClientSize = new System.Drawing.Size(252, 308);
            this.Controls.Add(labelRange);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.numEnd);
            this.Controls.Add(this.chkBaudrates);
            this.Controls.Add(this.rbAscii);
            this.Controls.Add(this.rbModbus);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.lstFound);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
