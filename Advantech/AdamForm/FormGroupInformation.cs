/*
 * Shows one group of devices from a shared DataTable in two list views and lets the user start a
 * connection check. The constructor keeps the table and tree view passed in, Load fills the lists
 * through InitialViewList, and the button hands the table, tree and both lists to a modal
 * FormWait. Rows are split by their AdamType column: serial-style settings go to the upper list
 * and network settings to the lower one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using System.Data;

namespace Advantech.AdamForm
{
    public class FormGroupInformation : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView listView5k6k;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ListView listView4k5k;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.Button btnDiagnose;

		/// <summary>
		/// Held by reference from the caller, not copied: its TableName becomes the group label and
		/// each row becomes one list item.
		/// </summary>
		private System.Data.DataTable m_dsTable;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		/// <summary>
		/// Used only for its Width, which shifts the wait dialog sideways when it is centred.
		/// </summary>
		private System.Windows.Forms.TreeView m_TreeView;

        public FormGroupInformation(ref DataTable i_dsTable,ref TreeView i_TreeView)
        {
            InitializeComponent();
	
			m_dsTable=i_dsTable;
			m_TreeView=i_TreeView;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.listView5k6k = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.listView4k5k = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.btnDiagnose = new System.Windows.Forms.Button();
			this.labelGroup = new System.Windows.Forms.Label();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 240);
			this.label2.Size = new System.Drawing.Size(144, 24);
			this.label2.Text = "ADAM5000TCP_6000";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 40);
			this.label1.Size = new System.Drawing.Size(144, 24);
			this.label1.Text = "ADAM4000_5000";
			// 
			// listView5k6k
			// 
			this.listView5k6k.Columns.Add(this.columnHeader12);
			this.listView5k6k.Columns.Add(this.columnHeader13);
			this.listView5k6k.Columns.Add(this.columnHeader14);
			this.listView5k6k.Columns.Add(this.columnHeader15);
			this.listView5k6k.Columns.Add(this.columnHeader16);
			this.listView5k6k.Columns.Add(this.columnHeader17);
			this.listView5k6k.Columns.Add(this.columnHeader18);
			this.listView5k6k.Columns.Add(this.columnHeader19);
			this.listView5k6k.Columns.Add(this.columnHeader20);
			this.listView5k6k.FullRowSelect = true;
			this.listView5k6k.Location = new System.Drawing.Point(16, 264);
			this.listView5k6k.Size = new System.Drawing.Size(552, 160);
			this.listView5k6k.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Connect";
			this.columnHeader12.Width = 100;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Title";
			this.columnHeader13.Width = 100;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Module";
			this.columnHeader14.Width = 100;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "IP";
			this.columnHeader15.Width = 107;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "ConnectTimeout";
			this.columnHeader16.Width = 109;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "SendTimeout";
			this.columnHeader17.Width = 100;
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "RecvTimeout";
			this.columnHeader18.Width = 89;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "ScanTimeout";
			this.columnHeader19.Width = 101;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Password";
			this.columnHeader20.Width = 91;
			// 
			// listView4k5k
			// 
			this.listView4k5k.Columns.Add(this.columnHeader1);
			this.listView4k5k.Columns.Add(this.columnHeader2);
			this.listView4k5k.Columns.Add(this.columnHeader3);
			this.listView4k5k.Columns.Add(this.columnHeader4);
			this.listView4k5k.Columns.Add(this.columnHeader5);
			this.listView4k5k.Columns.Add(this.columnHeader6);
			this.listView4k5k.Columns.Add(this.columnHeader7);
			this.listView4k5k.Columns.Add(this.columnHeader8);
			this.listView4k5k.Columns.Add(this.columnHeader9);
			this.listView4k5k.Columns.Add(this.columnHeader10);
            this.listView4k5k.Columns.Add(this.columnHeader21);
			this.listView4k5k.Columns.Add(this.columnHeader11);
			this.listView4k5k.FullRowSelect = true;
			this.listView4k5k.Location = new System.Drawing.Point(16, 64);
			this.listView4k5k.Size = new System.Drawing.Size(552, 160);
			this.listView4k5k.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Connect";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Title";
			this.columnHeader2.Width = 38;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Module";
			this.columnHeader3.Width = 89;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "COM";
			this.columnHeader4.Width = 63;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Address";
			this.columnHeader5.Width = 60;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Baudrate";
			this.columnHeader6.Width = 79;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Protocol";
			this.columnHeader7.Width = 64;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Timeout";
			this.columnHeader8.Width = 70;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "ScanInterval";
			this.columnHeader9.Width = 79;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Parity";
			this.columnHeader10.Width = 54;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Databits";
			this.columnHeader21.Width = 60;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Stopbits";
			this.columnHeader11.Width = 54;
			// 
			// btnDiagnose
			// 
			this.btnDiagnose.Location = new System.Drawing.Point(176, 8);
			this.btnDiagnose.Size = new System.Drawing.Size(160, 24);
			this.btnDiagnose.Text = "Diagnose connection";
			this.btnDiagnose.Click += new System.EventHandler(this.btnDiagnose_Click);
			// 
			// labelGroup
			// 
			this.labelGroup.Location = new System.Drawing.Point(8, 8);
			this.labelGroup.Size = new System.Drawing.Size(144, 24);
			this.labelGroup.Text = "Group";
			// 
			// FormGroupInformation
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.ControlBox = false;
			this.Controls.Add(this.labelGroup);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listView5k6k);
			this.Controls.Add(this.listView4k5k);
			this.Controls.Add(this.btnDiagnose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Group informaiton";
			this.Load += new System.EventHandler(this.FormGroupInformation_Load);

		}

        private void btnDiagnose_Click(object sender, System.EventArgs e)
        {
			DiagnoseConnection();
		}

		private void FormGroupInformation_Load(object sender, System.EventArgs e)
		{
			InitialViewList();
		}

		public void DiagnoseConnection()
		{
			btnDiagnose.Text="Diagnosing";
			// Repaints now so the new text shows before ShowDialog blocks this form.
			btnDiagnose.Update();
			FormWait mwin=new FormWait(ref m_dsTable,ref m_TreeView,ref listView4k5k,ref listView5k6k);
            mwin.Top=this.Top+(this.Height-mwin.Height)/2;
            // Centres over the form widened by the tree width; e.g. Width 576, tree 200, dialog
            // 300 gives Left + (576+200-300)/2 = Left + 238.
            mwin.Left=this.Left+(this.Width+m_TreeView.Width-mwin.Width)/2;
			mwin.ShowDialog();
			// Runs only after the modal dialog closes.
			btnDiagnose.Text="Diagnose connection";
			btnDiagnose.Update();
			mwin.Dispose();
			mwin=null;
		}

		public void InitialViewList()
		{
			int i;
			int index1=0;
			int index2=0;
			labelGroup.Text=m_dsTable.TableName;
			// Both lists must be emptied first, because index1 and index2 start at 0 and must
			// match each list's item positions.
			listView4k5k.Items.Clear();
			listView5k6k.Items.Clear();
			for(i=0;i<m_dsTable.Rows.Count;i++)
			{
				// The match is exact and case-sensitive; any other value, including an empty one,
				// sends the row to the lower list.
				if(m_dsTable.Rows[i]["AdamType"].ToString()=="Adam4000" || m_dsTable.Rows[i]["AdamType"].ToString()=="Adam5000")
				{
					listView4k5k.Items.Add(new System.Windows.Forms.ListViewItem());
					// The Connect column is left blank; nothing in this file fills it.
					listView4k5k.Items[index1].Text="";
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Title"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["ModuleType"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["ComPort"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Address"].ToString());
					string baudrate=m_dsTable.Rows[i]["Baudrate"].ToString();
					// Keeps the text after the first underscore, e.g. "x_9600" gives "9600"; with
					// no underscore IndexOf returns -1 and the whole string is kept.
					baudrate=baudrate.Substring(baudrate.IndexOf("_")+1);
					listView4k5k.Items[index1].SubItems.Add(baudrate);
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Protocol"].ToString());
					// Timeout2 fills the Timeout column and Timeout3 the ScanInterval column, in
					// the order the columns were added.
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Timeout2"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Timeout3"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Parity"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Databits"].ToString());
					listView4k5k.Items[index1].SubItems.Add(m_dsTable.Rows[i]["Stopbits"].ToString());
					index1++;
				}
				else
				{
					listView5k6k.Items.Add(new System.Windows.Forms.ListViewItem());
					listView5k6k.Items[index2].Text="";
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["Title"].ToString());
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["ModuleType"].ToString());
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["IP"].ToString());
					// Timeout0 to Timeout3 fill the Connect, Send, Recv and Scan timeout columns
					// in that order.
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["Timeout0"].ToString());
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["Timeout1"].ToString());
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["Timeout2"].ToString());
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["Timeout3"].ToString());
					listView5k6k.Items[index2].SubItems.Add(m_dsTable.Rows[i]["Password"].ToString());
					index2++;
				}
			}
		}
	}
}
