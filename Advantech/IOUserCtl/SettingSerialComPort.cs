/*
 * Shows one grid row per COM port and turns the edited rows into parameter objects for the host.
 * ComPortNumTotal rebuilds the rows and the port list, so it must be set before the host assigns
 * ComPortParametersCollection and SerialComPortTcpPortMappingAry and calls
 * RefreshComPortParametersCollection, which copies them into the cells by row index. On Apply
 * every row is parsed, keeping each row's slot id from the collection, and the whole array goes
 * out with the chosen port number.
 */
using System;
using System.Windows.Forms;
using Advantech.ApaxForm;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// setting user control for the COM ports of a serial module: one row a port with its
    /// communication parameters and the TCP port it is mapped to
    /// </summary>
    public class SettingSerialComPort : UserControl
    {
        /// <summary>
        /// Communication parameters of one COM port, as read from or written to a module slot.
        /// </summary>
        public class ComPortParameters : SerialComPortParameters
        {
            /// <summary>
            /// Carried over on Apply from the collection entry with the same row index, or 0 when
            /// there is none.
            /// </summary>
            public int SlotId { get; set; }
            /// <summary>
            /// True once the parameters were read from the module.
            /// </summary>
            public bool StatusFlag { get; set; }
            /// <summary>
            /// Shown in the status column when StatusFlag is false.
            /// </summary>
            public string StatusMsg { get; set; }

            /// <summary>
            /// StatusFlag starts false and StatusMsg empty, so a new object shows an empty status
            /// until the host marks it.
            /// </summary>
            public ComPortParameters(int i_iSlotId, int i_iComPortNum, int i_iBaudRate, int i_iDataBit, int i_iStopBit, int i_iParity, int i_iFlowControl)
            {
                SlotId = i_iSlotId;
                ComPortNum = i_iComPortNum;
                BaudRate = i_iBaudRate;
                DataBit = i_iDataBit;
                StopBit = i_iStopBit;
                Parity = i_iParity;
                FlowControl = i_iFlowControl;
                StatusFlag = false;
                StatusMsg = "";
            }
        }

        /// <summary>
        /// comPortNum is the port to write (1~n), or 0 to write the first row's parameters to
        /// every port.
        /// </summary>
        public delegate void EventHandler_SetComPortParametersClick(int comPortNum, ComPortParameters[] comPortParametersCollection);
        public event EventHandler_SetComPortParametersClick SetComPortParametersClick;

        /// <summary>
        /// Cell indices into each row; they must follow the column order added in
        /// InitializeComponent.
        /// </summary>
        private const int IDX_COL_PORT = 0;
        private const int IDX_COL_BAUDRATE = 1;
        private const int IDX_COL_DATABIT = 2;
        private const int IDX_COL_STOPBIT = 3;
        private const int IDX_COL_PARITY = 4;
        private const int IDX_COL_FLOWCONTROL = 5;
        private const int IDX_COL_TCPPORT = 6;
        private const int IDX_COL_STATUS = 7;

        private int m_iComPortNumTotal;
        private DataGridView gvComPort;
        private ComboBox cbxComPort;
        private Button btnApply;

        public SettingSerialComPort(int i_iComPortNumTotal)
        {
            InitializeComponent();
            ComPortNumTotal = i_iComPortNumTotal;
            // Empty arrays rather than null let the refresh and Apply code test Length before the
            // host supplies data.
            ComPortParametersCollection = new ComPortParameters[0];
            SerialComPortTcpPortMappingAry = new int[0];
        }

        /// <summary>
        /// Number of COM ports of the module; sets the rows and the port choices.
        /// </summary>
        public int ComPortNumTotal
        {
            get { return m_iComPortNumTotal; }
            set
            {
                m_iComPortNumTotal = value;
                // Clearing drops any values shown, so RefreshComPortParametersCollection must run
                // again after the count changes.
                gvComPort.Rows.Clear();
                cbxComPort.Items.Clear();
                // "All" takes index 0, so each later index equals its port number; for example,
                // index 2 is COM2.
                cbxComPort.Items.Add("All");
                for (int i = 1; i <= value; i++)
                {
                    gvComPort.Rows.Add("COM" + i.ToString(), "", "", "", "", "", "", "");
                    cbxComPort.Items.Add("COM" + i.ToString());
                }
                cbxComPort.SelectedIndex = 0;
            }
        }

        public ComPortParameters[] ComPortParametersCollection { get; set; }

        public int[] SerialComPortTcpPortMappingAry { get; set; }

        /// <summary>
        /// Shows ComPortParametersCollection and SerialComPortTcpPortMappingAry in the rows.
        /// </summary>
        public void RefreshComPortParametersCollection()
        {
            for (int i = 0; i < gvComPort.Rows.Count; i++)
            {
                DataGridViewRow row = gvComPort.Rows[i];
                // Rows beyond the array, or with a null entry, keep their current cells.
                if (i < ComPortParametersCollection.Length && ComPortParametersCollection[i] != null)
                {
                    ComPortParameters param = ComPortParametersCollection[i];
                    row.Cells[IDX_COL_BAUDRATE].Value = param.BaudRate.ToString();
                    row.Cells[IDX_COL_DATABIT].Value = param.DataBit.ToString();
                    row.Cells[IDX_COL_STOPBIT].Value = param.StopBit.ToString();
                    row.Cells[IDX_COL_PARITY].Value = param.Parity.ToString();
                    row.Cells[IDX_COL_FLOWCONTROL].Value = param.FlowControl.ToString();
                    // A read entry shows OK; otherwise it shows whatever message the host left,
                    // which is empty for a new object.
                    row.Cells[IDX_COL_STATUS].Value = param.StatusFlag ? "OK" : param.StatusMsg;
                }
                // The mapping array is checked on its own, so TCP ports can show on rows without
                // parameters.
                if (i < SerialComPortTcpPortMappingAry.Length)
                    row.Cells[IDX_COL_TCPPORT].Value = SerialComPortTcpPortMappingAry[i].ToString();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Holds one entry per row even when only one port is chosen; the handler picks what it
            // needs.
            ComPortParameters[] collection = new ComPortParameters[gvComPort.Rows.Count];
            try
            {
                // Any cell that is not an integer, including the empty text of a row never
                // refreshed, throws FormatException and stops the whole apply.
                for (int i = 0; i < gvComPort.Rows.Count; i++)
                {
                    DataGridViewCellCollection cells = gvComPort.Rows[i].Cells;
                    // Port numbers are 1-based row positions, so row 0 becomes COM port 1.
                    collection[i] = new ComPortParameters(
                        (i < ComPortParametersCollection.Length && ComPortParametersCollection[i] != null) ? ComPortParametersCollection[i].SlotId : 0,
                        i + 1,
                        Convert.ToInt32(cells[IDX_COL_BAUDRATE].Value),
                        Convert.ToInt32(cells[IDX_COL_DATABIT].Value),
                        Convert.ToInt32(cells[IDX_COL_STOPBIT].Value),
                        Convert.ToInt32(cells[IDX_COL_PARITY].Value),
                        Convert.ToInt32(cells[IDX_COL_FLOWCONTROL].Value));
                }
            }
            catch (FormatException)
            {
                // Nothing is sent when any row fails to parse.
                MessageBox.Show("Illegal value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // "All" writes the first row to every port.
            int comPortNum = cbxComPort.SelectedIndex;
            if (SetComPortParametersClick != null)
                SetComPortParametersClick(comPortNum, collection);
        }

        private void InitializeComponent()
        {
            this.gvComPort = new DataGridView();
            this.cbxComPort = new ComboBox();
            this.btnApply = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvComPort)).BeginInit();
            this.SuspendLayout();
            // 
            // gvComPort
            // 
            this.gvComPort.AllowUserToAddRows = false;
            this.gvComPort.AllowUserToDeleteRows = false;
            this.gvComPort.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gvComPort.Columns.Add("clmPort", "COM Port");
            this.gvComPort.Columns.Add("clmBaudRate", "Baud Rate");
            this.gvComPort.Columns.Add("clmDataBit", "Data Bits");
            this.gvComPort.Columns.Add("clmStopBit", "Stop Bits");
            this.gvComPort.Columns.Add("clmParity", "Parity");
            this.gvComPort.Columns.Add("clmFlowControl", "Flow Control");
            this.gvComPort.Columns.Add("clmTcpPort", "TCP Port");
            this.gvComPort.Columns.Add("clmStatus", "Status");
            this.gvComPort.Columns[IDX_COL_PORT].ReadOnly = true;
            this.gvComPort.Columns[IDX_COL_TCPPORT].ReadOnly = true;
            this.gvComPort.Columns[IDX_COL_STATUS].ReadOnly = true;
            this.gvComPort.Location = new System.Drawing.Point(3, 3);
            this.gvComPort.Name = "gvComPort";
            this.gvComPort.RowHeadersVisible = false;
            this.gvComPort.Size = new System.Drawing.Size(614, 200);
            this.gvComPort.TabIndex = 0;
            // 
            // cbxComPort
            // 
            this.cbxComPort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cbxComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxComPort.Location = new System.Drawing.Point(3, 211);
            this.cbxComPort.Name = "cbxComPort";
            this.cbxComPort.Size = new System.Drawing.Size(100, 20);
            this.cbxComPort.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnApply.Location = new System.Drawing.Point(110, 209);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // SettingSerialComPort
            // 
            this.Controls.Add(this.gvComPort);
            this.Controls.Add(this.cbxComPort);
            this.Controls.Add(this.btnApply);
            this.Name = "SettingSerialComPort";
            this.Size = new System.Drawing.Size(620, 240);
            ((System.ComponentModel.ISupportInitialize)(this.gvComPort)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
