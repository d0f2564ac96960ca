/*
 * A WinForms user control that shows digital input, digital output and relay channels in three
 * group boxes, each row holding a lamp, a button and an FSV check box. The host first calls
 * SetCommWdtVisable, then the Init methods once per channel to show and label rows. It then pushes
 * device state in through UpdateDIOLight, UpdateRelayLight and UpdateFsv, and reads the check
 * boxes back with GetFsvUserAssignedValue. Clicks come back out as events: DO and relay buttons
 * raise OnBtnDIOCh_Click, and the apply button raises OnBtnApplyWDT_Click. SupportWDT is the one
 * piece of state shared between the visibility setter and the init methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Advantech.Graph;

namespace Advantech.IOUserCtl
{
	/// <summary>
	/// Hosts three groups of 18 channel rows (0 to 17) for DI, DO and relay. Every method finds
	/// rows, lamps, buttons and check boxes by their Name strings, so renaming a control in the
	/// designer silently breaks the lookups.
	/// </summary>
	public class ControlDIO : System.Windows.Forms.UserControl
	{

		#region Fields

		/// <summary>
		/// Dispose checks this for null; InitializeComponent never assigns it, so it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Stacks the three group boxes top-down without wrapping, in the order DI, relay, DO.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanel1;
		private GroupBox groupBoxDi;
		/// <summary>
		/// Container for the DI rows; GetDioPannel returns it for both DI and DIO.
		/// </summary>
		private Panel panelDIValue;
		/// <summary>
		/// Each row panel holds exactly three children (lamp, check box, button), and the lookup
		/// loops rely on that shape.
		/// </summary>
		private Panel panelCh0;
		private AdamLight adamLight0;
		private CheckBox cbxWDT0;
		private Button btnCh0;
		private Panel panelCh2;
		private AdamLight adamLight2;
		private CheckBox cbxWDT2;
		private Button btnCh2;
		private Panel panelCh17;
		private AdamLight adamLight17;
		private CheckBox cbxWDT17;
		private Button btnCh17;
		private Panel panelCh1;
		private AdamLight adamLight1;
		private CheckBox cbxWDT1;
		private Button btnCh1;
		private Panel panelCh16;
		private AdamLight adamLight16;
		private CheckBox cbxWDT16;
		private Button btnCh16;
		private Panel panelCh3;
		private AdamLight adamLight3;
		private CheckBox cbxWDT3;
		private Button btnCh3;
		private Panel panelCh15;
		private AdamLight adamLight15;
		private CheckBox cbxWDT15;
		private Button btnCh15;
		private Panel panelCh4;
		private AdamLight adamLight4;
		private CheckBox cbxWDT4;
		private Button btnCh4;
		private Panel panelCh14;
		private AdamLight adamLight14;
		private CheckBox cbxWDT14;
		private Button btnCh14;
		private Panel panelCh5;
		private AdamLight adamLight5;
		private CheckBox cbxWDT5;
		private Button btnCh5;
		private Panel panelCh13;
		private AdamLight adamLight13;
		private CheckBox cbxWDT13;
		private Button btnCh13;
		private Panel panelCh6;
		private AdamLight adamLight6;
		private CheckBox cbxWDT6;
		private Button btnCh6;
		private Panel panelCh12;
		private AdamLight adamLight12;
		private CheckBox cbxWDT12;
		private Button btnCh12;
		private Panel panelCh7;
		private AdamLight adamLight7;
		private CheckBox cbxWDT7;
		private Button btnCh7;
		private Panel panelCh10;
		private AdamLight adamLight10;
		private CheckBox cbxWDT10;
		private Button btnCh10;
		private Panel panelCh8;
		private AdamLight adamLight8;
		private CheckBox cbxWDT8;
		private Button btnCh8;
		private Panel panelCh11;
		private AdamLight adamLight11;
		private CheckBox cbxWDT11;
		private Button btnCh11;
		private Panel panelCh9;
		private AdamLight adamLight9;
		private CheckBox cbxWDT9;
		private Button btnCh9;
		/// <summary>
		/// Starts hidden; InitRelayChannelItems can only show it, while SetRelayPannelVisable can
		/// also hide it.
		/// </summary>
		private GroupBox groupBoxRelay;
		private Panel panelRelayValue;
		private Panel panelRelay0;
		private AdamLight adamLightRelay0;
		private CheckBox checkBoxFsvRelay0;
		private Button btnChRelay0;
		private Panel panelRelay2;
		private AdamLight adamLightRelay2;
		private CheckBox checkBoxFsvRelay2;
		private Button btnChRelay2;
		private Panel panelRelay17;
		private AdamLight adamLightRelay17;
		private CheckBox checkBoxFsvRelay17;
		private Button btnChRelay17;
		private Panel panelRelay1;
		private AdamLight adamLightRelay1;
		private CheckBox checkBoxFsvRelay1;
		private Button btnChRelay1;
		private Panel panelRelay16;
		private AdamLight adamLightRelay16;
		private CheckBox checkBoxFsvRelay16;
		private Button btnChRelay16;
		private Panel panelRelay3;
		private AdamLight adamLightRelay3;
		private CheckBox checkBoxFsvRelay3;
		private Button btnChRelay3;
		private Panel panelRelay15;
		private AdamLight adamLightRelay15;
		private CheckBox checkBoxFsvRelay15;
		private Button btnChRelay15;
		private Panel panelRelay4;
		private AdamLight adamLightRelay4;
		private CheckBox checkBoxFsvRelay4;
		private Button btnChRelay4;
		private Panel panelRelay14;
		private AdamLight adamLightRelay14;
		private CheckBox checkBoxFsvRelay14;
		private Button btnChRelay14;
		private Panel panelRelay5;
		private AdamLight adamLightRelay5;
		private CheckBox checkBoxFsvRelay5;
		private Button btnChRelay5;
		private Panel panelRelay13;
		private AdamLight adamLightRelay13;
		private CheckBox checkBoxFsvRelay13;
		private Button btnChRelay13;
		private Panel panelRelay6;
		private AdamLight adamLightRelay6;
		private CheckBox checkBoxFsvRelay6;
		private Button btnChRelay6;
		private Panel panelRelay12;
		private AdamLight adamLightRelay12;
		private CheckBox checkBoxFsvRelay12;
		private Button btnChRelay12;
		private Panel panelRelay7;
		private AdamLight adamLightRelay7;
		private CheckBox checkBoxFsvRelay7;
		private Button btnChRelay7;
		private Panel panelRelay10;
		private AdamLight adamLightRelay10;
		private CheckBox checkBoxFsvRelay10;
		private Button btnChRelay10;
		private Panel panelRelay8;
		private AdamLight adamLightRelay8;
		private CheckBox checkBoxFsvRelay8;
		private Button btnChRelay8;
		private Panel panelRelay11;
		private AdamLight adamLightRelay11;
		private CheckBox checkBoxFsvRelay11;
		private Button btnChRelay11;
		private Panel panelRelay9;
		private AdamLight adamLightRelay9;
		private CheckBox checkBoxFsvRelay9;
		private Button btnChRelay9;
		/// <summary>
		/// Starts hidden and is shown by InitDIOChannelItems for any type other than DI or DIO.
		/// </summary>
		private GroupBox groupBoxDo;
		private Panel panelDOValue;
		private Panel panelDo0;
		private AdamLight adamLightDo0;
		private CheckBox checkBoxFsvDo0;
		private Button btnChDo0;
		private Panel panelDo2;
		private AdamLight adamLightDo2;
		private CheckBox checkBoxFsvDo2;
		private Button btnChDo2;
		private Panel panelDo17;
		private AdamLight adamLightDo17;
		private CheckBox checkBoxFsvDo17;
		private Button btnChDo17;
		private Panel panelDo1;
		private AdamLight adamLightDo1;
		private CheckBox checkBoxFsvDo1;
		private Button btnChDo1;
		private Panel panelDo16;
		private AdamLight adamLightDo16;
		private CheckBox checkBoxFsvDo16;
		private Button btnChDo16;
		private Panel panelDo3;
		private AdamLight adamLightDo3;
		private CheckBox checkBoxFsvDo3;
		private Button btnChDo3;
		private Panel panelDo15;
		private AdamLight adamLightDo15;
		private CheckBox checkBoxFsvDo15;
		private Button btnChDo15;
		private Panel panelDo4;
		private AdamLight adamLightDo4;
		private CheckBox checkBoxFsvDo4;
		private Button btnChDo4;
		private Panel panelDo14;
		private AdamLight adamLightDo14;
		private CheckBox checkBoxFsvDo14;
		private Button btnChDo14;
		private Panel panelDo5;
		private AdamLight adamLightDo5;
		private CheckBox checkBoxFsvDo5;
		private Button btnChDo5;
		private Panel panelDo13;
		private AdamLight adamLightDo13;
		private CheckBox checkBoxFsvDo13;
		private Button btnChDo13;
		private Panel panelDo6;
		private AdamLight adamLightDo6;
		private CheckBox checkBoxFsvDo6;
		private Button btnChDo6;
		private Panel panelDo12;
		private AdamLight adamLightDo12;
		private CheckBox checkBoxFsvDo12;
		private Button btnChDo12;
		private Panel panelDo7;
		private AdamLight adamLightDo7;
		private CheckBox checkBoxFsvDo7;
		private Button btnChDo7;
		private Panel panelDo10;
		private AdamLight adamLightDo10;
		private CheckBox checkBoxFsvDo10;
		private Button btnChDo10;
		private Panel panelDo8;
		private AdamLight adamLightDo8;
		private CheckBox checkBoxFsvDo8;
		private Button btnChDo8;
		private Panel panelDo11;
		private AdamLight adamLightDo11;
		private CheckBox checkBoxFsvDo11;
		private Button btnChDo11;
		private Panel panelDo9;
		private AdamLight adamLightDo9;
		private CheckBox checkBoxFsvDo9;
		private Button btnChDo9;
		private Button btnApplyWDT;
		private Label labelWdt;
		/// <summary>
		/// Its Checked state is the only value OnBtnApplyWDT_Click carries.
		/// </summary>
		private CheckBox chbxCommWDT;

		#endregion


		#region Properties

		/// <summary>
		/// Read by the channel init methods to decide whether FSV check boxes may be shown. Call
		/// SetCommWdtVisable before initializing channels, because rows already set up are not
		/// revisited.
		/// </summary>
		public bool SupportWDT { get; private set; }

		#endregion ~Properties

        #region Events
		/// <summary>
		/// bValue is the requested new state, the inverse of what the lamp showed at click time,
		/// not a confirmed state.
		/// </summary>
		public delegate void EventHandler_OnbtnDIOCh_Click(DIOType dioType, int iCh, bool bValue);
        /// <summary>
        /// CommWDT is chbxCommWDT.Checked at the moment the apply button is clicked.
        /// </summary>
        public delegate void EventHandler_OnbtnApplyWDT_Click(bool CommWDT);

		/// <summary>
		/// Raised only from btnDIOCh_Click, so only for DO and relay rows that went through an init
		/// call.
		/// </summary>
		public event EventHandler_OnbtnDIOCh_Click OnBtnDIOCh_Click;
		public event EventHandler_OnbtnApplyWDT_Click OnBtnApplyWDT_Click;
        #endregion events

		/// <summary>
		/// GetDioPannel maps both DI and DIO to the DI panel, so the two differ only in which group
		/// box the init method shows.
		/// </summary>
		public enum DIOType
		{
			DI = 0,
			DO = 1,
			Relay = 2,
			// universal channels (input or output by their mode), shown as the DI group's rows
			DIO = 3,
		}

		/// <summary>
		/// All group boxes and the watchdog controls start hidden, so nothing is visible until the
		/// host calls an init method or SetCommWdtVisable.
		/// </summary>
		public ControlDIO()
		{
			InitializeComponent();
        }

		/// <summary>
		/// Changes only the group caption; row buttons keep their own text.
		/// </summary>
		public void SetRelayPannelTtile(string title)
        {
			groupBoxRelay.Text = title;
        }

        #region public method
        public void SetCommWdtVisable(bool visable)
        {
			// Only toggles visibility and the flag. FSV check boxes on rows that were already
			// initialized keep their current visibility.
			if (visable)
			{
				btnApplyWDT.Visible = true;
				chbxCommWDT.Visible = true;
				labelWdt.Visible = true;
				// Read only while a channel is being initialized, so changing it later does not
				// update rows already set up.
				SupportWDT = true;
			}
			else
			{
				btnApplyWDT.Visible = false;
				chbxCommWDT.Visible = false;
				labelWdt.Visible = false;
				SupportWDT = false;
			}
		}

		/// <summary>
		/// Setting the box here does not raise OnBtnApplyWDT_Click; that event fires only on the
		/// button click.
		/// </summary>
		public void SetCommWdtValue(bool value)
		{
			chbxCommWDT.Checked = value;
		}

		/// <summary>
		/// InitRelayChannelItems
		/// </summary>
		/// <param name="b_bIsDI"></param>
		/// <param name="b_bVisable"></param>
		/// <param name="i_Ch"></param>
		/// <param name="szChPrefixName"></param>
		public void InitRelayChannelItems(bool b_bIsDI, bool b_bVisable, int i_Ch, string szChPrefixName, DIOType dioType)
		{
			// b_bIsDI picks the name prefixes and dioType picks the container, so the two must
			// agree: relay rows are named panelRelayN, DI rows panelChN.
			int iControlCount;
			Control control = null;
			string szButtonName;
			string szLightName;

			// dioType must be DI, DO or Relay. Any other value gives a null panel and the next
			// line throws.
			var panelValue = GetDioPannel(dioType);
			iControlCount = panelValue.Controls.Count;

			if (b_bVisable)
			{
				// The group is only ever shown here; passing false leaves its current visibility
				// alone.
				groupBoxRelay.Visible = true;
			}

			//select panel
			foreach (Control item in panelValue.Controls)
			{
				control = item;
				if (b_bIsDI)//DI
				{
					// For example, i_Ch 4 looks for "panelCh4" on the DI side or "panelRelay4" on
					// the relay side.
					if (control.Name == "panelCh" + i_Ch.ToString())
					{
						break;
					}
				}
				else//DO
				{
					if (control.Name == "panelRelay" + i_Ch.ToString())
					{
						break;
					}
				}
			}

			// control stays null only when the chosen container has no rows at all.
			if (control == null)
			{
				return;
			}

			//panel
			control.Visible = true;

			iControlCount = control.Controls.Count;
			if (b_bIsDI)
			{
				// Built from the channel number, so i_Ch 3 gives "btnCh3" and "adamLight3".
				szButtonName = "btnCh" + i_Ch.ToString();
				szLightName = "adamLight" + i_Ch.ToString();
			}
			else
			{
				szButtonName = "btnChRelay" + i_Ch.ToString();
				szLightName = "adamLightRelay" + i_Ch.ToString();
			}


			//button & light
			foreach (Control item in control.Controls)
			{
				var ctrl = item;

				// The Click subscription is added on every call, so initializing the same channel
				// twice makes one click raise the event twice.
				if (ctrl.Name == szButtonName)
				{
					// Replaces the designer text ("DIO" or "Relay") with the channel label, for
					// example "CH3".
					ctrl.Text = "CH" + i_Ch.ToString();
					ctrl.Visible = b_bVisable;

					// Inputs cannot be driven, so their button only carries the label and is
					// disabled.
					if (b_bIsDI)
					{
						ctrl.Enabled = false;
					}
					else
					{
						((Button)ctrl).Click += new EventHandler(btnDIOCh_Click);
					}
				}

				// Unlike the button and lamp, the row panel itself is made visible whatever
				// b_bVisable is.
				if (ctrl.Name == szLightName)
				{
					((AdamLight)ctrl).Visible = b_bVisable;
				}

				// Check boxes are matched by prefix rather than by full name; this is enough
				// because each row has only one.
				if (b_bIsDI)
				{
					// The DI check boxes stay hidden whatever b_bVisable is.
					if (ctrl.Name.StartsWith("cbxWDT"))
					{
						ctrl.Visible = false;
					}
				}
				else
				{
					if (ctrl.Name.StartsWith("checkBoxFsv"))
					{
						// Without watchdog support the FSV box stays hidden even for a visible
						// channel.
						if (SupportWDT == true)
						{
							ctrl.Visible = b_bVisable;
						}
						else
						{
							ctrl.Visible = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reached only from DO and relay buttons, since DI buttons are never subscribed. The lamp
		/// is not changed here; it follows only when the caller pushes the device state back
		/// through the Update methods.
		/// </summary>
		private void btnDIOCh_Click(object sender, EventArgs e)
		{
			int iCh;
			bool bValue = false;
			// The handler is attached only to buttons by the init methods, so the cast to Button
			// holds.
			var button = ((Button)sender);
			AdamLight adamLight = null;//to know ture/false
			var dioType = DIOType.DO;

			// The parent is the row panel, whose sibling lamp identifies both the group and the
			// current state.
			var parentPanel = button.Parent;
			var ctlCount = parentPanel.Controls.Count;
			foreach (var control in parentPanel.Controls)
			{
				Control ctrl = (Control)control;

				// The type comes from the sibling lamp's name, not from the button, because both
				// groups share this handler.
				if (ctrl.Name.StartsWith("adamLightDo"))
				{
					adamLight = (AdamLight)ctrl;
					dioType = DIOType.DO;
					break;
				}
				else if (ctrl.Name.StartsWith("adamLightRelay"))
				{
					adamLight = (AdamLight)ctrl;
					dioType = DIOType.Relay;
					break;
				}
			}

			// A row without a DO or relay lamp raises nothing.
			if (adamLight == null)
			{
				return;
			}

			// A lamp showing on (true) yields a request of false, and an off lamp yields true.
			bValue = !adamLight.Value;
			// With no subscriber the click has no effect at all.
			if (OnBtnDIOCh_Click != null)
			{
				if (dioType == DIOType.Relay)
				{
					// The channel number is the button name minus its prefix, for example
					// "btnChRelay5" gives 5. A name with any other text makes Convert throw.
					iCh = Convert.ToInt32(button.Name.Replace("btnChRelay", ""));
				}
				else
				{
					// For example, "btnChDo12" gives 12.
					iCh = Convert.ToInt32(button.Name.Replace("btnChDo", ""));
				}

				OnBtnDIOCh_Click(dioType, iCh, bValue);
			}
		}

		/// <summary>
		/// InitDIOChannelItems
		/// </summary>
		/// <param name="b_bIsDI"></param>
		/// <param name="b_bVisable"></param>
		/// <param name="i_Ch"></param>
		/// <param name="szChPrefixName"></param>
		public void InitDIOChannelItems(bool b_bIsDI, bool b_bVisable, int i_Ch, string szChPrefixName, DIOType dioType)
        {
			int iControlCount;
			Control control = null;
			string szButtonName;
			string szLightName;

			var panelValue = GetDioPannel(dioType);
			iControlCount = panelValue.Controls.Count;

			// DI and DIO show the DI group; every other value, relay included, shows the DO group.
			if (dioType == DIOType.DI || dioType == DIOType.DIO)
			{
				if (b_bVisable)
				{
					groupBoxDi.Visible = true;
				}
			}
			else
			{
				if (b_bVisable)
				{
					groupBoxDo.Visible = true;
				}
			}

			//select panel
			foreach (Control item in panelValue.Controls)
            {
				control = item;
				if (b_bIsDI)//DI
				{
					if (control.Name == "panelCh" + i_Ch.ToString())
					{
						break;
					}
				}
				else//DO
				{
					// For example, i_Ch 7 on the output side looks for "panelDo7".
					if (control.Name == "panelDo" + i_Ch.ToString())
					{
						break;
					}
				}
			}

			if(control == null)
            {
				return;
            }

			//panel
			control.Visible = true;

			iControlCount = control.Controls.Count;
			if (b_bIsDI)
			{
				szButtonName = "btnCh" + i_Ch.ToString();
				szLightName = "adamLight" + i_Ch.ToString();
            }
            else
            {
				// For example, i_Ch 2 gives "btnChDo2" and "adamLightDo2".
				szButtonName = "btnChDo" + i_Ch.ToString();
				szLightName = "adamLightDo" + i_Ch.ToString();
			}
			

			//button & light
			foreach (Control item in control.Controls)
            {
				var ctrl = item;

				if (ctrl.Name == szButtonName)
                {
					ctrl.Text = "CH" + i_Ch.ToString();
					ctrl.Visible = b_bVisable;

					if (b_bIsDI)
                    {
						ctrl.Enabled = false;
					}
                    else
                    {
						((Button)ctrl).Click += new EventHandler(btnDIOCh_Click);
                    }
				}

				if (ctrl.Name == szLightName)
				{
					((AdamLight)ctrl).Visible = b_bVisable;
				}

				if (b_bIsDI)
                {
					if (ctrl.Name.StartsWith("cbxWDT"))
                    {
						ctrl.Visible = false;
					}
				}
				else
                {
					// The hidden-unless-SupportWDT rule matches the relay init, so DO and relay
					// rows behave the same.
					if (ctrl.Name.StartsWith("checkBoxFsv"))
                    {
						if (SupportWDT == true)
                        {
							ctrl.Visible = b_bVisable;
						}
                        else
                        {
							ctrl.Visible = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// UpdateDIOLight
		/// </summary>
		/// <param name="b_bIsDI"></param>
		/// <param name="b_Values"></param>
		public void UpdateDIOLight(bool b_bIsDI, bool[] b_Values, DIOType dioType)
		{
			int iCount, iIndex;
			Control control = null;
			string szPrefix;
			Control childControl;
			// b_bIsDI must match dioType. For example, with DIOType.Relay and b_bIsDI false,
			// "panelRelay0" minus "panelDo" does not parse, so no lamp is updated; relay rows go
			// through UpdateRelayLight.
			var panelValue = GetDioPannel(dioType);

			if (b_bIsDI == true)
			{
				// Rows are visited by their position in Controls; which channel gets which value
				// is decided by the name parsed below.
				iCount = panelValue.Controls.Count;
				szPrefix = "panelCh";
			}
			else
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelDo";
			}

			// Any exception, whether from a null array or a row name that does not parse, ends the
			// loop with nothing reported. Rows after that point keep their old lamp state.
			try
			{
				for (int i = 0; i < iCount; i++)
				{
					control = panelValue.Controls[i];
					// The designer adds rows in the order 0, 2, 17, 1, 16 and so on, so the
					// channel index is taken from the row name rather than from its position in
					// Controls. For example, "panelDo12" gives 12.
					iIndex = Convert.ToInt32(control.Name.Replace(szPrefix, ""));
					// A shorter array updates only the low channels. For example, a length of 8
					// leaves channels 8 to 17 untouched.
					if (iIndex >= b_Values.Length)
					{
						continue;
					}

					// Skips names that parse to a number but are written differently, such as
					// "panelDo03", which parses to 3 but does not equal "panelDo3".
					if (control.Name != szPrefix + iIndex.ToString())
					{
						continue;
					}

					//panle
					var count = control.Controls.Count;
					// The prefix "adamLight" also matches DO and relay lamp names, so this works
					// for every row type.
					for (int j = 0; j < count; j++)//common light
					{
						childControl = control.Controls[j];

						// The first child whose name starts with "adamLight" is taken. Each row
						// holds only one lamp.
						if (childControl.Name.StartsWith("adamLight"))
						{
							((AdamLight)childControl).Value = b_Values[iIndex];
							break;
						}
					}
				}
			}
			catch (Exception err)
			{

			}
		}

		/// <summary>
		/// Relay counterpart of UpdateDIOLight. Pass b_bIsDI false with DIOType.Relay. The same
		/// silent stop on the first exception applies.
		/// </summary>
		public void UpdateRelayLight(bool b_bIsDI, bool[] b_Values, DIOType dioType)
		{
			// Pass b_bIsDI false with DIOType.Relay; any other pairing fails the name parse or the
			// lamp match and updates nothing.
			int iCount, iIndex;
			Control control = null;
			string szPrefix;
			Control childControl;
			var panelValue = GetDioPannel(dioType);

			if (b_bIsDI == true)
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelCh";
			}
			else
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelRelay";
			}

			try
			{
				for (int i = 0; i < iCount; i++)
				{
					control = panelValue.Controls[i];
					iIndex = Convert.ToInt32(control.Name.Replace(szPrefix, ""));
					if (iIndex >= b_Values.Length)
					{
						continue;
					}

					if (control.Name != szPrefix + iIndex.ToString())
					{
						continue;
					}

					//panle
					var count = control.Controls.Count;
					for (int j = 0; j < count; j++)//common light
					{
						childControl = control.Controls[j];

						// On DI rows the lamps are named adamLightN, which does not match this
						// prefix, so DI lamps are never set here.
						if (childControl.Name.StartsWith("adamLightRelay"))
						{
							((AdamLight)childControl).Value = b_Values[iIndex];
							break;
						}
					}
				}
			}
			catch (Exception err)
			{

			}
		}

		/// <summary>
		/// UpdateFsv
		/// </summary>
		/// <param name="b_bIsRelay"></param>
		/// <param name="b_Values"></param>
		public void UpdateFsv(bool b_bIsRelay, bool[] b_Values, DIOType dioType)
		{
			// b_bIsRelay must match dioType: true with DIOType.Relay, false with DIOType.DO. Array
			// index N goes to the check box on row N.
			int iCount, iIndex;
			Control control = null;
			string szPrefix;
			Control childControl;
			var panelValue = GetDioPannel(dioType);

			if (b_bIsRelay == true)
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelRelay";
			}
			else
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelDo";
			}

			try
			{
				for (int i = 0; i < iCount; i++)
				{
					control = panelValue.Controls[i];
					iIndex = Convert.ToInt32(control.Name.Replace(szPrefix, ""));
					// For example, a 4-element array sets only the check boxes for channels 0 to
					// 3.
					if (iIndex >= b_Values.Length)
					{
						continue;
					}

					if (control.Name != szPrefix + iIndex.ToString())
					{
						continue;
					}

					//panle
					var count = control.Controls.Count;
					for (int j = 0; j < count; j++)
					{
						childControl = control.Controls[j];

						if (childControl.Name.StartsWith("checkBoxFsv"))
						{
							((CheckBox)childControl).Checked = b_Values[iIndex];
							break;
						}
					}
				}
			}
			catch (Exception err)
			{

			}
		}

		/// <summary>
		/// Unlike InitRelayChannelItems, this can also hide the relay group.
		/// </summary>
		public void SetRelayPannelVisable(bool visable)
        {
			// Changes only the group box; rows inside keep the visibility the init calls gave
			// them.
			groupBoxRelay.Visible = visable;
        }

		/// <summary>
		/// GetDIOPannel
		/// </summary>
		/// <param name="dioType"></param>
		/// <returns></returns>
		public Panel GetDioPannel(DIOType dioType)
        {
			// Stays null for any DIOType outside DI, DIO, DO and Relay; every caller dereferences
			// the result without a check.
			Panel panelValue = null;

			if (dioType == DIOType.DI || dioType == DIOType.DIO)
            {
				panelValue = panelDIValue;
			}
			else if(dioType == DIOType.DO)
            {
				panelValue = panelDOValue;
			}
			else if (dioType == DIOType.Relay)
			{
				panelValue = panelRelayValue;
			}

			// Null for any value outside the three defined ones.
			return panelValue;
		}

		/// <summary>
		/// GetFsvUserAssignedValue
		/// </summary>
		/// <param name="b_bIsRelay"></param>
		/// <param name="b_Values"></param>
		public void GetFsvUserAssignedValue(bool b_bIsRelay, ref bool[] b_Values, DIOType dioType)
		{
			// Writes into the caller's array and never replaces it. Only indices that are inside
			// the array and have a matching row are filled; every other entry keeps the value the
			// caller put there.
			int iCount, iIndex;
			Control control = null;
			string szPrefix;
			Control childControl;
			CheckBox checkBox;
			var panelValue = GetDioPannel(dioType);

			if (b_bIsRelay == true)
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelRelay";
			}
			else
			{
				iCount = panelValue.Controls.Count;
				szPrefix = "panelDo";
			}

			try
			{
				for (int i = 0; i < iCount; i++)
				{
					control = panelValue.Controls[i];
					iIndex = Convert.ToInt32(control.Name.Replace(szPrefix, ""));
					// A null array throws here and the catch below returns with nothing written.
					if (iIndex >= b_Values.Length)
					{
						continue;
					}

					if (control.Name != szPrefix + iIndex.ToString())
					{
						continue;
					}

					//panle
					var count = control.Controls.Count;
					for (int j = 0; j < count; j++)
					{
						childControl = control.Controls[j];

						if (childControl.Name.StartsWith("checkBoxFsv"))
						{
							checkBox = (CheckBox)childControl;
							// Read from hidden boxes too, so rows for which SupportWDT was off
							// still report their last set value.
							b_Values[iIndex] = checkBox.Checked;
							break;
						}
					}
				}
			}
			catch (Exception err)
			{

			}
		}
		#endregion

		/// <summary>
		/// Passes only the communication watchdog box. Per-channel FSV values are fetched
		/// separately through GetFsvUserAssignedValue.
		/// </summary>
		private void btnApplyWDT_Click(object sender, EventArgs e)
        {
			// With no subscriber the click does nothing.
			if (OnBtnApplyWDT_Click != null)
            {
				OnBtnApplyWDT_Click(chbxCommWDT.Checked);
			}  
        }

        /// <summary>
        /// Standard WinForms dispose pattern: managed components are released only when disposing
        /// is true.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Control.Dispose also disposes the child controls, which covers every row,
			// lamp and button created in InitializeComponent.
			base.Dispose( disposing );
		}


        /// <summary>
        /// Designer-generated. The Name values assigned here are the keys that the lookup methods
        /// rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDIO));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxDi = new System.Windows.Forms.GroupBox();
            this.panelDIValue = new System.Windows.Forms.Panel();
            this.panelCh0 = new System.Windows.Forms.Panel();
            this.adamLight0 = new Advantech.Graph.AdamLight();
            this.cbxWDT0 = new System.Windows.Forms.CheckBox();
            this.btnCh0 = new System.Windows.Forms.Button();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.adamLight2 = new Advantech.Graph.AdamLight();
            this.cbxWDT2 = new System.Windows.Forms.CheckBox();
            this.btnCh2 = new System.Windows.Forms.Button();
            this.panelCh17 = new System.Windows.Forms.Panel();
            this.adamLight17 = new Advantech.Graph.AdamLight();
            this.cbxWDT17 = new System.Windows.Forms.CheckBox();
            this.btnCh17 = new System.Windows.Forms.Button();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.cbxWDT1 = new System.Windows.Forms.CheckBox();
            this.btnCh1 = new System.Windows.Forms.Button();
            this.panelCh16 = new System.Windows.Forms.Panel();
            this.adamLight16 = new Advantech.Graph.AdamLight();
            this.cbxWDT16 = new System.Windows.Forms.CheckBox();
            this.btnCh16 = new System.Windows.Forms.Button();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.adamLight3 = new Advantech.Graph.AdamLight();
            this.cbxWDT3 = new System.Windows.Forms.CheckBox();
            this.btnCh3 = new System.Windows.Forms.Button();
            this.panelCh15 = new System.Windows.Forms.Panel();
            this.adamLight15 = new Advantech.Graph.AdamLight();
            this.cbxWDT15 = new System.Windows.Forms.CheckBox();
            this.btnCh15 = new System.Windows.Forms.Button();
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.adamLight4 = new Advantech.Graph.AdamLight();
            this.cbxWDT4 = new System.Windows.Forms.CheckBox();
            this.btnCh4 = new System.Windows.Forms.Button();
            this.panelCh14 = new System.Windows.Forms.Panel();
            this.adamLight14 = new Advantech.Graph.AdamLight();
            this.cbxWDT14 = new System.Windows.Forms.CheckBox();
            this.btnCh14 = new System.Windows.Forms.Button();
            this.panelCh5 = new System.Windows.Forms.Panel();
            this.adamLight5 = new Advantech.Graph.AdamLight();
            this.cbxWDT5 = new System.Windows.Forms.CheckBox();
            this.btnCh5 = new System.Windows.Forms.Button();
            this.panelCh13 = new System.Windows.Forms.Panel();
            this.adamLight13 = new Advantech.Graph.AdamLight();
            this.cbxWDT13 = new System.Windows.Forms.CheckBox();
            this.btnCh13 = new System.Windows.Forms.Button();
            this.panelCh6 = new System.Windows.Forms.Panel();
            this.adamLight6 = new Advantech.Graph.AdamLight();
            this.cbxWDT6 = new System.Windows.Forms.CheckBox();
            this.btnCh6 = new System.Windows.Forms.Button();
            this.panelCh12 = new System.Windows.Forms.Panel();
            this.adamLight12 = new Advantech.Graph.AdamLight();
            this.cbxWDT12 = new System.Windows.Forms.CheckBox();
            this.btnCh12 = new System.Windows.Forms.Button();
            this.panelCh7 = new System.Windows.Forms.Panel();
            this.adamLight7 = new Advantech.Graph.AdamLight();
            this.cbxWDT7 = new System.Windows.Forms.CheckBox();
            this.btnCh7 = new System.Windows.Forms.Button();
            this.panelCh10 = new System.Windows.Forms.Panel();
            this.adamLight10 = new Advantech.Graph.AdamLight();
            this.cbxWDT10 = new System.Windows.Forms.CheckBox();
            this.btnCh10 = new System.Windows.Forms.Button();
            this.panelCh8 = new System.Windows.Forms.Panel();
            this.adamLight8 = new Advantech.Graph.AdamLight();
            this.cbxWDT8 = new System.Windows.Forms.CheckBox();
            this.btnCh8 = new System.Windows.Forms.Button();
            this.panelCh11 = new System.Windows.Forms.Panel();
            this.adamLight11 = new Advantech.Graph.AdamLight();
            this.cbxWDT11 = new System.Windows.Forms.CheckBox();
            this.btnCh11 = new System.Windows.Forms.Button();
            this.panelCh9 = new System.Windows.Forms.Panel();
            this.adamLight9 = new Advantech.Graph.AdamLight();
            this.cbxWDT9 = new System.Windows.Forms.CheckBox();
            this.btnCh9 = new System.Windows.Forms.Button();
            this.groupBoxRelay = new System.Windows.Forms.GroupBox();
            this.panelRelayValue = new System.Windows.Forms.Panel();
            this.panelRelay0 = new System.Windows.Forms.Panel();
            this.adamLightRelay0 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay0 = new System.Windows.Forms.CheckBox();
            this.btnChRelay0 = new System.Windows.Forms.Button();
            this.panelRelay2 = new System.Windows.Forms.Panel();
            this.adamLightRelay2 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay2 = new System.Windows.Forms.CheckBox();
            this.btnChRelay2 = new System.Windows.Forms.Button();
            this.panelRelay17 = new System.Windows.Forms.Panel();
            this.adamLightRelay17 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay17 = new System.Windows.Forms.CheckBox();
            this.btnChRelay17 = new System.Windows.Forms.Button();
            this.panelRelay1 = new System.Windows.Forms.Panel();
            this.adamLightRelay1 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay1 = new System.Windows.Forms.CheckBox();
            this.btnChRelay1 = new System.Windows.Forms.Button();
            this.panelRelay16 = new System.Windows.Forms.Panel();
            this.adamLightRelay16 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay16 = new System.Windows.Forms.CheckBox();
            this.btnChRelay16 = new System.Windows.Forms.Button();
            this.panelRelay3 = new System.Windows.Forms.Panel();
            this.adamLightRelay3 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay3 = new System.Windows.Forms.CheckBox();
            this.btnChRelay3 = new System.Windows.Forms.Button();
            this.panelRelay15 = new System.Windows.Forms.Panel();
            this.adamLightRelay15 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay15 = new System.Windows.Forms.CheckBox();
            this.btnChRelay15 = new System.Windows.Forms.Button();
            this.panelRelay4 = new System.Windows.Forms.Panel();
            this.adamLightRelay4 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay4 = new System.Windows.Forms.CheckBox();
            this.btnChRelay4 = new System.Windows.Forms.Button();
            this.panelRelay14 = new System.Windows.Forms.Panel();
            this.adamLightRelay14 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay14 = new System.Windows.Forms.CheckBox();
            this.btnChRelay14 = new System.Windows.Forms.Button();
            this.panelRelay5 = new System.Windows.Forms.Panel();
            this.adamLightRelay5 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay5 = new System.Windows.Forms.CheckBox();
            this.btnChRelay5 = new System.Windows.Forms.Button();
            this.panelRelay13 = new System.Windows.Forms.Panel();
            this.adamLightRelay13 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay13 = new System.Windows.Forms.CheckBox();
            this.btnChRelay13 = new System.Windows.Forms.Button();
            this.panelRelay6 = new System.Windows.Forms.Panel();
            this.adamLightRelay6 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay6 = new System.Windows.Forms.CheckBox();
            this.btnChRelay6 = new System.Windows.Forms.Button();
            this.panelRelay12 = new System.Windows.Forms.Panel();
            this.adamLightRelay12 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay12 = new System.Windows.Forms.CheckBox();
            this.btnChRelay12 = new System.Windows.Forms.Button();
            this.panelRelay7 = new System.Windows.Forms.Panel();
            this.adamLightRelay7 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay7 = new System.Windows.Forms.CheckBox();
            this.btnChRelay7 = new System.Windows.Forms.Button();
            this.panelRelay10 = new System.Windows.Forms.Panel();
            this.adamLightRelay10 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay10 = new System.Windows.Forms.CheckBox();
            this.btnChRelay10 = new System.Windows.Forms.Button();
            this.panelRelay8 = new System.Windows.Forms.Panel();
            this.adamLightRelay8 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay8 = new System.Windows.Forms.CheckBox();
            this.btnChRelay8 = new System.Windows.Forms.Button();
            this.panelRelay11 = new System.Windows.Forms.Panel();
            this.adamLightRelay11 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay11 = new System.Windows.Forms.CheckBox();
            this.btnChRelay11 = new System.Windows.Forms.Button();
            this.panelRelay9 = new System.Windows.Forms.Panel();
            this.adamLightRelay9 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvRelay9 = new System.Windows.Forms.CheckBox();
            this.btnChRelay9 = new System.Windows.Forms.Button();
            this.groupBoxDo = new System.Windows.Forms.GroupBox();
            this.panelDOValue = new System.Windows.Forms.Panel();
            this.panelDo0 = new System.Windows.Forms.Panel();
            this.adamLightDo0 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo0 = new System.Windows.Forms.CheckBox();
            this.btnChDo0 = new System.Windows.Forms.Button();
            this.panelDo2 = new System.Windows.Forms.Panel();
            this.adamLightDo2 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo2 = new System.Windows.Forms.CheckBox();
            this.btnChDo2 = new System.Windows.Forms.Button();
            this.panelDo17 = new System.Windows.Forms.Panel();
            this.adamLightDo17 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo17 = new System.Windows.Forms.CheckBox();
            this.btnChDo17 = new System.Windows.Forms.Button();
            this.panelDo1 = new System.Windows.Forms.Panel();
            this.adamLightDo1 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo1 = new System.Windows.Forms.CheckBox();
            this.btnChDo1 = new System.Windows.Forms.Button();
            this.panelDo16 = new System.Windows.Forms.Panel();
            this.adamLightDo16 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo16 = new System.Windows.Forms.CheckBox();
            this.btnChDo16 = new System.Windows.Forms.Button();
            this.panelDo3 = new System.Windows.Forms.Panel();
            this.adamLightDo3 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo3 = new System.Windows.Forms.CheckBox();
            this.btnChDo3 = new System.Windows.Forms.Button();
            this.panelDo15 = new System.Windows.Forms.Panel();
            this.adamLightDo15 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo15 = new System.Windows.Forms.CheckBox();
            this.btnChDo15 = new System.Windows.Forms.Button();
            this.panelDo4 = new System.Windows.Forms.Panel();
            this.adamLightDo4 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo4 = new System.Windows.Forms.CheckBox();
            this.btnChDo4 = new System.Windows.Forms.Button();
            this.panelDo14 = new System.Windows.Forms.Panel();
            this.adamLightDo14 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo14 = new System.Windows.Forms.CheckBox();
            this.btnChDo14 = new System.Windows.Forms.Button();
            this.panelDo5 = new System.Windows.Forms.Panel();
            this.adamLightDo5 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo5 = new System.Windows.Forms.CheckBox();
            this.btnChDo5 = new System.Windows.Forms.Button();
            this.panelDo13 = new System.Windows.Forms.Panel();
            this.adamLightDo13 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo13 = new System.Windows.Forms.CheckBox();
            this.btnChDo13 = new System.Windows.Forms.Button();
            this.panelDo6 = new System.Windows.Forms.Panel();
            this.adamLightDo6 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo6 = new System.Windows.Forms.CheckBox();
            this.btnChDo6 = new System.Windows.Forms.Button();
            this.panelDo12 = new System.Windows.Forms.Panel();
            this.adamLightDo12 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo12 = new System.Windows.Forms.CheckBox();
            this.btnChDo12 = new System.Windows.Forms.Button();
            this.panelDo7 = new System.Windows.Forms.Panel();
            this.adamLightDo7 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo7 = new System.Windows.Forms.CheckBox();
            this.btnChDo7 = new System.Windows.Forms.Button();
            this.panelDo10 = new System.Windows.Forms.Panel();
            this.adamLightDo10 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo10 = new System.Windows.Forms.CheckBox();
            this.btnChDo10 = new System.Windows.Forms.Button();
            this.panelDo8 = new System.Windows.Forms.Panel();
            this.adamLightDo8 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo8 = new System.Windows.Forms.CheckBox();
            this.btnChDo8 = new System.Windows.Forms.Button();
            this.panelDo11 = new System.Windows.Forms.Panel();
            this.adamLightDo11 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo11 = new System.Windows.Forms.CheckBox();
            this.btnChDo11 = new System.Windows.Forms.Button();
            this.panelDo9 = new System.Windows.Forms.Panel();
            this.adamLightDo9 = new Advantech.Graph.AdamLight();
            this.checkBoxFsvDo9 = new System.Windows.Forms.CheckBox();
            this.btnChDo9 = new System.Windows.Forms.Button();
            this.btnApplyWDT = new System.Windows.Forms.Button();
            this.labelWdt = new System.Windows.Forms.Label();
            this.chbxCommWDT = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxDi.SuspendLayout();
            this.panelDIValue.SuspendLayout();
            this.panelCh0.SuspendLayout();
            this.panelCh2.SuspendLayout();
            this.panelCh17.SuspendLayout();
            this.panelCh1.SuspendLayout();
            this.panelCh16.SuspendLayout();
            this.panelCh3.SuspendLayout();
            this.panelCh15.SuspendLayout();
            this.panelCh4.SuspendLayout();
            this.panelCh14.SuspendLayout();
            this.panelCh5.SuspendLayout();
            this.panelCh13.SuspendLayout();
            this.panelCh6.SuspendLayout();
            this.panelCh12.SuspendLayout();
            this.panelCh7.SuspendLayout();
            this.panelCh10.SuspendLayout();
            this.panelCh8.SuspendLayout();
            this.panelCh11.SuspendLayout();
            this.panelCh9.SuspendLayout();
            this.groupBoxRelay.SuspendLayout();
            this.panelRelayValue.SuspendLayout();
            this.panelRelay0.SuspendLayout();
            this.panelRelay2.SuspendLayout();
            this.panelRelay17.SuspendLayout();
            this.panelRelay1.SuspendLayout();
            this.panelRelay16.SuspendLayout();
            this.panelRelay3.SuspendLayout();
            this.panelRelay15.SuspendLayout();
            this.panelRelay4.SuspendLayout();
            this.panelRelay14.SuspendLayout();
            this.panelRelay5.SuspendLayout();
            this.panelRelay13.SuspendLayout();
            this.panelRelay6.SuspendLayout();
            this.panelRelay12.SuspendLayout();
            this.panelRelay7.SuspendLayout();
            this.panelRelay10.SuspendLayout();
            this.panelRelay8.SuspendLayout();
            this.panelRelay11.SuspendLayout();
            this.panelRelay9.SuspendLayout();
            this.groupBoxDo.SuspendLayout();
            this.panelDOValue.SuspendLayout();
            this.panelDo0.SuspendLayout();
            this.panelDo2.SuspendLayout();
            this.panelDo17.SuspendLayout();
            this.panelDo1.SuspendLayout();
            this.panelDo16.SuspendLayout();
            this.panelDo3.SuspendLayout();
            this.panelDo15.SuspendLayout();
            this.panelDo4.SuspendLayout();
            this.panelDo14.SuspendLayout();
            this.panelDo5.SuspendLayout();
            this.panelDo13.SuspendLayout();
            this.panelDo6.SuspendLayout();
            this.panelDo12.SuspendLayout();
            this.panelDo7.SuspendLayout();
            this.panelDo10.SuspendLayout();
            this.panelDo8.SuspendLayout();
            this.panelDo11.SuspendLayout();
            this.panelDo9.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.groupBoxDi);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxRelay);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxDo);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(560, 364);
            this.flowLayoutPanel1.TabIndex = 42;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // groupBoxDi
            // 
            this.groupBoxDi.Controls.Add(this.panelDIValue);
            this.groupBoxDi.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDi.Name = "groupBoxDi";
            this.groupBoxDi.Size = new System.Drawing.Size(534, 275);
            this.groupBoxDi.TabIndex = 41;
            this.groupBoxDi.TabStop = false;
            this.groupBoxDi.Text = "DI Status";
            this.groupBoxDi.Visible = false;
            // 
            // panelDIValue
            // 
            this.panelDIValue.AutoScroll = true;
            this.panelDIValue.Controls.Add(this.panelCh0);
            this.panelDIValue.Controls.Add(this.panelCh2);
            this.panelDIValue.Controls.Add(this.panelCh17);
            this.panelDIValue.Controls.Add(this.panelCh1);
            this.panelDIValue.Controls.Add(this.panelCh16);
            this.panelDIValue.Controls.Add(this.panelCh3);
            this.panelDIValue.Controls.Add(this.panelCh15);
            this.panelDIValue.Controls.Add(this.panelCh4);
            this.panelDIValue.Controls.Add(this.panelCh14);
            this.panelDIValue.Controls.Add(this.panelCh5);
            this.panelDIValue.Controls.Add(this.panelCh13);
            this.panelDIValue.Controls.Add(this.panelCh6);
            this.panelDIValue.Controls.Add(this.panelCh12);
            this.panelDIValue.Controls.Add(this.panelCh7);
            this.panelDIValue.Controls.Add(this.panelCh10);
            this.panelDIValue.Controls.Add(this.panelCh8);
            this.panelDIValue.Controls.Add(this.panelCh11);
            this.panelDIValue.Controls.Add(this.panelCh9);
            this.panelDIValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDIValue.Location = new System.Drawing.Point(3, 18);
            this.panelDIValue.Name = "panelDIValue";
            this.panelDIValue.Size = new System.Drawing.Size(528, 254);
            this.panelDIValue.TabIndex = 39;
            // 
            // panelCh0
            // 
            this.panelCh0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh0.Controls.Add(this.adamLight0);
            this.panelCh0.Controls.Add(this.cbxWDT0);
            this.panelCh0.Controls.Add(this.btnCh0);
            this.panelCh0.Location = new System.Drawing.Point(2, 2);
            this.panelCh0.Name = "panelCh0";
            this.panelCh0.Size = new System.Drawing.Size(167, 40);
            this.panelCh0.TabIndex = 20;
            // 
            // adamLight0
            // 
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(72, 8);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight0.TabIndex = 0;
            this.adamLight0.Value = false;
            // 
            // cbxWDT0
            // 
            this.cbxWDT0.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT0.Name = "cbxWDT0";
            this.cbxWDT0.Size = new System.Drawing.Size(61, 24);
            this.cbxWDT0.TabIndex = 19;
            this.cbxWDT0.Text = "FSV";
            // 
            // btnCh0
            // 
            this.btnCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh0.Location = new System.Drawing.Point(8, 8);
            this.btnCh0.Name = "btnCh0";
            this.btnCh0.Size = new System.Drawing.Size(56, 24);
            this.btnCh0.TabIndex = 1;
            this.btnCh0.Text = "DIO";
            this.btnCh0.UseVisualStyleBackColor = false;
            // 
            // panelCh2
            // 
            this.panelCh2.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh2.Controls.Add(this.adamLight2);
            this.panelCh2.Controls.Add(this.cbxWDT2);
            this.panelCh2.Controls.Add(this.btnCh2);
            this.panelCh2.Location = new System.Drawing.Point(2, 82);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(167, 40);
            this.panelCh2.TabIndex = 21;
            // 
            // adamLight2
            // 
            this.adamLight2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight2.Location = new System.Drawing.Point(72, 8);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Registration = "";
            this.adamLight2.Size = new System.Drawing.Size(24, 24);
            this.adamLight2.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight2.TabIndex = 0;
            this.adamLight2.Value = false;
            // 
            // cbxWDT2
            // 
            this.cbxWDT2.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT2.Name = "cbxWDT2";
            this.cbxWDT2.Size = new System.Drawing.Size(61, 24);
            this.cbxWDT2.TabIndex = 21;
            this.cbxWDT2.Text = "FSV";
            // 
            // btnCh2
            // 
            this.btnCh2.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh2.Location = new System.Drawing.Point(8, 8);
            this.btnCh2.Name = "btnCh2";
            this.btnCh2.Size = new System.Drawing.Size(56, 24);
            this.btnCh2.TabIndex = 3;
            this.btnCh2.Text = "DIO";
            this.btnCh2.UseVisualStyleBackColor = false;
            // 
            // panelCh17
            // 
            this.panelCh17.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh17.Controls.Add(this.adamLight17);
            this.panelCh17.Controls.Add(this.cbxWDT17);
            this.panelCh17.Controls.Add(this.btnCh17);
            this.panelCh17.Location = new System.Drawing.Point(354, 202);
            this.panelCh17.Name = "panelCh17";
            this.panelCh17.Size = new System.Drawing.Size(167, 40);
            this.panelCh17.TabIndex = 0;
            // 
            // adamLight17
            // 
            this.adamLight17.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight17.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight17.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight17.Location = new System.Drawing.Point(72, 8);
            this.adamLight17.Name = "adamLight17";
            this.adamLight17.Registration = "";
            this.adamLight17.Size = new System.Drawing.Size(24, 24);
            this.adamLight17.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight17.TabIndex = 0;
            this.adamLight17.Value = false;
            // 
            // cbxWDT17
            // 
            this.cbxWDT17.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT17.Name = "cbxWDT17";
            this.cbxWDT17.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT17.TabIndex = 36;
            this.cbxWDT17.Text = "FSV";
            // 
            // btnCh17
            // 
            this.btnCh17.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh17.Location = new System.Drawing.Point(8, 8);
            this.btnCh17.Name = "btnCh17";
            this.btnCh17.Size = new System.Drawing.Size(56, 24);
            this.btnCh17.TabIndex = 18;
            this.btnCh17.Text = "DIO";
            this.btnCh17.UseVisualStyleBackColor = false;
            // 
            // panelCh1
            // 
            this.panelCh1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh1.Controls.Add(this.adamLight1);
            this.panelCh1.Controls.Add(this.cbxWDT1);
            this.panelCh1.Controls.Add(this.btnCh1);
            this.panelCh1.Location = new System.Drawing.Point(2, 42);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(167, 40);
            this.panelCh1.TabIndex = 19;
            // 
            // adamLight1
            // 
            this.adamLight1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(72, 8);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight1.TabIndex = 0;
            this.adamLight1.Value = false;
            // 
            // cbxWDT1
            // 
            this.cbxWDT1.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT1.Name = "cbxWDT1";
            this.cbxWDT1.Size = new System.Drawing.Size(61, 24);
            this.cbxWDT1.TabIndex = 20;
            this.cbxWDT1.Text = "FSV";
            // 
            // btnCh1
            // 
            this.btnCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh1.Location = new System.Drawing.Point(8, 8);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(56, 24);
            this.btnCh1.TabIndex = 2;
            this.btnCh1.Text = "DIO";
            this.btnCh1.UseVisualStyleBackColor = false;
            // 
            // panelCh16
            // 
            this.panelCh16.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh16.Controls.Add(this.adamLight16);
            this.panelCh16.Controls.Add(this.cbxWDT16);
            this.panelCh16.Controls.Add(this.btnCh16);
            this.panelCh16.Location = new System.Drawing.Point(354, 162);
            this.panelCh16.Name = "panelCh16";
            this.panelCh16.Size = new System.Drawing.Size(167, 40);
            this.panelCh16.TabIndex = 1;
            // 
            // adamLight16
            // 
            this.adamLight16.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight16.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight16.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight16.Location = new System.Drawing.Point(72, 8);
            this.adamLight16.Name = "adamLight16";
            this.adamLight16.Registration = "";
            this.adamLight16.Size = new System.Drawing.Size(24, 24);
            this.adamLight16.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight16.TabIndex = 0;
            this.adamLight16.Value = false;
            // 
            // cbxWDT16
            // 
            this.cbxWDT16.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT16.Name = "cbxWDT16";
            this.cbxWDT16.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT16.TabIndex = 35;
            this.cbxWDT16.Text = "FSV";
            // 
            // btnCh16
            // 
            this.btnCh16.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh16.Location = new System.Drawing.Point(8, 8);
            this.btnCh16.Name = "btnCh16";
            this.btnCh16.Size = new System.Drawing.Size(56, 24);
            this.btnCh16.TabIndex = 17;
            this.btnCh16.Text = "DIO";
            this.btnCh16.UseVisualStyleBackColor = false;
            // 
            // panelCh3
            // 
            this.panelCh3.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh3.Controls.Add(this.adamLight3);
            this.panelCh3.Controls.Add(this.cbxWDT3);
            this.panelCh3.Controls.Add(this.btnCh3);
            this.panelCh3.Location = new System.Drawing.Point(2, 122);
            this.panelCh3.Name = "panelCh3";
            this.panelCh3.Size = new System.Drawing.Size(167, 40);
            this.panelCh3.TabIndex = 18;
            // 
            // adamLight3
            // 
            this.adamLight3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight3.Location = new System.Drawing.Point(72, 8);
            this.adamLight3.Name = "adamLight3";
            this.adamLight3.Registration = "";
            this.adamLight3.Size = new System.Drawing.Size(24, 24);
            this.adamLight3.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight3.TabIndex = 0;
            this.adamLight3.Value = false;
            // 
            // cbxWDT3
            // 
            this.cbxWDT3.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT3.Name = "cbxWDT3";
            this.cbxWDT3.Size = new System.Drawing.Size(61, 24);
            this.cbxWDT3.TabIndex = 22;
            this.cbxWDT3.Text = "FSV";
            // 
            // btnCh3
            // 
            this.btnCh3.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh3.Location = new System.Drawing.Point(8, 8);
            this.btnCh3.Name = "btnCh3";
            this.btnCh3.Size = new System.Drawing.Size(56, 24);
            this.btnCh3.TabIndex = 4;
            this.btnCh3.Text = "DIO";
            this.btnCh3.UseVisualStyleBackColor = false;
            // 
            // panelCh15
            // 
            this.panelCh15.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh15.Controls.Add(this.adamLight15);
            this.panelCh15.Controls.Add(this.cbxWDT15);
            this.panelCh15.Controls.Add(this.btnCh15);
            this.panelCh15.Location = new System.Drawing.Point(354, 122);
            this.panelCh15.Name = "panelCh15";
            this.panelCh15.Size = new System.Drawing.Size(167, 40);
            this.panelCh15.TabIndex = 2;
            // 
            // adamLight15
            // 
            this.adamLight15.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight15.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight15.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight15.Location = new System.Drawing.Point(72, 8);
            this.adamLight15.Name = "adamLight15";
            this.adamLight15.Registration = "";
            this.adamLight15.Size = new System.Drawing.Size(24, 24);
            this.adamLight15.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight15.TabIndex = 0;
            this.adamLight15.Value = false;
            // 
            // cbxWDT15
            // 
            this.cbxWDT15.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT15.Name = "cbxWDT15";
            this.cbxWDT15.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT15.TabIndex = 34;
            this.cbxWDT15.Text = "FSV";
            // 
            // btnCh15
            // 
            this.btnCh15.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh15.Location = new System.Drawing.Point(8, 8);
            this.btnCh15.Name = "btnCh15";
            this.btnCh15.Size = new System.Drawing.Size(56, 24);
            this.btnCh15.TabIndex = 16;
            this.btnCh15.Text = "DIO";
            this.btnCh15.UseVisualStyleBackColor = false;
            // 
            // panelCh4
            // 
            this.panelCh4.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh4.Controls.Add(this.adamLight4);
            this.panelCh4.Controls.Add(this.cbxWDT4);
            this.panelCh4.Controls.Add(this.btnCh4);
            this.panelCh4.Location = new System.Drawing.Point(2, 162);
            this.panelCh4.Name = "panelCh4";
            this.panelCh4.Size = new System.Drawing.Size(167, 40);
            this.panelCh4.TabIndex = 17;
            // 
            // adamLight4
            // 
            this.adamLight4.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight4.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight4.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight4.Location = new System.Drawing.Point(72, 8);
            this.adamLight4.Name = "adamLight4";
            this.adamLight4.Registration = "";
            this.adamLight4.Size = new System.Drawing.Size(24, 24);
            this.adamLight4.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight4.TabIndex = 0;
            this.adamLight4.Value = false;
            // 
            // cbxWDT4
            // 
            this.cbxWDT4.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT4.Name = "cbxWDT4";
            this.cbxWDT4.Size = new System.Drawing.Size(61, 24);
            this.cbxWDT4.TabIndex = 23;
            this.cbxWDT4.Text = "FSV";
            // 
            // btnCh4
            // 
            this.btnCh4.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh4.Location = new System.Drawing.Point(8, 8);
            this.btnCh4.Name = "btnCh4";
            this.btnCh4.Size = new System.Drawing.Size(56, 24);
            this.btnCh4.TabIndex = 5;
            this.btnCh4.Text = "DIO";
            this.btnCh4.UseVisualStyleBackColor = false;
            // 
            // panelCh14
            // 
            this.panelCh14.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh14.Controls.Add(this.adamLight14);
            this.panelCh14.Controls.Add(this.cbxWDT14);
            this.panelCh14.Controls.Add(this.btnCh14);
            this.panelCh14.Location = new System.Drawing.Point(354, 82);
            this.panelCh14.Name = "panelCh14";
            this.panelCh14.Size = new System.Drawing.Size(167, 40);
            this.panelCh14.TabIndex = 3;
            // 
            // adamLight14
            // 
            this.adamLight14.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight14.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight14.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight14.Location = new System.Drawing.Point(72, 8);
            this.adamLight14.Name = "adamLight14";
            this.adamLight14.Registration = "";
            this.adamLight14.Size = new System.Drawing.Size(24, 24);
            this.adamLight14.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight14.TabIndex = 0;
            this.adamLight14.Value = false;
            // 
            // cbxWDT14
            // 
            this.cbxWDT14.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT14.Name = "cbxWDT14";
            this.cbxWDT14.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT14.TabIndex = 33;
            this.cbxWDT14.Text = "FSV";
            // 
            // btnCh14
            // 
            this.btnCh14.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh14.Location = new System.Drawing.Point(8, 8);
            this.btnCh14.Name = "btnCh14";
            this.btnCh14.Size = new System.Drawing.Size(56, 24);
            this.btnCh14.TabIndex = 15;
            this.btnCh14.Text = "DIO";
            this.btnCh14.UseVisualStyleBackColor = false;
            // 
            // panelCh5
            // 
            this.panelCh5.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh5.Controls.Add(this.adamLight5);
            this.panelCh5.Controls.Add(this.cbxWDT5);
            this.panelCh5.Controls.Add(this.btnCh5);
            this.panelCh5.Location = new System.Drawing.Point(2, 202);
            this.panelCh5.Name = "panelCh5";
            this.panelCh5.Size = new System.Drawing.Size(167, 40);
            this.panelCh5.TabIndex = 16;
            // 
            // adamLight5
            // 
            this.adamLight5.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight5.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight5.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight5.Location = new System.Drawing.Point(72, 8);
            this.adamLight5.Name = "adamLight5";
            this.adamLight5.Registration = "";
            this.adamLight5.Size = new System.Drawing.Size(24, 24);
            this.adamLight5.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight5.TabIndex = 0;
            this.adamLight5.Value = false;
            // 
            // cbxWDT5
            // 
            this.cbxWDT5.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT5.Name = "cbxWDT5";
            this.cbxWDT5.Size = new System.Drawing.Size(61, 24);
            this.cbxWDT5.TabIndex = 24;
            this.cbxWDT5.Text = "FSV";
            // 
            // btnCh5
            // 
            this.btnCh5.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh5.Location = new System.Drawing.Point(8, 8);
            this.btnCh5.Name = "btnCh5";
            this.btnCh5.Size = new System.Drawing.Size(56, 24);
            this.btnCh5.TabIndex = 6;
            this.btnCh5.Text = "DIO";
            this.btnCh5.UseVisualStyleBackColor = false;
            // 
            // panelCh13
            // 
            this.panelCh13.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh13.Controls.Add(this.adamLight13);
            this.panelCh13.Controls.Add(this.cbxWDT13);
            this.panelCh13.Controls.Add(this.btnCh13);
            this.panelCh13.Location = new System.Drawing.Point(354, 42);
            this.panelCh13.Name = "panelCh13";
            this.panelCh13.Size = new System.Drawing.Size(167, 40);
            this.panelCh13.TabIndex = 4;
            // 
            // adamLight13
            // 
            this.adamLight13.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight13.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight13.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight13.Location = new System.Drawing.Point(72, 8);
            this.adamLight13.Name = "adamLight13";
            this.adamLight13.Registration = "";
            this.adamLight13.Size = new System.Drawing.Size(24, 24);
            this.adamLight13.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight13.TabIndex = 0;
            this.adamLight13.Value = false;
            // 
            // cbxWDT13
            // 
            this.cbxWDT13.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT13.Name = "cbxWDT13";
            this.cbxWDT13.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT13.TabIndex = 32;
            this.cbxWDT13.Text = "FSV";
            // 
            // btnCh13
            // 
            this.btnCh13.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh13.Location = new System.Drawing.Point(8, 8);
            this.btnCh13.Name = "btnCh13";
            this.btnCh13.Size = new System.Drawing.Size(56, 24);
            this.btnCh13.TabIndex = 14;
            this.btnCh13.Text = "DIO";
            this.btnCh13.UseVisualStyleBackColor = false;
            // 
            // panelCh6
            // 
            this.panelCh6.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh6.Controls.Add(this.adamLight6);
            this.panelCh6.Controls.Add(this.cbxWDT6);
            this.panelCh6.Controls.Add(this.btnCh6);
            this.panelCh6.Location = new System.Drawing.Point(178, 2);
            this.panelCh6.Name = "panelCh6";
            this.panelCh6.Size = new System.Drawing.Size(167, 40);
            this.panelCh6.TabIndex = 15;
            // 
            // adamLight6
            // 
            this.adamLight6.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight6.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight6.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight6.Location = new System.Drawing.Point(72, 8);
            this.adamLight6.Name = "adamLight6";
            this.adamLight6.Registration = "";
            this.adamLight6.Size = new System.Drawing.Size(24, 24);
            this.adamLight6.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight6.TabIndex = 0;
            this.adamLight6.Value = false;
            // 
            // cbxWDT6
            // 
            this.cbxWDT6.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT6.Name = "cbxWDT6";
            this.cbxWDT6.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT6.TabIndex = 25;
            this.cbxWDT6.Text = "FSV";
            // 
            // btnCh6
            // 
            this.btnCh6.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh6.Location = new System.Drawing.Point(8, 8);
            this.btnCh6.Name = "btnCh6";
            this.btnCh6.Size = new System.Drawing.Size(56, 24);
            this.btnCh6.TabIndex = 7;
            this.btnCh6.Text = "DIO";
            this.btnCh6.UseVisualStyleBackColor = false;
            // 
            // panelCh12
            // 
            this.panelCh12.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh12.Controls.Add(this.adamLight12);
            this.panelCh12.Controls.Add(this.cbxWDT12);
            this.panelCh12.Controls.Add(this.btnCh12);
            this.panelCh12.Location = new System.Drawing.Point(354, 2);
            this.panelCh12.Name = "panelCh12";
            this.panelCh12.Size = new System.Drawing.Size(167, 40);
            this.panelCh12.TabIndex = 5;
            // 
            // adamLight12
            // 
            this.adamLight12.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight12.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight12.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight12.Location = new System.Drawing.Point(72, 8);
            this.adamLight12.Name = "adamLight12";
            this.adamLight12.Registration = "";
            this.adamLight12.Size = new System.Drawing.Size(24, 24);
            this.adamLight12.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight12.TabIndex = 0;
            this.adamLight12.Value = false;
            // 
            // cbxWDT12
            // 
            this.cbxWDT12.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT12.Name = "cbxWDT12";
            this.cbxWDT12.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT12.TabIndex = 31;
            this.cbxWDT12.Text = "FSV";
            // 
            // btnCh12
            // 
            this.btnCh12.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh12.Location = new System.Drawing.Point(8, 8);
            this.btnCh12.Name = "btnCh12";
            this.btnCh12.Size = new System.Drawing.Size(56, 24);
            this.btnCh12.TabIndex = 13;
            this.btnCh12.Text = "DIO";
            this.btnCh12.UseVisualStyleBackColor = false;
            // 
            // panelCh7
            // 
            this.panelCh7.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh7.Controls.Add(this.adamLight7);
            this.panelCh7.Controls.Add(this.cbxWDT7);
            this.panelCh7.Controls.Add(this.btnCh7);
            this.panelCh7.Location = new System.Drawing.Point(178, 42);
            this.panelCh7.Name = "panelCh7";
            this.panelCh7.Size = new System.Drawing.Size(167, 40);
            this.panelCh7.TabIndex = 14;
            // 
            // adamLight7
            // 
            this.adamLight7.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight7.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight7.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight7.Location = new System.Drawing.Point(72, 8);
            this.adamLight7.Name = "adamLight7";
            this.adamLight7.Registration = "";
            this.adamLight7.Size = new System.Drawing.Size(24, 24);
            this.adamLight7.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight7.TabIndex = 0;
            this.adamLight7.Value = false;
            // 
            // cbxWDT7
            // 
            this.cbxWDT7.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT7.Name = "cbxWDT7";
            this.cbxWDT7.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT7.TabIndex = 26;
            this.cbxWDT7.Text = "FSV";
            // 
            // btnCh7
            // 
            this.btnCh7.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh7.Location = new System.Drawing.Point(8, 8);
            this.btnCh7.Name = "btnCh7";
            this.btnCh7.Size = new System.Drawing.Size(56, 24);
            this.btnCh7.TabIndex = 8;
            this.btnCh7.Text = "DIO";
            this.btnCh7.UseVisualStyleBackColor = false;
            // 
            // panelCh10
            // 
            this.panelCh10.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh10.Controls.Add(this.adamLight10);
            this.panelCh10.Controls.Add(this.cbxWDT10);
            this.panelCh10.Controls.Add(this.btnCh10);
            this.panelCh10.Location = new System.Drawing.Point(178, 162);
            this.panelCh10.Name = "panelCh10";
            this.panelCh10.Size = new System.Drawing.Size(167, 40);
            this.panelCh10.TabIndex = 13;
            // 
            // adamLight10
            // 
            this.adamLight10.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight10.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight10.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight10.Location = new System.Drawing.Point(72, 8);
            this.adamLight10.Name = "adamLight10";
            this.adamLight10.Registration = "";
            this.adamLight10.Size = new System.Drawing.Size(24, 24);
            this.adamLight10.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight10.TabIndex = 0;
            this.adamLight10.Value = false;
            // 
            // cbxWDT10
            // 
            this.cbxWDT10.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT10.Name = "cbxWDT10";
            this.cbxWDT10.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT10.TabIndex = 29;
            this.cbxWDT10.Text = "FSV";
            // 
            // btnCh10
            // 
            this.btnCh10.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh10.Location = new System.Drawing.Point(8, 8);
            this.btnCh10.Name = "btnCh10";
            this.btnCh10.Size = new System.Drawing.Size(56, 24);
            this.btnCh10.TabIndex = 11;
            this.btnCh10.Text = "DIO";
            this.btnCh10.UseVisualStyleBackColor = false;
            // 
            // panelCh8
            // 
            this.panelCh8.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh8.Controls.Add(this.adamLight8);
            this.panelCh8.Controls.Add(this.cbxWDT8);
            this.panelCh8.Controls.Add(this.btnCh8);
            this.panelCh8.Location = new System.Drawing.Point(178, 82);
            this.panelCh8.Name = "panelCh8";
            this.panelCh8.Size = new System.Drawing.Size(167, 40);
            this.panelCh8.TabIndex = 12;
            // 
            // adamLight8
            // 
            this.adamLight8.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight8.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight8.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight8.Location = new System.Drawing.Point(72, 8);
            this.adamLight8.Name = "adamLight8";
            this.adamLight8.Registration = "";
            this.adamLight8.Size = new System.Drawing.Size(24, 24);
            this.adamLight8.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight8.TabIndex = 0;
            this.adamLight8.Value = false;
            // 
            // cbxWDT8
            // 
            this.cbxWDT8.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT8.Name = "cbxWDT8";
            this.cbxWDT8.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT8.TabIndex = 27;
            this.cbxWDT8.Text = "FSV";
            // 
            // btnCh8
            // 
            this.btnCh8.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh8.Location = new System.Drawing.Point(8, 8);
            this.btnCh8.Name = "btnCh8";
            this.btnCh8.Size = new System.Drawing.Size(56, 24);
            this.btnCh8.TabIndex = 9;
            this.btnCh8.Text = "DIO";
            this.btnCh8.UseVisualStyleBackColor = false;
            // 
            // panelCh11
            // 
            this.panelCh11.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh11.Controls.Add(this.adamLight11);
            this.panelCh11.Controls.Add(this.cbxWDT11);
            this.panelCh11.Controls.Add(this.btnCh11);
            this.panelCh11.Location = new System.Drawing.Point(178, 202);
            this.panelCh11.Name = "panelCh11";
            this.panelCh11.Size = new System.Drawing.Size(167, 40);
            this.panelCh11.TabIndex = 10;
            // 
            // adamLight11
            // 
            this.adamLight11.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight11.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight11.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight11.Location = new System.Drawing.Point(72, 8);
            this.adamLight11.Name = "adamLight11";
            this.adamLight11.Registration = "";
            this.adamLight11.Size = new System.Drawing.Size(24, 24);
            this.adamLight11.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight11.TabIndex = 0;
            this.adamLight11.Value = false;
            // 
            // cbxWDT11
            // 
            this.cbxWDT11.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT11.Name = "cbxWDT11";
            this.cbxWDT11.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT11.TabIndex = 30;
            this.cbxWDT11.Text = "FSV";
            // 
            // btnCh11
            // 
            this.btnCh11.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh11.Location = new System.Drawing.Point(8, 8);
            this.btnCh11.Name = "btnCh11";
            this.btnCh11.Size = new System.Drawing.Size(56, 24);
            this.btnCh11.TabIndex = 12;
            this.btnCh11.Text = "DIO";
            this.btnCh11.UseVisualStyleBackColor = false;
            // 
            // panelCh9
            // 
            this.panelCh9.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCh9.Controls.Add(this.adamLight9);
            this.panelCh9.Controls.Add(this.cbxWDT9);
            this.panelCh9.Controls.Add(this.btnCh9);
            this.panelCh9.Location = new System.Drawing.Point(178, 122);
            this.panelCh9.Name = "panelCh9";
            this.panelCh9.Size = new System.Drawing.Size(167, 40);
            this.panelCh9.TabIndex = 11;
            // 
            // adamLight9
            // 
            this.adamLight9.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight9.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight9.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight9.Location = new System.Drawing.Point(72, 8);
            this.adamLight9.Name = "adamLight9";
            this.adamLight9.Registration = "";
            this.adamLight9.Size = new System.Drawing.Size(24, 24);
            this.adamLight9.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight9.TabIndex = 0;
            this.adamLight9.Value = false;
            // 
            // cbxWDT9
            // 
            this.cbxWDT9.Location = new System.Drawing.Point(104, 8);
            this.cbxWDT9.Name = "cbxWDT9";
            this.cbxWDT9.Size = new System.Drawing.Size(60, 24);
            this.cbxWDT9.TabIndex = 28;
            this.cbxWDT9.Text = "FSV";
            // 
            // btnCh9
            // 
            this.btnCh9.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh9.Location = new System.Drawing.Point(8, 8);
            this.btnCh9.Name = "btnCh9";
            this.btnCh9.Size = new System.Drawing.Size(56, 24);
            this.btnCh9.TabIndex = 10;
            this.btnCh9.Text = "DIO";
            this.btnCh9.UseVisualStyleBackColor = false;
            // 
            // groupBoxRelay
            // 
            this.groupBoxRelay.Controls.Add(this.panelRelayValue);
            this.groupBoxRelay.Location = new System.Drawing.Point(3, 284);
            this.groupBoxRelay.Name = "groupBoxRelay";
            this.groupBoxRelay.Size = new System.Drawing.Size(534, 287);
            this.groupBoxRelay.TabIndex = 45;
            this.groupBoxRelay.TabStop = false;
            this.groupBoxRelay.Text = "Relay Status";
            this.groupBoxRelay.Visible = false;
            // 
            // panelRelayValue
            // 
            this.panelRelayValue.AutoScroll = true;
            this.panelRelayValue.Controls.Add(this.panelRelay0);
            this.panelRelayValue.Controls.Add(this.panelRelay2);
            this.panelRelayValue.Controls.Add(this.panelRelay17);
            this.panelRelayValue.Controls.Add(this.panelRelay1);
            this.panelRelayValue.Controls.Add(this.panelRelay16);
            this.panelRelayValue.Controls.Add(this.panelRelay3);
            this.panelRelayValue.Controls.Add(this.panelRelay15);
            this.panelRelayValue.Controls.Add(this.panelRelay4);
            this.panelRelayValue.Controls.Add(this.panelRelay14);
            this.panelRelayValue.Controls.Add(this.panelRelay5);
            this.panelRelayValue.Controls.Add(this.panelRelay13);
            this.panelRelayValue.Controls.Add(this.panelRelay6);
            this.panelRelayValue.Controls.Add(this.panelRelay12);
            this.panelRelayValue.Controls.Add(this.panelRelay7);
            this.panelRelayValue.Controls.Add(this.panelRelay10);
            this.panelRelayValue.Controls.Add(this.panelRelay8);
            this.panelRelayValue.Controls.Add(this.panelRelay11);
            this.panelRelayValue.Controls.Add(this.panelRelay9);
            this.panelRelayValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRelayValue.Location = new System.Drawing.Point(3, 18);
            this.panelRelayValue.Name = "panelRelayValue";
            this.panelRelayValue.Size = new System.Drawing.Size(528, 266);
            this.panelRelayValue.TabIndex = 40;
            // 
            // panelRelay0
            // 
            this.panelRelay0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay0.Controls.Add(this.adamLightRelay0);
            this.panelRelay0.Controls.Add(this.checkBoxFsvRelay0);
            this.panelRelay0.Controls.Add(this.btnChRelay0);
            this.panelRelay0.Location = new System.Drawing.Point(2, 2);
            this.panelRelay0.Name = "panelRelay0";
            this.panelRelay0.Size = new System.Drawing.Size(167, 40);
            this.panelRelay0.TabIndex = 20;
            // 
            // adamLightRelay0
            // 
            this.adamLightRelay0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay0.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay0.Name = "adamLightRelay0";
            this.adamLightRelay0.Registration = "";
            this.adamLightRelay0.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay0.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay0.TabIndex = 0;
            this.adamLightRelay0.Value = false;
            // 
            // checkBoxFsvRelay0
            // 
            this.checkBoxFsvRelay0.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay0.Name = "checkBoxFsvRelay0";
            this.checkBoxFsvRelay0.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvRelay0.TabIndex = 19;
            this.checkBoxFsvRelay0.Text = "FSV";
            // 
            // btnChRelay0
            // 
            this.btnChRelay0.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay0.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay0.Name = "btnChRelay0";
            this.btnChRelay0.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay0.TabIndex = 1;
            this.btnChRelay0.Text = "Relay";
            this.btnChRelay0.UseVisualStyleBackColor = false;
            // 
            // panelRelay2
            // 
            this.panelRelay2.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay2.Controls.Add(this.adamLightRelay2);
            this.panelRelay2.Controls.Add(this.checkBoxFsvRelay2);
            this.panelRelay2.Controls.Add(this.btnChRelay2);
            this.panelRelay2.Location = new System.Drawing.Point(2, 82);
            this.panelRelay2.Name = "panelRelay2";
            this.panelRelay2.Size = new System.Drawing.Size(167, 40);
            this.panelRelay2.TabIndex = 21;
            // 
            // adamLightRelay2
            // 
            this.adamLightRelay2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay2.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay2.Name = "adamLightRelay2";
            this.adamLightRelay2.Registration = "";
            this.adamLightRelay2.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay2.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay2.TabIndex = 0;
            this.adamLightRelay2.Value = false;
            // 
            // checkBoxFsvRelay2
            // 
            this.checkBoxFsvRelay2.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay2.Name = "checkBoxFsvRelay2";
            this.checkBoxFsvRelay2.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvRelay2.TabIndex = 21;
            this.checkBoxFsvRelay2.Text = "FSV";
            // 
            // btnChRelay2
            // 
            this.btnChRelay2.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay2.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay2.Name = "btnChRelay2";
            this.btnChRelay2.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay2.TabIndex = 3;
            this.btnChRelay2.Text = "Relay";
            this.btnChRelay2.UseVisualStyleBackColor = false;
            // 
            // panelRelay17
            // 
            this.panelRelay17.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay17.Controls.Add(this.adamLightRelay17);
            this.panelRelay17.Controls.Add(this.checkBoxFsvRelay17);
            this.panelRelay17.Controls.Add(this.btnChRelay17);
            this.panelRelay17.Location = new System.Drawing.Point(354, 202);
            this.panelRelay17.Name = "panelRelay17";
            this.panelRelay17.Size = new System.Drawing.Size(167, 40);
            this.panelRelay17.TabIndex = 0;
            // 
            // adamLightRelay17
            // 
            this.adamLightRelay17.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay17.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay17.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay17.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay17.Name = "adamLightRelay17";
            this.adamLightRelay17.Registration = "";
            this.adamLightRelay17.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay17.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay17.TabIndex = 0;
            this.adamLightRelay17.Value = false;
            // 
            // checkBoxFsvRelay17
            // 
            this.checkBoxFsvRelay17.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay17.Name = "checkBoxFsvRelay17";
            this.checkBoxFsvRelay17.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay17.TabIndex = 36;
            this.checkBoxFsvRelay17.Text = "FSV";
            // 
            // btnChRelay17
            // 
            this.btnChRelay17.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay17.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay17.Name = "btnChRelay17";
            this.btnChRelay17.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay17.TabIndex = 18;
            this.btnChRelay17.Text = "Relay";
            this.btnChRelay17.UseVisualStyleBackColor = false;
            // 
            // panelRelay1
            // 
            this.panelRelay1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay1.Controls.Add(this.adamLightRelay1);
            this.panelRelay1.Controls.Add(this.checkBoxFsvRelay1);
            this.panelRelay1.Controls.Add(this.btnChRelay1);
            this.panelRelay1.Location = new System.Drawing.Point(2, 42);
            this.panelRelay1.Name = "panelRelay1";
            this.panelRelay1.Size = new System.Drawing.Size(167, 40);
            this.panelRelay1.TabIndex = 19;
            // 
            // adamLightRelay1
            // 
            this.adamLightRelay1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay1.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay1.Name = "adamLightRelay1";
            this.adamLightRelay1.Registration = "";
            this.adamLightRelay1.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay1.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay1.TabIndex = 0;
            this.adamLightRelay1.Value = false;
            // 
            // checkBoxFsvRelay1
            // 
            this.checkBoxFsvRelay1.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay1.Name = "checkBoxFsvRelay1";
            this.checkBoxFsvRelay1.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvRelay1.TabIndex = 20;
            this.checkBoxFsvRelay1.Text = "FSV";
            // 
            // btnChRelay1
            // 
            this.btnChRelay1.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay1.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay1.Name = "btnChRelay1";
            this.btnChRelay1.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay1.TabIndex = 2;
            this.btnChRelay1.Text = "Relay";
            this.btnChRelay1.UseVisualStyleBackColor = false;
            // 
            // panelRelay16
            // 
            this.panelRelay16.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay16.Controls.Add(this.adamLightRelay16);
            this.panelRelay16.Controls.Add(this.checkBoxFsvRelay16);
            this.panelRelay16.Controls.Add(this.btnChRelay16);
            this.panelRelay16.Location = new System.Drawing.Point(354, 162);
            this.panelRelay16.Name = "panelRelay16";
            this.panelRelay16.Size = new System.Drawing.Size(167, 40);
            this.panelRelay16.TabIndex = 1;
            // 
            // adamLightRelay16
            // 
            this.adamLightRelay16.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay16.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay16.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay16.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay16.Name = "adamLightRelay16";
            this.adamLightRelay16.Registration = "";
            this.adamLightRelay16.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay16.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay16.TabIndex = 0;
            this.adamLightRelay16.Value = false;
            // 
            // checkBoxFsvRelay16
            // 
            this.checkBoxFsvRelay16.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay16.Name = "checkBoxFsvRelay16";
            this.checkBoxFsvRelay16.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay16.TabIndex = 35;
            this.checkBoxFsvRelay16.Text = "FSV";
            // 
            // btnChRelay16
            // 
            this.btnChRelay16.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay16.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay16.Name = "btnChRelay16";
            this.btnChRelay16.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay16.TabIndex = 17;
            this.btnChRelay16.Text = "Relay";
            this.btnChRelay16.UseVisualStyleBackColor = false;
            // 
            // panelRelay3
            // 
            this.panelRelay3.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay3.Controls.Add(this.adamLightRelay3);
            this.panelRelay3.Controls.Add(this.checkBoxFsvRelay3);
            this.panelRelay3.Controls.Add(this.btnChRelay3);
            this.panelRelay3.Location = new System.Drawing.Point(2, 122);
            this.panelRelay3.Name = "panelRelay3";
            this.panelRelay3.Size = new System.Drawing.Size(167, 40);
            this.panelRelay3.TabIndex = 18;
            // 
            // adamLightRelay3
            // 
            this.adamLightRelay3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay3.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay3.Name = "adamLightRelay3";
            this.adamLightRelay3.Registration = "";
            this.adamLightRelay3.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay3.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay3.TabIndex = 0;
            this.adamLightRelay3.Value = false;
            // 
            // checkBoxFsvRelay3
            // 
            this.checkBoxFsvRelay3.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay3.Name = "checkBoxFsvRelay3";
            this.checkBoxFsvRelay3.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvRelay3.TabIndex = 22;
            this.checkBoxFsvRelay3.Text = "FSV";
            // 
            // btnChRelay3
            // 
            this.btnChRelay3.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay3.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay3.Name = "btnChRelay3";
            this.btnChRelay3.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay3.TabIndex = 4;
            this.btnChRelay3.Text = "Relay";
            this.btnChRelay3.UseVisualStyleBackColor = false;
            // 
            // panelRelay15
            // 
            this.panelRelay15.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay15.Controls.Add(this.adamLightRelay15);
            this.panelRelay15.Controls.Add(this.checkBoxFsvRelay15);
            this.panelRelay15.Controls.Add(this.btnChRelay15);
            this.panelRelay15.Location = new System.Drawing.Point(354, 122);
            this.panelRelay15.Name = "panelRelay15";
            this.panelRelay15.Size = new System.Drawing.Size(167, 40);
            this.panelRelay15.TabIndex = 2;
            // 
            // adamLightRelay15
            // 
            this.adamLightRelay15.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay15.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay15.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay15.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay15.Name = "adamLightRelay15";
            this.adamLightRelay15.Registration = "";
            this.adamLightRelay15.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay15.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay15.TabIndex = 0;
            this.adamLightRelay15.Value = false;
            // 
            // checkBoxFsvRelay15
            // 
            this.checkBoxFsvRelay15.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay15.Name = "checkBoxFsvRelay15";
            this.checkBoxFsvRelay15.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay15.TabIndex = 34;
            this.checkBoxFsvRelay15.Text = "FSV";
            // 
            // btnChRelay15
            // 
            this.btnChRelay15.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay15.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay15.Name = "btnChRelay15";
            this.btnChRelay15.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay15.TabIndex = 16;
            this.btnChRelay15.Text = "Relay";
            this.btnChRelay15.UseVisualStyleBackColor = false;
            // 
            // panelRelay4
            // 
            this.panelRelay4.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay4.Controls.Add(this.adamLightRelay4);
            this.panelRelay4.Controls.Add(this.checkBoxFsvRelay4);
            this.panelRelay4.Controls.Add(this.btnChRelay4);
            this.panelRelay4.Location = new System.Drawing.Point(2, 162);
            this.panelRelay4.Name = "panelRelay4";
            this.panelRelay4.Size = new System.Drawing.Size(167, 40);
            this.panelRelay4.TabIndex = 17;
            // 
            // adamLightRelay4
            // 
            this.adamLightRelay4.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay4.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay4.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay4.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay4.Name = "adamLightRelay4";
            this.adamLightRelay4.Registration = "";
            this.adamLightRelay4.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay4.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay4.TabIndex = 0;
            this.adamLightRelay4.Value = false;
            // 
            // checkBoxFsvRelay4
            // 
            this.checkBoxFsvRelay4.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay4.Name = "checkBoxFsvRelay4";
            this.checkBoxFsvRelay4.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvRelay4.TabIndex = 23;
            this.checkBoxFsvRelay4.Text = "FSV";
            // 
            // btnChRelay4
            // 
            this.btnChRelay4.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay4.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay4.Name = "btnChRelay4";
            this.btnChRelay4.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay4.TabIndex = 5;
            this.btnChRelay4.Text = "Relay";
            this.btnChRelay4.UseVisualStyleBackColor = false;
            // 
            // panelRelay14
            // 
            this.panelRelay14.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay14.Controls.Add(this.adamLightRelay14);
            this.panelRelay14.Controls.Add(this.checkBoxFsvRelay14);
            this.panelRelay14.Controls.Add(this.btnChRelay14);
            this.panelRelay14.Location = new System.Drawing.Point(354, 82);
            this.panelRelay14.Name = "panelRelay14";
            this.panelRelay14.Size = new System.Drawing.Size(167, 40);
            this.panelRelay14.TabIndex = 3;
            // 
            // adamLightRelay14
            // 
            this.adamLightRelay14.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay14.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay14.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay14.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay14.Name = "adamLightRelay14";
            this.adamLightRelay14.Registration = "";
            this.adamLightRelay14.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay14.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay14.TabIndex = 0;
            this.adamLightRelay14.Value = false;
            // 
            // checkBoxFsvRelay14
            // 
            this.checkBoxFsvRelay14.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay14.Name = "checkBoxFsvRelay14";
            this.checkBoxFsvRelay14.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay14.TabIndex = 33;
            this.checkBoxFsvRelay14.Text = "FSV";
            // 
            // btnChRelay14
            // 
            this.btnChRelay14.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay14.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay14.Name = "btnChRelay14";
            this.btnChRelay14.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay14.TabIndex = 15;
            this.btnChRelay14.Text = "Relay";
            this.btnChRelay14.UseVisualStyleBackColor = false;
            // 
            // panelRelay5
            // 
            this.panelRelay5.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay5.Controls.Add(this.adamLightRelay5);
            this.panelRelay5.Controls.Add(this.checkBoxFsvRelay5);
            this.panelRelay5.Controls.Add(this.btnChRelay5);
            this.panelRelay5.Location = new System.Drawing.Point(2, 202);
            this.panelRelay5.Name = "panelRelay5";
            this.panelRelay5.Size = new System.Drawing.Size(167, 40);
            this.panelRelay5.TabIndex = 16;
            // 
            // adamLightRelay5
            // 
            this.adamLightRelay5.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay5.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay5.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay5.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay5.Name = "adamLightRelay5";
            this.adamLightRelay5.Registration = "";
            this.adamLightRelay5.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay5.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay5.TabIndex = 0;
            this.adamLightRelay5.Value = false;
            // 
            // checkBoxFsvRelay5
            // 
            this.checkBoxFsvRelay5.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay5.Name = "checkBoxFsvRelay5";
            this.checkBoxFsvRelay5.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvRelay5.TabIndex = 24;
            this.checkBoxFsvRelay5.Text = "FSV";
            // 
            // btnChRelay5
            // 
            this.btnChRelay5.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay5.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay5.Name = "btnChRelay5";
            this.btnChRelay5.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay5.TabIndex = 6;
            this.btnChRelay5.Text = "Relay";
            this.btnChRelay5.UseVisualStyleBackColor = false;
            // 
            // panelRelay13
            // 
            this.panelRelay13.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay13.Controls.Add(this.adamLightRelay13);
            this.panelRelay13.Controls.Add(this.checkBoxFsvRelay13);
            this.panelRelay13.Controls.Add(this.btnChRelay13);
            this.panelRelay13.Location = new System.Drawing.Point(354, 42);
            this.panelRelay13.Name = "panelRelay13";
            this.panelRelay13.Size = new System.Drawing.Size(167, 40);
            this.panelRelay13.TabIndex = 4;
            // 
            // adamLightRelay13
            // 
            this.adamLightRelay13.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay13.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay13.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay13.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay13.Name = "adamLightRelay13";
            this.adamLightRelay13.Registration = "";
            this.adamLightRelay13.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay13.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay13.TabIndex = 0;
            this.adamLightRelay13.Value = false;
            // 
            // checkBoxFsvRelay13
            // 
            this.checkBoxFsvRelay13.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay13.Name = "checkBoxFsvRelay13";
            this.checkBoxFsvRelay13.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay13.TabIndex = 32;
            this.checkBoxFsvRelay13.Text = "FSV";
            // 
            // btnChRelay13
            // 
            this.btnChRelay13.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay13.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay13.Name = "btnChRelay13";
            this.btnChRelay13.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay13.TabIndex = 14;
            this.btnChRelay13.Text = "Relay";
            this.btnChRelay13.UseVisualStyleBackColor = false;
            // 
            // panelRelay6
            // 
            this.panelRelay6.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay6.Controls.Add(this.adamLightRelay6);
            this.panelRelay6.Controls.Add(this.checkBoxFsvRelay6);
            this.panelRelay6.Controls.Add(this.btnChRelay6);
            this.panelRelay6.Location = new System.Drawing.Point(178, 2);
            this.panelRelay6.Name = "panelRelay6";
            this.panelRelay6.Size = new System.Drawing.Size(167, 40);
            this.panelRelay6.TabIndex = 15;
            // 
            // adamLightRelay6
            // 
            this.adamLightRelay6.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay6.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay6.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay6.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay6.Name = "adamLightRelay6";
            this.adamLightRelay6.Registration = "";
            this.adamLightRelay6.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay6.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay6.TabIndex = 0;
            this.adamLightRelay6.Value = false;
            // 
            // checkBoxFsvRelay6
            // 
            this.checkBoxFsvRelay6.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay6.Name = "checkBoxFsvRelay6";
            this.checkBoxFsvRelay6.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay6.TabIndex = 25;
            this.checkBoxFsvRelay6.Text = "FSV";
            // 
            // btnChRelay6
            // 
            this.btnChRelay6.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay6.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay6.Name = "btnChRelay6";
            this.btnChRelay6.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay6.TabIndex = 7;
            this.btnChRelay6.Text = "Relay";
            this.btnChRelay6.UseVisualStyleBackColor = false;
            // 
            // panelRelay12
            // 
            this.panelRelay12.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay12.Controls.Add(this.adamLightRelay12);
            this.panelRelay12.Controls.Add(this.checkBoxFsvRelay12);
            this.panelRelay12.Controls.Add(this.btnChRelay12);
            this.panelRelay12.Location = new System.Drawing.Point(354, 2);
            this.panelRelay12.Name = "panelRelay12";
            this.panelRelay12.Size = new System.Drawing.Size(167, 40);
            this.panelRelay12.TabIndex = 5;
            // 
            // adamLightRelay12
            // 
            this.adamLightRelay12.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay12.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay12.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay12.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay12.Name = "adamLightRelay12";
            this.adamLightRelay12.Registration = "";
            this.adamLightRelay12.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay12.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay12.TabIndex = 0;
            this.adamLightRelay12.Value = false;
            // 
            // checkBoxFsvRelay12
            // 
            this.checkBoxFsvRelay12.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay12.Name = "checkBoxFsvRelay12";
            this.checkBoxFsvRelay12.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay12.TabIndex = 31;
            this.checkBoxFsvRelay12.Text = "FSV";
            // 
            // btnChRelay12
            // 
            this.btnChRelay12.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay12.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay12.Name = "btnChRelay12";
            this.btnChRelay12.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay12.TabIndex = 13;
            this.btnChRelay12.Text = "Relay";
            this.btnChRelay12.UseVisualStyleBackColor = false;
            // 
            // panelRelay7
            // 
            this.panelRelay7.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay7.Controls.Add(this.adamLightRelay7);
            this.panelRelay7.Controls.Add(this.checkBoxFsvRelay7);
            this.panelRelay7.Controls.Add(this.btnChRelay7);
            this.panelRelay7.Location = new System.Drawing.Point(178, 42);
            this.panelRelay7.Name = "panelRelay7";
            this.panelRelay7.Size = new System.Drawing.Size(167, 40);
            this.panelRelay7.TabIndex = 14;
            // 
            // adamLightRelay7
            // 
            this.adamLightRelay7.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay7.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay7.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay7.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay7.Name = "adamLightRelay7";
            this.adamLightRelay7.Registration = "";
            this.adamLightRelay7.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay7.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay7.TabIndex = 0;
            this.adamLightRelay7.Value = false;
            // 
            // checkBoxFsvRelay7
            // 
            this.checkBoxFsvRelay7.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay7.Name = "checkBoxFsvRelay7";
            this.checkBoxFsvRelay7.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay7.TabIndex = 26;
            this.checkBoxFsvRelay7.Text = "FSV";
            // 
            // btnChRelay7
            // 
            this.btnChRelay7.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay7.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay7.Name = "btnChRelay7";
            this.btnChRelay7.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay7.TabIndex = 8;
            this.btnChRelay7.Text = "Relay";
            this.btnChRelay7.UseVisualStyleBackColor = false;
            // 
            // panelRelay10
            // 
            this.panelRelay10.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay10.Controls.Add(this.adamLightRelay10);
            this.panelRelay10.Controls.Add(this.checkBoxFsvRelay10);
            this.panelRelay10.Controls.Add(this.btnChRelay10);
            this.panelRelay10.Location = new System.Drawing.Point(178, 162);
            this.panelRelay10.Name = "panelRelay10";
            this.panelRelay10.Size = new System.Drawing.Size(167, 40);
            this.panelRelay10.TabIndex = 13;
            // 
            // adamLightRelay10
            // 
            this.adamLightRelay10.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay10.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay10.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay10.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay10.Name = "adamLightRelay10";
            this.adamLightRelay10.Registration = "";
            this.adamLightRelay10.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay10.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay10.TabIndex = 0;
            this.adamLightRelay10.Value = false;
            // 
            // checkBoxFsvRelay10
            // 
            this.checkBoxFsvRelay10.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay10.Name = "checkBoxFsvRelay10";
            this.checkBoxFsvRelay10.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay10.TabIndex = 29;
            this.checkBoxFsvRelay10.Text = "FSV";
            // 
            // btnChRelay10
            // 
            this.btnChRelay10.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay10.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay10.Name = "btnChRelay10";
            this.btnChRelay10.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay10.TabIndex = 11;
            this.btnChRelay10.Text = "Relay";
            this.btnChRelay10.UseVisualStyleBackColor = false;
            // 
            // panelRelay8
            // 
            this.panelRelay8.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay8.Controls.Add(this.adamLightRelay8);
            this.panelRelay8.Controls.Add(this.checkBoxFsvRelay8);
            this.panelRelay8.Controls.Add(this.btnChRelay8);
            this.panelRelay8.Location = new System.Drawing.Point(178, 82);
            this.panelRelay8.Name = "panelRelay8";
            this.panelRelay8.Size = new System.Drawing.Size(167, 40);
            this.panelRelay8.TabIndex = 12;
            // 
            // adamLightRelay8
            // 
            this.adamLightRelay8.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay8.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay8.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay8.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay8.Name = "adamLightRelay8";
            this.adamLightRelay8.Registration = "";
            this.adamLightRelay8.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay8.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay8.TabIndex = 0;
            this.adamLightRelay8.Value = false;
            // 
            // checkBoxFsvRelay8
            // 
            this.checkBoxFsvRelay8.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay8.Name = "checkBoxFsvRelay8";
            this.checkBoxFsvRelay8.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay8.TabIndex = 27;
            this.checkBoxFsvRelay8.Text = "FSV";
            // 
            // btnChRelay8
            // 
            this.btnChRelay8.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay8.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay8.Name = "btnChRelay8";
            this.btnChRelay8.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay8.TabIndex = 9;
            this.btnChRelay8.Text = "Relay";
            this.btnChRelay8.UseVisualStyleBackColor = false;
            // 
            // panelRelay11
            // 
            this.panelRelay11.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay11.Controls.Add(this.adamLightRelay11);
            this.panelRelay11.Controls.Add(this.checkBoxFsvRelay11);
            this.panelRelay11.Controls.Add(this.btnChRelay11);
            this.panelRelay11.Location = new System.Drawing.Point(178, 202);
            this.panelRelay11.Name = "panelRelay11";
            this.panelRelay11.Size = new System.Drawing.Size(167, 40);
            this.panelRelay11.TabIndex = 10;
            // 
            // adamLightRelay11
            // 
            this.adamLightRelay11.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay11.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay11.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay11.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay11.Name = "adamLightRelay11";
            this.adamLightRelay11.Registration = "";
            this.adamLightRelay11.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay11.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay11.TabIndex = 0;
            this.adamLightRelay11.Value = false;
            // 
            // checkBoxFsvRelay11
            // 
            this.checkBoxFsvRelay11.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay11.Name = "checkBoxFsvRelay11";
            this.checkBoxFsvRelay11.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay11.TabIndex = 30;
            this.checkBoxFsvRelay11.Text = "FSV";
            // 
            // btnChRelay11
            // 
            this.btnChRelay11.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay11.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay11.Name = "btnChRelay11";
            this.btnChRelay11.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay11.TabIndex = 12;
            this.btnChRelay11.Text = "Relay";
            this.btnChRelay11.UseVisualStyleBackColor = false;
            // 
            // panelRelay9
            // 
            this.panelRelay9.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRelay9.Controls.Add(this.adamLightRelay9);
            this.panelRelay9.Controls.Add(this.checkBoxFsvRelay9);
            this.panelRelay9.Controls.Add(this.btnChRelay9);
            this.panelRelay9.Location = new System.Drawing.Point(178, 122);
            this.panelRelay9.Name = "panelRelay9";
            this.panelRelay9.Size = new System.Drawing.Size(167, 40);
            this.panelRelay9.TabIndex = 11;
            // 
            // adamLightRelay9
            // 
            this.adamLightRelay9.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightRelay9.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightRelay9.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightRelay9.Location = new System.Drawing.Point(72, 8);
            this.adamLightRelay9.Name = "adamLightRelay9";
            this.adamLightRelay9.Registration = "";
            this.adamLightRelay9.Size = new System.Drawing.Size(24, 24);
            this.adamLightRelay9.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightRelay9.TabIndex = 0;
            this.adamLightRelay9.Value = false;
            // 
            // checkBoxFsvRelay9
            // 
            this.checkBoxFsvRelay9.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvRelay9.Name = "checkBoxFsvRelay9";
            this.checkBoxFsvRelay9.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvRelay9.TabIndex = 28;
            this.checkBoxFsvRelay9.Text = "FSV";
            // 
            // btnChRelay9
            // 
            this.btnChRelay9.BackColor = System.Drawing.SystemColors.Control;
            this.btnChRelay9.Location = new System.Drawing.Point(8, 8);
            this.btnChRelay9.Name = "btnChRelay9";
            this.btnChRelay9.Size = new System.Drawing.Size(56, 24);
            this.btnChRelay9.TabIndex = 10;
            this.btnChRelay9.Text = "Relay";
            this.btnChRelay9.UseVisualStyleBackColor = false;
            // 
            // groupBoxDo
            // 
            this.groupBoxDo.Controls.Add(this.panelDOValue);
            this.groupBoxDo.Location = new System.Drawing.Point(3, 577);
            this.groupBoxDo.Name = "groupBoxDo";
            this.groupBoxDo.Size = new System.Drawing.Size(534, 288);
            this.groupBoxDo.TabIndex = 46;
            this.groupBoxDo.TabStop = false;
            this.groupBoxDo.Text = "DO Status";
            this.groupBoxDo.Visible = false;
            // 
            // panelDOValue
            // 
            this.panelDOValue.AutoScroll = true;
            this.panelDOValue.Controls.Add(this.panelDo0);
            this.panelDOValue.Controls.Add(this.panelDo2);
            this.panelDOValue.Controls.Add(this.panelDo17);
            this.panelDOValue.Controls.Add(this.panelDo1);
            this.panelDOValue.Controls.Add(this.panelDo16);
            this.panelDOValue.Controls.Add(this.panelDo3);
            this.panelDOValue.Controls.Add(this.panelDo15);
            this.panelDOValue.Controls.Add(this.panelDo4);
            this.panelDOValue.Controls.Add(this.panelDo14);
            this.panelDOValue.Controls.Add(this.panelDo5);
            this.panelDOValue.Controls.Add(this.panelDo13);
            this.panelDOValue.Controls.Add(this.panelDo6);
            this.panelDOValue.Controls.Add(this.panelDo12);
            this.panelDOValue.Controls.Add(this.panelDo7);
            this.panelDOValue.Controls.Add(this.panelDo10);
            this.panelDOValue.Controls.Add(this.panelDo8);
            this.panelDOValue.Controls.Add(this.panelDo11);
            this.panelDOValue.Controls.Add(this.panelDo9);
            this.panelDOValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDOValue.Location = new System.Drawing.Point(3, 18);
            this.panelDOValue.Name = "panelDOValue";
            this.panelDOValue.Size = new System.Drawing.Size(528, 267);
            this.panelDOValue.TabIndex = 40;
            // 
            // panelDo0
            // 
            this.panelDo0.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo0.Controls.Add(this.adamLightDo0);
            this.panelDo0.Controls.Add(this.checkBoxFsvDo0);
            this.panelDo0.Controls.Add(this.btnChDo0);
            this.panelDo0.Location = new System.Drawing.Point(2, 2);
            this.panelDo0.Name = "panelDo0";
            this.panelDo0.Size = new System.Drawing.Size(167, 40);
            this.panelDo0.TabIndex = 20;
            // 
            // adamLightDo0
            // 
            this.adamLightDo0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo0.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo0.Name = "adamLightDo0";
            this.adamLightDo0.Registration = "";
            this.adamLightDo0.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo0.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo0.TabIndex = 0;
            this.adamLightDo0.Value = false;
            // 
            // checkBoxFsvDo0
            // 
            this.checkBoxFsvDo0.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo0.Name = "checkBoxFsvDo0";
            this.checkBoxFsvDo0.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvDo0.TabIndex = 19;
            this.checkBoxFsvDo0.Text = "FSV";
            // 
            // btnChDo0
            // 
            this.btnChDo0.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo0.Location = new System.Drawing.Point(8, 8);
            this.btnChDo0.Name = "btnChDo0";
            this.btnChDo0.Size = new System.Drawing.Size(56, 24);
            this.btnChDo0.TabIndex = 1;
            this.btnChDo0.Text = "DIO";
            this.btnChDo0.UseVisualStyleBackColor = false;
            // 
            // panelDo2
            // 
            this.panelDo2.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo2.Controls.Add(this.adamLightDo2);
            this.panelDo2.Controls.Add(this.checkBoxFsvDo2);
            this.panelDo2.Controls.Add(this.btnChDo2);
            this.panelDo2.Location = new System.Drawing.Point(2, 82);
            this.panelDo2.Name = "panelDo2";
            this.panelDo2.Size = new System.Drawing.Size(167, 40);
            this.panelDo2.TabIndex = 21;
            // 
            // adamLightDo2
            // 
            this.adamLightDo2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo2.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo2.Name = "adamLightDo2";
            this.adamLightDo2.Registration = "";
            this.adamLightDo2.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo2.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo2.TabIndex = 0;
            this.adamLightDo2.Value = false;
            // 
            // checkBoxFsvDo2
            // 
            this.checkBoxFsvDo2.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo2.Name = "checkBoxFsvDo2";
            this.checkBoxFsvDo2.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvDo2.TabIndex = 21;
            this.checkBoxFsvDo2.Text = "FSV";
            // 
            // btnChDo2
            // 
            this.btnChDo2.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo2.Location = new System.Drawing.Point(8, 8);
            this.btnChDo2.Name = "btnChDo2";
            this.btnChDo2.Size = new System.Drawing.Size(56, 24);
            this.btnChDo2.TabIndex = 3;
            this.btnChDo2.Text = "DIO";
            this.btnChDo2.UseVisualStyleBackColor = false;
            // 
            // panelDo17
            // 
            this.panelDo17.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo17.Controls.Add(this.adamLightDo17);
            this.panelDo17.Controls.Add(this.checkBoxFsvDo17);
            this.panelDo17.Controls.Add(this.btnChDo17);
            this.panelDo17.Location = new System.Drawing.Point(354, 202);
            this.panelDo17.Name = "panelDo17";
            this.panelDo17.Size = new System.Drawing.Size(167, 40);
            this.panelDo17.TabIndex = 0;
            // 
            // adamLightDo17
            // 
            this.adamLightDo17.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo17.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo17.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo17.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo17.Name = "adamLightDo17";
            this.adamLightDo17.Registration = "";
            this.adamLightDo17.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo17.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo17.TabIndex = 0;
            this.adamLightDo17.Value = false;
            // 
            // checkBoxFsvDo17
            // 
            this.checkBoxFsvDo17.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo17.Name = "checkBoxFsvDo17";
            this.checkBoxFsvDo17.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo17.TabIndex = 36;
            this.checkBoxFsvDo17.Text = "FSV";
            // 
            // btnChDo17
            // 
            this.btnChDo17.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo17.Location = new System.Drawing.Point(8, 8);
            this.btnChDo17.Name = "btnChDo17";
            this.btnChDo17.Size = new System.Drawing.Size(56, 24);
            this.btnChDo17.TabIndex = 18;
            this.btnChDo17.Text = "DIO";
            this.btnChDo17.UseVisualStyleBackColor = false;
            // 
            // panelDo1
            // 
            this.panelDo1.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo1.Controls.Add(this.adamLightDo1);
            this.panelDo1.Controls.Add(this.checkBoxFsvDo1);
            this.panelDo1.Controls.Add(this.btnChDo1);
            this.panelDo1.Location = new System.Drawing.Point(2, 42);
            this.panelDo1.Name = "panelDo1";
            this.panelDo1.Size = new System.Drawing.Size(167, 40);
            this.panelDo1.TabIndex = 19;
            // 
            // adamLightDo1
            // 
            this.adamLightDo1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo1.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo1.Name = "adamLightDo1";
            this.adamLightDo1.Registration = "";
            this.adamLightDo1.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo1.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo1.TabIndex = 0;
            this.adamLightDo1.Value = false;
            // 
            // checkBoxFsvDo1
            // 
            this.checkBoxFsvDo1.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo1.Name = "checkBoxFsvDo1";
            this.checkBoxFsvDo1.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvDo1.TabIndex = 20;
            this.checkBoxFsvDo1.Text = "FSV";
            // 
            // btnChDo1
            // 
            this.btnChDo1.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo1.Location = new System.Drawing.Point(8, 8);
            this.btnChDo1.Name = "btnChDo1";
            this.btnChDo1.Size = new System.Drawing.Size(56, 24);
            this.btnChDo1.TabIndex = 2;
            this.btnChDo1.Text = "DIO";
            this.btnChDo1.UseVisualStyleBackColor = false;
            // 
            // panelDo16
            // 
            this.panelDo16.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo16.Controls.Add(this.adamLightDo16);
            this.panelDo16.Controls.Add(this.checkBoxFsvDo16);
            this.panelDo16.Controls.Add(this.btnChDo16);
            this.panelDo16.Location = new System.Drawing.Point(354, 162);
            this.panelDo16.Name = "panelDo16";
            this.panelDo16.Size = new System.Drawing.Size(167, 40);
            this.panelDo16.TabIndex = 1;
            // 
            // adamLightDo16
            // 
            this.adamLightDo16.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo16.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo16.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo16.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo16.Name = "adamLightDo16";
            this.adamLightDo16.Registration = "";
            this.adamLightDo16.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo16.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo16.TabIndex = 0;
            this.adamLightDo16.Value = false;
            // 
            // checkBoxFsvDo16
            // 
            this.checkBoxFsvDo16.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo16.Name = "checkBoxFsvDo16";
            this.checkBoxFsvDo16.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo16.TabIndex = 35;
            this.checkBoxFsvDo16.Text = "FSV";
            // 
            // btnChDo16
            // 
            this.btnChDo16.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo16.Location = new System.Drawing.Point(8, 8);
            this.btnChDo16.Name = "btnChDo16";
            this.btnChDo16.Size = new System.Drawing.Size(56, 24);
            this.btnChDo16.TabIndex = 17;
            this.btnChDo16.Text = "DIO";
            this.btnChDo16.UseVisualStyleBackColor = false;
            // 
            // panelDo3
            // 
            this.panelDo3.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo3.Controls.Add(this.adamLightDo3);
            this.panelDo3.Controls.Add(this.checkBoxFsvDo3);
            this.panelDo3.Controls.Add(this.btnChDo3);
            this.panelDo3.Location = new System.Drawing.Point(2, 122);
            this.panelDo3.Name = "panelDo3";
            this.panelDo3.Size = new System.Drawing.Size(167, 40);
            this.panelDo3.TabIndex = 18;
            // 
            // adamLightDo3
            // 
            this.adamLightDo3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo3.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo3.Name = "adamLightDo3";
            this.adamLightDo3.Registration = "";
            this.adamLightDo3.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo3.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo3.TabIndex = 0;
            this.adamLightDo3.Value = false;
            // 
            // checkBoxFsvDo3
            // 
            this.checkBoxFsvDo3.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo3.Name = "checkBoxFsvDo3";
            this.checkBoxFsvDo3.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvDo3.TabIndex = 22;
            this.checkBoxFsvDo3.Text = "FSV";
            // 
            // btnChDo3
            // 
            this.btnChDo3.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo3.Location = new System.Drawing.Point(8, 8);
            this.btnChDo3.Name = "btnChDo3";
            this.btnChDo3.Size = new System.Drawing.Size(56, 24);
            this.btnChDo3.TabIndex = 4;
            this.btnChDo3.Text = "DIO";
            this.btnChDo3.UseVisualStyleBackColor = false;
            // 
            // panelDo15
            // 
            this.panelDo15.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo15.Controls.Add(this.adamLightDo15);
            this.panelDo15.Controls.Add(this.checkBoxFsvDo15);
            this.panelDo15.Controls.Add(this.btnChDo15);
            this.panelDo15.Location = new System.Drawing.Point(354, 122);
            this.panelDo15.Name = "panelDo15";
            this.panelDo15.Size = new System.Drawing.Size(167, 40);
            this.panelDo15.TabIndex = 2;
            // 
            // adamLightDo15
            // 
            this.adamLightDo15.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo15.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo15.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo15.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo15.Name = "adamLightDo15";
            this.adamLightDo15.Registration = "";
            this.adamLightDo15.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo15.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo15.TabIndex = 0;
            this.adamLightDo15.Value = false;
            // 
            // checkBoxFsvDo15
            // 
            this.checkBoxFsvDo15.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo15.Name = "checkBoxFsvDo15";
            this.checkBoxFsvDo15.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo15.TabIndex = 34;
            this.checkBoxFsvDo15.Text = "FSV";
            // 
            // btnChDo15
            // 
            this.btnChDo15.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo15.Location = new System.Drawing.Point(8, 8);
            this.btnChDo15.Name = "btnChDo15";
            this.btnChDo15.Size = new System.Drawing.Size(56, 24);
            this.btnChDo15.TabIndex = 16;
            this.btnChDo15.Text = "DIO";
            this.btnChDo15.UseVisualStyleBackColor = false;
            // 
            // panelDo4
            // 
            this.panelDo4.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo4.Controls.Add(this.adamLightDo4);
            this.panelDo4.Controls.Add(this.checkBoxFsvDo4);
            this.panelDo4.Controls.Add(this.btnChDo4);
            this.panelDo4.Location = new System.Drawing.Point(2, 162);
            this.panelDo4.Name = "panelDo4";
            this.panelDo4.Size = new System.Drawing.Size(167, 40);
            this.panelDo4.TabIndex = 17;
            // 
            // adamLightDo4
            // 
            this.adamLightDo4.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo4.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo4.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo4.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo4.Name = "adamLightDo4";
            this.adamLightDo4.Registration = "";
            this.adamLightDo4.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo4.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo4.TabIndex = 0;
            this.adamLightDo4.Value = false;
            // 
            // checkBoxFsvDo4
            // 
            this.checkBoxFsvDo4.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo4.Name = "checkBoxFsvDo4";
            this.checkBoxFsvDo4.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvDo4.TabIndex = 23;
            this.checkBoxFsvDo4.Text = "FSV";
            // 
            // btnChDo4
            // 
            this.btnChDo4.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo4.Location = new System.Drawing.Point(8, 8);
            this.btnChDo4.Name = "btnChDo4";
            this.btnChDo4.Size = new System.Drawing.Size(56, 24);
            this.btnChDo4.TabIndex = 5;
            this.btnChDo4.Text = "DIO";
            this.btnChDo4.UseVisualStyleBackColor = false;
            // 
            // panelDo14
            // 
            this.panelDo14.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo14.Controls.Add(this.adamLightDo14);
            this.panelDo14.Controls.Add(this.checkBoxFsvDo14);
            this.panelDo14.Controls.Add(this.btnChDo14);
            this.panelDo14.Location = new System.Drawing.Point(354, 82);
            this.panelDo14.Name = "panelDo14";
            this.panelDo14.Size = new System.Drawing.Size(167, 40);
            this.panelDo14.TabIndex = 3;
            // 
            // adamLightDo14
            // 
            this.adamLightDo14.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo14.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo14.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo14.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo14.Name = "adamLightDo14";
            this.adamLightDo14.Registration = "";
            this.adamLightDo14.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo14.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo14.TabIndex = 0;
            this.adamLightDo14.Value = false;
            // 
            // checkBoxFsvDo14
            // 
            this.checkBoxFsvDo14.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo14.Name = "checkBoxFsvDo14";
            this.checkBoxFsvDo14.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo14.TabIndex = 33;
            this.checkBoxFsvDo14.Text = "FSV";
            // 
            // btnChDo14
            // 
            this.btnChDo14.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo14.Location = new System.Drawing.Point(8, 8);
            this.btnChDo14.Name = "btnChDo14";
            this.btnChDo14.Size = new System.Drawing.Size(56, 24);
            this.btnChDo14.TabIndex = 15;
            this.btnChDo14.Text = "DIO";
            this.btnChDo14.UseVisualStyleBackColor = false;
            // 
            // panelDo5
            // 
            this.panelDo5.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo5.Controls.Add(this.adamLightDo5);
            this.panelDo5.Controls.Add(this.checkBoxFsvDo5);
            this.panelDo5.Controls.Add(this.btnChDo5);
            this.panelDo5.Location = new System.Drawing.Point(2, 202);
            this.panelDo5.Name = "panelDo5";
            this.panelDo5.Size = new System.Drawing.Size(167, 40);
            this.panelDo5.TabIndex = 16;
            // 
            // adamLightDo5
            // 
            this.adamLightDo5.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo5.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo5.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo5.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo5.Name = "adamLightDo5";
            this.adamLightDo5.Registration = "";
            this.adamLightDo5.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo5.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo5.TabIndex = 0;
            this.adamLightDo5.Value = false;
            // 
            // checkBoxFsvDo5
            // 
            this.checkBoxFsvDo5.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo5.Name = "checkBoxFsvDo5";
            this.checkBoxFsvDo5.Size = new System.Drawing.Size(61, 24);
            this.checkBoxFsvDo5.TabIndex = 24;
            this.checkBoxFsvDo5.Text = "FSV";
            // 
            // btnChDo5
            // 
            this.btnChDo5.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo5.Location = new System.Drawing.Point(8, 8);
            this.btnChDo5.Name = "btnChDo5";
            this.btnChDo5.Size = new System.Drawing.Size(56, 24);
            this.btnChDo5.TabIndex = 6;
            this.btnChDo5.Text = "DIO";
            this.btnChDo5.UseVisualStyleBackColor = false;
            // 
            // panelDo13
            // 
            this.panelDo13.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo13.Controls.Add(this.adamLightDo13);
            this.panelDo13.Controls.Add(this.checkBoxFsvDo13);
            this.panelDo13.Controls.Add(this.btnChDo13);
            this.panelDo13.Location = new System.Drawing.Point(354, 42);
            this.panelDo13.Name = "panelDo13";
            this.panelDo13.Size = new System.Drawing.Size(167, 40);
            this.panelDo13.TabIndex = 4;
            // 
            // adamLightDo13
            // 
            this.adamLightDo13.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo13.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo13.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo13.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo13.Name = "adamLightDo13";
            this.adamLightDo13.Registration = "";
            this.adamLightDo13.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo13.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo13.TabIndex = 0;
            this.adamLightDo13.Value = false;
            // 
            // checkBoxFsvDo13
            // 
            this.checkBoxFsvDo13.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo13.Name = "checkBoxFsvDo13";
            this.checkBoxFsvDo13.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo13.TabIndex = 32;
            this.checkBoxFsvDo13.Text = "FSV";
            // 
            // btnChDo13
            // 
            this.btnChDo13.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo13.Location = new System.Drawing.Point(8, 8);
            this.btnChDo13.Name = "btnChDo13";
            this.btnChDo13.Size = new System.Drawing.Size(56, 24);
            this.btnChDo13.TabIndex = 14;
            this.btnChDo13.Text = "DIO";
            this.btnChDo13.UseVisualStyleBackColor = false;
            // 
            // panelDo6
            // 
            this.panelDo6.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo6.Controls.Add(this.adamLightDo6);
            this.panelDo6.Controls.Add(this.checkBoxFsvDo6);
            this.panelDo6.Controls.Add(this.btnChDo6);
            this.panelDo6.Location = new System.Drawing.Point(178, 2);
            this.panelDo6.Name = "panelDo6";
            this.panelDo6.Size = new System.Drawing.Size(167, 40);
            this.panelDo6.TabIndex = 15;
            // 
            // adamLightDo6
            // 
            this.adamLightDo6.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo6.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo6.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo6.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo6.Name = "adamLightDo6";
            this.adamLightDo6.Registration = "";
            this.adamLightDo6.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo6.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo6.TabIndex = 0;
            this.adamLightDo6.Value = false;
            // 
            // checkBoxFsvDo6
            // 
            this.checkBoxFsvDo6.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo6.Name = "checkBoxFsvDo6";
            this.checkBoxFsvDo6.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo6.TabIndex = 25;
            this.checkBoxFsvDo6.Text = "FSV";
            // 
            // btnChDo6
            // 
            this.btnChDo6.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo6.Location = new System.Drawing.Point(8, 8);
            this.btnChDo6.Name = "btnChDo6";
            this.btnChDo6.Size = new System.Drawing.Size(56, 24);
            this.btnChDo6.TabIndex = 7;
            this.btnChDo6.Text = "DIO";
            this.btnChDo6.UseVisualStyleBackColor = false;
            // 
            // panelDo12
            // 
            this.panelDo12.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo12.Controls.Add(this.adamLightDo12);
            this.panelDo12.Controls.Add(this.checkBoxFsvDo12);
            this.panelDo12.Controls.Add(this.btnChDo12);
            this.panelDo12.Location = new System.Drawing.Point(354, 2);
            this.panelDo12.Name = "panelDo12";
            this.panelDo12.Size = new System.Drawing.Size(167, 40);
            this.panelDo12.TabIndex = 5;
            // 
            // adamLightDo12
            // 
            this.adamLightDo12.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo12.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo12.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo12.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo12.Name = "adamLightDo12";
            this.adamLightDo12.Registration = "";
            this.adamLightDo12.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo12.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo12.TabIndex = 0;
            this.adamLightDo12.Value = false;
            // 
            // checkBoxFsvDo12
            // 
            this.checkBoxFsvDo12.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo12.Name = "checkBoxFsvDo12";
            this.checkBoxFsvDo12.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo12.TabIndex = 31;
            this.checkBoxFsvDo12.Text = "FSV";
            // 
            // btnChDo12
            // 
            this.btnChDo12.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo12.Location = new System.Drawing.Point(8, 8);
            this.btnChDo12.Name = "btnChDo12";
            this.btnChDo12.Size = new System.Drawing.Size(56, 24);
            this.btnChDo12.TabIndex = 13;
            this.btnChDo12.Text = "DIO";
            this.btnChDo12.UseVisualStyleBackColor = false;
            // 
            // panelDo7
            // 
            this.panelDo7.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo7.Controls.Add(this.adamLightDo7);
            this.panelDo7.Controls.Add(this.checkBoxFsvDo7);
            this.panelDo7.Controls.Add(this.btnChDo7);
            this.panelDo7.Location = new System.Drawing.Point(178, 42);
            this.panelDo7.Name = "panelDo7";
            this.panelDo7.Size = new System.Drawing.Size(167, 40);
            this.panelDo7.TabIndex = 14;
            // 
            // adamLightDo7
            // 
            this.adamLightDo7.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo7.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo7.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo7.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo7.Name = "adamLightDo7";
            this.adamLightDo7.Registration = "";
            this.adamLightDo7.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo7.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo7.TabIndex = 0;
            this.adamLightDo7.Value = false;
            // 
            // checkBoxFsvDo7
            // 
            this.checkBoxFsvDo7.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo7.Name = "checkBoxFsvDo7";
            this.checkBoxFsvDo7.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo7.TabIndex = 26;
            this.checkBoxFsvDo7.Text = "FSV";
            // 
            // btnChDo7
            // 
            this.btnChDo7.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo7.Location = new System.Drawing.Point(8, 8);
            this.btnChDo7.Name = "btnChDo7";
            this.btnChDo7.Size = new System.Drawing.Size(56, 24);
            this.btnChDo7.TabIndex = 8;
            this.btnChDo7.Text = "DIO";
            this.btnChDo7.UseVisualStyleBackColor = false;
            // 
            // panelDo10
            // 
            this.panelDo10.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo10.Controls.Add(this.adamLightDo10);
            this.panelDo10.Controls.Add(this.checkBoxFsvDo10);
            this.panelDo10.Controls.Add(this.btnChDo10);
            this.panelDo10.Location = new System.Drawing.Point(178, 162);
            this.panelDo10.Name = "panelDo10";
            this.panelDo10.Size = new System.Drawing.Size(167, 40);
            this.panelDo10.TabIndex = 13;
            // 
            // adamLightDo10
            // 
            this.adamLightDo10.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo10.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo10.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo10.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo10.Name = "adamLightDo10";
            this.adamLightDo10.Registration = "";
            this.adamLightDo10.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo10.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo10.TabIndex = 0;
            this.adamLightDo10.Value = false;
            // 
            // checkBoxFsvDo10
            // 
            this.checkBoxFsvDo10.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo10.Name = "checkBoxFsvDo10";
            this.checkBoxFsvDo10.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo10.TabIndex = 29;
            this.checkBoxFsvDo10.Text = "FSV";
            // 
            // btnChDo10
            // 
            this.btnChDo10.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo10.Location = new System.Drawing.Point(8, 8);
            this.btnChDo10.Name = "btnChDo10";
            this.btnChDo10.Size = new System.Drawing.Size(56, 24);
            this.btnChDo10.TabIndex = 11;
            this.btnChDo10.Text = "DIO";
            this.btnChDo10.UseVisualStyleBackColor = false;
            // 
            // panelDo8
            // 
            this.panelDo8.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo8.Controls.Add(this.adamLightDo8);
            this.panelDo8.Controls.Add(this.checkBoxFsvDo8);
            this.panelDo8.Controls.Add(this.btnChDo8);
            this.panelDo8.Location = new System.Drawing.Point(178, 82);
            this.panelDo8.Name = "panelDo8";
            this.panelDo8.Size = new System.Drawing.Size(167, 40);
            this.panelDo8.TabIndex = 12;
            // 
            // adamLightDo8
            // 
            this.adamLightDo8.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo8.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo8.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo8.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo8.Name = "adamLightDo8";
            this.adamLightDo8.Registration = "";
            this.adamLightDo8.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo8.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo8.TabIndex = 0;
            this.adamLightDo8.Value = false;
            // 
            // checkBoxFsvDo8
            // 
            this.checkBoxFsvDo8.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo8.Name = "checkBoxFsvDo8";
            this.checkBoxFsvDo8.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo8.TabIndex = 27;
            this.checkBoxFsvDo8.Text = "FSV";
            // 
            // btnChDo8
            // 
            this.btnChDo8.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo8.Location = new System.Drawing.Point(8, 8);
            this.btnChDo8.Name = "btnChDo8";
            this.btnChDo8.Size = new System.Drawing.Size(56, 24);
            this.btnChDo8.TabIndex = 9;
            this.btnChDo8.Text = "DIO";
            this.btnChDo8.UseVisualStyleBackColor = false;
            // 
            // panelDo11
            // 
            this.panelDo11.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo11.Controls.Add(this.adamLightDo11);
            this.panelDo11.Controls.Add(this.checkBoxFsvDo11);
            this.panelDo11.Controls.Add(this.btnChDo11);
            this.panelDo11.Location = new System.Drawing.Point(178, 202);
            this.panelDo11.Name = "panelDo11";
            this.panelDo11.Size = new System.Drawing.Size(167, 40);
            this.panelDo11.TabIndex = 10;
            // 
            // adamLightDo11
            // 
            this.adamLightDo11.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo11.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo11.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo11.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo11.Name = "adamLightDo11";
            this.adamLightDo11.Registration = "";
            this.adamLightDo11.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo11.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo11.TabIndex = 0;
            this.adamLightDo11.Value = false;
            // 
            // checkBoxFsvDo11
            // 
            this.checkBoxFsvDo11.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo11.Name = "checkBoxFsvDo11";
            this.checkBoxFsvDo11.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo11.TabIndex = 30;
            this.checkBoxFsvDo11.Text = "FSV";
            // 
            // btnChDo11
            // 
            this.btnChDo11.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo11.Location = new System.Drawing.Point(8, 8);
            this.btnChDo11.Name = "btnChDo11";
            this.btnChDo11.Size = new System.Drawing.Size(56, 24);
            this.btnChDo11.TabIndex = 12;
            this.btnChDo11.Text = "DIO";
            this.btnChDo11.UseVisualStyleBackColor = false;
            // 
            // panelDo9
            // 
            this.panelDo9.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDo9.Controls.Add(this.adamLightDo9);
            this.panelDo9.Controls.Add(this.checkBoxFsvDo9);
            this.panelDo9.Controls.Add(this.btnChDo9);
            this.panelDo9.Location = new System.Drawing.Point(178, 122);
            this.panelDo9.Name = "panelDo9";
            this.panelDo9.Size = new System.Drawing.Size(167, 40);
            this.panelDo9.TabIndex = 11;
            // 
            // adamLightDo9
            // 
            this.adamLightDo9.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDo9.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDo9.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDo9.Location = new System.Drawing.Point(72, 8);
            this.adamLightDo9.Name = "adamLightDo9";
            this.adamLightDo9.Registration = "";
            this.adamLightDo9.Size = new System.Drawing.Size(24, 24);
            this.adamLightDo9.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDo9.TabIndex = 0;
            this.adamLightDo9.Value = false;
            // 
            // checkBoxFsvDo9
            // 
            this.checkBoxFsvDo9.Location = new System.Drawing.Point(104, 8);
            this.checkBoxFsvDo9.Name = "checkBoxFsvDo9";
            this.checkBoxFsvDo9.Size = new System.Drawing.Size(60, 24);
            this.checkBoxFsvDo9.TabIndex = 28;
            this.checkBoxFsvDo9.Text = "FSV";
            // 
            // btnChDo9
            // 
            this.btnChDo9.BackColor = System.Drawing.SystemColors.Control;
            this.btnChDo9.Location = new System.Drawing.Point(8, 8);
            this.btnChDo9.Name = "btnChDo9";
            this.btnChDo9.Size = new System.Drawing.Size(56, 24);
            this.btnChDo9.TabIndex = 10;
            this.btnChDo9.Text = "DIO";
            this.btnChDo9.UseVisualStyleBackColor = false;
            // 
            // btnApplyWDT
            // 
            this.btnApplyWDT.Location = new System.Drawing.Point(423, 386);
            this.btnApplyWDT.Name = "btnApplyWDT";
            this.btnApplyWDT.Size = new System.Drawing.Size(118, 24);
            this.btnApplyWDT.TabIndex = 43;
            this.btnApplyWDT.Text = "Apply FSV";
            this.btnApplyWDT.Visible = false;
            this.btnApplyWDT.Click += new System.EventHandler(this.btnApplyWDT_Click);
            // 
            // labelWdt
            // 
            this.labelWdt.AutoSize = true;
            this.labelWdt.Location = new System.Drawing.Point(11, 374);
            this.labelWdt.Name = "labelWdt";
            this.labelWdt.Size = new System.Drawing.Size(394, 36);
            this.labelWdt.TabIndex = 45;
            this.labelWdt.Text = resources.GetString("labelWdt.Text");
            this.labelWdt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelWdt.Visible = false;
            // 
            // chbxCommWDT
            // 
            this.chbxCommWDT.AutoSize = true;
            this.chbxCommWDT.Location = new System.Drawing.Point(15, 419);
            this.chbxCommWDT.Name = "chbxCommWDT";
            this.chbxCommWDT.Size = new System.Drawing.Size(128, 16);
            this.chbxCommWDT.TabIndex = 44;
            this.chbxCommWDT.Text = "Commnuication WDT";
            this.chbxCommWDT.Visible = false;
            // 
            // ControlDIO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelWdt);
            this.Controls.Add(this.btnApplyWDT);
            this.Controls.Add(this.chbxCommWDT);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ControlDIO";
            this.Size = new System.Drawing.Size(560, 450);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxDi.ResumeLayout(false);
            this.panelDIValue.ResumeLayout(false);
            this.panelCh0.ResumeLayout(false);
            this.panelCh2.ResumeLayout(false);
            this.panelCh17.ResumeLayout(false);
            this.panelCh1.ResumeLayout(false);
            this.panelCh16.ResumeLayout(false);
            this.panelCh3.ResumeLayout(false);
            this.panelCh15.ResumeLayout(false);
            this.panelCh4.ResumeLayout(false);
            this.panelCh14.ResumeLayout(false);
            this.panelCh5.ResumeLayout(false);
            this.panelCh13.ResumeLayout(false);
            this.panelCh6.ResumeLayout(false);
            this.panelCh12.ResumeLayout(false);
            this.panelCh7.ResumeLayout(false);
            this.panelCh10.ResumeLayout(false);
            this.panelCh8.ResumeLayout(false);
            this.panelCh11.ResumeLayout(false);
            this.panelCh9.ResumeLayout(false);
            this.groupBoxRelay.ResumeLayout(false);
            this.panelRelayValue.ResumeLayout(false);
            this.panelRelay0.ResumeLayout(false);
            this.panelRelay2.ResumeLayout(false);
            this.panelRelay17.ResumeLayout(false);
            this.panelRelay1.ResumeLayout(false);
            this.panelRelay16.ResumeLayout(false);
            this.panelRelay3.ResumeLayout(false);
            this.panelRelay15.ResumeLayout(false);
            this.panelRelay4.ResumeLayout(false);
            this.panelRelay14.ResumeLayout(false);
            this.panelRelay5.ResumeLayout(false);
            this.panelRelay13.ResumeLayout(false);
            this.panelRelay6.ResumeLayout(false);
            this.panelRelay12.ResumeLayout(false);
            this.panelRelay7.ResumeLayout(false);
            this.panelRelay10.ResumeLayout(false);
            this.panelRelay8.ResumeLayout(false);
            this.panelRelay11.ResumeLayout(false);
            this.panelRelay9.ResumeLayout(false);
            this.groupBoxDo.ResumeLayout(false);
            this.panelDOValue.ResumeLayout(false);
            this.panelDo0.ResumeLayout(false);
            this.panelDo2.ResumeLayout(false);
            this.panelDo17.ResumeLayout(false);
            this.panelDo1.ResumeLayout(false);
            this.panelDo16.ResumeLayout(false);
            this.panelDo3.ResumeLayout(false);
            this.panelDo15.ResumeLayout(false);
            this.panelDo4.ResumeLayout(false);
            this.panelDo14.ResumeLayout(false);
            this.panelDo5.ResumeLayout(false);
            this.panelDo13.ResumeLayout(false);
            this.panelDo6.ResumeLayout(false);
            this.panelDo12.ResumeLayout(false);
            this.panelDo7.ResumeLayout(false);
            this.panelDo10.ResumeLayout(false);
            this.panelDo8.ResumeLayout(false);
            this.panelDo11.ResumeLayout(false);
            this.panelDo9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
    }
}
