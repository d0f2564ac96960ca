/*
 * Shows each group's topology status in a grid and lets the user tick which groups to update. The
 * constructor takes a list of (group id, status) pairs and makes one row per pair, in list order.
 * Apply builds a bool array indexed by row and hands it to the ApplyFlexibleModeSettingClick
 * subscriber, then closes the form. The header checkbox sets every update cell at once.
 */
namespace Advantech.BrilatiaForm
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormBrilatiaFlexibleModeAllGroupSetting : Form
    {
        /// <summary>
        /// Number of rows, which fixes the length of the array sent on Apply.
        /// </summary>
        private int m_groupCount;

        private IContainer components;
        private DataGridView gridviewFlexibleModeState;
        private Button btnApply;
        private GroupBox groupBox1;
        private CheckBox chbxStateColumnSelecteAll;
        private DataGridViewTextBoxColumn colChannel;
        private DataGridViewTextBoxColumn coTopologyStatus;
        private DataGridViewCheckBoxColumn colDOSafetyState;

        /// <summary>
        /// These indexes must match the column order given to Columns.AddRange in
        /// InitializeComponent.
        /// </summary>
        public static int COLUMNIDX_GROUP = 0;
        public static int COLUMNIDX_TOPOLOGY_STATE = 1;
        public static int COLUMNIDX_UPDATE_CHECK = 2;
        public delegate void EventHandler_ApplySafetyTrigTimeClick(ushort usVal);
        public delegate void EventHandler_ApplyGroupFlexibleModeSettingClick(bool[] bUpdate);

        public event EventHandler_ApplyGroupFlexibleModeSettingClick ApplyFlexibleModeSettingClick;

        public FormBrilatiaFlexibleModeAllGroupSetting(List<System.Tuple<int, string>> groupFlexibleModeState)
        {
            this.InitializeComponent();
            this.m_groupCount = groupFlexibleModeState.Count;
            InitialDataGridList(groupFlexibleModeState);
        }

        private void InitialDataGridList(List<System.Tuple<int, string>> groupFlexibleModeState)
        {
            this.gridviewFlexibleModeState.RowCount = groupFlexibleModeState.Count;
            for (int i = 0; i < groupFlexibleModeState.Count; i++)
            {
                this.gridviewFlexibleModeState[COLUMNIDX_GROUP, i].Value = groupFlexibleModeState[i].Item1.ToString();
                this.gridviewFlexibleModeState[COLUMNIDX_TOPOLOGY_STATE, i].Value = groupFlexibleModeState[i].Item2.ToString();
            }
        }

        /// <summary>
        /// A cell never ticked holds null, which Convert.ToBoolean turns into false. bUpdate[i]
        /// refers to the i-th list entry, not to the group id shown in that row. The form closes
        /// whether or not anyone subscribes.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (this.ApplyFlexibleModeSettingClick != null)
            {
                bool[] bUpdate = new bool[this.m_groupCount];
                for (int i = 0; i < this.m_groupCount; i++)
                {
                    bUpdate[i] = System.Convert.ToBoolean(this.gridviewFlexibleModeState[COLUMNIDX_UPDATE_CHECK, i].Value);
                }
                this.ApplyFlexibleModeSettingClick(bUpdate);
            }

            this.Close();
        }

        private void gridviewSafety_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Only pushes the header state down to the rows; ticking rows one by one never changes the
        /// header checkbox.
        /// </summary>
        private void chbxStateColumnSelecteAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < m_groupCount; i++)
            {
                bool checkState = System.Convert.ToBoolean(gridviewFlexibleModeState[COLUMNIDX_UPDATE_CHECK, i].Value);

                if (checkState != chbxStateColumnSelecteAll.Checked)
                {
                    gridviewFlexibleModeState[COLUMNIDX_UPDATE_CHECK, i].Value = chbxStateColumnSelecteAll.Checked;
                }

            }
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
        /// The Apply button sits inside the group box, together with the grid and the header
        /// checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle groupCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle topologyCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBrilatiaFlexibleModeAllGroupSetting));
            this.gridviewFlexibleModeState = new DataGridView();
            this.colChannel = new DataGridViewTextBoxColumn();
            this.coTopologyStatus = new DataGridViewTextBoxColumn();
            this.colDOSafetyState = new DataGridViewCheckBoxColumn();
            this.btnApply = new Button();
            this.groupBox1 = new GroupBox();
            this.chbxStateColumnSelecteAll = new CheckBox();
            ((ISupportInitialize)(this.gridviewFlexibleModeState)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridviewFlexibleModeState
            // 
            this.gridviewFlexibleModeState.AllowUserToAddRows = false;
            this.gridviewFlexibleModeState.AllowUserToDeleteRows = false;
            this.gridviewFlexibleModeState.AllowUserToResizeColumns = false;
            this.gridviewFlexibleModeState.AllowUserToResizeRows = false;
            this.gridviewFlexibleModeState.BackgroundColor = SystemColors.Control;
            this.gridviewFlexibleModeState.BorderStyle = BorderStyle.Fixed3D;
            this.gridviewFlexibleModeState.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridviewFlexibleModeState.Columns.AddRange(new DataGridViewColumn[] {
                this.colChannel,
                this.coTopologyStatus,
                this.colDOSafetyState});
            this.gridviewFlexibleModeState.Location = new Point(12, 10);
            this.gridviewFlexibleModeState.MultiSelect = false;
            this.gridviewFlexibleModeState.Name = "gridviewFlexibleModeState";
            this.gridviewFlexibleModeState.RowHeadersVisible = false;
            this.gridviewFlexibleModeState.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridviewFlexibleModeState.RowTemplate.Height = 24;
            this.gridviewFlexibleModeState.Size = new Size(342, 281);
            this.gridviewFlexibleModeState.TabIndex = 0;
            this.gridviewFlexibleModeState.CellContentClick += new DataGridViewCellEventHandler(this.gridviewSafety_CellContentClick);
            // 
            // colChannel
            // 
            groupCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colChannel.DefaultCellStyle = groupCellStyle;
            this.colChannel.HeaderText = "Group ID";
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            this.colChannel.Resizable = DataGridViewTriState.False;
            this.colChannel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChannel.Width = 70;
            // 
            // coTopologyStatus
            // 
            topologyCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.coTopologyStatus.DefaultCellStyle = topologyCellStyle;
            this.coTopologyStatus.HeaderText = "Topology Status";
            this.coTopologyStatus.Name = "coTopologyStatus";
            this.coTopologyStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDOSafetyState
            // 
            this.colDOSafetyState.HeaderText = "        Update Topology";
            this.colDOSafetyState.Name = "colDOSafetyState";
            this.colDOSafetyState.Resizable = DataGridViewTriState.False;
            this.colDOSafetyState.Width = 140;
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(286, 297);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(68, 27);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbxStateColumnSelecteAll);
            this.groupBox1.Controls.Add(this.gridviewFlexibleModeState);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Location = new Point(8, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(365, 331);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // chbxStateColumnSelecteAll
            // 
            this.chbxStateColumnSelecteAll.AutoSize = true;
            this.chbxStateColumnSelecteAll.Location = new Point(196, 16);
            this.chbxStateColumnSelecteAll.Name = "chbxStateColumnSelecteAll";
            this.chbxStateColumnSelecteAll.Size = new Size(15, 14);
            this.chbxStateColumnSelecteAll.TabIndex = 2;
            this.chbxStateColumnSelecteAll.UseVisualStyleBackColor = true;
            this.chbxStateColumnSelecteAll.Click += new System.EventHandler(this.chbxStateColumnSelecteAll_Click);
            // 
            // FormBrilatiaFlexibleModeAllGroupSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(387, 337);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = SystemColors.ControlText;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBrilatiaFlexibleModeAllGroupSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Flexible Mode Setting";
            ((ISupportInitialize)(this.gridviewFlexibleModeState)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
