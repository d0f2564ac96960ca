/*
 * Edits one output of one rule: its target module, output type, channel, action code and value.
 * The constructor fills the destination and type lists, then loads the rule's current settings.
 * Changing the destination or type rebuilds the channel and action lists through
 * FillChannelsAndRanges. On OK, RangeCode and fixed rules turn the action text into a code and a
 * value, and everything is written back into the caller's rule. Analog outputs also get target ID
 * and range bytes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// One output of a GCL rule of an ADAM-6000 or ADAM-500 module: where it goes (the local
	/// module or a module of the IP table), what it drives, its channel and what it does there.
	/// The codes are those of FormAdam5000TCP_GCL_Output (byIdxIP 15 is the local module; the
	/// target range 1 true/start/continue, 2 false/stop, 10 reset, 3 a number of pulses, 0 an
	/// analog value). The rules array is kept by reference and changed on OK.
	/// </summary>
	public class FormGCL_Output : Form
	{
		/// <summary>
		/// This stored byIdxIP means the local module, and combo item 0 stands for it.
		/// </summary>
		private const byte LOCAL_IP_INDEX = 15;
		/// <summary>
		/// The channel count offered for any remote destination, and for local types without a
		/// channel list of their own.
		/// </summary>
		private const int REMOTE_CHANNELS = 16;
		private GroupBox gbxOp;
		private Label labIdxIP;
		private Label labOpType;
		private Label labChannel;
		private Label labTargetRange;
		private Label labOpVal;
		private ComboBox cbxIdxIP;
		private ComboBox cbxOpType;
		private ComboBox cbxChannel;
		private ComboBox cbxTargetRange;
		private TextBox txtOpVal;
		private Button btnOK;
		private Button btnCancel;
		private RuleClass[] m_Rules;
		private int m_IdxRule;
		private int m_IdxOutput;
		private AdamInformation m_adamInfo;
		private byte[] m_byDiMode;
		private byte[] m_byDoMode;
		private ushort[] m_usAoRange;

		public FormGCL_Output(AdamInformation i_adamInfo, int i_IdxRule, int i_IdxOutput, ref RuleClass[] i_Rules, Adam500Type i_Adam500Type,
			byte[][] i_byIPs, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout, byte[] i_byDiMode, byte[] i_byDoMode)
			: this(i_adamInfo, i_IdxRule, i_IdxOutput, i_Rules, i_byIPs, i_byDiMode, i_byDoMode, null)
		{
		}

		public FormGCL_Output(AdamInformation i_adamInfo, int i_IdxRule, int i_IdxOutput, ref RuleClass[] i_Rules, Adam6000Type i_Adam6000Type,
			byte[][] i_byIPs, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout, byte[] i_byDiMode, byte[] i_byDoMode)
			: this(i_adamInfo, i_IdxRule, i_IdxOutput, i_Rules, i_byIPs, i_byDiMode, i_byDoMode, null)
		{
		}

		public FormGCL_Output(AdamInformation i_adamInfo, int i_IdxRule, int i_IdxOutput, ref RuleClass[] i_Rules, Adam6000Type i_Adam6000Type,
			byte[][] i_byIPs, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout, byte[] i_byDiMode, byte[] i_byDoMode, ushort[] i_usAoRange)
			: this(i_adamInfo, i_IdxRule, i_IdxOutput, i_Rules, i_byIPs, i_byDiMode, i_byDoMode, i_usAoRange)
		{
		}

		private FormGCL_Output(AdamInformation i_adamInfo, int i_IdxRule, int i_IdxOutput, RuleClass[] i_Rules, byte[][] i_byIPs,
			byte[] i_byDiMode, byte[] i_byDoMode, ushort[] i_usAoRange)
		{
			InitializeComponent();
			m_adamInfo = i_adamInfo;
			m_IdxRule = i_IdxRule;
			m_IdxOutput = i_IdxOutput;
			m_Rules = i_Rules;
			m_byDiMode = i_byDiMode;
			m_byDoMode = i_byDoMode;
			m_usAoRange = i_usAoRange;
			Text = "Rule " + (m_IdxRule + 1).ToString() + " Output " + (m_IdxOutput + 1).ToString();

			// the local module first, then the IP table but its last row (the local index)
			cbxIdxIP.Items.Add("Local");
			// Combo item i + 1 is IP table row i, and the last row is left out. With 16 rows, the
			// list holds Local plus IPs 1 to 15.
			for (int i = 0; i < i_byIPs.Length - 1; i++)
				cbxIdxIP.Items.Add("IP  " + Convert.ToString(i + 1) + ": " + string.Format("{0}.{1}.{2}.{3}", i_byIPs[i][0], i_byIPs[i][1], i_byIPs[i][2], i_byIPs[i][3]));
			cbxOpType.Items.Add(GCL_OutputType.NoOperation);
			cbxOpType.Items.Add(GCL_OutputType.DO);
			if (m_usAoRange != null)
				cbxOpType.Items.Add(GCL_OutputType.AO);
			cbxOpType.Items.Add(GCL_OutputType.DI_Counter);
			cbxOpType.Items.Add(GCL_OutputType.DO_Pulse);
			cbxOpType.Items.Add(GCL_OutputType.RemoteMessage);
			cbxOpType.Items.Add(GCL_OutputType.Timer);
			cbxOpType.Items.Add(GCL_OutputType.AuxFlag);
			cbxOpType.Items.Add(GCL_OutputType.Counter);

			RuleDetailsClass ruleDetails = m_Rules[m_IdxRule].ruleDetails[m_IdxOutput];
			// A stored index k maps to combo item k + 1, so 3 selects "IP  4". The local index, or
			// an index past the list, selects Local. The type is still unselected here, so the
			// change handler skips its refill.
			cbxIdxIP.SelectedIndex = (ruleDetails.byIdxIP == LOCAL_IP_INDEX || ruleDetails.byIdxIP + 1 >= cbxIdxIP.Items.Count) ? 0 : ruleDetails.byIdxIP + 1;
			GCL_OutputType type = (GCL_OutputType)m_Rules[m_IdxRule].byOutputType[m_IdxOutput];
			// Selecting the type fires the refill, which resets the channel and action to their
			// first items. The rule's own channel and action are applied only after this, so the
			// order must stay.
			cbxOpType.SelectedItem = cbxOpType.Items.Contains(type) ? type : GCL_OutputType.NoOperation;
			int iCh = (int)m_Rules[m_IdxRule].iOutputMbAddr[m_IdxOutput];
			// A stored channel past the end of the list keeps the first channel chosen by the
			// refill.
			if (iCh < cbxChannel.Items.Count)
				cbxChannel.SelectedIndex = iCh;
			// The action is matched by its code against the rule's byTargetRange[1]; if nothing
			// matches, the refill's first item stays selected.
			foreach (object item in cbxTargetRange.Items)
				if (RangeCode(item.ToString()) == ruleDetails.byTargetRange[1])
					cbxTargetRange.SelectedItem = item;
			txtOpVal.Text = ruleDetails.iOutputVal.ToString();
		}

		/// <summary>The channels and actions that the chosen output offers.</summary>
		private void FillChannelsAndRanges()
		{
			GCL_OutputType type = (GCL_OutputType)cbxOpType.SelectedItem;
			int iChannels = REMOTE_CHANNELS;
			// Only the local module has known channel counts: DO and DO pulse use one per DO mode,
			// DI counter one per DI mode, and AO one per AO range.
			if (cbxIdxIP.SelectedIndex == 0)
			{
				if (type == GCL_OutputType.DO || type == GCL_OutputType.DO_Pulse)
					iChannels = m_byDoMode.Length;
				else if (type == GCL_OutputType.DI_Counter)
					iChannels = m_byDiMode.Length;
				else if (type == GCL_OutputType.AO)
					iChannels = m_usAoRange.Length;
			}
			// No operation and remote message take no channel, so the list stays empty and OK
			// stores channel 0.
			if (type == GCL_OutputType.NoOperation || type == GCL_OutputType.RemoteMessage)
				iChannels = 0;
			cbxChannel.Items.Clear();
			for (int i = 0; i < iChannels; i++)
				cbxChannel.Items.Add(i.ToString());
			if (iChannels > 0)
				cbxChannel.SelectedIndex = 0;

			cbxTargetRange.Items.Clear();
			if (type == GCL_OutputType.DO || type == GCL_OutputType.AuxFlag)
				cbxTargetRange.Items.AddRange(new object[] { "True", "False" });
			else if (type == GCL_OutputType.DI_Counter)
				cbxTargetRange.Items.AddRange(new object[] { "Start", "Stop", "Reset" });
			else if (type == GCL_OutputType.Counter)
				cbxTargetRange.Items.AddRange(new object[] { "Positive edge trigger(F->T)", "Reset" });
			else if (type == GCL_OutputType.DO_Pulse)
				cbxTargetRange.Items.AddRange(new object[] { "Continue", "Stop", "Num of pulse" });
			else if (type == GCL_OutputType.Timer)
				cbxTargetRange.Items.AddRange(new object[] { "ON-Delay", "OFF-Delay" });
			else if (type == GCL_OutputType.AO)
				cbxTargetRange.Items.Add("Value (0~4095)");
			if (cbxTargetRange.Items.Count > 0)
				cbxTargetRange.SelectedIndex = 0;
		}

		/// <summary>
		/// Maps action text to its stored code. Any text not listed here gives 0, which OK treats
		/// as a value to be read from the text box.
		/// </summary>
		private static byte RangeCode(string i_szRange)
		{
			switch (i_szRange)
			{
				case "True": case "Start": case "Continue": case "ON-Delay": case "Positive edge trigger(F->T)": return 1;
				case "False": case "Stop": case "OFF-Delay": return 2;
				case "Reset": return 10;
				case "Num of pulse": return 3;
				default: return 0;
			}
		}

		private void cbx_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Skipped until both a type and a destination are chosen, as happens while the
			// constructor sets them.
			if (cbxOpType.SelectedItem != null && cbxIdxIP.SelectedIndex >= 0)
				FillChannelsAndRanges();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			GCL_OutputType type = (GCL_OutputType)cbxOpType.SelectedItem;
			string szRange = cbxTargetRange.SelectedItem == null ? "" : cbxTargetRange.SelectedItem.ToString();
			byte byRange = RangeCode(szRange);
			uint iVal = 0;
			// Codes 0 and 3 take the typed number, and an analog value above 4095 is refused. The
			// other codes fix the value. Code 1 gives 1 for a counter and 0xFFFF otherwise. Code 2
			// gives 0xFFFFFFFF for a DO pulse and 0 otherwise. Reset gives 0x0A.
			if (byRange == 0 || byRange == 3)
			{
				if (!UInt32.TryParse(txtOpVal.Text, out iVal) || (type == GCL_OutputType.AO && iVal > 4095))
				{
					MessageBox.Show("The output value is not valid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else if (byRange == 1)
				iVal = (type == GCL_OutputType.Counter) ? 1u : 0xFFFF;
			else if (byRange == 2)
				iVal = (type == GCL_OutputType.DO_Pulse) ? 0xFFFFFFFF : 0;
			else if (byRange == 10)
				iVal = 0x0A;
			// Continue shares code 1 but overrides its value to 0.
			if (szRange == "Continue")
				iVal = 0;

			RuleDetailsClass ruleDetails = m_Rules[m_IdxRule].ruleDetails[m_IdxOutput];
			// The inverse of the constructor's mapping: combo item 4 stores 3, and Local stores
			// 15.
			ruleDetails.byIdxIP = (cbxIdxIP.SelectedIndex == 0) ? LOCAL_IP_INDEX : (byte)(cbxIdxIP.SelectedIndex - 1);
			m_Rules[m_IdxRule].byOutputType[m_IdxOutput] = (byte)type;
			m_Rules[m_IdxRule].iOutputMbAddr[m_IdxOutput] = (uint)Math.Max(cbxChannel.SelectedIndex, 0);
			ruleDetails.iOutputVal = iVal;
			ruleDetails.byTargetRange[1] = byRange;
			if (type == GCL_OutputType.AO)
			{
				// the module and its output range, as FormGCL_ProjectContent shows them
				ushort usRange = (cbxIdxIP.SelectedIndex == 0) ? m_usAoRange[cbxChannel.SelectedIndex] : (ushort)0;
				// The first ID byte is 98 when the device ID starts with 0x62, and 0 otherwise;
				// the second byte is always 36.
				ruleDetails.byTargetID[0] = (byte)((m_adamInfo.DeviceID[0] == 0x62) ? 98 : 0);
				ruleDetails.byTargetID[1] = 36;
				// The high byte goes into [0] and the low byte into [1], replacing the action code
				// stored above: range 0x0143 gives 0x01 and 0x43.
				ruleDetails.byTargetRange[0] = (byte)(usRange >> 8);
				ruleDetails.byTargetRange[1] = (byte)usRange;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Lays out five label-and-box rows 28 pixels apart. Only destination and type changes are
		/// hooked, since those two alone decide the channel and action lists.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxOp = new System.Windows.Forms.GroupBox();
			this.labIdxIP = new System.Windows.Forms.Label();
			this.labOpType = new System.Windows.Forms.Label();
			this.labChannel = new System.Windows.Forms.Label();
			this.labTargetRange = new System.Windows.Forms.Label();
			this.labOpVal = new System.Windows.Forms.Label();
			this.cbxIdxIP = new System.Windows.Forms.ComboBox();
			this.cbxOpType = new System.Windows.Forms.ComboBox();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.cbxTargetRange = new System.Windows.Forms.ComboBox();
			this.txtOpVal = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxOp.SuspendLayout();
			this.SuspendLayout();
			Label[] labels = { labIdxIP, labOpType, labChannel, labTargetRange, labOpVal };
			string[] szLabels = { "Destination:", "Output type:", "Channel:", "Target range:", "Value:" };
			Control[] boxes = { cbxIdxIP, cbxOpType, cbxChannel, cbxTargetRange, txtOpVal };
			string[] szNames = { "cbxIdxIP", "cbxOpType", "cbxChannel", "cbxTargetRange", "txtOpVal" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Location = new System.Drawing.Point(8, 26 + i * 28);
				labels[i].Size = new System.Drawing.Size(88, 20);
				labels[i].Text = szLabels[i];
				boxes[i].Location = new System.Drawing.Point(104, 24 + i * 28);
				boxes[i].Name = szNames[i];
				boxes[i].Size = new System.Drawing.Size(200, 21);
				if (boxes[i] is ComboBox)
					((ComboBox)boxes[i]).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.gbxOp.Controls.Add(labels[i]);
				this.gbxOp.Controls.Add(boxes[i]);
			}
			this.cbxIdxIP.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
			this.cbxOpType.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
			this.gbxOp.Location = new System.Drawing.Point(8, 8);
			this.gbxOp.Size = new System.Drawing.Size(320, 168);
			this.gbxOp.Text = "Output";
			this.btnOK.Location = new System.Drawing.Point(168, 184);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(252, 184);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 216);
			this.Controls.Add(this.gbxOp);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.gbxOp.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
