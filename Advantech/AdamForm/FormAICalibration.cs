/*
 * A dialog that sends one analog-input calibration command to a module, reached either through an
 * AdamSocket or through an AdamCom plus a module address. The six constructors pick the transport
 * and one of three layouts: a read-only calibration value, a compact layout with no value, or a
 * channel picker fed by a CalibrationItem list. Apply asks the user to confirm, then picks the
 * AnalogInput call from m_iType, the transport, m_iSlot and the selected channel. On success it
 * shows a FormWait built with 4000 and closes the form. The static BuildCalibItemList overloads
 * turn per-channel range codes into the list that the picker constructors consume.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAICalibration.
	/// </summary>
	public class FormAICalibration : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInfo03;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label labelInfo02;
		private System.Windows.Forms.TextBox txtCalibVal;
		private System.Windows.Forms.Label labelInfo01;
		private System.ComponentModel.Container components = null;
		private Advantech.Adam.AdamSocket adamUDP;
		private Advantech.Adam.AdamCom adamCom;
		/// <summary>
		/// Decides which branch of btnApply_Click runs.
		/// </summary>
		private FormAICalibration.CaliType m_iType;
		/// <summary>
		/// Used only on the AdamCom path; the socket constructors leave it at its default of 0.
		/// </summary>
		private int m_iAddr;
		/// <summary>
		/// For Zero and Span, a value of zero or more sends the slot overload and skips the channel
		/// picker entirely, even when a list was supplied; a negative value falls through to the
		/// list or whole-module calls.
		/// </summary>
		private int m_iSlot;
		
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.Label labChannelInfo;
		/// <summary>
		/// Set only by the list constructors and null otherwise; its order matches cbxChannel's
		/// items one to one, so a combo index is also a list index.
		/// </summary>
		private List<CalibrationItem> m_caliItems;
		/// <summary>
		/// Shown in place of channel 0 when that channel's name lacks "mA"; compared as text, so
		/// the combo entry and this constant must stay identical.
		/// </summary>
		private const string allChannels = "All Channels";
		private const string channelDefaultInfo = @"*This calibration setting will be applied to Voltage or Thermocouple range of All channels.";
		private System.Windows.Forms.Panel panelChSelect;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCali;
		private System.Windows.Forms.Panel panelCaliProcedure;
		/// <summary>
		/// Added to a panel's height to size the form, e.g. 94 + 50 = 144 for the value layout and
		/// 188 + 50 = 238 for the picker layout.
		/// </summary>
		private const int fillHight = 50;
		private const string channelmARangeInfo = @"*This calibration setting will be applied to Current range of the channel.";
		
		//Enum type for CaliType
		public enum CaliType : int
		{
			Zero = 0,
			Span = 1,
			/// <summary>
			/// ChannelZero, ChannelSpan and ChannelNeg are only acted on when adamCom is set; with
			/// a socket, Apply leaves the result false and shows the failure message.
			/// </summary>
			ChannelZero = 2,
			ChannelSpan = 3,
			ChannelNeg = 4
		};

		public FormAICalibration(ref Advantech.Adam.AdamSocket adamUDP, CaliType i_iType, int i_iSlot, string i_szTitle, string i_szCalibVal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.adamUDP = adamUDP;
			adamCom = null;
            m_iType = i_iType;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			// Sizes the form to the procedure panel alone, since the channel panel stays hidden as
			// the designer left it.
			this.Height = panelCaliProcedure.Height + fillHight;
			txtCalibVal.Text = i_szCalibVal;
		}

		/// <summary>
		/// With no value to show, the prompt labels and text box are hidden, and the instruction
		/// label and button move up to y 12 and 52.
		/// </summary>
		public FormAICalibration(ref Advantech.Adam.AdamSocket adamUDP, CaliType i_iType, int i_iSlot, string i_szTitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.adamUDP = adamUDP;
			adamCom = null;
			m_iType = i_iType;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			this.Height = panelCaliProcedure.Height + fillHight;
			labelInfo01.Visible = false;
			labelInfo02.Visible = false;
			txtCalibVal.Visible = false;
			labelInfo03.Location = new Point(labelInfo03.Location.X, 12);
			btnApply.Location = new Point(btnApply.Location.X, 52);
            // Replaces the height set a few lines above.
            this.Height = 130;
		}

        public FormAICalibration(ref Advantech.Adam.AdamSocket adamUDP, CaliType i_iType, int i_iSlot, string i_szTitle, List<CalibrationItem> caliItems)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.adamUDP = adamUDP;
			adamCom = null;
			m_iType = i_iType;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			panelChSelect.Visible = true;
			// The channel panel is made visible, so the form is sized to the whole flow panel that
			// holds both panels.
			this.Height = flowLayoutPanelCali.Height + fillHight;
			m_caliItems = caliItems;
			// Must run after m_caliItems is assigned, because it reads the list. Its SelectedIndex
			// assignment raises SelectedIndexChanged, which fills the value box and the info
			// labels.
			InitializeChannelCombobox();
		}

        public FormAICalibration(ref Advantech.Adam.AdamCom adamCom, CaliType i_iType, int i_iAddr, int i_iSlot, string i_szTitle, string i_szCalibVal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			adamUDP = null;
			this.adamCom = adamCom;
            m_iType = i_iType;
			m_iAddr = i_iAddr;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			this.Height = panelCaliProcedure.Height + fillHight;
			txtCalibVal.Text = i_szCalibVal;
		}
		
		public FormAICalibration(ref Advantech.Adam.AdamCom adamCom, CaliType i_iType, int i_iAddr, int i_iSlot, string i_szTitle)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			adamUDP = null;
			this.adamCom = adamCom;
			m_iType = i_iType;
			m_iAddr = i_iAddr;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			this.Height = panelCaliProcedure.Height + fillHight;
			labelInfo01.Visible = false;
			labelInfo02.Visible = false;
			txtCalibVal.Visible = false;
			labelInfo03.Location = new Point(labelInfo03.Location.X, 12);
			btnApply.Location = new Point(btnApply.Location.X, 52);
            // Replaces the height set a few lines above.
            this.Height = 130;
		}

		public FormAICalibration(ref Advantech.Adam.AdamCom adamCom, CaliType i_iType, int i_iAddr, int i_iSlot, string i_szTitle, List<CalibrationItem> caliItems)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			adamUDP = null;
			this.adamCom = adamCom;
			m_iType = i_iType;
			m_iAddr = i_iAddr;
			m_iSlot = i_iSlot;
			this.Text = i_szTitle;
			panelChSelect.Visible = true;
			this.Height = flowLayoutPanelCali.Height + fillHight;
			m_caliItems = caliItems;
			InitializeChannelCombobox();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Adds exactly one combo entry per item, in list order, to keep combo indexes aligned with
		/// m_caliItems. Channel 0 shows as its number when its name contains "mA", otherwise as
		/// allChannels. For example, items for channels 0 (no "mA") and 3 give the entries
		/// allChannels and 3.
		/// </summary>
		private void InitializeChannelCombobox()
		{
			for (int i = 0; i < m_caliItems.Count; i++)
			{
				if (m_caliItems[i].Channel == 0)
				{
					if (m_caliItems[i].CalibValue.Contains("mA"))
					{
						cbxChannel.Items.Add(m_caliItems[i].Channel);
					}
					else
					{
						cbxChannel.Items.Add(allChannels);
					}
				}
				else
				{
					cbxChannel.Items.Add(m_caliItems[i].Channel);
				}
			}
			
			// The list must hold at least one item, because index 0 has to exist for this
			// assignment.
			cbxChannel.SelectedIndex = 0;
		}
		
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Relies on the one-to-one order built by InitializeChannelCombobox to find the item
			// for the selection.
			txtCalibVal.Text = m_caliItems[cbxChannel.SelectedIndex].CalibValue;
			if (cbxChannel.SelectedItem.ToString() == allChannels)
			{
				labChannelInfo.Text = channelDefaultInfo;
			}
			else
			{
				labChannelInfo.Text = channelmARangeInfo;
			}
			// Uses the item's channel number, so the allChannels entry reads as "Ch-0".
			labelInfo02.Text = string.Format("to the Ch-{0} of the module.", m_caliItems[cbxChannel.SelectedIndex].Channel);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//resources
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAICalibration));
			//instantiations
			this.labelInfo03 = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.labelInfo02 = new System.Windows.Forms.Label();
			this.txtCalibVal = new System.Windows.Forms.TextBox();
			this.labelInfo01 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.labChannelInfo = new System.Windows.Forms.Label();
			this.panelChSelect = new System.Windows.Forms.Panel();
			this.flowLayoutPanelCali = new System.Windows.Forms.FlowLayoutPanel();
			this.panelCaliProcedure = new System.Windows.Forms.Panel();
			this.panelChSelect.SuspendLayout();
			this.flowLayoutPanelCali.SuspendLayout();
			this.panelCaliProcedure.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelInfo03
			// 
			this.labelInfo03.Location = new System.Drawing.Point(10, 33);
			this.labelInfo03.Name = "labelInfo03";
			this.labelInfo03.Size = new System.Drawing.Size(360, 24);
			this.labelInfo03.TabIndex = 5;
			this.labelInfo03.Text = "Press \'Apply\' button to do the calibration!";
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(122, 56);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(128, 32);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// labelInfo02
			// 
			this.labelInfo02.Location = new System.Drawing.Point(197, 9);
			this.labelInfo02.Name = "labelInfo02";
			this.labelInfo02.Size = new System.Drawing.Size(160, 24);
			this.labelInfo02.TabIndex = 7;
			this.labelInfo02.Text = "to the Ch-0 of the module.";
			// 
			// txtCalibVal
			// 
			this.txtCalibVal.Location = new System.Drawing.Point(85, 9);
			this.txtCalibVal.Name = "txtCalibVal";
			this.txtCalibVal.ReadOnly = true;
			this.txtCalibVal.Size = new System.Drawing.Size(104, 20);
			this.txtCalibVal.TabIndex = 8;
			// 
			// labelInfo01
			// 
			this.labelInfo01.Location = new System.Drawing.Point(10, 9);
			this.labelInfo01.Name = "labelInfo01";
			this.labelInfo01.Size = new System.Drawing.Size(73, 24);
			this.labelInfo01.TabIndex = 9;
			this.labelInfo01.Text = "Please apply";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 24);
			this.label1.TabIndex = 9;
			this.label1.Text = "Channel:";
			// 
			// cbxChannel
			// 
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.Location = new System.Drawing.Point(85, 11);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.Size = new System.Drawing.Size(104, 22);
			this.cbxChannel.TabIndex = 13;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			// 
			// labChannelInfo
			// 
			this.labChannelInfo.Location = new System.Drawing.Point(10, 38);
			this.labChannelInfo.Name = "labChannelInfo";
			this.labChannelInfo.Size = new System.Drawing.Size(347, 46);
			this.labChannelInfo.TabIndex = 7;
			this.labChannelInfo.Text = "Channel Info";
			// 
			// panelChSelect
			// 
			this.panelChSelect.Controls.Add(this.label1);
			this.panelChSelect.Controls.Add(this.cbxChannel);
			this.panelChSelect.Controls.Add(this.labChannelInfo);
			this.panelChSelect.Location = new System.Drawing.Point(3, 3);
			this.panelChSelect.Name = "panelChSelect";
			this.panelChSelect.Size = new System.Drawing.Size(374, 84);
			this.panelChSelect.TabIndex = 14;
			this.panelChSelect.Visible = false;
			// 
			// flowLayoutPanelCali
			// 
			this.flowLayoutPanelCali.Controls.Add(this.panelChSelect);
			this.flowLayoutPanelCali.Controls.Add(this.panelCaliProcedure);
			this.flowLayoutPanelCali.Location = new System.Drawing.Point(-5, 3);
			this.flowLayoutPanelCali.Name = "flowLayoutPanelCali";
			this.flowLayoutPanelCali.Size = new System.Drawing.Size(387, 188);
			this.flowLayoutPanelCali.TabIndex = 15;
			// 
			// panelCaliProcedure
			// 
			this.panelCaliProcedure.Controls.Add(this.labelInfo01);
			this.panelCaliProcedure.Controls.Add(this.txtCalibVal);
			this.panelCaliProcedure.Controls.Add(this.labelInfo03);
			this.panelCaliProcedure.Controls.Add(this.labelInfo02);
			this.panelCaliProcedure.Controls.Add(this.btnApply);
			this.panelCaliProcedure.Location = new System.Drawing.Point(3, 93);
			this.panelCaliProcedure.Name = "panelCaliProcedure";
			this.panelCaliProcedure.Size = new System.Drawing.Size(374, 94);
			this.panelCaliProcedure.TabIndex = 16;
			// 
			// FormAICalibrationEx
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 192);
			this.Controls.Add(this.flowLayoutPanelCali);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAICalibrationEx";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormAICalibration";
			this.panelChSelect.ResumeLayout(false);
			this.flowLayoutPanelCali.ResumeLayout(false);
			this.panelCaliProcedure.ResumeLayout(false);
			this.panelCaliProcedure.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			//Add a warning message box
			string text = "You have to use accurate instrument to calibrate the module, otherwise the channel value will not be accurate."
				          + "\nContinue?";
			string caption = "Confirm";
			MessageBoxButtons messageBoxButtons = MessageBoxButtons.YesNo;
			DialogResult result;
			result = MessageBox.Show(this, 
			                         text, 
			                         caption,
			                         messageBoxButtons, 
			                         MessageBoxIcon.Question);
			// Repaints the form once the confirmation box closes, before the device call blocks
			// the UI thread.
			this.Update();
			if (result == DialogResult.No)
			{
				return;
			}
			
			//Set calibration
			bool bRet = false;
			if (m_iType == CaliType.Zero)
			{
				if (adamCom != null)
				{
					// A slot number takes priority over any channel selection.
					if (m_iSlot >= 0)
					{
						bRet = adamCom.AnalogInput(m_iAddr).SetZeroCalibration(m_iSlot);
					}
					else if (m_caliItems != null)
					{
						// allChannels sends the whole-module call; any numbered entry sends the
						// per-channel call for that item's channel.
						if (cbxChannel.SelectedItem.ToString() == allChannels)
						{
							bRet = adamCom.AnalogInput(m_iAddr).SetZeroCalibration();
						}
						else
						{
							int ch = m_caliItems[cbxChannel.SelectedIndex].Channel;
							bRet = adamCom.AnalogInput(m_iAddr).SetChannelZeroCalibration(ch);
						}
					}
					else
					{
						// Neither a slot nor a list was given, so the whole module is calibrated.
						bRet = adamCom.AnalogInput(m_iAddr).SetZeroCalibration();
					}
				}
				else
				{
					// This branch assumes adamUDP is set, which every constructor that leaves
					// adamCom null does from its argument.
					if (m_iSlot >= 0)
					{
						bRet = adamUDP.AnalogInput().SetZeroCalibration(m_iSlot);
					}
					else if (m_caliItems != null)
					{
						if (cbxChannel.SelectedItem.ToString() == allChannels)
						{
							bRet = adamUDP.AnalogInput().SetZeroCalibration();
						}
						else
						{
							int ch = m_caliItems[cbxChannel.SelectedIndex].Channel;
							bRet = adamUDP.AnalogInput().SetChannelZeroCalibration(ch);
						}
					}
					else
					{
						bRet = adamUDP.AnalogInput().SetZeroCalibration();
					}
				}
			}
			else if (m_iType == CaliType.Span)
			{
				if (adamCom != null)
				{
					if (m_iSlot >= 0)
					{
						bRet = adamCom.AnalogInput(m_iAddr).SetSpanCalibration(m_iSlot);
					}
					else if (m_caliItems != null)
					{
						if (cbxChannel.SelectedItem.ToString() == allChannels)
						{
							bRet = adamCom.AnalogInput(m_iAddr).SetSpanCalibration();
						}
						else
						{
							int ch = m_caliItems[cbxChannel.SelectedIndex].Channel;
							bRet = adamCom.AnalogInput(m_iAddr).SetChannelSpanCalibration(ch);
						}
					}
					else
					{
						bRet = adamCom.AnalogInput(m_iAddr).SetSpanCalibration();
					}
				}
				else
				{
					if (m_iSlot >= 0)
					{
						bRet = adamUDP.AnalogInput().SetSpanCalibration(m_iSlot);
					}
					else if (m_caliItems != null)
					{
						if (cbxChannel.SelectedItem.ToString() == allChannels)
						{
							bRet = adamUDP.AnalogInput().SetSpanCalibration();
						}
						else
						{
							int ch = m_caliItems[cbxChannel.SelectedIndex].Channel;
							bRet = adamUDP.AnalogInput().SetChannelSpanCalibration(ch);
						}
					}
					else
					{
						bRet = adamUDP.AnalogInput().SetSpanCalibration();
					}
				}
			}
			else if (m_iType == CaliType.ChannelZero)
			{
				if (adamCom != null)
				{
					// Passes -1 where the Zero branch passes a channel number.
					bRet = adamCom.AnalogInput(m_iAddr).SetChannelZeroCalibration(-1);
				}
			}
			else if (m_iType == CaliType.ChannelSpan)
			{
				if (adamCom != null)
				{
					bRet = adamCom.AnalogInput(m_iAddr).SetChannelSpanCalibration(-1);
				}
			}
			else
			{
				if (adamCom != null)
				{
					// Passes 0 as the channel argument.
					bRet = adamCom.AnalogInput(m_iAddr).SetChannelNegCalibration(0);
				}				
			}
			
			if (bRet)
			{
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here explicitly.
				FormWait frmWait = new FormWait(4000);
				frmWait.ShowDialog();
				frmWait.Dispose();
				MessageBox.Show("Set calibration done!", "Information"); 
				// The form closes only on success; on failure it stays open so Apply can be
				// pressed again.
				Close();
			}
			else
			{
				MessageBox.Show("Set calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); 
			}
		}
		
		//Retrieve a list with the RangeCode and it's name to display
		public static List<CalibrationItem> BuildCalibItemList(byte[] byRanges, Adam4000Type adam4000Type, CaliType caliType)
		{
			// Each array index becomes the Channel. Zero names are used for CaliType.Zero and span
			// names for every other type. Channel 0 is always kept, and any other channel only if
			// its name contains "mA". For example, four ranges where only index 2 names "mA" give
			// items for channels 0 and 2. An empty array gives an empty list.
			List<CalibrationItem> caliItems = new List<CalibrationItem>();
			string caliName = "";
			for (int i = 0; i < byRanges.Length; i++)
			{
				switch (caliType)
				{
					case CaliType.Zero:
						caliName = AnalogInput.GetZeroCalibrationName(adam4000Type, byRanges[i]);
						break;
					default:
						caliName = AnalogInput.GetSpanCalibrationName(adam4000Type, byRanges[i]);
						break;
				}
				if (i == 0)
				{
					CalibrationItem item = new CalibrationItem(){Channel = i, CalibValue = caliName};
					caliItems.Add(item);
				}
				else if (caliName.Contains("mA"))
				{
					CalibrationItem item = new CalibrationItem(){Channel = i, CalibValue = caliName};
					caliItems.Add(item);
				}
			}
			return caliItems;
		}

		/// <summary>
		/// Each element must be a boxed ushort or byte, because a non-ushort is unboxed with a byte
		/// cast, which throws InvalidCastException for any other boxed type. The filtering rules
		/// match the byte overload for Adam4000Type.
		/// </summary>
		public static List<CalibrationItem> BuildCalibItemList(object[] usRanges, Adam6000Type adam6000Type, CaliType caliType)
		{
			List<CalibrationItem> caliItems = new List<CalibrationItem>();
			string caliName = "";
			for (int i = 0; i < usRanges.Length; i++)
			{
				switch (caliType)
				{
					case CaliType.Zero:
						// The type test picks the name lookup overload, so a ushort and a byte
						// with the same numeric value can resolve to different names.
						if (usRanges[i] is ushort)
						{
							ushort usRange = (ushort)usRanges[i];
							caliName = AnalogInput.GetZeroCalibrationName(adam6000Type, usRange);
						}
						else
						{
							byte bRange = (byte)usRanges[i];
							caliName = AnalogInput.GetZeroCalibrationName(adam6000Type, bRange);
						}
						break;
					default:
						if (usRanges[i] is ushort)
						{
							ushort usRange = (ushort)usRanges[i];
							caliName = AnalogInput.GetSpanCalibrationName(adam6000Type, usRange);
						}
						else
						{
							byte bRange = (byte)usRanges[i];
							caliName = AnalogInput.GetSpanCalibrationName(adam6000Type, bRange);
						}
						break;
				}
				if (i == 0)
				{
					CalibrationItem item = new CalibrationItem(){Channel = i, CalibValue = caliName};
					caliItems.Add(item);
				}
				else if (caliName.Contains("mA"))
				{
					CalibrationItem item = new CalibrationItem(){Channel = i, CalibValue = caliName};
					caliItems.Add(item);
				}
			}
			return caliItems;
		}
		
		//Wish to decouple the dependency of module type enums
		public static List<CalibrationItem> BuildCalibItemList(byte[] byRanges, Adam6000Type adam6000Type, int caliType)
		{
			// Takes the type as an int. Only the value of (int)CaliType.Zero selects zero names,
			// and every other int, even one outside the enum, selects span names.
			List<CalibrationItem> caliItems = new List<CalibrationItem>();
			string caliName = "";
			for (int i = 0; i < byRanges.Length; i++)
			{
				switch (caliType)
				{
					case (int)FormAICalibration.CaliType.Zero:
						caliName = AnalogInput.GetZeroCalibrationName(adam6000Type, byRanges[i]);
						break;
					default:
						caliName = AnalogInput.GetSpanCalibrationName(adam6000Type, byRanges[i]);
						break;
				}
				if (i == 0)
				{
					CalibrationItem item = new CalibrationItem(){Channel = i, CalibValue = caliName};
					caliItems.Add(item);
				}
				else if (caliName.Contains("mA"))
				{
					CalibrationItem item = new CalibrationItem(){Channel = i, CalibValue = caliName};
					caliItems.Add(item);
				}
			}
			return caliItems;
		}
	}
	//Object Template to allow data binding to the combobox
	public class CalibrationItem
	{
		/// <summary>
		/// The channel index taken from the range array, not a position in the combo box.
		/// </summary>
		public int Channel {get; set;}
		/// <summary>
		/// The calibration name; whether it contains "mA" decides both list membership and how
		/// channel 0 is labelled.
		/// </summary>
		public string CalibValue {get; set;}
	}
}
