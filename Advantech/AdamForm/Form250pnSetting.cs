/*
 * Hosts a borderless, maximized settings form for one ADAM-250PN module, with three tabs (DIO,
 * OverAll and Modbus) that share one Modbus socket. A WinForms timer polls only the selected tab.
 * The DIO and OverAll tabs hand the read to their presenter objects, and the Modbus tab reads DI
 * and DO coils itself into a list view. Each tick writes a success or failure count to the shared
 * status bar, and after six consecutive failures polling is suspended. Presenters talk back
 * through events wired in InitTabBase: they can pause or resume the timer, append status text and
 * show message boxes.
 */
using Advantech.Adam;
using Advantech.AdamForm.Adam200.Adam250PN;
using Advantech.AdamForm.Adam200.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Status bar item 0 holds the module name, item 1 holds poll progress, and item 2 holds
    /// accumulated error text.
    /// </summary>
    public class Form250pnSetting : Form
    {
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Used only to send the ASCII locate command; all polling goes through m_adamModbus.
        /// </summary>
        private AdamSocket adamUDP;
        /// <summary>
        /// Shared with both presenters and used directly by RefreshModbusValue, so every tab reads
        /// through the same connection.
        /// </summary>
        private AdamSocket m_adamModbus;
        private Adam200Type m_Adam200Type;
        private int[] m_iTimeout;
        private int m_iIndex;
        /// <summary>
        /// Consecutive failed polls; reset by any success and by a tab change.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since the last tab change; also drives the periodic GC.Collect in
        /// timer1_Tick.
        /// </summary>
        private int m_iScanCount;
        private TreeView tcpTree;
        private ArrayList m_adamList;
        private short m_iHardwareType;
        private TabPageDioPres m_tabPageDoPres;
        private TabPageOverallPres m_tabPageOverallPres;
        /// <summary>
        /// Set once in InitTabPageModbus and used as both the DI and the DO count; the list rows
        /// and the read array in RefreshModbusValue depend on it staying unchanged.
        /// </summary>
        private int m_channelTotal;
        private IContainer components;
        private Timer timer1;
        public ImageList imgListTpg;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panelLocateFunction;
        private Label label68;
        private Button btnEnableLocate;
        private Label lblTitle;
        private TableLayoutPanel tableLayoutPanel1;
        private TabControl tabControlMain;
        private TabPage tabPageDo;
        private TabPage tabPageOverAll;
        private TabPage tabPageModbus;
        private ListView listViewModbus;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader ColumnHeaderMode;

        /// <summary>
        /// m_iTimeout must have at least four entries, because index 3 is the poll interval in
        /// milliseconds. Tabs are built before the timer starts, so the first tick finds every
        /// presenter set up.
        /// </summary>
        public Form250pnSetting(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam200Type i_Adam200Type, int[] i_iTimeout, string i_szXmlContent)
        {
            Cursor.Current = Cursors.WaitCursor;
            InitializeComponent();
            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            m_adamModbus = adamModbus;
            m_Adam200Type = i_Adam200Type;
            m_iTimeout = i_iTimeout;
            tcpTree = tree;
            m_adamList = adamList;
            // Takes the first two bytes of the selected entry's HardwareType as an Int16 in
            // machine byte order. An i_iIndex outside adamList throws here, before any tab is
            // built.
            m_iHardwareType = BitConverter.ToInt16(((AdamInformation) adamList[i_iIndex]).HardwareType, 0);
            // WinForms Timer rejects an interval below 1 with ArgumentOutOfRangeException, so
            // m_iTimeout[3] must be positive.
            timer1.Interval = m_iTimeout[3];
            m_statusBarMain.Items[0].Text = "ADAM-250PN:";
            InitTabPageDIO();
            InitTabPageOverall();
            InitTabPageModbus();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Rows are DI first and then DO, with five-digit locations; for a total of 16 channels, DI
        /// rows are 00001–00016 and DO rows are 00017–00032. RefreshModbusValue indexes rows by
        /// this order.
        /// </summary>
        private void InitTabPageModbus()
        {
            // DoubleBuffered is protected on Control, so reflection sets it to reduce flicker when
            // values are rewritten every tick.
            typeof (Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(listViewModbus, true, null);
            // The count comes from the Adam250 type, not from the m_Adam200Type passed to the
            // constructor.
            m_channelTotal = DigitalOutput.GetChannelTotal(Adam200Type.Adam250);
            int doTotal = m_channelTotal;
            int diTotal = m_channelTotal;
            int diAddr = A250PnMbAddr.Addr0xDiValue;
            int index;
            for (index = 0; index < diTotal; ++index)
            {
                listViewModbus.Items.Add(new ListViewItem(diAddr.ToString("00000")));
                listViewModbus.Items[index].SubItems.Add("Bit");
                listViewModbus.Items[index].SubItems.Add("*");
                // Descriptions count from 0 while locations count up from the DI base address, so
                // the first row reads "DI 0".
                listViewModbus.Items[index].SubItems.Add(string.Format("DI {0}", (object) index));
                listViewModbus.Items[index].SubItems.Add("DI");
                ++diAddr;
            }
            int doAddr = A250PnMbAddr.Addr0xDoValue;
            // DO rows continue the row index after the DI rows; with 16 channels the first DO row
            // is row 16.
            for (index = diTotal; index < diTotal + doTotal; ++index)
            {
                listViewModbus.Items.Add(new ListViewItem(doAddr.ToString("00000")));
                listViewModbus.Items[index].SubItems.Add("Bit");
                listViewModbus.Items[index].SubItems.Add("*");
                // Subtracting diTotal restarts the description numbering, so row 16 of 32 reads
                // "DO 0".
                listViewModbus.Items[index].SubItems.Add(string.Format("DO {0}", (object) (index - diTotal)));
                listViewModbus.Items[index].SubItems.Add("DO");
                ++doAddr;
            }
        }

        /// <summary>
        /// Clears the status bar and both counters, so the counts and the suspend limit apply only
        /// to the newly selected tab.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";
            m_iScanCount = 0;
            m_iFailCount = 0;
            if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tabPageDo)
            {
                if (m_tabPageDoPres == null)
                    return;
                m_tabPageDoPres.TabSelectedIndexChanged();
            }
            else
            {
                // Selecting the Modbus tab reaches here and returns; its counters are still reset
                // above.
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] != tabPageOverAll || m_tabPageOverallPres == null)
                    return;
                m_tabPageOverallPres.TabSelectedIndexChanged();
            }
        }

        private void InitTabPageOverall()
        {
            Overall overall = new Overall();
            m_tabPageOverallPres = new TabPageOverallPres(overall, m_adamModbus);
            InitTabBase(m_tabPageOverallPres);
            tabPageOverAll.Controls.Add(overall);
        }

        private void InitTabPageDIO()
        {
            SettingDIO settingDio = new SettingDIO();
            AdamModuleInfoData adamModuleInfoData1 = new AdamModuleInfoData(settingDio, AdamType.Adam200);
            m_tabPageDoPres = new TabPageDioPres(adamModuleInfoData1, settingDio, m_adamModbus);
            InitTabBase(m_tabPageDoPres);
            tabPageDo.Controls.Add(adamModuleInfoData1);
        }

        /// <summary>
        /// Stops polling so no tick touches controls while the form is closing.
        /// </summary>
        private void Form250pnSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            // The text is rebuilt on every tick. With a 1000 ms interval, the third success shows
            // "Polling (Interval=1000ms): 3 times...".
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval + "ms): ";
            if (RefreshData())
            {
                ++m_iScanCount;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                ToolStripItem toolStripItem = m_statusBarMain.Items[1];
                string str = toolStripItem.Text + m_iScanCount + " times...";
                toolStripItem.Text = str;
            }
            else
            {
                ++m_iFailCount;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                ToolStripItem toolStripItem = m_statusBarMain.Items[1];
                string str = toolStripItem.Text + m_iFailCount + " failures...";
                toolStripItem.Text = str;
            }
            // A success resets the fail count, so only the sixth consecutive failure stops
            // polling. Once stopped, the timer stays off until something enables it again.
            if (m_iFailCount > 5)
            {
                timer1.Stop();
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                // Appended after the failure count, e.g. "Polling (Interval=1000ms): 6 failures...
                // polling suspended!!".
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                // The message box blocks the UI thread; the timer is already stopped, so no
                // further tick queues behind it.
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The scan count only grows on success, so a collection also runs on every failing
            // tick while the count sits on a multiple of 50, including 0.
            if (m_iScanCount % 50 != 0)
                return;
            GC.Collect();
        }

        /// <summary>
        /// Only the selected tab is polled. Any exception counts as a failed poll and feeds the
        /// fail counter in timer1_Tick.
        /// </summary>
        private bool RefreshData()
        {
            try
            {
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tabPageDo)
                {
                    if (!m_tabPageDoPres.RefreshData())
                        return false;
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tabPageOverAll)
                {
                    if (!m_tabPageOverallPres.RefreshData())
                        return false;
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tabPageModbus && !RefreshModbusValue())
                    return false;
            }
            catch
            {
                // Swallows any exception, including one from a presenter or a list row lookup, so
                // a fault shows up only as a failed tick.
                return false;
            }
            // A selected tab that matches none of the three also counts as success.
            return true;
        }

        /// <summary>
        /// Reads DI coils from address 1 and DO coils from address 17 into one array whose order
        /// matches the list rows built in InitTabPageModbus. If the DI read fails, the DO read is
        /// skipped and no row changes. A zero count skips its read and leaves the result true.
        /// </summary>
        private bool RefreshModbusValue()
        {
            int address1 = A250PnMbAddr.Addr0xDiValue;
            int address2 = A250PnMbAddr.Addr0xDoValue;
            bool[] diValues;
            bool[] doValues;
            bool bRet = true;
            int diTotal;
            // Both counts equal m_channelTotal, so the array holds twice that many values.
            int doTotal = diTotal = m_channelTotal;
            int length = diTotal + doTotal;
            bool[] values = new bool[length];
            // bRet is assigned inside the condition; with diTotal 0 the read is skipped and bRet
            // stays true.
            if (diTotal > 0 && (bRet = m_adamModbus.Modbus().ReadCoilStatus(address1, diTotal, out diValues)))
                Array.Copy(diValues, 0, values, 0, diTotal);
            if (bRet && doTotal > 0 && (bRet = m_adamModbus.Modbus().ReadCoilStatus(address2, doTotal, out doValues)))
                Array.Copy(doValues, 0, values, diTotal, doTotal);
            // Rows update only when both reads succeed, so the table never shows half DI from one
            // poll and DO from an older one.
            if (bRet)
            {
                // BeginUpdate holds off repainting until every row is written, so the list redraws
                // once per poll instead of once per row.
                listViewModbus.BeginUpdate();
                // Assumes the list still has exactly diTotal + doTotal rows in the order built by
                // InitTabPageModbus; any other row count would make this index fail.
                for (int index = 0; index < length; ++index)
                {
                    // Sub-item 2 is the Value column, which holds "*" until the first successful
                    // poll.
                    if (values[index])
                        listViewModbus.Items[index].SubItems[2].Text = "1";
                    else
                        listViewModbus.Items[index].SubItems[2].Text = "0";
                }
                listViewModbus.EndUpdate();
            }
            return bRet;
        }

        /// <summary>
        /// Presenters may pause and resume this form's polling and write to its status bar.
        /// </summary>
        private void InitTabBase(TabPageBase tabPageBase)
        {
            // Subscriptions are added, never removed, so InitTabBase must run once per presenter
            // to avoid duplicate handlers.
            tabPageBase.SetTimerEnable += SetTimerEnable;
            tabPageBase.AppendErrorMessage += AppendErrorMessage;
            tabPageBase.ShowErrorMessage += ShowErrorMessage;
        }

        private void SetTimerEnable(bool enable)
        {
            // Called by presenters, e.g. to stop polling during a write; it also re-enables a
            // timer that timer1_Tick suspended.
            timer1.Enabled = enable;
        }

        /// <summary>
        /// The button text is the state. It flips only when the device answers, so a failed command
        /// leaves the text unchanged. Example: address 1 gives "#01FQ1\r" to enable.
        /// </summary>
        private void btnEnableLocate_Click(object sender, EventArgs e)
        {
            // "X02" formats the Modbus address as at least two uppercase hex digits, so address 26
            // gives "#1AFQ".
            string cmd = "#" + adamUDP.Modbus().Address.ToString("X02") + "FQ";
            string rep;
            if (btnEnableLocate.Text == "Enable")
            {
                if (adamUDP.AdamTransaction(cmd + "1\r", out rep))
                    btnEnableLocate.Text = "Disable";
                else
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (adamUDP.AdamTransaction(cmd + "0\r", out rep))
                    btnEnableLocate.Text = "Enable";
                else
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Appends with no separator. The text is cleared only when the tab changes.
        /// </summary>
        private void AppendErrorMessage(string errMsg)
        {
            m_statusBarMain.Items[2].Text += errMsg;
        }

        private void ShowErrorMessage(bool isError, string title, string errMsg)
        {
            // Hand is shown for errors and Asterisk for informational messages; the title and text
            // come from the presenter.
            MessageBoxIcon icon = isError ? MessageBoxIcon.Hand : MessageBoxIcon.Asterisk;
            MessageBox.Show(errMsg, title, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns timer1 and imgListTpg, so disposing it stops the timer along with
            // the form.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-row layout: a 45-pixel header with the title and the Locate controls, and
        /// the tab control filling the rest. Tabs are added in the order DIO, OverAll, Modbus. The
        /// list view's five columns (Location, Type, Value, Description, Mode) match the item text
        /// plus four sub-items per row from InitTabPageModbus. The timer tick and tab change
        /// handlers are wired here, but the timer stays disabled until the constructor enables it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (Form250pnSetting));
            timer1 = new Timer(components);
            imgListTpg = new ImageList(components);
            tableLayoutPanel2 = new TableLayoutPanel();
            panelLocateFunction = new Panel();
            label68 = new Label();
            btnEnableLocate = new Button();
            lblTitle = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            tabControlMain = new TabControl();
            tabPageDo = new TabPage();
            tabPageOverAll = new TabPage();
            tabPageModbus = new TabPage();
            listViewModbus = new ListView();
            columnHeaderLocation = new ColumnHeader();
            columnHeaderType = new ColumnHeader();
            columnHeaderValDec = new ColumnHeader();
            columnHeaderDescription = new ColumnHeader();
            ColumnHeaderMode = new ColumnHeader();
            tableLayoutPanel2.SuspendLayout();
            panelLocateFunction.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tabControlMain.SuspendLayout();
            tabPageModbus.SuspendLayout();
            SuspendLayout();
            timer1.Tick += timer1_Tick;
            imgListTpg.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imgListTpg.ImageStream");
            imgListTpg.TransparentColor = Color.Transparent;
            imgListTpg.Images.SetKeyName(0, "Project.ico");
            imgListTpg.Images.SetKeyName(1, "advdi.ico");
            imgListTpg.Images.SetKeyName(2, "advdo.ico");
            imgListTpg.Images.SetKeyName(3, "advai.ico");
            imgListTpg.Images.SetKeyName(4, "advao.ico");
            imgListTpg.Images.SetKeyName(5, "advctr.ico");
            imgListTpg.Images.SetKeyName(6, "advfrq.ico");
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160f));
            tableLayoutPanel2.Controls.Add(panelLocateFunction, 0, 0);
            tableLayoutPanel2.Controls.Add(lblTitle, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.Size = new Size(642, 39);
            tableLayoutPanel2.TabIndex = 0;
            panelLocateFunction.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            panelLocateFunction.Controls.Add(label68);
            panelLocateFunction.Controls.Add(btnEnableLocate);
            panelLocateFunction.Location = new Point(485, 4);
            panelLocateFunction.Name = "panelLocateFunction";
            panelLocateFunction.Size = new Size(154, 30);
            panelLocateFunction.TabIndex = 11;
            label68.AutoSize = true;
            label68.Location = new Point(14, 9);
            label68.Name = "label68";
            label68.Size = new Size(40, 14);
            label68.TabIndex = 3;
            label68.Text = "Locate";
            btnEnableLocate.Location = new Point(67, 3);
            btnEnableLocate.Name = "btnEnableLocate";
            btnEnableLocate.Size = new Size(72, 27);
            btnEnableLocate.TabIndex = 4;
            btnEnableLocate.Text = "Enable";
            btnEnableLocate.UseVisualStyleBackColor = true;
            btnEnableLocate.Click += btnEnableLocate_Click;
            lblTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTitle.Location = new Point(3, 9);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(476, 21);
            lblTitle.TabIndex = 10;
            lblTitle.Text = "ADAM-250PN setting";
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tabControlMain, 0, 1);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new Size(648, 709);
            tableLayoutPanel1.TabIndex = 0;
            tabControlMain.Controls.Add(tabPageDo);
            tabControlMain.Controls.Add(tabPageOverAll);
            tabControlMain.Controls.Add(tabPageModbus);
            tabControlMain.Dock = DockStyle.Fill;
            tabControlMain.ImageList = imgListTpg;
            tabControlMain.Location = new Point(3, 48);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(642, 658);
            tabControlMain.TabIndex = 1;
            tabControlMain.SelectedIndexChanged += tabControlMain_SelectedIndexChanged;
            tabPageDo.Location = new Point(4, 23);
            tabPageDo.Name = "tabPageDo";
            tabPageDo.Padding = new Padding(3);
            tabPageDo.Size = new Size(634, 631);
            tabPageDo.TabIndex = 0;
            tabPageDo.Text = "DIO";
            tabPageDo.UseVisualStyleBackColor = true;
            tabPageOverAll.Location = new Point(4, 23);
            tabPageOverAll.Name = "tabPageOverAll";
            tabPageOverAll.Size = new Size(634, 631);
            tabPageOverAll.TabIndex = 1;
            tabPageOverAll.Text = "OverAll";
            tabPageOverAll.UseVisualStyleBackColor = true;
            tabPageModbus.Controls.Add(listViewModbus);
            tabPageModbus.Location = new Point(4, 23);
            tabPageModbus.Name = "tabPageModbus";
            tabPageModbus.Size = new Size(634, 631);
            tabPageModbus.TabIndex = 2;
            tabPageModbus.Text = "Modbus";
            tabPageModbus.UseVisualStyleBackColor = true;
            listViewModbus.Columns.AddRange(new ColumnHeader[5]
            {
                columnHeaderLocation,
                columnHeaderType,
                columnHeaderValDec,
                columnHeaderDescription,
                ColumnHeaderMode
            });
            listViewModbus.HideSelection = false;
            listViewModbus.Location = new Point(2, 3);
            listViewModbus.Name = "listViewModbus";
            listViewModbus.Size = new Size(629, 625);
            listViewModbus.TabIndex = 1;
            listViewModbus.UseCompatibleStateImageBehavior = false;
            listViewModbus.View = View.Details;
            columnHeaderLocation.Text = "Location";
            columnHeaderLocation.Width = 80;
            columnHeaderType.Text = "Type";
            columnHeaderValDec.Text = "Value";
            columnHeaderValDec.Width = 90;
            columnHeaderDescription.Text = "Description";
            columnHeaderDescription.Width = 120;
            ColumnHeaderMode.Text = "Mode";
            ColumnHeaderMode.Width = 160;
            AutoScaleDimensions = new SizeF(6f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new Size(650, 712);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Form250pnSetting";
            Text = "Form62XXAISetting";
            WindowState = FormWindowState.Maximized;
            FormClosing += Form250pnSetting_FormClosing;
            tableLayoutPanel2.ResumeLayout(false);
            panelLocateFunction.ResumeLayout(false);
            panelLocateFunction.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tabControlMain.ResumeLayout(false);
            tabPageModbus.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
