/*
 * Lets the user edit the text parameters of an HTML page that hosts a Java applet, for one of
 * three module types, and then rebuilds that page. The constructor stores the incoming HTML and
 * the module type. On Load, InitialComponent hides the channel rows and counter group that the
 * chosen type does not use and shrinks the window. Each newline-terminated line of the HTML is
 * then scanned for one PARAM NAME/VALUE pair, and the value is copied into the matching label,
 * text box or button. Clicking a caption label or a channel button opens a small modal editor on
 * that control. On OK, the Make*HTML method for the type writes a fresh page from the controls
 * into m_strHTML_Out, which the caller reads through GetModifiedHTML after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// FormJavaOutlookDesign の概説です。
	/// </summary>
	public class FormJavaOutlookDesign : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// The three group boxes hold the DI, counter and DO sections, and all three are children
		/// of gbMain. InitialComponent later shortens them, moves the counter group or hides it,
		/// depending on the module type.
		/// </summary>
		private System.Windows.Forms.GroupBox gbDI;
		private System.Windows.Forms.GroupBox gbCounter;
		private System.Windows.Forms.GroupBox gbMain;
		/// <summary>
		/// Holds the page title. ParseString fills it from the WEBTitle param, and every Make*HTML
		/// method writes it back together with a width taken from its length.
		/// </summary>
		private System.Windows.Forms.Label labWebTitle;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblDI0;
		private System.Windows.Forms.Label lblDI1;
		private System.Windows.Forms.Label lblDI3;
		private System.Windows.Forms.Label lblDI2;
		private System.Windows.Forms.Label lblDI4;
		private System.Windows.Forms.Label lblDI6;
		private System.Windows.Forms.Label lblDI7;
		private System.Windows.Forms.Label lblDI5;
		private System.Windows.Forms.Label lblDI8;
		private System.Windows.Forms.Label lblDI12;
		private System.Windows.Forms.Label lblDI9;
		private System.Windows.Forms.Label lblDI10;
		private System.Windows.Forms.Label lblDI11;
		/// <summary>
		/// The tag boxes are limited to 10 characters and the description boxes to 20, so the
		/// Make*HTML methods can never write longer tag or description values for a channel.
		/// </summary>
		private System.Windows.Forms.TextBox edtDITag0;
		private System.Windows.Forms.TextBox edtDITag1;
		private System.Windows.Forms.TextBox edtDITag3;
		private System.Windows.Forms.TextBox edtDITag2;
		private System.Windows.Forms.TextBox edtDITag4;
		private System.Windows.Forms.TextBox edtDITag5;
		private System.Windows.Forms.Label lblDI13;
    private System.Windows.Forms.TextBox edtDITag6;
		private System.Windows.Forms.TextBox edtDITag7;
		private System.Windows.Forms.TextBox edtDITag8;
		private System.Windows.Forms.TextBox edtDIDesc0;
		private System.Windows.Forms.TextBox edtDIDesc1;
		private System.Windows.Forms.TextBox edtDIDesc3;
		private System.Windows.Forms.TextBox edtDIDesc2;
		private System.Windows.Forms.TextBox edtDIDesc6;
		private System.Windows.Forms.TextBox edtDIDesc7;
		private System.Windows.Forms.TextBox edtDIDesc5;
		private System.Windows.Forms.TextBox edtDIDesc4;
		private System.Windows.Forms.TextBox edtDIDesc8;
		private System.Windows.Forms.TextBox edtDITag13;

		private System.Windows.Forms.TextBox edtDITag12;
		private System.Windows.Forms.TextBox edtDITag10;
		private System.Windows.Forms.TextBox edtDITag11;
		private System.Windows.Forms.TextBox edtDITag9;
		/// <summary>
		/// Each channel button carries two strings. Its Text holds the On value (the DIOn/DOOn
		/// params) and its Tag holds the Off value (DIOff/DOOff). Both are filled by ParseString
		/// and read back by the Make*HTML methods.
		/// </summary>
		private System.Windows.Forms.Button btDI0;
		private System.Windows.Forms.Button btDI1;
		private System.Windows.Forms.Button btDI2;
		private System.Windows.Forms.Button btDI3;
		private System.Windows.Forms.Button btDI4;
		private System.Windows.Forms.TextBox edtDIDesc12;
		private System.Windows.Forms.TextBox edtDIDesc13;
		private System.Windows.Forms.TextBox edtDIDesc15;

		private System.Windows.Forms.TextBox edtDIDesc10;
		private System.Windows.Forms.TextBox edtDIDesc11;
		private System.Windows.Forms.TextBox edtDIDesc9;
		private System.Windows.Forms.Label labDITag;
		private System.Windows.Forms.Label labDIDesc;
		private System.Windows.Forms.Label labDILabel;
		/// <summary>
		/// The LED pictures are only shown or hidden by InitialComponent; their image is the one
		/// loaded from the form's resources in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.PictureBox imgRedLEDDIon0;
		private System.Windows.Forms.PictureBox imgRedLEDDIon1;
		private System.Windows.Forms.PictureBox imgRedLEDDIon2;
		private System.Windows.Forms.PictureBox imgRedLEDDIon3;
		private System.Windows.Forms.PictureBox imgRedLEDDIon5;
		private System.Windows.Forms.PictureBox imgRedLEDDIon6;
		private System.Windows.Forms.Button btDI6;
		private System.Windows.Forms.PictureBox imgRedLEDDIon7;
		private System.Windows.Forms.Button btDI7;
		private System.Windows.Forms.Button btDI5;
		private System.Windows.Forms.PictureBox imgRedLEDDIon4;
		private System.Windows.Forms.TextBox edtDIDesc14;
		private System.Windows.Forms.TextBox edtDITag14;
		private System.Windows.Forms.TextBox edtDITag15;
		private System.Windows.Forms.Label lblDI14;
		private System.Windows.Forms.Label lblDI15;
		private System.Windows.Forms.Button btDI8;
		private System.Windows.Forms.PictureBox imgRedLEDDIon12;
		private System.Windows.Forms.Button btDI15;
		private System.Windows.Forms.Button btDI12;
		private System.Windows.Forms.Button btDI14;
		private System.Windows.Forms.Button btDI11;
		private System.Windows.Forms.Button btDI10;
		private System.Windows.Forms.Button btDI13;
		private System.Windows.Forms.Button btDI9;
		private System.Windows.Forms.PictureBox imgRedLEDDIon15;
		private System.Windows.Forms.PictureBox imgRedLEDDIon14;
		private System.Windows.Forms.PictureBox imgRedLEDDIon13;
		private System.Windows.Forms.PictureBox imgRedLEDDIon8;
		private System.Windows.Forms.PictureBox imgRedLEDDIon9;
		private System.Windows.Forms.PictureBox imgRedLEDDIon11;
		private System.Windows.Forms.PictureBox imgRedLEDDIon10;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Counter rows have a tag box, a description box and a unit label (labCntUnit0/1) that is
		/// edited through a click dialog. The group stays visible for Adam6051W and for any type
		/// that InitialComponent does not handle, and is hidden for the other two handled types.
		/// </summary>
		private System.Windows.Forms.TextBox edtCntDesc0;
		private System.Windows.Forms.Label labCntDesc;
		private System.Windows.Forms.Label labCntLabel;
		private System.Windows.Forms.TextBox edtCntTag0;
		private System.Windows.Forms.TextBox edtCntDesc1;
		private System.Windows.Forms.TextBox edtCntTag1;
		private System.Windows.Forms.Label labCntTag;
		private System.Windows.Forms.TextBox edtCntDescVal0;
		private System.Windows.Forms.TextBox edtCntDescVal1;
		private System.Windows.Forms.PictureBox imgRedLEDDOon0;
		private System.Windows.Forms.Label labDOTag;
		private System.Windows.Forms.Label labDODesc;
		private System.Windows.Forms.Label labDOLabel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox imgRedLEDDOon1;
		private System.Windows.Forms.PictureBox imgRedLEDDOon2;
		private System.Windows.Forms.PictureBox imgRedLEDDOon3;
		private System.Windows.Forms.PictureBox imgRedLEDDOon5;
		private System.Windows.Forms.PictureBox imgRedLEDDOon4;
		private System.Windows.Forms.Label lblDO0;
		private System.Windows.Forms.Label lblDO1;
		private System.Windows.Forms.Label lblDO3;
		private System.Windows.Forms.Label lblDO2;
		private System.Windows.Forms.Label lblDO4;
		private System.Windows.Forms.PictureBox imgRedLEDDOon6;
		private System.Windows.Forms.PictureBox imgRedLEDDOon7;
		private System.Windows.Forms.PictureBox imgRedLEDDOon12;
		private System.Windows.Forms.PictureBox imgRedLEDDOon15;
		private System.Windows.Forms.PictureBox imgRedLEDDOon14;
		private System.Windows.Forms.PictureBox imgRedLEDDOon13;
		private System.Windows.Forms.PictureBox imgRedLEDDOon11;
		private System.Windows.Forms.PictureBox imgRedLEDDOon10;
		private System.Windows.Forms.PictureBox imgRedLEDDOon8;
		private System.Windows.Forms.PictureBox imgRedLEDDOon9;
		private System.Windows.Forms.GroupBox gbDO;
		private System.Windows.Forms.TextBox edtDOTag0;
		private System.Windows.Forms.TextBox edtDODesc0;
		private System.Windows.Forms.TextBox edtDODesc1;
		private System.Windows.Forms.TextBox edtDOTag1;
		private System.Windows.Forms.TextBox edtDOTag3;
		private System.Windows.Forms.TextBox edtDOTag2;
		private System.Windows.Forms.TextBox edtDODesc3;
		private System.Windows.Forms.TextBox edtDODesc2;
		private System.Windows.Forms.TextBox edtDODesc6;
		private System.Windows.Forms.Label lblDO6;
		private System.Windows.Forms.TextBox edtDOTag4;
		private System.Windows.Forms.TextBox edtDODesc7;
		private System.Windows.Forms.TextBox edtDOTag6;
		private System.Windows.Forms.TextBox edtDOTag7;
		private System.Windows.Forms.Label lblDO7;
		private System.Windows.Forms.Label lblDO5;
		private System.Windows.Forms.TextBox edtDODesc5;
		private System.Windows.Forms.TextBox edtDODesc4;
		private System.Windows.Forms.TextBox edtDOTag5;
		private System.Windows.Forms.TextBox edtDODesc8;
		private System.Windows.Forms.Label lblDO8;
		private System.Windows.Forms.TextBox edtDOTag8;
		private System.Windows.Forms.TextBox edtDOTag13;
		private System.Windows.Forms.TextBox edtDODesc12;
		private System.Windows.Forms.TextBox edtDODesc13;
		private System.Windows.Forms.Label lblDO13;
		private System.Windows.Forms.Label lblDO15;
		private System.Windows.Forms.TextBox edtDOTag15;
		private System.Windows.Forms.TextBox edtDOTag14;
		private System.Windows.Forms.TextBox edtDODesc15;
		private System.Windows.Forms.TextBox edtDOTag12;
		private System.Windows.Forms.Label lblDO14;
		private System.Windows.Forms.TextBox edtDODesc14;
		private System.Windows.Forms.Label lblDO12;
		private System.Windows.Forms.Label lblDO9;
		private System.Windows.Forms.TextBox edtDODesc10;
		private System.Windows.Forms.Label lblDO10;
		private System.Windows.Forms.TextBox edtDODesc11;
		private System.Windows.Forms.TextBox edtDOTag10;
		private System.Windows.Forms.TextBox edtDOTag11;
		private System.Windows.Forms.Label lblDO11;
		private System.Windows.Forms.TextBox edtDODesc9;
		private System.Windows.Forms.TextBox edtDOTag9;
		private System.Windows.Forms.Button btDO0;
		private System.Windows.Forms.Button btDO1;
		private System.Windows.Forms.Button btDO2;
		private System.Windows.Forms.Button btDO3;
		private System.Windows.Forms.Button btDO6;
		private System.Windows.Forms.Button btDO4;
		private System.Windows.Forms.Button btDO7;
		private System.Windows.Forms.Button btDO5;
		private System.Windows.Forms.Button btDO8;
		private System.Windows.Forms.Button btDO15;
		private System.Windows.Forms.Button btDO12;
		private System.Windows.Forms.Button btDO14;
		private System.Windows.Forms.Button btDO11;
		private System.Windows.Forms.Button btDO10;
		private System.Windows.Forms.Button btDO13;
		private System.Windows.Forms.Button btDO9;

		/// <summary>
		/// The page text passed in by the caller. Only RefreshConfiguration reads it, so edits
		/// never change it.
		/// </summary>
		private string m_strHTML_In;
		/// <summary>
		/// Starts equal to the input. GetModifiedHTML therefore returns the input unchanged unless
		/// OK was clicked while one of the three handled module types was selected, in which case a
		/// Make*HTML method replaces the whole string.
		/// </summary>
		private string m_strHTML_Out;
		private System.Windows.Forms.Label labCntUnit0;
		private System.Windows.Forms.Label labCntUnit1;

    
		/// <summary>
		/// Group caption labels. Each one opens a title editor when clicked, and the length of its
		/// text sets the palXMain_Text_Width params at 6 per character.
		/// </summary>
		private System.Windows.Forms.Label lab_gbCounter;
		private System.Windows.Forms.Label lab_gbDI;
		private System.Windows.Forms.Label lab_gbDO;

		/// <summary>
		/// Selects both the layout trimming done in InitialComponent and which Make*HTML method
		/// btnOK_Click runs.
		/// </summary>
		private Adam6000Type m_Adam6000Type;

		/// <summary>
		/// InitializeComponent has to run first so the controls exist before anything touches them.
		/// The HTML is not parsed here; parsing waits for Load, which applies the type-specific
		/// layout before filling the controls.
		/// </summary>
		public FormJavaOutlookDesign( 
			Adam6000Type	i_Adam6000Type ,
			String			i_strHTML )
		{
			InitializeComponent();
			m_Adam6000Type = i_Adam6000Type;
			m_strHTML_In   = i_strHTML;
			m_strHTML_Out  = i_strHTML;
		}
		/// <summary>
		/// When disposing managed resources, disposes the designer container if one was assigned,
		/// then lets Form dispose the child controls.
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
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout sized for the largest case: 16 DI rows, 16 DO rows and the counter
		/// group, with every control visible. InitialComponent trims it afterwards using relative
		/// size changes, so changing positions or sizes here also changes where the trimmed layout
		/// ends up.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJavaOutlookDesign));
			this.gbDI = new System.Windows.Forms.GroupBox();
			this.imgRedLEDDIon0 = new System.Windows.Forms.PictureBox();
			this.btDI0 = new System.Windows.Forms.Button();
			this.edtDITag0 = new System.Windows.Forms.TextBox();
			this.lblDI0 = new System.Windows.Forms.Label();
			this.labDITag = new System.Windows.Forms.Label();
			this.labDIDesc = new System.Windows.Forms.Label();
			this.labDILabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.edtDIDesc0 = new System.Windows.Forms.TextBox();
			this.btDI1 = new System.Windows.Forms.Button();
			this.lblDI1 = new System.Windows.Forms.Label();
			this.edtDIDesc1 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon1 = new System.Windows.Forms.PictureBox();
			this.edtDITag1 = new System.Windows.Forms.TextBox();
			this.lblDI3 = new System.Windows.Forms.Label();
			this.btDI2 = new System.Windows.Forms.Button();
			this.edtDITag3 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon2 = new System.Windows.Forms.PictureBox();
			this.btDI3 = new System.Windows.Forms.Button();
			this.edtDITag2 = new System.Windows.Forms.TextBox();
			this.edtDIDesc3 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon3 = new System.Windows.Forms.PictureBox();
			this.lblDI2 = new System.Windows.Forms.Label();
			this.edtDIDesc2 = new System.Windows.Forms.TextBox();
			this.lblDI4 = new System.Windows.Forms.Label();
			this.edtDIDesc6 = new System.Windows.Forms.TextBox();
			this.lblDI6 = new System.Windows.Forms.Label();
			this.edtDITag4 = new System.Windows.Forms.TextBox();
			this.edtDIDesc7 = new System.Windows.Forms.TextBox();
			this.edtDITag6 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon5 = new System.Windows.Forms.PictureBox();
			this.imgRedLEDDIon6 = new System.Windows.Forms.PictureBox();
			this.edtDITag7 = new System.Windows.Forms.TextBox();
			this.btDI6 = new System.Windows.Forms.Button();
			this.lblDI7 = new System.Windows.Forms.Label();
			this.btDI4 = new System.Windows.Forms.Button();
			this.imgRedLEDDIon7 = new System.Windows.Forms.PictureBox();
			this.btDI7 = new System.Windows.Forms.Button();
			this.lblDI5 = new System.Windows.Forms.Label();
			this.btDI5 = new System.Windows.Forms.Button();
			this.imgRedLEDDIon4 = new System.Windows.Forms.PictureBox();
			this.edtDIDesc5 = new System.Windows.Forms.TextBox();
			this.edtDIDesc4 = new System.Windows.Forms.TextBox();
			this.edtDITag5 = new System.Windows.Forms.TextBox();
			this.edtDIDesc8 = new System.Windows.Forms.TextBox();
			this.lblDI8 = new System.Windows.Forms.Label();
			this.edtDITag8 = new System.Windows.Forms.TextBox();
			this.edtDITag13 = new System.Windows.Forms.TextBox();
			this.edtDIDesc12 = new System.Windows.Forms.TextBox();
			this.edtDIDesc13 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon12 = new System.Windows.Forms.PictureBox();
			this.btDI8 = new System.Windows.Forms.Button();
			this.lblDI13 = new System.Windows.Forms.Label();
			this.btDI15 = new System.Windows.Forms.Button();
			this.imgRedLEDDIon15 = new System.Windows.Forms.PictureBox();
			this.btDI12 = new System.Windows.Forms.Button();
			this.lblDI15 = new System.Windows.Forms.Label();
			this.btDI14 = new System.Windows.Forms.Button();
			this.edtDITag15 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon14 = new System.Windows.Forms.PictureBox();
			this.imgRedLEDDIon13 = new System.Windows.Forms.PictureBox();
			this.edtDITag14 = new System.Windows.Forms.TextBox();
			this.edtDIDesc15 = new System.Windows.Forms.TextBox();
			this.edtDITag12 = new System.Windows.Forms.TextBox();
			this.lblDI14 = new System.Windows.Forms.Label();
			this.edtDIDesc14 = new System.Windows.Forms.TextBox();
			this.lblDI12 = new System.Windows.Forms.Label();
			this.lblDI9 = new System.Windows.Forms.Label();
			this.edtDIDesc10 = new System.Windows.Forms.TextBox();
			this.lblDI10 = new System.Windows.Forms.Label();
			this.imgRedLEDDIon11 = new System.Windows.Forms.PictureBox();
			this.edtDIDesc11 = new System.Windows.Forms.TextBox();
			this.edtDITag10 = new System.Windows.Forms.TextBox();
			this.btDI11 = new System.Windows.Forms.Button();
			this.imgRedLEDDIon10 = new System.Windows.Forms.PictureBox();
			this.edtDITag11 = new System.Windows.Forms.TextBox();
			this.btDI10 = new System.Windows.Forms.Button();
			this.lblDI11 = new System.Windows.Forms.Label();
			this.btDI13 = new System.Windows.Forms.Button();
			this.btDI9 = new System.Windows.Forms.Button();
			this.imgRedLEDDIon8 = new System.Windows.Forms.PictureBox();
			this.edtDIDesc9 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDIon9 = new System.Windows.Forms.PictureBox();
			this.edtDITag9 = new System.Windows.Forms.TextBox();
			this.lab_gbDI = new System.Windows.Forms.Label();
			this.gbCounter = new System.Windows.Forms.GroupBox();
			this.edtCntDesc0 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labCntDesc = new System.Windows.Forms.Label();
			this.labCntLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.edtCntTag0 = new System.Windows.Forms.TextBox();
			this.edtCntDesc1 = new System.Windows.Forms.TextBox();
			this.edtCntTag1 = new System.Windows.Forms.TextBox();
			this.labCntTag = new System.Windows.Forms.Label();
			this.edtCntDescVal0 = new System.Windows.Forms.TextBox();
			this.edtCntDescVal1 = new System.Windows.Forms.TextBox();
			this.labCntUnit0 = new System.Windows.Forms.Label();
			this.labCntUnit1 = new System.Windows.Forms.Label();
			this.lab_gbCounter = new System.Windows.Forms.Label();
			this.gbMain = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.labWebTitle = new System.Windows.Forms.Label();
			this.gbDO = new System.Windows.Forms.GroupBox();
			this.imgRedLEDDOon0 = new System.Windows.Forms.PictureBox();
			this.btDO0 = new System.Windows.Forms.Button();
			this.edtDOTag0 = new System.Windows.Forms.TextBox();
			this.lblDO0 = new System.Windows.Forms.Label();
			this.labDOTag = new System.Windows.Forms.Label();
			this.labDODesc = new System.Windows.Forms.Label();
			this.labDOLabel = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.edtDODesc0 = new System.Windows.Forms.TextBox();
			this.btDO1 = new System.Windows.Forms.Button();
			this.lblDO1 = new System.Windows.Forms.Label();
			this.edtDODesc1 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon1 = new System.Windows.Forms.PictureBox();
			this.edtDOTag1 = new System.Windows.Forms.TextBox();
			this.lblDO3 = new System.Windows.Forms.Label();
			this.btDO2 = new System.Windows.Forms.Button();
			this.edtDOTag3 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon2 = new System.Windows.Forms.PictureBox();
			this.btDO3 = new System.Windows.Forms.Button();
			this.edtDOTag2 = new System.Windows.Forms.TextBox();
			this.edtDODesc3 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon3 = new System.Windows.Forms.PictureBox();
			this.lblDO2 = new System.Windows.Forms.Label();
			this.edtDODesc2 = new System.Windows.Forms.TextBox();
			this.lblDO4 = new System.Windows.Forms.Label();
			this.edtDODesc6 = new System.Windows.Forms.TextBox();
			this.lblDO6 = new System.Windows.Forms.Label();
			this.edtDOTag4 = new System.Windows.Forms.TextBox();
			this.edtDODesc7 = new System.Windows.Forms.TextBox();
			this.edtDOTag6 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon5 = new System.Windows.Forms.PictureBox();
			this.imgRedLEDDOon6 = new System.Windows.Forms.PictureBox();
			this.edtDOTag7 = new System.Windows.Forms.TextBox();
			this.btDO6 = new System.Windows.Forms.Button();
			this.lblDO7 = new System.Windows.Forms.Label();
			this.btDO4 = new System.Windows.Forms.Button();
			this.imgRedLEDDOon7 = new System.Windows.Forms.PictureBox();
			this.btDO7 = new System.Windows.Forms.Button();
			this.lblDO5 = new System.Windows.Forms.Label();
			this.btDO5 = new System.Windows.Forms.Button();
			this.imgRedLEDDOon4 = new System.Windows.Forms.PictureBox();
			this.edtDODesc5 = new System.Windows.Forms.TextBox();
			this.edtDODesc4 = new System.Windows.Forms.TextBox();
			this.edtDOTag5 = new System.Windows.Forms.TextBox();
			this.edtDODesc8 = new System.Windows.Forms.TextBox();
			this.lblDO8 = new System.Windows.Forms.Label();
			this.edtDOTag8 = new System.Windows.Forms.TextBox();
			this.edtDOTag13 = new System.Windows.Forms.TextBox();
			this.edtDODesc12 = new System.Windows.Forms.TextBox();
			this.edtDODesc13 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon12 = new System.Windows.Forms.PictureBox();
			this.btDO8 = new System.Windows.Forms.Button();
			this.lblDO13 = new System.Windows.Forms.Label();
			this.btDO15 = new System.Windows.Forms.Button();
			this.imgRedLEDDOon15 = new System.Windows.Forms.PictureBox();
			this.btDO12 = new System.Windows.Forms.Button();
			this.lblDO15 = new System.Windows.Forms.Label();
			this.btDO14 = new System.Windows.Forms.Button();
			this.edtDOTag15 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon14 = new System.Windows.Forms.PictureBox();
			this.imgRedLEDDOon13 = new System.Windows.Forms.PictureBox();
			this.edtDOTag14 = new System.Windows.Forms.TextBox();
			this.edtDODesc15 = new System.Windows.Forms.TextBox();
			this.edtDOTag12 = new System.Windows.Forms.TextBox();
			this.lblDO14 = new System.Windows.Forms.Label();
			this.edtDODesc14 = new System.Windows.Forms.TextBox();
			this.lblDO12 = new System.Windows.Forms.Label();
			this.lblDO9 = new System.Windows.Forms.Label();
			this.edtDODesc10 = new System.Windows.Forms.TextBox();
			this.lblDO10 = new System.Windows.Forms.Label();
			this.imgRedLEDDOon11 = new System.Windows.Forms.PictureBox();
			this.edtDODesc11 = new System.Windows.Forms.TextBox();
			this.edtDOTag10 = new System.Windows.Forms.TextBox();
			this.btDO11 = new System.Windows.Forms.Button();
			this.imgRedLEDDOon10 = new System.Windows.Forms.PictureBox();
			this.edtDOTag11 = new System.Windows.Forms.TextBox();
			this.btDO10 = new System.Windows.Forms.Button();
			this.lblDO11 = new System.Windows.Forms.Label();
			this.btDO13 = new System.Windows.Forms.Button();
			this.btDO9 = new System.Windows.Forms.Button();
			this.imgRedLEDDOon8 = new System.Windows.Forms.PictureBox();
			this.edtDODesc9 = new System.Windows.Forms.TextBox();
			this.imgRedLEDDOon9 = new System.Windows.Forms.PictureBox();
			this.edtDOTag9 = new System.Windows.Forms.TextBox();
			this.lab_gbDO = new System.Windows.Forms.Label();
			this.gbDI.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon9)).BeginInit();
			this.gbCounter.SuspendLayout();
			this.gbMain.SuspendLayout();
			this.gbDO.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon9)).BeginInit();
			this.SuspendLayout();
			// 
			// gbDI
			// 
			this.gbDI.Controls.Add(this.imgRedLEDDIon0);
			this.gbDI.Controls.Add(this.btDI0);
			this.gbDI.Controls.Add(this.edtDITag0);
			this.gbDI.Controls.Add(this.lblDI0);
			this.gbDI.Controls.Add(this.labDITag);
			this.gbDI.Controls.Add(this.labDIDesc);
			this.gbDI.Controls.Add(this.labDILabel);
			this.gbDI.Controls.Add(this.label5);
			this.gbDI.Controls.Add(this.edtDIDesc0);
			this.gbDI.Controls.Add(this.btDI1);
			this.gbDI.Controls.Add(this.lblDI1);
			this.gbDI.Controls.Add(this.edtDIDesc1);
			this.gbDI.Controls.Add(this.imgRedLEDDIon1);
			this.gbDI.Controls.Add(this.edtDITag1);
			this.gbDI.Controls.Add(this.lblDI3);
			this.gbDI.Controls.Add(this.btDI2);
			this.gbDI.Controls.Add(this.edtDITag3);
			this.gbDI.Controls.Add(this.imgRedLEDDIon2);
			this.gbDI.Controls.Add(this.btDI3);
			this.gbDI.Controls.Add(this.edtDITag2);
			this.gbDI.Controls.Add(this.edtDIDesc3);
			this.gbDI.Controls.Add(this.imgRedLEDDIon3);
			this.gbDI.Controls.Add(this.lblDI2);
			this.gbDI.Controls.Add(this.edtDIDesc2);
			this.gbDI.Controls.Add(this.lblDI4);
			this.gbDI.Controls.Add(this.edtDIDesc6);
			this.gbDI.Controls.Add(this.lblDI6);
			this.gbDI.Controls.Add(this.edtDITag4);
			this.gbDI.Controls.Add(this.edtDIDesc7);
			this.gbDI.Controls.Add(this.edtDITag6);
			this.gbDI.Controls.Add(this.imgRedLEDDIon5);
			this.gbDI.Controls.Add(this.imgRedLEDDIon6);
			this.gbDI.Controls.Add(this.edtDITag7);
			this.gbDI.Controls.Add(this.btDI6);
			this.gbDI.Controls.Add(this.lblDI7);
			this.gbDI.Controls.Add(this.btDI4);
			this.gbDI.Controls.Add(this.imgRedLEDDIon7);
			this.gbDI.Controls.Add(this.btDI7);
			this.gbDI.Controls.Add(this.lblDI5);
			this.gbDI.Controls.Add(this.btDI5);
			this.gbDI.Controls.Add(this.imgRedLEDDIon4);
			this.gbDI.Controls.Add(this.edtDIDesc5);
			this.gbDI.Controls.Add(this.edtDIDesc4);
			this.gbDI.Controls.Add(this.edtDITag5);
			this.gbDI.Controls.Add(this.edtDIDesc8);
			this.gbDI.Controls.Add(this.lblDI8);
			this.gbDI.Controls.Add(this.edtDITag8);
			this.gbDI.Controls.Add(this.edtDITag13);
			this.gbDI.Controls.Add(this.edtDIDesc12);
			this.gbDI.Controls.Add(this.edtDIDesc13);
			this.gbDI.Controls.Add(this.imgRedLEDDIon12);
			this.gbDI.Controls.Add(this.btDI8);
			this.gbDI.Controls.Add(this.lblDI13);
			this.gbDI.Controls.Add(this.btDI15);
			this.gbDI.Controls.Add(this.imgRedLEDDIon15);
			this.gbDI.Controls.Add(this.btDI12);
			this.gbDI.Controls.Add(this.lblDI15);
			this.gbDI.Controls.Add(this.btDI14);
			this.gbDI.Controls.Add(this.edtDITag15);
			this.gbDI.Controls.Add(this.imgRedLEDDIon14);
			this.gbDI.Controls.Add(this.imgRedLEDDIon13);
			this.gbDI.Controls.Add(this.edtDITag14);
			this.gbDI.Controls.Add(this.edtDIDesc15);
			this.gbDI.Controls.Add(this.edtDITag12);
			this.gbDI.Controls.Add(this.lblDI14);
			this.gbDI.Controls.Add(this.edtDIDesc14);
			this.gbDI.Controls.Add(this.lblDI12);
			this.gbDI.Controls.Add(this.lblDI9);
			this.gbDI.Controls.Add(this.edtDIDesc10);
			this.gbDI.Controls.Add(this.lblDI10);
			this.gbDI.Controls.Add(this.imgRedLEDDIon11);
			this.gbDI.Controls.Add(this.edtDIDesc11);
			this.gbDI.Controls.Add(this.edtDITag10);
			this.gbDI.Controls.Add(this.btDI11);
			this.gbDI.Controls.Add(this.imgRedLEDDIon10);
			this.gbDI.Controls.Add(this.edtDITag11);
			this.gbDI.Controls.Add(this.btDI10);
			this.gbDI.Controls.Add(this.lblDI11);
			this.gbDI.Controls.Add(this.btDI13);
			this.gbDI.Controls.Add(this.btDI9);
			this.gbDI.Controls.Add(this.imgRedLEDDIon8);
			this.gbDI.Controls.Add(this.edtDIDesc9);
			this.gbDI.Controls.Add(this.imgRedLEDDIon9);
			this.gbDI.Controls.Add(this.edtDITag9);
			this.gbDI.Controls.Add(this.lab_gbDI);
			this.gbDI.Location = new System.Drawing.Point(8, 40);
			this.gbDI.Name = "gbDI";
			this.gbDI.Size = new System.Drawing.Size(355, 499);
			this.gbDI.TabIndex = 0;
			this.gbDI.TabStop = false;
			// 
			// imgRedLEDDIon0
			// 
			this.imgRedLEDDIon0.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon0.Image")));
			this.imgRedLEDDIon0.Location = new System.Drawing.Point(308, 68);
			this.imgRedLEDDIon0.Name = "imgRedLEDDIon0";
			this.imgRedLEDDIon0.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon0.TabIndex = 3;
			this.imgRedLEDDIon0.TabStop = false;
			// 
			// btDI0
			// 
			this.btDI0.Location = new System.Drawing.Point(238, 68);
			this.btDI0.Name = "btDI0";
			this.btDI0.Size = new System.Drawing.Size(63, 22);
			this.btDI0.TabIndex = 2;
			this.btDI0.Text = "ON_OFF";
			this.btDI0.Click += new System.EventHandler(this.btDI0_Click);
			// 
			// edtDITag0
			// 
			this.edtDITag0.Location = new System.Drawing.Point(37, 68);
			this.edtDITag0.MaxLength = 10;
			this.edtDITag0.Name = "edtDITag0";
			this.edtDITag0.Size = new System.Drawing.Size(70, 20);
			this.edtDITag0.TabIndex = 1;
			this.edtDITag0.Text = "Tag1";
			// 
			// lblDI0
			// 
			this.lblDI0.Location = new System.Drawing.Point(6, 68);
			this.lblDI0.Name = "lblDI0";
			this.lblDI0.Size = new System.Drawing.Size(27, 23);
			this.lblDI0.TabIndex = 0;
			this.lblDI0.Text = "[1]";
			this.lblDI0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labDITag
			// 
			this.labDITag.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labDITag.Location = new System.Drawing.Point(37, 38);
			this.labDITag.Name = "labDITag";
			this.labDITag.Size = new System.Drawing.Size(70, 22);
			this.labDITag.TabIndex = 0;
			this.labDITag.Text = "Tag";
			this.labDITag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labDITag.Click += new System.EventHandler(this.labDITag_Click);
			// 
			// labDIDesc
			// 
			this.labDIDesc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labDIDesc.Location = new System.Drawing.Point(108, 38);
			this.labDIDesc.Name = "labDIDesc";
			this.labDIDesc.Size = new System.Drawing.Size(128, 22);
			this.labDIDesc.TabIndex = 0;
			this.labDIDesc.Text = "Description";
			this.labDIDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labDIDesc.Click += new System.EventHandler(this.labDIDesc_Click);
			// 
			// labDILabel
			// 
			this.labDILabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labDILabel.Location = new System.Drawing.Point(238, 38);
			this.labDILabel.Name = "labDILabel";
			this.labDILabel.Size = new System.Drawing.Size(63, 22);
			this.labDILabel.TabIndex = 0;
			this.labDILabel.Text = "Label";
			this.labDILabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labDILabel.Click += new System.EventHandler(this.labDILabel_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Location = new System.Drawing.Point(308, 38);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 23);
			this.label5.TabIndex = 0;
			this.label5.Text = "Log \'0\'";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDIDesc0
			// 
			this.edtDIDesc0.Location = new System.Drawing.Point(107, 68);
			this.edtDIDesc0.MaxLength = 20;
			this.edtDIDesc0.Name = "edtDIDesc0";
			this.edtDIDesc0.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc0.TabIndex = 1;
			this.edtDIDesc0.Text = "Desc1";
			// 
			// btDI1
			// 
			this.btDI1.Location = new System.Drawing.Point(238, 95);
			this.btDI1.Name = "btDI1";
			this.btDI1.Size = new System.Drawing.Size(63, 22);
			this.btDI1.TabIndex = 2;
			this.btDI1.Text = "ON_OFF";
			this.btDI1.Click += new System.EventHandler(this.btDI1_Click);
			// 
			// lblDI1
			// 
			this.lblDI1.Location = new System.Drawing.Point(6, 95);
			this.lblDI1.Name = "lblDI1";
			this.lblDI1.Size = new System.Drawing.Size(27, 23);
			this.lblDI1.TabIndex = 0;
			this.lblDI1.Text = "[2]";
			this.lblDI1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDIDesc1
			// 
			this.edtDIDesc1.Location = new System.Drawing.Point(107, 95);
			this.edtDIDesc1.MaxLength = 20;
			this.edtDIDesc1.Name = "edtDIDesc1";
			this.edtDIDesc1.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc1.TabIndex = 1;
			this.edtDIDesc1.Text = "Desc2";
			// 
			// imgRedLEDDIon1
			// 
			this.imgRedLEDDIon1.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon1.Image")));
			this.imgRedLEDDIon1.Location = new System.Drawing.Point(308, 95);
			this.imgRedLEDDIon1.Name = "imgRedLEDDIon1";
			this.imgRedLEDDIon1.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon1.TabIndex = 3;
			this.imgRedLEDDIon1.TabStop = false;
			// 
			// edtDITag1
			// 
			this.edtDITag1.Location = new System.Drawing.Point(37, 95);
			this.edtDITag1.MaxLength = 10;
			this.edtDITag1.Name = "edtDITag1";
			this.edtDITag1.Size = new System.Drawing.Size(70, 20);
			this.edtDITag1.TabIndex = 1;
			this.edtDITag1.Text = "Tag2";
			// 
			// lblDI3
			// 
			this.lblDI3.Location = new System.Drawing.Point(6, 149);
			this.lblDI3.Name = "lblDI3";
			this.lblDI3.Size = new System.Drawing.Size(27, 23);
			this.lblDI3.TabIndex = 0;
			this.lblDI3.Text = "[4]";
			this.lblDI3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDI2
			// 
			this.btDI2.Location = new System.Drawing.Point(238, 122);
			this.btDI2.Name = "btDI2";
			this.btDI2.Size = new System.Drawing.Size(63, 22);
			this.btDI2.TabIndex = 2;
			this.btDI2.Text = "ON_OFF";
			this.btDI2.Click += new System.EventHandler(this.btDI2_Click);
			// 
			// edtDITag3
			// 
			this.edtDITag3.Location = new System.Drawing.Point(37, 149);
			this.edtDITag3.MaxLength = 10;
			this.edtDITag3.Name = "edtDITag3";
			this.edtDITag3.Size = new System.Drawing.Size(70, 20);
			this.edtDITag3.TabIndex = 1;
			this.edtDITag3.Text = "Tag4";
			// 
			// imgRedLEDDIon2
			// 
			this.imgRedLEDDIon2.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon2.Image")));
			this.imgRedLEDDIon2.Location = new System.Drawing.Point(308, 122);
			this.imgRedLEDDIon2.Name = "imgRedLEDDIon2";
			this.imgRedLEDDIon2.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon2.TabIndex = 3;
			this.imgRedLEDDIon2.TabStop = false;
			// 
			// btDI3
			// 
			this.btDI3.Location = new System.Drawing.Point(238, 149);
			this.btDI3.Name = "btDI3";
			this.btDI3.Size = new System.Drawing.Size(63, 22);
			this.btDI3.TabIndex = 2;
			this.btDI3.Text = "ON_OFF";
			this.btDI3.Click += new System.EventHandler(this.btDI3_Click);
			// 
			// edtDITag2
			// 
			this.edtDITag2.Location = new System.Drawing.Point(37, 122);
			this.edtDITag2.MaxLength = 10;
			this.edtDITag2.Name = "edtDITag2";
			this.edtDITag2.Size = new System.Drawing.Size(70, 20);
			this.edtDITag2.TabIndex = 1;
			this.edtDITag2.Text = "Tag3";
			// 
			// edtDIDesc3
			// 
			this.edtDIDesc3.Location = new System.Drawing.Point(107, 149);
			this.edtDIDesc3.MaxLength = 20;
			this.edtDIDesc3.Name = "edtDIDesc3";
			this.edtDIDesc3.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc3.TabIndex = 1;
			this.edtDIDesc3.Text = "Desc4";
			// 
			// imgRedLEDDIon3
			// 
			this.imgRedLEDDIon3.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon3.Image")));
			this.imgRedLEDDIon3.Location = new System.Drawing.Point(308, 149);
			this.imgRedLEDDIon3.Name = "imgRedLEDDIon3";
			this.imgRedLEDDIon3.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon3.TabIndex = 3;
			this.imgRedLEDDIon3.TabStop = false;
			// 
			// lblDI2
			// 
			this.lblDI2.Location = new System.Drawing.Point(6, 122);
			this.lblDI2.Name = "lblDI2";
			this.lblDI2.Size = new System.Drawing.Size(27, 23);
			this.lblDI2.TabIndex = 0;
			this.lblDI2.Text = "[3]";
			this.lblDI2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDIDesc2
			// 
			this.edtDIDesc2.Location = new System.Drawing.Point(107, 122);
			this.edtDIDesc2.MaxLength = 20;
			this.edtDIDesc2.Name = "edtDIDesc2";
			this.edtDIDesc2.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc2.TabIndex = 1;
			this.edtDIDesc2.Text = "Desc3";
			// 
			// lblDI4
			// 
			this.lblDI4.Location = new System.Drawing.Point(6, 176);
			this.lblDI4.Name = "lblDI4";
			this.lblDI4.Size = new System.Drawing.Size(27, 23);
			this.lblDI4.TabIndex = 0;
			this.lblDI4.Text = "[5]";
			this.lblDI4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDIDesc6
			// 
			this.edtDIDesc6.Location = new System.Drawing.Point(107, 230);
			this.edtDIDesc6.MaxLength = 20;
			this.edtDIDesc6.Name = "edtDIDesc6";
			this.edtDIDesc6.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc6.TabIndex = 1;
			this.edtDIDesc6.Text = "Desc7";
			// 
			// lblDI6
			// 
			this.lblDI6.Location = new System.Drawing.Point(6, 230);
			this.lblDI6.Name = "lblDI6";
			this.lblDI6.Size = new System.Drawing.Size(27, 23);
			this.lblDI6.TabIndex = 0;
			this.lblDI6.Text = "[7]";
			this.lblDI6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDITag4
			// 
			this.edtDITag4.Location = new System.Drawing.Point(37, 176);
			this.edtDITag4.MaxLength = 10;
			this.edtDITag4.Name = "edtDITag4";
			this.edtDITag4.Size = new System.Drawing.Size(70, 20);
			this.edtDITag4.TabIndex = 1;
			this.edtDITag4.Text = "Tag5";
			// 
			// edtDIDesc7
			// 
			this.edtDIDesc7.Location = new System.Drawing.Point(107, 257);
			this.edtDIDesc7.MaxLength = 20;
			this.edtDIDesc7.Name = "edtDIDesc7";
			this.edtDIDesc7.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc7.TabIndex = 1;
			this.edtDIDesc7.Text = "Desc8";
			// 
			// edtDITag6
			// 
			this.edtDITag6.Location = new System.Drawing.Point(37, 230);
			this.edtDITag6.MaxLength = 10;
			this.edtDITag6.Name = "edtDITag6";
			this.edtDITag6.Size = new System.Drawing.Size(70, 20);
			this.edtDITag6.TabIndex = 1;
			this.edtDITag6.Text = "Tag7";
			// 
			// imgRedLEDDIon5
			// 
			this.imgRedLEDDIon5.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon5.Image")));
			this.imgRedLEDDIon5.Location = new System.Drawing.Point(308, 203);
			this.imgRedLEDDIon5.Name = "imgRedLEDDIon5";
			this.imgRedLEDDIon5.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon5.TabIndex = 3;
			this.imgRedLEDDIon5.TabStop = false;
			// 
			// imgRedLEDDIon6
			// 
			this.imgRedLEDDIon6.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon6.Image")));
			this.imgRedLEDDIon6.Location = new System.Drawing.Point(308, 230);
			this.imgRedLEDDIon6.Name = "imgRedLEDDIon6";
			this.imgRedLEDDIon6.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon6.TabIndex = 3;
			this.imgRedLEDDIon6.TabStop = false;
			// 
			// edtDITag7
			// 
			this.edtDITag7.Location = new System.Drawing.Point(37, 257);
			this.edtDITag7.MaxLength = 10;
			this.edtDITag7.Name = "edtDITag7";
			this.edtDITag7.Size = new System.Drawing.Size(70, 20);
			this.edtDITag7.TabIndex = 1;
			this.edtDITag7.Text = "Tag8";
			// 
			// btDI6
			// 
			this.btDI6.Location = new System.Drawing.Point(238, 230);
			this.btDI6.Name = "btDI6";
			this.btDI6.Size = new System.Drawing.Size(63, 22);
			this.btDI6.TabIndex = 2;
			this.btDI6.Text = "ON_OFF";
			this.btDI6.Click += new System.EventHandler(this.btDI6_Click);
			// 
			// lblDI7
			// 
			this.lblDI7.Location = new System.Drawing.Point(6, 257);
			this.lblDI7.Name = "lblDI7";
			this.lblDI7.Size = new System.Drawing.Size(27, 23);
			this.lblDI7.TabIndex = 0;
			this.lblDI7.Text = "[8]";
			this.lblDI7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDI4
			// 
			this.btDI4.Location = new System.Drawing.Point(238, 176);
			this.btDI4.Name = "btDI4";
			this.btDI4.Size = new System.Drawing.Size(63, 22);
			this.btDI4.TabIndex = 2;
			this.btDI4.Text = "ON_OFF";
			this.btDI4.Click += new System.EventHandler(this.btDI4_Click);
			// 
			// imgRedLEDDIon7
			// 
			this.imgRedLEDDIon7.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon7.Image")));
			this.imgRedLEDDIon7.Location = new System.Drawing.Point(308, 257);
			this.imgRedLEDDIon7.Name = "imgRedLEDDIon7";
			this.imgRedLEDDIon7.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon7.TabIndex = 3;
			this.imgRedLEDDIon7.TabStop = false;
			// 
			// btDI7
			// 
			this.btDI7.Location = new System.Drawing.Point(238, 257);
			this.btDI7.Name = "btDI7";
			this.btDI7.Size = new System.Drawing.Size(63, 22);
			this.btDI7.TabIndex = 2;
			this.btDI7.Text = "ON_OFF";
			this.btDI7.Click += new System.EventHandler(this.btDI7_Click);
			// 
			// lblDI5
			// 
			this.lblDI5.Location = new System.Drawing.Point(6, 203);
			this.lblDI5.Name = "lblDI5";
			this.lblDI5.Size = new System.Drawing.Size(27, 23);
			this.lblDI5.TabIndex = 0;
			this.lblDI5.Text = "[6]";
			this.lblDI5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDI5
			// 
			this.btDI5.Location = new System.Drawing.Point(238, 203);
			this.btDI5.Name = "btDI5";
			this.btDI5.Size = new System.Drawing.Size(63, 22);
			this.btDI5.TabIndex = 2;
			this.btDI5.Text = "ON_OFF";
			this.btDI5.Click += new System.EventHandler(this.btDI5_Click);
			// 
			// imgRedLEDDIon4
			// 
			this.imgRedLEDDIon4.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon4.Image")));
			this.imgRedLEDDIon4.Location = new System.Drawing.Point(308, 176);
			this.imgRedLEDDIon4.Name = "imgRedLEDDIon4";
			this.imgRedLEDDIon4.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon4.TabIndex = 3;
			this.imgRedLEDDIon4.TabStop = false;
			// 
			// edtDIDesc5
			// 
			this.edtDIDesc5.Location = new System.Drawing.Point(107, 203);
			this.edtDIDesc5.MaxLength = 20;
			this.edtDIDesc5.Name = "edtDIDesc5";
			this.edtDIDesc5.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc5.TabIndex = 1;
			this.edtDIDesc5.Text = "Desc6";
			// 
			// edtDIDesc4
			// 
			this.edtDIDesc4.Location = new System.Drawing.Point(107, 176);
			this.edtDIDesc4.MaxLength = 20;
			this.edtDIDesc4.Name = "edtDIDesc4";
			this.edtDIDesc4.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc4.TabIndex = 1;
			this.edtDIDesc4.Text = "Desc5";
			// 
			// edtDITag5
			// 
			this.edtDITag5.Location = new System.Drawing.Point(37, 203);
			this.edtDITag5.MaxLength = 10;
			this.edtDITag5.Name = "edtDITag5";
			this.edtDITag5.Size = new System.Drawing.Size(70, 20);
			this.edtDITag5.TabIndex = 1;
			this.edtDITag5.Text = "Tag6";
			// 
			// edtDIDesc8
			// 
			this.edtDIDesc8.Location = new System.Drawing.Point(107, 282);
			this.edtDIDesc8.MaxLength = 20;
			this.edtDIDesc8.Name = "edtDIDesc8";
			this.edtDIDesc8.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc8.TabIndex = 1;
			this.edtDIDesc8.Text = "Desc9";
			// 
			// lblDI8
			// 
			this.lblDI8.Location = new System.Drawing.Point(6, 282);
			this.lblDI8.Name = "lblDI8";
			this.lblDI8.Size = new System.Drawing.Size(27, 23);
			this.lblDI8.TabIndex = 0;
			this.lblDI8.Text = "[9]";
			this.lblDI8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDITag8
			// 
			this.edtDITag8.Location = new System.Drawing.Point(37, 282);
			this.edtDITag8.MaxLength = 10;
			this.edtDITag8.Name = "edtDITag8";
			this.edtDITag8.Size = new System.Drawing.Size(70, 20);
			this.edtDITag8.TabIndex = 1;
			this.edtDITag8.Text = "Tag9";
			// 
			// edtDITag13
			// 
			this.edtDITag13.Location = new System.Drawing.Point(37, 417);
			this.edtDITag13.MaxLength = 10;
			this.edtDITag13.Name = "edtDITag13";
			this.edtDITag13.Size = new System.Drawing.Size(70, 20);
			this.edtDITag13.TabIndex = 1;
			this.edtDITag13.Text = "Tag14";
			// 
			// edtDIDesc12
			// 
			this.edtDIDesc12.Location = new System.Drawing.Point(107, 390);
			this.edtDIDesc12.MaxLength = 20;
			this.edtDIDesc12.Name = "edtDIDesc12";
			this.edtDIDesc12.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc12.TabIndex = 1;
			this.edtDIDesc12.Text = "Desc13";
			// 
			// edtDIDesc13
			// 
			this.edtDIDesc13.Location = new System.Drawing.Point(107, 417);
			this.edtDIDesc13.MaxLength = 20;
			this.edtDIDesc13.Name = "edtDIDesc13";
			this.edtDIDesc13.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc13.TabIndex = 1;
			this.edtDIDesc13.Text = "Desc14";
			// 
			// imgRedLEDDIon12
			// 
			this.imgRedLEDDIon12.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon12.Image")));
			this.imgRedLEDDIon12.Location = new System.Drawing.Point(308, 390);
			this.imgRedLEDDIon12.Name = "imgRedLEDDIon12";
			this.imgRedLEDDIon12.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon12.TabIndex = 3;
			this.imgRedLEDDIon12.TabStop = false;
			// 
			// btDI8
			// 
			this.btDI8.Location = new System.Drawing.Point(238, 282);
			this.btDI8.Name = "btDI8";
			this.btDI8.Size = new System.Drawing.Size(63, 22);
			this.btDI8.TabIndex = 2;
			this.btDI8.Text = "ON_OFF";
			this.btDI8.Click += new System.EventHandler(this.btDI8_Click);
			// 
			// lblDI13
			// 
			this.lblDI13.Location = new System.Drawing.Point(6, 417);
			this.lblDI13.Name = "lblDI13";
			this.lblDI13.Size = new System.Drawing.Size(27, 23);
			this.lblDI13.TabIndex = 0;
			this.lblDI13.Text = "[14]";
			this.lblDI13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDI15
			// 
			this.btDI15.Location = new System.Drawing.Point(238, 471);
			this.btDI15.Name = "btDI15";
			this.btDI15.Size = new System.Drawing.Size(63, 22);
			this.btDI15.TabIndex = 2;
			this.btDI15.Text = "ON_OFF";
			this.btDI15.Click += new System.EventHandler(this.btDI15_Click);
			// 
			// imgRedLEDDIon15
			// 
			this.imgRedLEDDIon15.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon15.Image")));
			this.imgRedLEDDIon15.Location = new System.Drawing.Point(308, 471);
			this.imgRedLEDDIon15.Name = "imgRedLEDDIon15";
			this.imgRedLEDDIon15.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon15.TabIndex = 3;
			this.imgRedLEDDIon15.TabStop = false;
			// 
			// btDI12
			// 
			this.btDI12.Location = new System.Drawing.Point(238, 390);
			this.btDI12.Name = "btDI12";
			this.btDI12.Size = new System.Drawing.Size(63, 22);
			this.btDI12.TabIndex = 2;
			this.btDI12.Text = "ON_OFF";
			this.btDI12.Click += new System.EventHandler(this.btDI12_Click);
			// 
			// lblDI15
			// 
			this.lblDI15.Location = new System.Drawing.Point(6, 471);
			this.lblDI15.Name = "lblDI15";
			this.lblDI15.Size = new System.Drawing.Size(27, 23);
			this.lblDI15.TabIndex = 0;
			this.lblDI15.Text = "[16]";
			this.lblDI15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDI14
			// 
			this.btDI14.Location = new System.Drawing.Point(238, 444);
			this.btDI14.Name = "btDI14";
			this.btDI14.Size = new System.Drawing.Size(63, 22);
			this.btDI14.TabIndex = 2;
			this.btDI14.Text = "ON_OFF";
			this.btDI14.Click += new System.EventHandler(this.btDI14_Click);
			// 
			// edtDITag15
			// 
			this.edtDITag15.Location = new System.Drawing.Point(37, 471);
			this.edtDITag15.MaxLength = 10;
			this.edtDITag15.Name = "edtDITag15";
			this.edtDITag15.Size = new System.Drawing.Size(70, 20);
			this.edtDITag15.TabIndex = 1;
			this.edtDITag15.Text = "Tag16";
			// 
			// imgRedLEDDIon14
			// 
			this.imgRedLEDDIon14.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon14.Image")));
			this.imgRedLEDDIon14.Location = new System.Drawing.Point(308, 444);
			this.imgRedLEDDIon14.Name = "imgRedLEDDIon14";
			this.imgRedLEDDIon14.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon14.TabIndex = 3;
			this.imgRedLEDDIon14.TabStop = false;
			// 
			// imgRedLEDDIon13
			// 
			this.imgRedLEDDIon13.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon13.Image")));
			this.imgRedLEDDIon13.Location = new System.Drawing.Point(308, 417);
			this.imgRedLEDDIon13.Name = "imgRedLEDDIon13";
			this.imgRedLEDDIon13.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon13.TabIndex = 3;
			this.imgRedLEDDIon13.TabStop = false;
			// 
			// edtDITag14
			// 
			this.edtDITag14.Location = new System.Drawing.Point(37, 444);
			this.edtDITag14.MaxLength = 10;
			this.edtDITag14.Name = "edtDITag14";
			this.edtDITag14.Size = new System.Drawing.Size(70, 20);
			this.edtDITag14.TabIndex = 1;
			this.edtDITag14.Text = "Tag15";
			// 
			// edtDIDesc15
			// 
			this.edtDIDesc15.Location = new System.Drawing.Point(107, 471);
			this.edtDIDesc15.MaxLength = 20;
			this.edtDIDesc15.Name = "edtDIDesc15";
			this.edtDIDesc15.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc15.TabIndex = 1;
			this.edtDIDesc15.Text = "Desc16";
			// 
			// edtDITag12
			// 
			this.edtDITag12.Location = new System.Drawing.Point(37, 390);
			this.edtDITag12.MaxLength = 10;
			this.edtDITag12.Name = "edtDITag12";
			this.edtDITag12.Size = new System.Drawing.Size(70, 20);
			this.edtDITag12.TabIndex = 1;
			this.edtDITag12.Text = "Tag13";
			// 
			// lblDI14
			// 
			this.lblDI14.Location = new System.Drawing.Point(6, 444);
			this.lblDI14.Name = "lblDI14";
			this.lblDI14.Size = new System.Drawing.Size(27, 23);
			this.lblDI14.TabIndex = 0;
			this.lblDI14.Text = "[15]";
			this.lblDI14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDIDesc14
			// 
			this.edtDIDesc14.Location = new System.Drawing.Point(107, 444);
			this.edtDIDesc14.MaxLength = 20;
			this.edtDIDesc14.Name = "edtDIDesc14";
			this.edtDIDesc14.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc14.TabIndex = 1;
			this.edtDIDesc14.Text = "Desc15";
			// 
			// lblDI12
			// 
			this.lblDI12.Location = new System.Drawing.Point(6, 390);
			this.lblDI12.Name = "lblDI12";
			this.lblDI12.Size = new System.Drawing.Size(27, 23);
			this.lblDI12.TabIndex = 0;
			this.lblDI12.Text = "[13]";
			this.lblDI12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDI9
			// 
			this.lblDI9.Location = new System.Drawing.Point(6, 309);
			this.lblDI9.Name = "lblDI9";
			this.lblDI9.Size = new System.Drawing.Size(27, 23);
			this.lblDI9.TabIndex = 0;
			this.lblDI9.Text = "[10]";
			this.lblDI9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDIDesc10
			// 
			this.edtDIDesc10.Location = new System.Drawing.Point(107, 336);
			this.edtDIDesc10.MaxLength = 20;
			this.edtDIDesc10.Name = "edtDIDesc10";
			this.edtDIDesc10.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc10.TabIndex = 1;
			this.edtDIDesc10.Text = "Desc11";
			// 
			// lblDI10
			// 
			this.lblDI10.Location = new System.Drawing.Point(6, 336);
			this.lblDI10.Name = "lblDI10";
			this.lblDI10.Size = new System.Drawing.Size(27, 23);
			this.lblDI10.TabIndex = 0;
			this.lblDI10.Text = "[11]";
			this.lblDI10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgRedLEDDIon11
			// 
			this.imgRedLEDDIon11.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon11.Image")));
			this.imgRedLEDDIon11.Location = new System.Drawing.Point(308, 363);
			this.imgRedLEDDIon11.Name = "imgRedLEDDIon11";
			this.imgRedLEDDIon11.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon11.TabIndex = 3;
			this.imgRedLEDDIon11.TabStop = false;
			// 
			// edtDIDesc11
			// 
			this.edtDIDesc11.Location = new System.Drawing.Point(107, 363);
			this.edtDIDesc11.MaxLength = 20;
			this.edtDIDesc11.Name = "edtDIDesc11";
			this.edtDIDesc11.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc11.TabIndex = 1;
			this.edtDIDesc11.Text = "Desc12";
			// 
			// edtDITag10
			// 
			this.edtDITag10.Location = new System.Drawing.Point(37, 336);
			this.edtDITag10.MaxLength = 10;
			this.edtDITag10.Name = "edtDITag10";
			this.edtDITag10.Size = new System.Drawing.Size(70, 20);
			this.edtDITag10.TabIndex = 1;
			this.edtDITag10.Text = "Tag11";
			// 
			// btDI11
			// 
			this.btDI11.Location = new System.Drawing.Point(238, 363);
			this.btDI11.Name = "btDI11";
			this.btDI11.Size = new System.Drawing.Size(63, 22);
			this.btDI11.TabIndex = 2;
			this.btDI11.Text = "ON_OFF";
			this.btDI11.Click += new System.EventHandler(this.btDI11_Click);
			// 
			// imgRedLEDDIon10
			// 
			this.imgRedLEDDIon10.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon10.Image")));
			this.imgRedLEDDIon10.Location = new System.Drawing.Point(308, 336);
			this.imgRedLEDDIon10.Name = "imgRedLEDDIon10";
			this.imgRedLEDDIon10.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon10.TabIndex = 3;
			this.imgRedLEDDIon10.TabStop = false;
			// 
			// edtDITag11
			// 
			this.edtDITag11.Location = new System.Drawing.Point(37, 363);
			this.edtDITag11.MaxLength = 10;
			this.edtDITag11.Name = "edtDITag11";
			this.edtDITag11.Size = new System.Drawing.Size(70, 20);
			this.edtDITag11.TabIndex = 1;
			this.edtDITag11.Text = "Tag12";
			// 
			// btDI10
			// 
			this.btDI10.Location = new System.Drawing.Point(238, 336);
			this.btDI10.Name = "btDI10";
			this.btDI10.Size = new System.Drawing.Size(63, 22);
			this.btDI10.TabIndex = 2;
			this.btDI10.Text = "ON_OFF";
			this.btDI10.Click += new System.EventHandler(this.btDI10_Click);
			// 
			// lblDI11
			// 
			this.lblDI11.Location = new System.Drawing.Point(6, 363);
			this.lblDI11.Name = "lblDI11";
			this.lblDI11.Size = new System.Drawing.Size(27, 23);
			this.lblDI11.TabIndex = 0;
			this.lblDI11.Text = "[12]";
			this.lblDI11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDI13
			// 
			this.btDI13.Location = new System.Drawing.Point(238, 417);
			this.btDI13.Name = "btDI13";
			this.btDI13.Size = new System.Drawing.Size(63, 22);
			this.btDI13.TabIndex = 2;
			this.btDI13.Text = "ON_OFF";
			this.btDI13.Click += new System.EventHandler(this.btDI13_Click);
			// 
			// btDI9
			// 
			this.btDI9.Location = new System.Drawing.Point(238, 309);
			this.btDI9.Name = "btDI9";
			this.btDI9.Size = new System.Drawing.Size(63, 22);
			this.btDI9.TabIndex = 2;
			this.btDI9.Text = "ON_OFF";
			this.btDI9.Click += new System.EventHandler(this.btDI9_Click);
			// 
			// imgRedLEDDIon8
			// 
			this.imgRedLEDDIon8.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon8.Image")));
			this.imgRedLEDDIon8.Location = new System.Drawing.Point(308, 282);
			this.imgRedLEDDIon8.Name = "imgRedLEDDIon8";
			this.imgRedLEDDIon8.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon8.TabIndex = 3;
			this.imgRedLEDDIon8.TabStop = false;
			// 
			// edtDIDesc9
			// 
			this.edtDIDesc9.Location = new System.Drawing.Point(107, 309);
			this.edtDIDesc9.MaxLength = 20;
			this.edtDIDesc9.Name = "edtDIDesc9";
			this.edtDIDesc9.Size = new System.Drawing.Size(129, 20);
			this.edtDIDesc9.TabIndex = 1;
			this.edtDIDesc9.Text = "Desc10";
			// 
			// imgRedLEDDIon9
			// 
			this.imgRedLEDDIon9.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDIon9.Image")));
			this.imgRedLEDDIon9.Location = new System.Drawing.Point(308, 309);
			this.imgRedLEDDIon9.Name = "imgRedLEDDIon9";
			this.imgRedLEDDIon9.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDIon9.TabIndex = 3;
			this.imgRedLEDDIon9.TabStop = false;
			// 
			// edtDITag9
			// 
			this.edtDITag9.Location = new System.Drawing.Point(37, 309);
			this.edtDITag9.MaxLength = 10;
			this.edtDITag9.Name = "edtDITag9";
			this.edtDITag9.Size = new System.Drawing.Size(70, 20);
			this.edtDITag9.TabIndex = 1;
			this.edtDITag9.Text = "Tag10";
			// 
			// lab_gbDI
			// 
			this.lab_gbDI.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lab_gbDI.Location = new System.Drawing.Point(6, 13);
			this.lab_gbDI.Name = "lab_gbDI";
			this.lab_gbDI.Size = new System.Drawing.Size(295, 23);
			this.lab_gbDI.TabIndex = 0;
			this.lab_gbDI.Text = "DI Group Message: ";
			this.lab_gbDI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lab_gbDI.Click += new System.EventHandler(this.lab_gbDI_Click);
			// 
			// gbCounter
			// 
			this.gbCounter.Controls.Add(this.edtCntDesc0);
			this.gbCounter.Controls.Add(this.label1);
			this.gbCounter.Controls.Add(this.labCntDesc);
			this.gbCounter.Controls.Add(this.labCntLabel);
			this.gbCounter.Controls.Add(this.label4);
			this.gbCounter.Controls.Add(this.edtCntTag0);
			this.gbCounter.Controls.Add(this.edtCntDesc1);
			this.gbCounter.Controls.Add(this.edtCntTag1);
			this.gbCounter.Controls.Add(this.labCntTag);
			this.gbCounter.Controls.Add(this.edtCntDescVal0);
			this.gbCounter.Controls.Add(this.edtCntDescVal1);
			this.gbCounter.Controls.Add(this.labCntUnit0);
			this.gbCounter.Controls.Add(this.labCntUnit1);
			this.gbCounter.Controls.Add(this.lab_gbCounter);
			this.gbCounter.Location = new System.Drawing.Point(370, 539);
			this.gbCounter.Name = "gbCounter";
			this.gbCounter.Size = new System.Drawing.Size(355, 120);
			this.gbCounter.TabIndex = 0;
			this.gbCounter.TabStop = false;
			// 
			// edtCntDesc0
			// 
			this.edtCntDesc0.Location = new System.Drawing.Point(109, 65);
			this.edtCntDesc0.MaxLength = 20;
			this.edtCntDesc0.Name = "edtCntDesc0";
			this.edtCntDesc0.Size = new System.Drawing.Size(124, 20);
			this.edtCntDesc0.TabIndex = 1;
			this.edtCntDesc0.Text = "Desc1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "[1]";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labCntDesc
			// 
			this.labCntDesc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labCntDesc.Location = new System.Drawing.Point(109, 39);
			this.labCntDesc.Name = "labCntDesc";
			this.labCntDesc.Size = new System.Drawing.Size(124, 23);
			this.labCntDesc.TabIndex = 0;
			this.labCntDesc.Text = "Description";
			this.labCntDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labCntDesc.Click += new System.EventHandler(this.labCntDesc_Click);
			// 
			// labCntLabel
			// 
			this.labCntLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labCntLabel.Location = new System.Drawing.Point(235, 39);
			this.labCntLabel.Name = "labCntLabel";
			this.labCntLabel.Size = new System.Drawing.Size(63, 22);
			this.labCntLabel.TabIndex = 0;
			this.labCntLabel.Text = "Label";
			this.labCntLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labCntLabel.Click += new System.EventHandler(this.labCntLabel_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 90);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 23);
			this.label4.TabIndex = 0;
			this.label4.Text = "[2]";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtCntTag0
			// 
			this.edtCntTag0.Location = new System.Drawing.Point(37, 65);
			this.edtCntTag0.MaxLength = 10;
			this.edtCntTag0.Name = "edtCntTag0";
			this.edtCntTag0.Size = new System.Drawing.Size(70, 20);
			this.edtCntTag0.TabIndex = 1;
			this.edtCntTag0.Text = "Tag1";
			// 
			// edtCntDesc1
			// 
			this.edtCntDesc1.Location = new System.Drawing.Point(109, 92);
			this.edtCntDesc1.MaxLength = 20;
			this.edtCntDesc1.Name = "edtCntDesc1";
			this.edtCntDesc1.Size = new System.Drawing.Size(124, 20);
			this.edtCntDesc1.TabIndex = 1;
			this.edtCntDesc1.Text = "Desc2";
			// 
			// edtCntTag1
			// 
			this.edtCntTag1.Location = new System.Drawing.Point(37, 92);
			this.edtCntTag1.MaxLength = 10;
			this.edtCntTag1.Name = "edtCntTag1";
			this.edtCntTag1.Size = new System.Drawing.Size(70, 20);
			this.edtCntTag1.TabIndex = 1;
			this.edtCntTag1.Text = "Tag2";
			// 
			// labCntTag
			// 
			this.labCntTag.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labCntTag.Location = new System.Drawing.Point(37, 39);
			this.labCntTag.Name = "labCntTag";
			this.labCntTag.Size = new System.Drawing.Size(70, 23);
			this.labCntTag.TabIndex = 0;
			this.labCntTag.Text = "Tag";
			this.labCntTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labCntTag.Click += new System.EventHandler(this.labCntTag_Click);
			// 
			// edtCntDescVal0
			// 
			this.edtCntDescVal0.Location = new System.Drawing.Point(235, 65);
			this.edtCntDescVal0.MaxLength = 10;
			this.edtCntDescVal0.Name = "edtCntDescVal0";
			this.edtCntDescVal0.Size = new System.Drawing.Size(63, 20);
			this.edtCntDescVal0.TabIndex = 1;
			this.edtCntDescVal0.Text = "value1";
			// 
			// edtCntDescVal1
			// 
			this.edtCntDescVal1.Location = new System.Drawing.Point(235, 92);
			this.edtCntDescVal1.MaxLength = 10;
			this.edtCntDescVal1.Name = "edtCntDescVal1";
			this.edtCntDescVal1.Size = new System.Drawing.Size(63, 20);
			this.edtCntDescVal1.TabIndex = 1;
			this.edtCntDescVal1.Text = "value2";
			// 
			// labCntUnit0
			// 
			this.labCntUnit0.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labCntUnit0.Location = new System.Drawing.Point(300, 65);
			this.labCntUnit0.Name = "labCntUnit0";
			this.labCntUnit0.Size = new System.Drawing.Size(49, 23);
			this.labCntUnit0.TabIndex = 0;
			this.labCntUnit0.Text = "Unit1";
			this.labCntUnit0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labCntUnit0.Click += new System.EventHandler(this.labCntUnit0_Click);
			// 
			// labCntUnit1
			// 
			this.labCntUnit1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labCntUnit1.Location = new System.Drawing.Point(300, 92);
			this.labCntUnit1.Name = "labCntUnit1";
			this.labCntUnit1.Size = new System.Drawing.Size(49, 23);
			this.labCntUnit1.TabIndex = 0;
			this.labCntUnit1.Text = "Unit2";
			this.labCntUnit1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labCntUnit1.Click += new System.EventHandler(this.labCntUnit1_Click);
			// 
			// lab_gbCounter
			// 
			this.lab_gbCounter.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lab_gbCounter.Location = new System.Drawing.Point(8, 12);
			this.lab_gbCounter.Name = "lab_gbCounter";
			this.lab_gbCounter.Size = new System.Drawing.Size(290, 23);
			this.lab_gbCounter.TabIndex = 0;
			this.lab_gbCounter.Text = "Counter Group Message:";
			this.lab_gbCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lab_gbCounter.Click += new System.EventHandler(this.lab_gbCounter_Click);
			// 
			// gbMain
			// 
			this.gbMain.Controls.Add(this.btnOK);
			this.gbMain.Controls.Add(this.labWebTitle);
			this.gbMain.Controls.Add(this.gbDI);
			this.gbMain.Controls.Add(this.gbCounter);
			this.gbMain.Controls.Add(this.gbDO);
			this.gbMain.Location = new System.Drawing.Point(7, 4);
			this.gbMain.Name = "gbMain";
			this.gbMain.Size = new System.Drawing.Size(733, 712);
			this.gbMain.TabIndex = 1;
			this.gbMain.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(328, 665);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 38);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labWebTitle
			// 
			this.labWebTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labWebTitle.ForeColor = System.Drawing.Color.Blue;
			this.labWebTitle.Location = new System.Drawing.Point(41, 12);
			this.labWebTitle.Name = "labWebTitle";
			this.labWebTitle.Size = new System.Drawing.Size(639, 20);
			this.labWebTitle.TabIndex = 1;
			this.labWebTitle.Text = "Title";
			this.labWebTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labWebTitle.Click += new System.EventHandler(this.labWebTitle_Click);
			// 
			// gbDO
			// 
			this.gbDO.Controls.Add(this.imgRedLEDDOon0);
			this.gbDO.Controls.Add(this.btDO0);
			this.gbDO.Controls.Add(this.edtDOTag0);
			this.gbDO.Controls.Add(this.lblDO0);
			this.gbDO.Controls.Add(this.labDOTag);
			this.gbDO.Controls.Add(this.labDODesc);
			this.gbDO.Controls.Add(this.labDOLabel);
			this.gbDO.Controls.Add(this.label8);
			this.gbDO.Controls.Add(this.edtDODesc0);
			this.gbDO.Controls.Add(this.btDO1);
			this.gbDO.Controls.Add(this.lblDO1);
			this.gbDO.Controls.Add(this.edtDODesc1);
			this.gbDO.Controls.Add(this.imgRedLEDDOon1);
			this.gbDO.Controls.Add(this.edtDOTag1);
			this.gbDO.Controls.Add(this.lblDO3);
			this.gbDO.Controls.Add(this.btDO2);
			this.gbDO.Controls.Add(this.edtDOTag3);
			this.gbDO.Controls.Add(this.imgRedLEDDOon2);
			this.gbDO.Controls.Add(this.btDO3);
			this.gbDO.Controls.Add(this.edtDOTag2);
			this.gbDO.Controls.Add(this.edtDODesc3);
			this.gbDO.Controls.Add(this.imgRedLEDDOon3);
			this.gbDO.Controls.Add(this.lblDO2);
			this.gbDO.Controls.Add(this.edtDODesc2);
			this.gbDO.Controls.Add(this.lblDO4);
			this.gbDO.Controls.Add(this.edtDODesc6);
			this.gbDO.Controls.Add(this.lblDO6);
			this.gbDO.Controls.Add(this.edtDOTag4);
			this.gbDO.Controls.Add(this.edtDODesc7);
			this.gbDO.Controls.Add(this.edtDOTag6);
			this.gbDO.Controls.Add(this.imgRedLEDDOon5);
			this.gbDO.Controls.Add(this.imgRedLEDDOon6);
			this.gbDO.Controls.Add(this.edtDOTag7);
			this.gbDO.Controls.Add(this.btDO6);
			this.gbDO.Controls.Add(this.lblDO7);
			this.gbDO.Controls.Add(this.btDO4);
			this.gbDO.Controls.Add(this.imgRedLEDDOon7);
			this.gbDO.Controls.Add(this.btDO7);
			this.gbDO.Controls.Add(this.lblDO5);
			this.gbDO.Controls.Add(this.btDO5);
			this.gbDO.Controls.Add(this.imgRedLEDDOon4);
			this.gbDO.Controls.Add(this.edtDODesc5);
			this.gbDO.Controls.Add(this.edtDODesc4);
			this.gbDO.Controls.Add(this.edtDOTag5);
			this.gbDO.Controls.Add(this.edtDODesc8);
			this.gbDO.Controls.Add(this.lblDO8);
			this.gbDO.Controls.Add(this.edtDOTag8);
			this.gbDO.Controls.Add(this.edtDOTag13);
			this.gbDO.Controls.Add(this.edtDODesc12);
			this.gbDO.Controls.Add(this.edtDODesc13);
			this.gbDO.Controls.Add(this.imgRedLEDDOon12);
			this.gbDO.Controls.Add(this.btDO8);
			this.gbDO.Controls.Add(this.lblDO13);
			this.gbDO.Controls.Add(this.btDO15);
			this.gbDO.Controls.Add(this.imgRedLEDDOon15);
			this.gbDO.Controls.Add(this.btDO12);
			this.gbDO.Controls.Add(this.lblDO15);
			this.gbDO.Controls.Add(this.btDO14);
			this.gbDO.Controls.Add(this.edtDOTag15);
			this.gbDO.Controls.Add(this.imgRedLEDDOon14);
			this.gbDO.Controls.Add(this.imgRedLEDDOon13);
			this.gbDO.Controls.Add(this.edtDOTag14);
			this.gbDO.Controls.Add(this.edtDODesc15);
			this.gbDO.Controls.Add(this.edtDOTag12);
			this.gbDO.Controls.Add(this.lblDO14);
			this.gbDO.Controls.Add(this.edtDODesc14);
			this.gbDO.Controls.Add(this.lblDO12);
			this.gbDO.Controls.Add(this.lblDO9);
			this.gbDO.Controls.Add(this.edtDODesc10);
			this.gbDO.Controls.Add(this.lblDO10);
			this.gbDO.Controls.Add(this.imgRedLEDDOon11);
			this.gbDO.Controls.Add(this.edtDODesc11);
			this.gbDO.Controls.Add(this.edtDOTag10);
			this.gbDO.Controls.Add(this.btDO11);
			this.gbDO.Controls.Add(this.imgRedLEDDOon10);
			this.gbDO.Controls.Add(this.edtDOTag11);
			this.gbDO.Controls.Add(this.btDO10);
			this.gbDO.Controls.Add(this.lblDO11);
			this.gbDO.Controls.Add(this.btDO13);
			this.gbDO.Controls.Add(this.btDO9);
			this.gbDO.Controls.Add(this.imgRedLEDDOon8);
			this.gbDO.Controls.Add(this.edtDODesc9);
			this.gbDO.Controls.Add(this.imgRedLEDDOon9);
			this.gbDO.Controls.Add(this.edtDOTag9);
			this.gbDO.Controls.Add(this.lab_gbDO);
			this.gbDO.Location = new System.Drawing.Point(370, 40);
			this.gbDO.Name = "gbDO";
			this.gbDO.Size = new System.Drawing.Size(355, 499);
			this.gbDO.TabIndex = 0;
			this.gbDO.TabStop = false;
			// 
			// imgRedLEDDOon0
			// 
			this.imgRedLEDDOon0.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon0.Image")));
			this.imgRedLEDDOon0.Location = new System.Drawing.Point(308, 69);
			this.imgRedLEDDOon0.Name = "imgRedLEDDOon0";
			this.imgRedLEDDOon0.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon0.TabIndex = 3;
			this.imgRedLEDDOon0.TabStop = false;
			// 
			// btDO0
			// 
			this.btDO0.Location = new System.Drawing.Point(238, 69);
			this.btDO0.Name = "btDO0";
			this.btDO0.Size = new System.Drawing.Size(63, 22);
			this.btDO0.TabIndex = 2;
			this.btDO0.Text = "ON_OFF";
			this.btDO0.Click += new System.EventHandler(this.btDO0_Click);
			// 
			// edtDOTag0
			// 
			this.edtDOTag0.Location = new System.Drawing.Point(37, 69);
			this.edtDOTag0.MaxLength = 10;
			this.edtDOTag0.Name = "edtDOTag0";
			this.edtDOTag0.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag0.TabIndex = 1;
			this.edtDOTag0.Text = "Tag1";
			// 
			// lblDO0
			// 
			this.lblDO0.Location = new System.Drawing.Point(6, 69);
			this.lblDO0.Name = "lblDO0";
			this.lblDO0.Size = new System.Drawing.Size(27, 23);
			this.lblDO0.TabIndex = 0;
			this.lblDO0.Text = "[1]";
			this.lblDO0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labDOTag
			// 
			this.labDOTag.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labDOTag.Location = new System.Drawing.Point(37, 39);
			this.labDOTag.Name = "labDOTag";
			this.labDOTag.Size = new System.Drawing.Size(69, 22);
			this.labDOTag.TabIndex = 0;
			this.labDOTag.Text = "Tag";
			this.labDOTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labDOTag.Click += new System.EventHandler(this.labDOTag_Click);
			// 
			// labDODesc
			// 
			this.labDODesc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labDODesc.Location = new System.Drawing.Point(107, 39);
			this.labDODesc.Name = "labDODesc";
			this.labDODesc.Size = new System.Drawing.Size(129, 22);
			this.labDODesc.TabIndex = 0;
			this.labDODesc.Text = "Description";
			this.labDODesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labDODesc.Click += new System.EventHandler(this.labDODesc_Click);
			// 
			// labDOLabel
			// 
			this.labDOLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labDOLabel.Location = new System.Drawing.Point(238, 39);
			this.labDOLabel.Name = "labDOLabel";
			this.labDOLabel.Size = new System.Drawing.Size(63, 22);
			this.labDOLabel.TabIndex = 0;
			this.labDOLabel.Text = "Label";
			this.labDOLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labDOLabel.Click += new System.EventHandler(this.labDOLabel_Click);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.SystemColors.Control;
			this.label8.Location = new System.Drawing.Point(308, 39);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 23);
			this.label8.TabIndex = 0;
			this.label8.Text = "Log \'1\'";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDODesc0
			// 
			this.edtDODesc0.Location = new System.Drawing.Point(107, 69);
			this.edtDODesc0.MaxLength = 20;
			this.edtDODesc0.Name = "edtDODesc0";
			this.edtDODesc0.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc0.TabIndex = 1;
			this.edtDODesc0.Text = "Desc1";
			// 
			// btDO1
			// 
			this.btDO1.Location = new System.Drawing.Point(238, 96);
			this.btDO1.Name = "btDO1";
			this.btDO1.Size = new System.Drawing.Size(63, 22);
			this.btDO1.TabIndex = 2;
			this.btDO1.Text = "ON_OFF";
			this.btDO1.Click += new System.EventHandler(this.btDO1_Click);
			// 
			// lblDO1
			// 
			this.lblDO1.Location = new System.Drawing.Point(6, 96);
			this.lblDO1.Name = "lblDO1";
			this.lblDO1.Size = new System.Drawing.Size(27, 23);
			this.lblDO1.TabIndex = 0;
			this.lblDO1.Text = "[2]";
			this.lblDO1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDODesc1
			// 
			this.edtDODesc1.Location = new System.Drawing.Point(107, 96);
			this.edtDODesc1.MaxLength = 20;
			this.edtDODesc1.Name = "edtDODesc1";
			this.edtDODesc1.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc1.TabIndex = 1;
			this.edtDODesc1.Text = "Desc2";
			// 
			// imgRedLEDDOon1
			// 
			this.imgRedLEDDOon1.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon1.Image")));
			this.imgRedLEDDOon1.Location = new System.Drawing.Point(308, 96);
			this.imgRedLEDDOon1.Name = "imgRedLEDDOon1";
			this.imgRedLEDDOon1.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon1.TabIndex = 3;
			this.imgRedLEDDOon1.TabStop = false;
			// 
			// edtDOTag1
			// 
			this.edtDOTag1.Location = new System.Drawing.Point(37, 96);
			this.edtDOTag1.MaxLength = 10;
			this.edtDOTag1.Name = "edtDOTag1";
			this.edtDOTag1.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag1.TabIndex = 1;
			this.edtDOTag1.Text = "Tag2";
			// 
			// lblDO3
			// 
			this.lblDO3.Location = new System.Drawing.Point(6, 150);
			this.lblDO3.Name = "lblDO3";
			this.lblDO3.Size = new System.Drawing.Size(27, 23);
			this.lblDO3.TabIndex = 0;
			this.lblDO3.Text = "[4]";
			this.lblDO3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDO2
			// 
			this.btDO2.Location = new System.Drawing.Point(238, 123);
			this.btDO2.Name = "btDO2";
			this.btDO2.Size = new System.Drawing.Size(63, 22);
			this.btDO2.TabIndex = 2;
			this.btDO2.Text = "ON_OFF";
			this.btDO2.Click += new System.EventHandler(this.btDO2_Click);
			// 
			// edtDOTag3
			// 
			this.edtDOTag3.Location = new System.Drawing.Point(37, 150);
			this.edtDOTag3.MaxLength = 10;
			this.edtDOTag3.Name = "edtDOTag3";
			this.edtDOTag3.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag3.TabIndex = 1;
			this.edtDOTag3.Text = "Tag4";
			// 
			// imgRedLEDDOon2
			// 
			this.imgRedLEDDOon2.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon2.Image")));
			this.imgRedLEDDOon2.Location = new System.Drawing.Point(308, 123);
			this.imgRedLEDDOon2.Name = "imgRedLEDDOon2";
			this.imgRedLEDDOon2.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon2.TabIndex = 3;
			this.imgRedLEDDOon2.TabStop = false;
			// 
			// btDO3
			// 
			this.btDO3.Location = new System.Drawing.Point(238, 150);
			this.btDO3.Name = "btDO3";
			this.btDO3.Size = new System.Drawing.Size(63, 22);
			this.btDO3.TabIndex = 2;
			this.btDO3.Text = "ON_OFF";
			this.btDO3.Click += new System.EventHandler(this.btDO3_Click);
			// 
			// edtDOTag2
			// 
			this.edtDOTag2.Location = new System.Drawing.Point(37, 123);
			this.edtDOTag2.MaxLength = 10;
			this.edtDOTag2.Name = "edtDOTag2";
			this.edtDOTag2.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag2.TabIndex = 1;
			this.edtDOTag2.Text = "Tag3";
			// 
			// edtDODesc3
			// 
			this.edtDODesc3.Location = new System.Drawing.Point(107, 150);
			this.edtDODesc3.MaxLength = 20;
			this.edtDODesc3.Name = "edtDODesc3";
			this.edtDODesc3.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc3.TabIndex = 1;
			this.edtDODesc3.Text = "Desc4";
			// 
			// imgRedLEDDOon3
			// 
			this.imgRedLEDDOon3.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon3.Image")));
			this.imgRedLEDDOon3.Location = new System.Drawing.Point(308, 150);
			this.imgRedLEDDOon3.Name = "imgRedLEDDOon3";
			this.imgRedLEDDOon3.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon3.TabIndex = 3;
			this.imgRedLEDDOon3.TabStop = false;
			// 
			// lblDO2
			// 
			this.lblDO2.Location = new System.Drawing.Point(6, 123);
			this.lblDO2.Name = "lblDO2";
			this.lblDO2.Size = new System.Drawing.Size(27, 23);
			this.lblDO2.TabIndex = 0;
			this.lblDO2.Text = "[3]";
			this.lblDO2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDODesc2
			// 
			this.edtDODesc2.Location = new System.Drawing.Point(107, 123);
			this.edtDODesc2.MaxLength = 20;
			this.edtDODesc2.Name = "edtDODesc2";
			this.edtDODesc2.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc2.TabIndex = 1;
			this.edtDODesc2.Text = "Desc3";
			// 
			// lblDO4
			// 
			this.lblDO4.Location = new System.Drawing.Point(6, 177);
			this.lblDO4.Name = "lblDO4";
			this.lblDO4.Size = new System.Drawing.Size(27, 23);
			this.lblDO4.TabIndex = 0;
			this.lblDO4.Text = "[5]";
			this.lblDO4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDODesc6
			// 
			this.edtDODesc6.Location = new System.Drawing.Point(107, 231);
			this.edtDODesc6.MaxLength = 20;
			this.edtDODesc6.Name = "edtDODesc6";
			this.edtDODesc6.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc6.TabIndex = 1;
			this.edtDODesc6.Text = "Desc7";
			// 
			// lblDO6
			// 
			this.lblDO6.Location = new System.Drawing.Point(6, 231);
			this.lblDO6.Name = "lblDO6";
			this.lblDO6.Size = new System.Drawing.Size(27, 23);
			this.lblDO6.TabIndex = 0;
			this.lblDO6.Text = "[7]";
			this.lblDO6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDOTag4
			// 
			this.edtDOTag4.Location = new System.Drawing.Point(37, 177);
			this.edtDOTag4.MaxLength = 10;
			this.edtDOTag4.Name = "edtDOTag4";
			this.edtDOTag4.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag4.TabIndex = 1;
			this.edtDOTag4.Text = "Tag5";
			// 
			// edtDODesc7
			// 
			this.edtDODesc7.Location = new System.Drawing.Point(107, 258);
			this.edtDODesc7.MaxLength = 20;
			this.edtDODesc7.Name = "edtDODesc7";
			this.edtDODesc7.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc7.TabIndex = 1;
			this.edtDODesc7.Text = "Desc8";
			// 
			// edtDOTag6
			// 
			this.edtDOTag6.Location = new System.Drawing.Point(37, 231);
			this.edtDOTag6.MaxLength = 10;
			this.edtDOTag6.Name = "edtDOTag6";
			this.edtDOTag6.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag6.TabIndex = 1;
			this.edtDOTag6.Text = "Tag7";
			// 
			// imgRedLEDDOon5
			// 
			this.imgRedLEDDOon5.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon5.Image")));
			this.imgRedLEDDOon5.Location = new System.Drawing.Point(308, 204);
			this.imgRedLEDDOon5.Name = "imgRedLEDDOon5";
			this.imgRedLEDDOon5.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon5.TabIndex = 3;
			this.imgRedLEDDOon5.TabStop = false;
			// 
			// imgRedLEDDOon6
			// 
			this.imgRedLEDDOon6.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon6.Image")));
			this.imgRedLEDDOon6.Location = new System.Drawing.Point(308, 231);
			this.imgRedLEDDOon6.Name = "imgRedLEDDOon6";
			this.imgRedLEDDOon6.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon6.TabIndex = 3;
			this.imgRedLEDDOon6.TabStop = false;
			// 
			// edtDOTag7
			// 
			this.edtDOTag7.Location = new System.Drawing.Point(37, 258);
			this.edtDOTag7.MaxLength = 10;
			this.edtDOTag7.Name = "edtDOTag7";
			this.edtDOTag7.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag7.TabIndex = 1;
			this.edtDOTag7.Text = "Tag8";
			// 
			// btDO6
			// 
			this.btDO6.Location = new System.Drawing.Point(238, 231);
			this.btDO6.Name = "btDO6";
			this.btDO6.Size = new System.Drawing.Size(63, 22);
			this.btDO6.TabIndex = 2;
			this.btDO6.Text = "ON_OFF";
			this.btDO6.Click += new System.EventHandler(this.btDO6_Click);
			// 
			// lblDO7
			// 
			this.lblDO7.Location = new System.Drawing.Point(6, 258);
			this.lblDO7.Name = "lblDO7";
			this.lblDO7.Size = new System.Drawing.Size(27, 23);
			this.lblDO7.TabIndex = 0;
			this.lblDO7.Text = "[8]";
			this.lblDO7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDO4
			// 
			this.btDO4.Location = new System.Drawing.Point(238, 177);
			this.btDO4.Name = "btDO4";
			this.btDO4.Size = new System.Drawing.Size(63, 22);
			this.btDO4.TabIndex = 2;
			this.btDO4.Text = "ON_OFF";
			this.btDO4.Click += new System.EventHandler(this.btDO4_Click);
			// 
			// imgRedLEDDOon7
			// 
			this.imgRedLEDDOon7.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon7.Image")));
			this.imgRedLEDDOon7.Location = new System.Drawing.Point(308, 258);
			this.imgRedLEDDOon7.Name = "imgRedLEDDOon7";
			this.imgRedLEDDOon7.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon7.TabIndex = 3;
			this.imgRedLEDDOon7.TabStop = false;
			// 
			// btDO7
			// 
			this.btDO7.Location = new System.Drawing.Point(238, 258);
			this.btDO7.Name = "btDO7";
			this.btDO7.Size = new System.Drawing.Size(63, 22);
			this.btDO7.TabIndex = 2;
			this.btDO7.Text = "ON_OFF";
			this.btDO7.Click += new System.EventHandler(this.btDO7_Click);
			// 
			// lblDO5
			// 
			this.lblDO5.Location = new System.Drawing.Point(6, 204);
			this.lblDO5.Name = "lblDO5";
			this.lblDO5.Size = new System.Drawing.Size(27, 23);
			this.lblDO5.TabIndex = 0;
			this.lblDO5.Text = "[6]";
			this.lblDO5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDO5
			// 
			this.btDO5.Location = new System.Drawing.Point(238, 204);
			this.btDO5.Name = "btDO5";
			this.btDO5.Size = new System.Drawing.Size(63, 22);
			this.btDO5.TabIndex = 2;
			this.btDO5.Text = "ON_OFF";
			this.btDO5.Click += new System.EventHandler(this.btDO5_Click);
			// 
			// imgRedLEDDOon4
			// 
			this.imgRedLEDDOon4.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon4.Image")));
			this.imgRedLEDDOon4.Location = new System.Drawing.Point(308, 177);
			this.imgRedLEDDOon4.Name = "imgRedLEDDOon4";
			this.imgRedLEDDOon4.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon4.TabIndex = 3;
			this.imgRedLEDDOon4.TabStop = false;
			// 
			// edtDODesc5
			// 
			this.edtDODesc5.Location = new System.Drawing.Point(107, 204);
			this.edtDODesc5.MaxLength = 20;
			this.edtDODesc5.Name = "edtDODesc5";
			this.edtDODesc5.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc5.TabIndex = 1;
			this.edtDODesc5.Text = "Desc6";
			// 
			// edtDODesc4
			// 
			this.edtDODesc4.Location = new System.Drawing.Point(107, 177);
			this.edtDODesc4.MaxLength = 20;
			this.edtDODesc4.Name = "edtDODesc4";
			this.edtDODesc4.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc4.TabIndex = 1;
			this.edtDODesc4.Text = "Desc5";
			// 
			// edtDOTag5
			// 
			this.edtDOTag5.Location = new System.Drawing.Point(37, 204);
			this.edtDOTag5.MaxLength = 10;
			this.edtDOTag5.Name = "edtDOTag5";
			this.edtDOTag5.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag5.TabIndex = 1;
			this.edtDOTag5.Text = "Tag6";
			// 
			// edtDODesc8
			// 
			this.edtDODesc8.Location = new System.Drawing.Point(107, 283);
			this.edtDODesc8.MaxLength = 20;
			this.edtDODesc8.Name = "edtDODesc8";
			this.edtDODesc8.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc8.TabIndex = 1;
			this.edtDODesc8.Text = "Desc9";
			// 
			// lblDO8
			// 
			this.lblDO8.Location = new System.Drawing.Point(6, 283);
			this.lblDO8.Name = "lblDO8";
			this.lblDO8.Size = new System.Drawing.Size(27, 23);
			this.lblDO8.TabIndex = 0;
			this.lblDO8.Text = "[9]";
			this.lblDO8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDOTag8
			// 
			this.edtDOTag8.Location = new System.Drawing.Point(37, 283);
			this.edtDOTag8.MaxLength = 10;
			this.edtDOTag8.Name = "edtDOTag8";
			this.edtDOTag8.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag8.TabIndex = 1;
			this.edtDOTag8.Text = "Tag9";
			// 
			// edtDOTag13
			// 
			this.edtDOTag13.Location = new System.Drawing.Point(37, 418);
			this.edtDOTag13.MaxLength = 10;
			this.edtDOTag13.Name = "edtDOTag13";
			this.edtDOTag13.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag13.TabIndex = 1;
			this.edtDOTag13.Text = "Tag14";
			// 
			// edtDODesc12
			// 
			this.edtDODesc12.Location = new System.Drawing.Point(107, 391);
			this.edtDODesc12.MaxLength = 20;
			this.edtDODesc12.Name = "edtDODesc12";
			this.edtDODesc12.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc12.TabIndex = 1;
			this.edtDODesc12.Text = "Desc13";
			// 
			// edtDODesc13
			// 
			this.edtDODesc13.Location = new System.Drawing.Point(107, 418);
			this.edtDODesc13.MaxLength = 20;
			this.edtDODesc13.Name = "edtDODesc13";
			this.edtDODesc13.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc13.TabIndex = 1;
			this.edtDODesc13.Text = "Desc14";
			// 
			// imgRedLEDDOon12
			// 
			this.imgRedLEDDOon12.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon12.Image")));
			this.imgRedLEDDOon12.Location = new System.Drawing.Point(308, 391);
			this.imgRedLEDDOon12.Name = "imgRedLEDDOon12";
			this.imgRedLEDDOon12.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon12.TabIndex = 3;
			this.imgRedLEDDOon12.TabStop = false;
			// 
			// btDO8
			// 
			this.btDO8.Location = new System.Drawing.Point(238, 283);
			this.btDO8.Name = "btDO8";
			this.btDO8.Size = new System.Drawing.Size(63, 22);
			this.btDO8.TabIndex = 2;
			this.btDO8.Text = "ON_OFF";
			this.btDO8.Click += new System.EventHandler(this.btDO8_Click);
			// 
			// lblDO13
			// 
			this.lblDO13.Location = new System.Drawing.Point(6, 418);
			this.lblDO13.Name = "lblDO13";
			this.lblDO13.Size = new System.Drawing.Size(27, 23);
			this.lblDO13.TabIndex = 0;
			this.lblDO13.Text = "[14]";
			this.lblDO13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDO15
			// 
			this.btDO15.Location = new System.Drawing.Point(238, 472);
			this.btDO15.Name = "btDO15";
			this.btDO15.Size = new System.Drawing.Size(63, 22);
			this.btDO15.TabIndex = 2;
			this.btDO15.Text = "ON_OFF";
			this.btDO15.Click += new System.EventHandler(this.btDO15_Click);
			// 
			// imgRedLEDDOon15
			// 
			this.imgRedLEDDOon15.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon15.Image")));
			this.imgRedLEDDOon15.Location = new System.Drawing.Point(308, 472);
			this.imgRedLEDDOon15.Name = "imgRedLEDDOon15";
			this.imgRedLEDDOon15.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon15.TabIndex = 3;
			this.imgRedLEDDOon15.TabStop = false;
			// 
			// btDO12
			// 
			this.btDO12.Location = new System.Drawing.Point(238, 391);
			this.btDO12.Name = "btDO12";
			this.btDO12.Size = new System.Drawing.Size(63, 22);
			this.btDO12.TabIndex = 2;
			this.btDO12.Text = "ON_OFF";
			this.btDO12.Click += new System.EventHandler(this.btDO12_Click);
			// 
			// lblDO15
			// 
			this.lblDO15.Location = new System.Drawing.Point(6, 472);
			this.lblDO15.Name = "lblDO15";
			this.lblDO15.Size = new System.Drawing.Size(27, 23);
			this.lblDO15.TabIndex = 0;
			this.lblDO15.Text = "[16]";
			this.lblDO15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDO14
			// 
			this.btDO14.Location = new System.Drawing.Point(238, 445);
			this.btDO14.Name = "btDO14";
			this.btDO14.Size = new System.Drawing.Size(63, 22);
			this.btDO14.TabIndex = 2;
			this.btDO14.Text = "ON_OFF";
			this.btDO14.Click += new System.EventHandler(this.btDO14_Click);
			// 
			// edtDOTag15
			// 
			this.edtDOTag15.Location = new System.Drawing.Point(37, 472);
			this.edtDOTag15.MaxLength = 10;
			this.edtDOTag15.Name = "edtDOTag15";
			this.edtDOTag15.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag15.TabIndex = 1;
			this.edtDOTag15.Text = "Tag16";
			// 
			// imgRedLEDDOon14
			// 
			this.imgRedLEDDOon14.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon14.Image")));
			this.imgRedLEDDOon14.Location = new System.Drawing.Point(308, 445);
			this.imgRedLEDDOon14.Name = "imgRedLEDDOon14";
			this.imgRedLEDDOon14.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon14.TabIndex = 3;
			this.imgRedLEDDOon14.TabStop = false;
			// 
			// imgRedLEDDOon13
			// 
			this.imgRedLEDDOon13.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon13.Image")));
			this.imgRedLEDDOon13.Location = new System.Drawing.Point(308, 418);
			this.imgRedLEDDOon13.Name = "imgRedLEDDOon13";
			this.imgRedLEDDOon13.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon13.TabIndex = 3;
			this.imgRedLEDDOon13.TabStop = false;
			// 
			// edtDOTag14
			// 
			this.edtDOTag14.Location = new System.Drawing.Point(37, 445);
			this.edtDOTag14.MaxLength = 10;
			this.edtDOTag14.Name = "edtDOTag14";
			this.edtDOTag14.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag14.TabIndex = 1;
			this.edtDOTag14.Text = "Tag15";
			// 
			// edtDODesc15
			// 
			this.edtDODesc15.Location = new System.Drawing.Point(107, 472);
			this.edtDODesc15.MaxLength = 20;
			this.edtDODesc15.Name = "edtDODesc15";
			this.edtDODesc15.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc15.TabIndex = 1;
			this.edtDODesc15.Text = "Desc16";
			// 
			// edtDOTag12
			// 
			this.edtDOTag12.Location = new System.Drawing.Point(37, 391);
			this.edtDOTag12.MaxLength = 10;
			this.edtDOTag12.Name = "edtDOTag12";
			this.edtDOTag12.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag12.TabIndex = 1;
			this.edtDOTag12.Text = "Tag13";
			// 
			// lblDO14
			// 
			this.lblDO14.Location = new System.Drawing.Point(6, 445);
			this.lblDO14.Name = "lblDO14";
			this.lblDO14.Size = new System.Drawing.Size(27, 23);
			this.lblDO14.TabIndex = 0;
			this.lblDO14.Text = "[15]";
			this.lblDO14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDODesc14
			// 
			this.edtDODesc14.Location = new System.Drawing.Point(107, 445);
			this.edtDODesc14.MaxLength = 20;
			this.edtDODesc14.Name = "edtDODesc14";
			this.edtDODesc14.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc14.TabIndex = 1;
			this.edtDODesc14.Text = "Desc15";
			// 
			// lblDO12
			// 
			this.lblDO12.Location = new System.Drawing.Point(6, 391);
			this.lblDO12.Name = "lblDO12";
			this.lblDO12.Size = new System.Drawing.Size(27, 23);
			this.lblDO12.TabIndex = 0;
			this.lblDO12.Text = "[13]";
			this.lblDO12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDO9
			// 
			this.lblDO9.Location = new System.Drawing.Point(6, 310);
			this.lblDO9.Name = "lblDO9";
			this.lblDO9.Size = new System.Drawing.Size(27, 23);
			this.lblDO9.TabIndex = 0;
			this.lblDO9.Text = "[10]";
			this.lblDO9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDODesc10
			// 
			this.edtDODesc10.Location = new System.Drawing.Point(107, 337);
			this.edtDODesc10.MaxLength = 20;
			this.edtDODesc10.Name = "edtDODesc10";
			this.edtDODesc10.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc10.TabIndex = 1;
			this.edtDODesc10.Text = "Desc11";
			// 
			// lblDO10
			// 
			this.lblDO10.Location = new System.Drawing.Point(6, 337);
			this.lblDO10.Name = "lblDO10";
			this.lblDO10.Size = new System.Drawing.Size(27, 23);
			this.lblDO10.TabIndex = 0;
			this.lblDO10.Text = "[11]";
			this.lblDO10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgRedLEDDOon11
			// 
			this.imgRedLEDDOon11.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon11.Image")));
			this.imgRedLEDDOon11.Location = new System.Drawing.Point(308, 364);
			this.imgRedLEDDOon11.Name = "imgRedLEDDOon11";
			this.imgRedLEDDOon11.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon11.TabIndex = 3;
			this.imgRedLEDDOon11.TabStop = false;
			// 
			// edtDODesc11
			// 
			this.edtDODesc11.Location = new System.Drawing.Point(107, 364);
			this.edtDODesc11.MaxLength = 20;
			this.edtDODesc11.Name = "edtDODesc11";
			this.edtDODesc11.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc11.TabIndex = 1;
			this.edtDODesc11.Text = "Desc12";
			// 
			// edtDOTag10
			// 
			this.edtDOTag10.Location = new System.Drawing.Point(37, 337);
			this.edtDOTag10.MaxLength = 10;
			this.edtDOTag10.Name = "edtDOTag10";
			this.edtDOTag10.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag10.TabIndex = 1;
			this.edtDOTag10.Text = "Tag11";
			// 
			// btDO11
			// 
			this.btDO11.Location = new System.Drawing.Point(238, 364);
			this.btDO11.Name = "btDO11";
			this.btDO11.Size = new System.Drawing.Size(63, 22);
			this.btDO11.TabIndex = 2;
			this.btDO11.Text = "ON_OFF";
			this.btDO11.Click += new System.EventHandler(this.btDO11_Click);
			// 
			// imgRedLEDDOon10
			// 
			this.imgRedLEDDOon10.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon10.Image")));
			this.imgRedLEDDOon10.Location = new System.Drawing.Point(308, 337);
			this.imgRedLEDDOon10.Name = "imgRedLEDDOon10";
			this.imgRedLEDDOon10.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon10.TabIndex = 3;
			this.imgRedLEDDOon10.TabStop = false;
			// 
			// edtDOTag11
			// 
			this.edtDOTag11.Location = new System.Drawing.Point(37, 364);
			this.edtDOTag11.MaxLength = 10;
			this.edtDOTag11.Name = "edtDOTag11";
			this.edtDOTag11.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag11.TabIndex = 1;
			this.edtDOTag11.Text = "Tag12";
			// 
			// btDO10
			// 
			this.btDO10.Location = new System.Drawing.Point(238, 337);
			this.btDO10.Name = "btDO10";
			this.btDO10.Size = new System.Drawing.Size(63, 22);
			this.btDO10.TabIndex = 2;
			this.btDO10.Text = "ON_OFF";
			this.btDO10.Click += new System.EventHandler(this.btDO10_Click);
			// 
			// lblDO11
			// 
			this.lblDO11.Location = new System.Drawing.Point(6, 364);
			this.lblDO11.Name = "lblDO11";
			this.lblDO11.Size = new System.Drawing.Size(27, 23);
			this.lblDO11.TabIndex = 0;
			this.lblDO11.Text = "[12]";
			this.lblDO11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btDO13
			// 
			this.btDO13.Location = new System.Drawing.Point(238, 418);
			this.btDO13.Name = "btDO13";
			this.btDO13.Size = new System.Drawing.Size(63, 22);
			this.btDO13.TabIndex = 2;
			this.btDO13.Text = "ON_OFF";
			this.btDO13.Click += new System.EventHandler(this.btDO13_Click);
			// 
			// btDO9
			// 
			this.btDO9.Location = new System.Drawing.Point(238, 310);
			this.btDO9.Name = "btDO9";
			this.btDO9.Size = new System.Drawing.Size(63, 22);
			this.btDO9.TabIndex = 2;
			this.btDO9.Text = "ON_OFF";
			this.btDO9.Click += new System.EventHandler(this.btDO9_Click);
			// 
			// imgRedLEDDOon8
			// 
			this.imgRedLEDDOon8.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon8.Image")));
			this.imgRedLEDDOon8.Location = new System.Drawing.Point(308, 283);
			this.imgRedLEDDOon8.Name = "imgRedLEDDOon8";
			this.imgRedLEDDOon8.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon8.TabIndex = 3;
			this.imgRedLEDDOon8.TabStop = false;
			// 
			// edtDODesc9
			// 
			this.edtDODesc9.Location = new System.Drawing.Point(107, 310);
			this.edtDODesc9.MaxLength = 20;
			this.edtDODesc9.Name = "edtDODesc9";
			this.edtDODesc9.Size = new System.Drawing.Size(129, 20);
			this.edtDODesc9.TabIndex = 1;
			this.edtDODesc9.Text = "Desc10";
			// 
			// imgRedLEDDOon9
			// 
			this.imgRedLEDDOon9.Image = ((System.Drawing.Image)(resources.GetObject("imgRedLEDDOon9.Image")));
			this.imgRedLEDDOon9.Location = new System.Drawing.Point(308, 310);
			this.imgRedLEDDOon9.Name = "imgRedLEDDOon9";
			this.imgRedLEDDOon9.Size = new System.Drawing.Size(23, 22);
			this.imgRedLEDDOon9.TabIndex = 3;
			this.imgRedLEDDOon9.TabStop = false;
			// 
			// edtDOTag9
			// 
			this.edtDOTag9.Location = new System.Drawing.Point(37, 310);
			this.edtDOTag9.MaxLength = 10;
			this.edtDOTag9.Name = "edtDOTag9";
			this.edtDOTag9.Size = new System.Drawing.Size(70, 20);
			this.edtDOTag9.TabIndex = 1;
			this.edtDOTag9.Text = "Tag10";
			// 
			// lab_gbDO
			// 
			this.lab_gbDO.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lab_gbDO.Location = new System.Drawing.Point(6, 14);
			this.lab_gbDO.Name = "lab_gbDO";
			this.lab_gbDO.Size = new System.Drawing.Size(295, 23);
			this.lab_gbDO.TabIndex = 0;
			this.lab_gbDO.Text = "DO Group Message: ";
			this.lab_gbDO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lab_gbDO.Click += new System.EventHandler(this.lab_gbDO_Click);
			// 
			// FormJavaOutlookDesign
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 721);
			this.Controls.Add(this.gbMain);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormJavaOutlookDesign";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Java Outlook Design";
			this.Load += new System.EventHandler(this.FormJavaOutlookDesign_Load);
			this.gbDI.ResumeLayout(false);
			this.gbDI.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDIon9)).EndInit();
			this.gbCounter.ResumeLayout(false);
			this.gbCounter.PerformLayout();
			this.gbMain.ResumeLayout(false);
			this.gbDO.ResumeLayout(false);
			this.gbDO.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgRedLEDDOon9)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Parsing runs on Load, after the constructor has stored both the HTML and the module
		/// type.
		/// </summary>
		private void FormJavaOutlookDesign_Load(object sender, System.EventArgs e)
		{
			// Rebuilds the control contents from the stored input HTML.
			this.RefreshConfiguration();
		}

		/// <summary>
		/// Applies the type-specific layout first, then copies PARAM values from the input HTML
		/// into the controls line by line. Only text that ends in a newline counts as a line. For
		/// "A\nB\nC", lines A and B are parsed and C is never seen. A line ending in "\r\n" keeps
		/// its "\r", which does no harm because ParseString only looks for markers inside the line.
		/// </summary>
		private void RefreshConfiguration()
		{
			this.InitialComponent();
			// A null input makes the first IndexOf throw a NullReferenceException. An empty
			// string, or one with no newline, skips the loop, so the controls keep their designer
			// defaults such as "Tag1" and "Desc1".
			String	szHTMLCode = m_strHTML_In;
			// Each pass finds the first newline again in what remains of the text.
			while( szHTMLCode.IndexOf( "\n" ) != -1 )
			{
				// Takes the text before the newline, without the newline itself.
				String szLine = szHTMLCode.Substring( 0 , szHTMLCode.IndexOf( "\n" ) );
				this.ParseString( szLine );
				// Drops the parsed line and its newline so the next pass starts at the following
				// line.
				szHTMLCode = szHTMLCode.Substring( szHTMLCode.IndexOf( "\n" ) + 1 );
			}
		}

		/// <summary>
		/// Hides the rows a module type does not use and shrinks the window to match. Every size
		/// and position change uses -= against the designer values, so it must run exactly once per
		/// form instance; the Load path guarantees this. Any Adam6000Type other than the three
		/// checked here keeps the full 16/16 layout with the counter group visible.
		/// </summary>
		private void InitialComponent()
		{
			// HEIGHT_PER_LINE is the height removed for each hidden row from the group boxes.
			// HEIGHT_DELTA is an extra amount removed from the window, gbMain and the OK button's
			// Y position on top of the row heights.
			const int HEIGHT_PER_LINE = 24;		//vertical position of next line
			const int HEIGHT_DELTA    = 96;
			//----------------
			// Adam6000 = 6050
			//----------------
			if( m_Adam6000Type == Adam6000Type.Adam6050W )
			{
        // Adam6050W: 24*4 + 96 = 192 pixels come off the form and gbMain (712 becomes 520), while
        // each I/O group loses only the 96 pixels of four rows (499 becomes 403).
        this.Height -= HEIGHT_PER_LINE * 4 + HEIGHT_DELTA;
        gbMain.Height -= HEIGHT_PER_LINE * 4 + HEIGHT_DELTA;
        gbDI.Height -= HEIGHT_PER_LINE * 4;
        gbDO.Height -= HEIGHT_PER_LINE * 4;
				// hide components
				this.lblDI12.Visible = false; this.lblDI13.Visible = false;
				// Hides DI channels 12 to 15 and leaves 0 to 11, exactly the DI range that
				// Make6050WHTML writes.
				this.lblDI14.Visible = false; this.lblDI15.Visible = false;
				this.edtDITag12.Visible = false; this.edtDITag13.Visible = false;
				this.edtDITag14.Visible = false; this.edtDITag15.Visible = false;
				this.edtDIDesc12.Visible = false; this.edtDIDesc13.Visible = false;
				this.edtDIDesc14.Visible = false; this.edtDIDesc15.Visible = false;
				this.btDI12.Visible = false; this.btDI13.Visible = false;
				this.btDI14.Visible = false; this.btDI15.Visible = false;
				this.imgRedLEDDIon12.Visible = false; this.imgRedLEDDIon13.Visible = false;
				this.imgRedLEDDIon14.Visible = false; this.imgRedLEDDIon15.Visible = false;

				// Hides DO channels 6 to 15 and leaves 0 to 5, matching the DOTag0 to DOOff5
				// params that Make6050WHTML writes.
				this.lblDO6.Visible = false; this.lblDO7.Visible = false; 
				this.lblDO8.Visible = false; this.lblDO9.Visible = false; 
				this.lblDO10.Visible = false; this.lblDO11.Visible = false; 
				this.lblDO12.Visible = false; this.lblDO13.Visible = false;
				this.lblDO14.Visible = false; this.lblDO15.Visible = false;
				this.edtDOTag6.Visible = false; this.edtDOTag7.Visible = false;
				this.edtDOTag8.Visible = false; this.edtDOTag9.Visible = false;
				this.edtDOTag10.Visible = false; this.edtDOTag11.Visible = false;
				this.edtDOTag12.Visible = false; this.edtDOTag13.Visible = false;
				this.edtDOTag14.Visible = false; this.edtDOTag15.Visible = false;
				this.edtDODesc6.Visible = false; this.edtDODesc7.Visible = false;
				this.edtDODesc8.Visible = false; this.edtDODesc9.Visible = false;
				this.edtDODesc10.Visible = false; this.edtDODesc11.Visible = false;
				this.edtDODesc12.Visible = false; this.edtDODesc13.Visible = false;
				this.edtDODesc14.Visible = false; this.edtDODesc15.Visible = false;
				this.btDO6.Visible = false; this.btDO7.Visible = false;
				this.btDO8.Visible = false; this.btDO9.Visible = false;
				this.btDO10.Visible = false; this.btDO11.Visible = false;
				this.btDO12.Visible = false; this.btDO13.Visible = false;
				this.btDO14.Visible = false; this.btDO15.Visible = false;
				this.imgRedLEDDOon6.Visible = false; this.imgRedLEDDOon7.Visible = false;
				this.imgRedLEDDOon8.Visible = false; this.imgRedLEDDOon9.Visible = false;
				this.imgRedLEDDOon10.Visible = false; this.imgRedLEDDOon11.Visible = false;
				this.imgRedLEDDOon12.Visible = false; this.imgRedLEDDOon13.Visible = false;
				this.imgRedLEDDOon14.Visible = false; this.imgRedLEDDOon15.Visible = false;

				// No counter rows for this type, and Make6050WHTML writes no CNT params.
				this.gbCounter.Visible = false;

				// Moves OK up by the same 192 pixels taken from gbMain: 665 - 192 = 473, which
				// keeps the 38-pixel button inside gbMain's new height of 520.
				this.btnOK.Top -= HEIGHT_DELTA + HEIGHT_PER_LINE * 4;

			}
			//----------------
			// Adam6000 = 6051
			//----------------
			else if( m_Adam6000Type == Adam6000Type.Adam6051W )
			{
				// Adam6051W takes the same 192-pixel cut from the window and gbMain as Adam6050W.
				this.Height -= HEIGHT_PER_LINE * 4 + HEIGHT_DELTA;
				gbMain.Height -= HEIGHT_PER_LINE * 4 + HEIGHT_DELTA;
				gbDI.Height -= HEIGHT_PER_LINE * 4;
				// The DO group shrinks by 24*5 + 96 = 216, from 499 to 283, so it now ends at 40 +
				// 283 = 323. gbCounter moves up the same 216, from 539 to 323, so it sits directly
				// under the shortened DO group and ends at 443.
				gbDO.Height -= HEIGHT_PER_LINE * 5 + HEIGHT_DELTA;
				gbCounter.Top -= HEIGHT_PER_LINE * 5 + HEIGHT_DELTA;
				// hide components
				this.lblDI12.Visible = false; this.lblDI13.Visible = false;
				// Hides DI channels 12 to 15 and leaves the 12 that Make6051WHTML writes.
				this.lblDI14.Visible = false; this.lblDI15.Visible = false;
				this.edtDITag12.Visible = false; this.edtDITag13.Visible = false;
				this.edtDITag14.Visible = false; this.edtDITag15.Visible = false;
				this.edtDIDesc12.Visible = false; this.edtDIDesc13.Visible = false;
				this.edtDIDesc14.Visible = false; this.edtDIDesc15.Visible = false;
				this.btDI12.Visible = false; this.btDI13.Visible = false;
				this.btDI14.Visible = false; this.btDI15.Visible = false;
				this.imgRedLEDDIon12.Visible = false; this.imgRedLEDDIon13.Visible = false;
				this.imgRedLEDDIon14.Visible = false; this.imgRedLEDDIon15.Visible = false;

				// Only DO channels 0 and 1 stay visible, matching the two DO rows that
				// Make6051WHTML writes.
				this.lblDO2.Visible = false; this.lblDO3.Visible = false; 
				this.lblDO4.Visible = false; this.lblDO5.Visible = false; 
				this.lblDO6.Visible = false; this.lblDO7.Visible = false; 
				this.lblDO8.Visible = false; this.lblDO9.Visible = false; 
				this.lblDO10.Visible = false; this.lblDO11.Visible = false; 
				this.lblDO12.Visible = false; this.lblDO13.Visible = false;
				this.lblDO14.Visible = false; this.lblDO15.Visible = false;
				this.edtDOTag2.Visible = false; this.edtDOTag3.Visible = false;
				this.edtDOTag4.Visible = false; this.edtDOTag5.Visible = false;
				this.edtDOTag6.Visible = false; this.edtDOTag7.Visible = false;
				this.edtDOTag8.Visible = false; this.edtDOTag9.Visible = false;
				this.edtDOTag10.Visible = false; this.edtDOTag11.Visible = false;
				this.edtDOTag12.Visible = false; this.edtDOTag13.Visible = false;
				this.edtDOTag14.Visible = false; this.edtDOTag15.Visible = false;
				this.edtDODesc2.Visible = false; this.edtDODesc3.Visible = false;
				this.edtDODesc4.Visible = false; this.edtDODesc5.Visible = false;
				this.edtDODesc6.Visible = false; this.edtDODesc7.Visible = false;
				this.edtDODesc8.Visible = false; this.edtDODesc9.Visible = false;
				this.edtDODesc10.Visible = false; this.edtDODesc11.Visible = false;
				this.edtDODesc12.Visible = false; this.edtDODesc13.Visible = false;
				this.edtDODesc14.Visible = false; this.edtDODesc15.Visible = false;
				this.btDO2.Visible = false; this.btDO3.Visible = false;
				this.btDO4.Visible = false; this.btDO5.Visible = false;
				this.btDO6.Visible = false; this.btDO7.Visible = false;
				this.btDO8.Visible = false; this.btDO9.Visible = false;
				this.btDO10.Visible = false; this.btDO11.Visible = false;
				this.btDO12.Visible = false; this.btDO13.Visible = false;
				this.btDO14.Visible = false; this.btDO15.Visible = false;
				this.imgRedLEDDOon2.Visible = false; this.imgRedLEDDOon3.Visible = false;
				this.imgRedLEDDOon4.Visible = false; this.imgRedLEDDOon5.Visible = false;
				this.imgRedLEDDOon6.Visible = false; this.imgRedLEDDOon7.Visible = false;
				this.imgRedLEDDOon8.Visible = false; this.imgRedLEDDOon9.Visible = false;
				this.imgRedLEDDOon10.Visible = false; this.imgRedLEDDOon11.Visible = false;
				this.imgRedLEDDOon12.Visible = false; this.imgRedLEDDOon13.Visible = false;
				this.imgRedLEDDOon14.Visible = false; this.imgRedLEDDOon15.Visible = false;

				// This is the only handled type whose page carries counter params, so the group is
				// set visible here.
				this.gbCounter.Visible = true;

				// OK moves to 665 - 192 = 473, below the counter group's new bottom at 443.
				this.btnOK.Top -= HEIGHT_DELTA + HEIGHT_PER_LINE * 4;
			}
			//----------------
			// Adam6000 = 6060
			//----------------
			else if( m_Adam6000Type == Adam6000Type.Adam6060W )
			{
				// Adam6060W removes 24*10 + 96 = 336 pixels from the form and gbMain (712 becomes
				// 376). Each I/O group loses 240 pixels for ten hidden rows and goes from 499 to
				// 259.
				this.Height -= HEIGHT_PER_LINE * 10 + HEIGHT_DELTA;
				gbMain.Height -= HEIGHT_PER_LINE * 10 + HEIGHT_DELTA;
        gbDI.Height -= HEIGHT_PER_LINE * 10;
        gbDO.Height -= HEIGHT_PER_LINE * 10;
				// hide components
				this.lblDI6.Visible = false; this.lblDI7.Visible = false;
				// Hides DI channels 6 to 15 and leaves six DI channels, the range that
				// Make6060WHTML writes.
				this.lblDI8.Visible = false; this.lblDI9.Visible = false; 
				this.lblDI10.Visible = false; this.lblDI11.Visible = false; 
				this.lblDI12.Visible = false; this.lblDI13.Visible = false;
				this.lblDI14.Visible = false; this.lblDI15.Visible = false;
				this.edtDITag6.Visible = false; this.edtDITag7.Visible = false;
				this.edtDITag8.Visible = false; this.edtDITag9.Visible = false;
				this.edtDITag10.Visible = false; this.edtDITag11.Visible = false;
				this.edtDITag12.Visible = false; this.edtDITag13.Visible = false;
				this.edtDITag14.Visible = false; this.edtDITag15.Visible = false;
				this.edtDIDesc6.Visible = false; this.edtDIDesc7.Visible = false;
				this.edtDIDesc8.Visible = false; this.edtDIDesc9.Visible = false;
				this.edtDIDesc10.Visible = false; this.edtDIDesc11.Visible = false;
				this.edtDIDesc12.Visible = false; this.edtDIDesc13.Visible = false;
				this.edtDIDesc14.Visible = false; this.edtDIDesc15.Visible = false;
				this.btDI6.Visible = false; this.btDI7.Visible = false;
				this.btDI8.Visible = false; this.btDI9.Visible = false;
				this.btDI10.Visible = false; this.btDI11.Visible = false;
				this.btDI12.Visible = false; this.btDI13.Visible = false;
				this.btDI14.Visible = false; this.btDI15.Visible = false;
				this.imgRedLEDDIon6.Visible = false; this.imgRedLEDDIon7.Visible = false;
				this.imgRedLEDDIon8.Visible = false; this.imgRedLEDDIon9.Visible = false;
				this.imgRedLEDDIon10.Visible = false; this.imgRedLEDDIon11.Visible = false;
				this.imgRedLEDDIon12.Visible = false; this.imgRedLEDDIon13.Visible = false;
				this.imgRedLEDDIon14.Visible = false; this.imgRedLEDDIon15.Visible = false;

				// Hides DO channels 6 to 15 and leaves six, matching Make6060WHTML.
				this.lblDO6.Visible = false; this.lblDO7.Visible = false; 
				this.lblDO8.Visible = false; this.lblDO9.Visible = false; 
				this.lblDO10.Visible = false; this.lblDO11.Visible = false; 
				this.lblDO12.Visible = false; this.lblDO13.Visible = false;
				this.lblDO14.Visible = false; this.lblDO15.Visible = false;
				this.edtDOTag6.Visible = false; this.edtDOTag7.Visible = false;
				this.edtDOTag8.Visible = false; this.edtDOTag9.Visible = false;
				this.edtDOTag10.Visible = false; this.edtDOTag11.Visible = false;
				this.edtDOTag12.Visible = false; this.edtDOTag13.Visible = false;
				this.edtDOTag14.Visible = false; this.edtDOTag15.Visible = false;
				this.edtDODesc6.Visible = false; this.edtDODesc7.Visible = false;
				this.edtDODesc8.Visible = false; this.edtDODesc9.Visible = false;
				this.edtDODesc10.Visible = false; this.edtDODesc11.Visible = false;
				this.edtDODesc12.Visible = false; this.edtDODesc13.Visible = false;
				this.edtDODesc14.Visible = false; this.edtDODesc15.Visible = false;
				this.btDO6.Visible = false; this.btDO7.Visible = false;
				this.btDO8.Visible = false; this.btDO9.Visible = false;
				this.btDO10.Visible = false; this.btDO11.Visible = false;
				this.btDO12.Visible = false; this.btDO13.Visible = false;
				this.btDO14.Visible = false; this.btDO15.Visible = false;
				this.imgRedLEDDOon6.Visible = false; this.imgRedLEDDOon7.Visible = false;
				this.imgRedLEDDOon8.Visible = false; this.imgRedLEDDOon9.Visible = false;
				this.imgRedLEDDOon10.Visible = false; this.imgRedLEDDOon11.Visible = false;
				this.imgRedLEDDOon12.Visible = false; this.imgRedLEDDOon13.Visible = false;
				this.imgRedLEDDOon14.Visible = false; this.imgRedLEDDOon15.Visible = false;
				
				// No counter for this type.
				this.gbCounter.Visible = false;

				// OK moves to 665 - 336 = 329, inside gbMain's new height of 376.
				this.btnOK.Top -= HEIGHT_DELTA + HEIGHT_PER_LINE * 10;
			}
		}

		/// <summary>
		/// Pulls one PARAM name and value out of a single line and copies the value into the
		/// control that the name selects. Lines without a PARAM are ignored.
		/// </summary>
		private void ParseString( String i_szLine )
		{
			String	szName;
			String	szValue;
			// The markers must match character for character, including the single spaces around
			// "=" and the double quotes. A line written as <PARAM NAME="X" VALUE="Y"> does not
			// match and is skipped. The Make*HTML methods write exactly this spacing, so their
			// output parses again.
			String	szBegin = "<PARAM NAME = \"";
			String	szMiddle = "\" VALUE = \"";
			String	szEnd = "\">";
			int		nPosBegin , nPosMiddle , nPosEnd;

			// Only the first occurrence of each marker is used, so at most one PARAM is read from
			// a line; any further PARAM on the same line is ignored.
			nPosBegin = i_szLine.IndexOf( szBegin );
			nPosMiddle = i_szLine.IndexOf( szMiddle );
			nPosEnd   = i_szLine.IndexOf( szEnd );

			// Lines missing any of the three markers, such as APPLET attributes and plain tags,
			// fall through. The substring arithmetic below assumes the markers appear in the order
			// begin, middle, end.
			if( nPosBegin >= 0 && nPosMiddle >= 0 && nPosEnd >= 0 )
			{
				// Example: in <PARAM NAME = "DITag0" VALUE = "Pump">, begin is at 0 with length 15
				// and middle is at 21, giving the name at 15 with length 21 - 0 - 15 = 6, which is
				// "DITag0". The end marker is at 36 and middle has length 11, so the value starts
				// at 32 with length 36 - 21 - 11 = 4, which is "Pump".
				szName  = i_szLine.Substring( nPosBegin + szBegin.Length   , nPosMiddle - nPosBegin - szBegin.Length );
				szValue = i_szLine.Substring( nPosMiddle + szMiddle.Length , nPosEnd - nPosMiddle - szMiddle.Length );

				// Names are compared exactly and case-sensitively. Unlisted names, such as HostIP
				// and the *_Width and palMain_* params, are dropped here; the Make*HTML methods
				// write fixed or computed values for them instead. If a name appears twice, the
				// last one wins. Values for channels hidden by InitialComponent still fill their
				// hidden controls but are not written out.
				if( szName == "WEBTitle" )					this.labWebTitle.Text = szValue;
				else if( szName == "palDIMain_Text" )		this.lab_gbDI.Text = szValue;
				else if( szName == "palDOMain_Text" )		this.lab_gbDO.Text = szValue;
				else if( szName == "palCNTMain_Text" )		this.lab_gbCounter.Text = szValue;

				else if( szName == "labDITag" )				this.labDITag.Text = szValue;
				else if( szName == "labDIDesc" )			this.labDIDesc.Text = szValue;
				else if( szName == "labDIStatus" )			this.labDILabel.Text = szValue;
				else if( szName == "DITag0" )				this.edtDITag0.Text = szValue;
				else if( szName == "DIDesc0" )				this.edtDIDesc0.Text = szValue;
				else if( szName == "DIOn0" )				this.btDI0.Text = szValue;
				else if( szName == "DIOff0" )				this.btDI0.Tag = (object) szValue;
				else if( szName == "DITag1" )				this.edtDITag1.Text = szValue;
				else if( szName == "DIDesc1" )				this.edtDIDesc1.Text = szValue;
				else if( szName == "DIOn1" )				this.btDI1.Text = szValue;
				else if( szName == "DIOff1" )				this.btDI1.Tag = (object) szValue;
				else if( szName == "DITag2" )				this.edtDITag2.Text = szValue;
				else if( szName == "DIDesc2" )				this.edtDIDesc2.Text = szValue;
				else if( szName == "DIOn2" )				this.btDI2.Text = szValue;
				else if( szName == "DIOff2" )				this.btDI2.Tag = (object) szValue;
				else if( szName == "DITag3" )				this.edtDITag3.Text = szValue;
				else if( szName == "DIDesc3" )				this.edtDIDesc3.Text = szValue;
				else if( szName == "DIOn3" )				this.btDI3.Text = szValue;
				else if( szName == "DIOff3" )				this.btDI3.Tag = (object) szValue;
				else if( szName == "DITag4" )				this.edtDITag4.Text = szValue;
				else if( szName == "DIDesc4" )				this.edtDIDesc4.Text = szValue;
				else if( szName == "DIOn4" )				this.btDI4.Text = szValue;
				else if( szName == "DIOff4" )				this.btDI4.Tag = (object) szValue;
				else if( szName == "DITag5" )				this.edtDITag5.Text = szValue;
				else if( szName == "DIDesc5" )				this.edtDIDesc5.Text = szValue;
				else if( szName == "DIOn5" )				this.btDI5.Text = szValue;
				else if( szName == "DIOff5" )				this.btDI5.Tag = (object) szValue;
				else if( szName == "DITag6" )				this.edtDITag6.Text = szValue;
				else if( szName == "DIDesc6" )				this.edtDIDesc6.Text = szValue;
				else if( szName == "DIOn6" )				this.btDI6.Text = szValue;
				else if( szName == "DIOff6" )				this.btDI6.Tag = (object) szValue;
				else if( szName == "DITag7" )				this.edtDITag7.Text = szValue;
				else if( szName == "DIDesc7" )				this.edtDIDesc7.Text = szValue;
				else if( szName == "DIOn7" )				this.btDI7.Text = szValue;
				else if( szName == "DIOff7" )				this.btDI7.Tag = (object) szValue;
				else if( szName == "DITag8" )				this.edtDITag8.Text = szValue;
				else if( szName == "DIDesc8" )				this.edtDIDesc8.Text = szValue;
				else if( szName == "DIOn8" )				this.btDI8.Text = szValue;
				else if( szName == "DIOff8" )				this.btDI8.Tag = (object) szValue;
				else if( szName == "DITag9" )				this.edtDITag9.Text = szValue;
				else if( szName == "DIDesc9" )				this.edtDIDesc9.Text = szValue;
				else if( szName == "DIOn9" )				this.btDI9.Text = szValue;
				else if( szName == "DIOff9" )				this.btDI9.Tag = (object) szValue;
				else if( szName == "DITag10" )				this.edtDITag10.Text = szValue;
				else if( szName == "DIDesc10" )				this.edtDIDesc10.Text = szValue;
				else if( szName == "DIOn10" )				this.btDI10.Text = szValue;
				else if( szName == "DIOff10" )				this.btDI10.Tag = (object) szValue;
				else if( szName == "DITag11" )				this.edtDITag11.Text = szValue;
				else if( szName == "DIDesc11" )				this.edtDIDesc11.Text = szValue;
				else if( szName == "DIOn11" )				this.btDI11.Text = szValue;
				else if( szName == "DIOff11" )				this.btDI11.Tag = (object) szValue;
				else if( szName == "DITag12" )				this.edtDITag12.Text = szValue;
				else if( szName == "DIDesc12" )				this.edtDIDesc12.Text = szValue;
				else if( szName == "DIOn12" )				this.btDI12.Text = szValue;
				else if( szName == "DIOff12" )				this.btDI12.Tag = (object) szValue;
				else if( szName == "DITag13" )				this.edtDITag13.Text = szValue;
				else if( szName == "DIDesc13" )				this.edtDIDesc13.Text = szValue;
				else if( szName == "DIOn13" )				this.btDI13.Text = szValue;
				else if( szName == "DIOff13" )				this.btDI13.Tag = (object) szValue;
				else if( szName == "DITag14" )				this.edtDITag14.Text = szValue;
				else if( szName == "DIDesc14" )				this.edtDIDesc14.Text = szValue;
				else if( szName == "DIOn14" )				this.btDI14.Text = szValue;
				else if( szName == "DIOff14" )				this.btDI14.Tag = (object) szValue;
				else if( szName == "DITag15" )				this.edtDITag15.Text = szValue;
				else if( szName == "DIDesc15" )				this.edtDIDesc15.Text = szValue;
				else if( szName == "DIOn15" )				this.btDI15.Text = szValue;
				else if( szName == "DIOff15" )				this.btDI15.Tag = (object) szValue;

				else if( szName == "labDOTag" )				this.labDOTag.Text = szValue;
				else if( szName == "labDODesc" )			this.labDODesc.Text = szValue;
				else if( szName == "labDOStatus" )			this.labDOLabel.Text = szValue;
				else if( szName == "DOTag0" )				this.edtDOTag0.Text = szValue;
				else if( szName == "DODesc0" )				this.edtDODesc0.Text = szValue;
				else if( szName == "DOOn0" )				this.btDO0.Text = szValue;
				else if( szName == "DOOff0" )				this.btDO0.Tag = (object) szValue;
				else if( szName == "DOTag1" )				this.edtDOTag1.Text = szValue;
				else if( szName == "DODesc1" )				this.edtDODesc1.Text = szValue;
				else if( szName == "DOOn1" )				this.btDO1.Text = szValue;
				else if( szName == "DOOff1" )				this.btDO1.Tag = (object) szValue;
				else if( szName == "DOTag2" )				this.edtDOTag2.Text = szValue;
				else if( szName == "DODesc2" )				this.edtDODesc2.Text = szValue;
				else if( szName == "DOOn2" )				this.btDO2.Text = szValue;
				else if( szName == "DOOff2" )				this.btDO2.Tag = (object) szValue;
				else if( szName == "DOTag3" )				this.edtDOTag3.Text = szValue;
				else if( szName == "DODesc3" )				this.edtDODesc3.Text = szValue;
				else if( szName == "DOOn3" )				this.btDO3.Text = szValue;
				else if( szName == "DOOff3" )				this.btDO3.Tag = (object) szValue;
				else if( szName == "DOTag4" )				this.edtDOTag4.Text = szValue;
				else if( szName == "DODesc4" )				this.edtDODesc4.Text = szValue;
				else if( szName == "DOOn4" )				this.btDO4.Text = szValue;
				else if( szName == "DOOff4" )				this.btDO4.Tag = (object) szValue;
				else if( szName == "DOTag5" )				this.edtDOTag5.Text = szValue;
				else if( szName == "DODesc5" )				this.edtDODesc5.Text = szValue;
				else if( szName == "DOOn5" )				this.btDO5.Text = szValue;
				else if( szName == "DOOff5" )				this.btDO5.Tag = (object) szValue;
				else if( szName == "DOTag6" )				this.edtDOTag6.Text = szValue;
				else if( szName == "DODesc6" )				this.edtDODesc6.Text = szValue;
				else if( szName == "DOOn6" )				this.btDO6.Text = szValue;
				else if( szName == "DOOff6" )				this.btDO6.Tag = (object) szValue;
				else if( szName == "DOTag7" )				this.edtDOTag7.Text = szValue;
				else if( szName == "DODesc7" )				this.edtDODesc7.Text = szValue;
				else if( szName == "DOOn7" )				this.btDO7.Text = szValue;
				else if( szName == "DOOff7" )				this.btDO7.Tag = (object) szValue;
				else if( szName == "DOTag8" )				this.edtDOTag8.Text = szValue;
				else if( szName == "DODesc8" )				this.edtDODesc8.Text = szValue;
				else if( szName == "DOOn8" )				this.btDO8.Text = szValue;
				else if( szName == "DOOff8" )				this.btDO8.Tag = (object) szValue;
				else if( szName == "DOTag9" )				this.edtDOTag9.Text = szValue;
				else if( szName == "DODesc9" )				this.edtDODesc9.Text = szValue;
				else if( szName == "DOOn9" )				this.btDO9.Text = szValue;
				else if( szName == "DOOff9" )				this.btDO9.Tag = (object) szValue;
				else if( szName == "DOTag10" )				this.edtDOTag10.Text = szValue;
				else if( szName == "DODesc10" )				this.edtDODesc10.Text = szValue;
				else if( szName == "DOOn10" )				this.btDO10.Text = szValue;
				else if( szName == "DOOff10" )				this.btDO10.Tag = (object) szValue;
				else if( szName == "DOTag11" )				this.edtDOTag11.Text = szValue;
				else if( szName == "DODesc11" )				this.edtDODesc11.Text = szValue;
				else if( szName == "DOOn11" )				this.btDO11.Text = szValue;
				else if( szName == "DOOff11" )				this.btDO11.Tag = (object) szValue;
				else if( szName == "DOTag12" )				this.edtDOTag12.Text = szValue;
				else if( szName == "DODesc12" )				this.edtDODesc12.Text = szValue;
				else if( szName == "DOOn12" )				this.btDO12.Text = szValue;
				else if( szName == "DOOff12" )				this.btDO12.Tag = (object) szValue;
				else if( szName == "DOTag13" )				this.edtDOTag13.Text = szValue;
				else if( szName == "DODesc13" )				this.edtDODesc13.Text = szValue;
				else if( szName == "DOOn13" )				this.btDO13.Text = szValue;
				else if( szName == "DOOff13" )				this.btDO13.Tag = (object) szValue;
				else if( szName == "DOTag14" )				this.edtDOTag14.Text = szValue;
				else if( szName == "DODesc14" )				this.edtDODesc14.Text = szValue;
				else if( szName == "DOOn14" )				this.btDO14.Text = szValue;
				else if( szName == "DOOff14" )				this.btDO14.Tag = (object) szValue;
				else if( szName == "DOTag15" )				this.edtDOTag15.Text = szValue;
				else if( szName == "DODesc15" )				this.edtDODesc15.Text = szValue;
				else if( szName == "DOOn15" )				this.btDO15.Text = szValue;
				else if( szName == "DOOff15" )				this.btDO15.Tag = (object) szValue;

				else if( szName == "labCNTTag" )			this.labCntTag.Text = szValue;
				else if( szName == "labCNTDesc" )			this.labCntDesc.Text = szValue;
				else if( szName == "labCNTStatus" )			this.labCntLabel.Text = szValue;
				else if( szName == "CNTTag0" )				this.edtCntTag0.Text = szValue;
				else if( szName == "CNTDesc0" )				this.edtCntDesc0.Text = szValue;
				else if( szName == "CNTUnit0" )				this.labCntUnit0.Text = szValue;
				else if( szName == "CNTTag1" )				this.edtCntTag1.Text = szValue;
				else if( szName == "CNTDesc1" )				this.edtCntDesc1.Text = szValue;
				else if( szName == "CNTUnit1" )				this.labCntUnit1.Text = szValue;
			}
		}

    /// <summary>
    /// Returns the HTML produced by the last OK click, or the original input if no page was built.
    /// Meant to be read after ShowDialog returns.
    /// </summary>
    public string GetModifiedHTML()
    {
      return m_strHTML_Out;
    }

    /// <summary>
    /// Builds the page for the current module type. btnOK also has DialogResult.OK set in the
    /// designer, and the dialog only closes after this handler returns, so m_strHTML_Out is up to
    /// date when the caller resumes. Other module types build nothing and leave the output equal to
    /// the input.
    /// </summary>
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      if( m_Adam6000Type == Adam6000Type.Adam6050W ) this.Make6050WHTML();
      else if( m_Adam6000Type == Adam6000Type.Adam6051W ) this.Make6051WHTML();
      else if( m_Adam6000Type == Adam6000Type.Adam6060W ) this.Make6060WHTML();

			// Closes the modal dialog with an OK result.
			this.DialogResult = DialogResult.OK;
    }

	/// <summary>
	/// Writes a complete page for Adam6050W from the current control values: fixed APPLET
	/// attributes, then title and caption params, then DI channels 0 to 11 and DO channels 0 to 5,
	/// with no counter params. Every line ends in "\n" and holds at most one PARAM, so feeding this
	/// output back through RefreshConfiguration restores the same values.
	/// </summary>
	private void Make6050WHTML()
	{
		String	szHTML;

		// Starts from an empty string; nothing from the input HTML is kept.
		szHTML  = "";
		szHTML += "<HTML>\n";
		szHTML += "<HEAD>\n";
		szHTML += "<TITLE>\n";
		szHTML += "ADAM-6000W Wireless Ethernet-Enabled DA&C Modules\n";
		szHTML += "</TITLE>\n";
		szHTML += "</HEAD>\n";
		szHTML += "<BODY>\n";
		szHTML += "<CENTER>\n";
		// The APPLET attributes (code base, class, archive, name and size) are fixed per module
		// type; only the PARAM values come from the controls.
		szHTML += "<APPLET\n";
		szHTML += "CODEBASE = \".\\IMAGES\"\n";
		szHTML += "CODE     = \"Adam6050.class\"\n";
		szHTML += "ARCHIVE  = \"Adam6050.jar\"\n";
		szHTML += "NAME     = \"ADAM-6050W 18-ch isolated digital I/O module\"\n";
		szHTML += "WIDTH    = 800\n";
		szHTML += "HEIGHT   = 500\n";
		szHTML += "HSPACE   = 0\n";
		szHTML += "VSPACE   = 0\n";
		szHTML += "ALIGN    = middle\n";
		szHTML += ">\n";
		// HostIP is always written as this fixed literal, whatever the input contained, because
		// ParseString does not read it.
		szHTML += "<PARAM NAME = \"HostIP\" VALUE = \"010.000.000.000\">\n";
		szHTML += "<PARAM NAME = \"WEBTitle\" VALUE = \"" + labWebTitle.Text + "\">\n";
		// The title width is 14 per character; a title of "Title" gives 5 * 14 = 70.
		szHTML += "<PARAM NAME = \"WEBTitle_Width\" VALUE = \"" + Convert.ToString(labWebTitle.Text.Length * 14) + "\">\n";
		szHTML += "<PARAM NAME = \"palMain_X\" VALUE = \"12\">\n";
		szHTML += "<PARAM NAME = \"palMain_Y\" VALUE = \"18\">\n";
		szHTML += "<PARAM NAME = \"palDIMain_Text\" VALUE = \"" + lab_gbDI.Text + "\">\n";
		// Caption widths are 6 per character; the default "DI Group Message: " has 18 characters,
		// giving 108.
		szHTML += "<PARAM NAME = \"palDIMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbDI.Text.Length * 6) + "\">\n";
		szHTML += "<PARAM NAME = \"palDOMain_Text\" VALUE = \"" + lab_gbDO.Text + "\">\n";
		szHTML += "<PARAM NAME = \"palDOMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbDO.Text.Length * 6) + "\">\n";
		// Column widths are fixed and do not follow the dialog's own control sizes.
		szHTML += "<PARAM NAME = \"Tag_Width\" VALUE = \"80\">\n";
		szHTML += "<PARAM NAME = \"Desc_Width\" VALUE = \"160\">\n";
		szHTML += "<PARAM NAME = \"Lab_Width\" VALUE = \"64\">\n";
		szHTML += "<PARAM NAME = \"labDITag\" VALUE = \"" + labDITag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDIDesc\" VALUE = \"" + labDIDesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDIStatus\" VALUE = \"" + labDILabel.Text + "\">\n";
		// Text is inserted exactly as typed, between the VALUE quotes.
		szHTML += "<PARAM NAME = \"DITag0\" VALUE = \"" + edtDITag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc0\" VALUE = \"" + edtDIDesc0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn0\" VALUE = \"" + btDI0.Text + "\">\n";
		// Casting a null Tag gives null, and concatenating null adds nothing, so a channel whose
		// DIOff param was never parsed gets VALUE = "". Only strings are assigned to these Tags in
		// ParseString.
		szHTML += "<PARAM NAME = \"DIOff0\" VALUE = \"" + (String) btDI0.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag1\" VALUE = \"" + edtDITag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc1\" VALUE = \"" + edtDIDesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn1\" VALUE = \"" + btDI1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff1\" VALUE = \"" + (String) btDI1.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag2\" VALUE = \"" + edtDITag2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc2\" VALUE = \"" + edtDIDesc2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn2\" VALUE = \"" + btDI2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff2\" VALUE = \"" + (String) btDI2.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag3\" VALUE = \"" + edtDITag3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc3\" VALUE = \"" + edtDIDesc3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn3\" VALUE = \"" + btDI3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff3\" VALUE = \"" + (String) btDI3.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag4\" VALUE = \"" + edtDITag4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc4\" VALUE = \"" + edtDIDesc4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn4\" VALUE = \"" + btDI4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff4\" VALUE = \"" + (String) btDI4.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag5\" VALUE = \"" + edtDITag5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc5\" VALUE = \"" + edtDIDesc5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn5\" VALUE = \"" + btDI5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff5\" VALUE = \"" + (String) btDI5.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag6\" VALUE = \"" + edtDITag6.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc6\" VALUE = \"" + edtDIDesc6.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn6\" VALUE = \"" + btDI6.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff6\" VALUE = \"" + (String) btDI6.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag7\" VALUE = \"" + edtDITag7.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc7\" VALUE = \"" + edtDIDesc7.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn7\" VALUE = \"" + btDI7.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff7\" VALUE = \"" + (String) btDI7.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag8\" VALUE = \"" + edtDITag8.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc8\" VALUE = \"" + edtDIDesc8.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn8\" VALUE = \"" + btDI8.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff8\" VALUE = \"" + (String) btDI8.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag9\" VALUE = \"" + edtDITag9.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc9\" VALUE = \"" + edtDIDesc9.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn9\" VALUE = \"" + btDI9.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff9\" VALUE = \"" + (String) btDI9.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag10\" VALUE = \"" + edtDITag10.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc10\" VALUE = \"" + edtDIDesc10.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn10\" VALUE = \"" + btDI10.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff10\" VALUE = \"" + (String) btDI10.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag11\" VALUE = \"" + edtDITag11.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc11\" VALUE = \"" + edtDIDesc11.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn11\" VALUE = \"" + btDI11.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff11\" VALUE = \"" + (String) btDI11.Tag + "\">\n";
		// The DO section follows the DI section and stops at channel 5, the last DO row left
		// visible for this type.
		szHTML += "<PARAM NAME = \"labDOTag\" VALUE = \"" + labDOTag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDODesc\" VALUE = \"" + labDODesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDOStatus\" VALUE = \"" + labDOLabel.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag0\" VALUE = \"" + edtDOTag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc0\" VALUE = \"" + edtDODesc0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn0\" VALUE = \"" + btDO0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff0\" VALUE = \"" + (String) btDO0.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag1\" VALUE = \"" + edtDOTag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc1\" VALUE = \"" + edtDODesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn1\" VALUE = \"" + btDO1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff1\" VALUE = \"" + (String) btDO1.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag2\" VALUE = \"" + edtDOTag2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc2\" VALUE = \"" + edtDODesc2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn2\" VALUE = \"" + btDO2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff2\" VALUE = \"" + (String) btDO2.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag3\" VALUE = \"" + edtDOTag3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc3\" VALUE = \"" + edtDODesc3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn3\" VALUE = \"" + btDO3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff3\" VALUE = \"" + (String) btDO3.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag4\" VALUE = \"" + edtDOTag4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc4\" VALUE = \"" + edtDODesc4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn4\" VALUE = \"" + btDO4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff4\" VALUE = \"" + (String) btDO4.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag5\" VALUE = \"" + edtDOTag5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc5\" VALUE = \"" + edtDODesc5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn5\" VALUE = \"" + btDO5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff5\" VALUE = \"" + (String) btDO5.Tag + "\">\n";
		// Closes the applet and the page; the final "</BODY>\n</HTML>\n" puts two tags on one
		// string but still on separate lines.
		szHTML += "</APPLET>\n";
		szHTML += "</CENTER>\n";
		szHTML += "</BODY>\n</HTML>\n";

		// Replaces the whole output; GetModifiedHTML returns this string.
		m_strHTML_Out = szHTML;
	}

	/// <summary>
	/// Writes the Adam6051W page. It differs from Make6050WHTML in its applet class, archive and
	/// name, the added counter caption params, DO channels limited to 0 and 1, and the counter rows
	/// at the end. DI channels 0 to 11 are written as before.
	/// </summary>
	private void Make6051WHTML()
	{
		String	szHTML;

		szHTML  = "";
		szHTML += "<HTML>\n";
		szHTML += "<HEAD>\n";
		szHTML += "<TITLE>\n";
		szHTML += "ADAM-6000W Wireless Ethernet-Enabled DA&C Modules\n";
		szHTML += "</TITLE>\n";
		szHTML += "</HEAD>\n";
		szHTML += "<BODY>\n";
		szHTML += "<CENTER>\n";
		szHTML += "<APPLET\n";
		szHTML += "CODEBASE = \".\\IMAGES\"\n";
		// Each module type points at its own applet class and archive.
		szHTML += "CODE     = \"Adam6051.class\"\n";
		szHTML += "ARCHIVE  = \"Adam6051.jar\"\n";
		szHTML += "NAME     = \"ADAM-6051W 16-ch isolated digital I/O w/counter module\"\n";
		szHTML += "WIDTH    = 800\n";
		szHTML += "HEIGHT   = 500\n";
		szHTML += "HSPACE   = 0\n";
		szHTML += "VSPACE   = 0\n";
		szHTML += "ALIGN    = middle\n";
		szHTML += ">\n";
		// The same fixed HostIP literal as the other module types.
		szHTML += "<PARAM NAME = \"HostIP\" VALUE = \"010.000.000.000\">\n";
		szHTML += "<PARAM NAME = \"WEBTitle\" VALUE = \"" + labWebTitle.Text + "\">\n";
		szHTML += "<PARAM NAME = \"WEBTitle_Width\" VALUE = \"" + Convert.ToString(labWebTitle.Text.Length * 14) + "\">\n";
		szHTML += "<PARAM NAME = \"palMain_X\" VALUE = \"12\">\n";
		szHTML += "<PARAM NAME = \"palMain_Y\" VALUE = \"18\">\n";
		szHTML += "<PARAM NAME = \"palDIMain_Text\" VALUE = \"" + lab_gbDI.Text + "\">\n";
		szHTML += "<PARAM NAME = \"palDIMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbDI.Text.Length * 6) + "\">\n";
		szHTML += "<PARAM NAME = \"palDOMain_Text\" VALUE = \"" + lab_gbDO.Text + "\">\n";
		szHTML += "<PARAM NAME = \"palDOMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbDO.Text.Length * 6) + "\">\n";
		// Counter caption width: the default "Counter Group Message:" has 22 characters, so 22 * 6
		// = 132.
		szHTML += "<PARAM NAME = \"palCNTMain_Text\" VALUE = \"" + lab_gbCounter.Text + "\">\n";
		szHTML += "<PARAM NAME = \"palCNTMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbCounter.Text.Length * 6) + "\">\n";
		szHTML += "<PARAM NAME = \"Tag_Width\" VALUE = \"80\">\n";
		szHTML += "<PARAM NAME = \"Desc_Width\" VALUE = \"160\">\n";
		szHTML += "<PARAM NAME = \"Lab_Width\" VALUE = \"64\">\n";
		szHTML += "<PARAM NAME = \"labDITag\" VALUE = \"" + labDITag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDIDesc\" VALUE = \"" + labDIDesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDIStatus\" VALUE = \"" + labDILabel.Text + "\">\n";
		// DI rows 0 to 11 follow the same Tag, Desc, On, Off order as the other types.
		szHTML += "<PARAM NAME = \"DITag0\" VALUE = \"" + edtDITag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc0\" VALUE = \"" + edtDIDesc0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn0\" VALUE = \"" + btDI0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff0\" VALUE = \"" + (String) btDI0.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag1\" VALUE = \"" + edtDITag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc1\" VALUE = \"" + edtDIDesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn1\" VALUE = \"" + btDI1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff1\" VALUE = \"" + (String) btDI1.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag2\" VALUE = \"" + edtDITag2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc2\" VALUE = \"" + edtDIDesc2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn2\" VALUE = \"" + btDI2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff2\" VALUE = \"" + (String) btDI2.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag3\" VALUE = \"" + edtDITag3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc3\" VALUE = \"" + edtDIDesc3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn3\" VALUE = \"" + btDI3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff3\" VALUE = \"" + (String) btDI3.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag4\" VALUE = \"" + edtDITag4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc4\" VALUE = \"" + edtDIDesc4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn4\" VALUE = \"" + btDI4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff4\" VALUE = \"" + (String) btDI4.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag5\" VALUE = \"" + edtDITag5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc5\" VALUE = \"" + edtDIDesc5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn5\" VALUE = \"" + btDI5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff5\" VALUE = \"" + (String) btDI5.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag6\" VALUE = \"" + edtDITag6.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc6\" VALUE = \"" + edtDIDesc6.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn6\" VALUE = \"" + btDI6.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff6\" VALUE = \"" + (String) btDI6.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag7\" VALUE = \"" + edtDITag7.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc7\" VALUE = \"" + edtDIDesc7.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn7\" VALUE = \"" + btDI7.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff7\" VALUE = \"" + (String) btDI7.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag8\" VALUE = \"" + edtDITag8.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc8\" VALUE = \"" + edtDIDesc8.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn8\" VALUE = \"" + btDI8.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff8\" VALUE = \"" + (String) btDI8.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag9\" VALUE = \"" + edtDITag9.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc9\" VALUE = \"" + edtDIDesc9.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn9\" VALUE = \"" + btDI9.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff9\" VALUE = \"" + (String) btDI9.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag10\" VALUE = \"" + edtDITag10.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc10\" VALUE = \"" + edtDIDesc10.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn10\" VALUE = \"" + btDI10.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff10\" VALUE = \"" + (String) btDI10.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag11\" VALUE = \"" + edtDITag11.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc11\" VALUE = \"" + edtDIDesc11.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn11\" VALUE = \"" + btDI11.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff11\" VALUE = \"" + (String) btDI11.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"labDOTag\" VALUE = \"" + labDOTag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDODesc\" VALUE = \"" + labDODesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDOStatus\" VALUE = \"" + labDOLabel.Text + "\">\n";
		// Only two DO channels are written, matching the two DO rows that InitialComponent leaves
		// visible for this type.
		szHTML += "<PARAM NAME = \"DOTag0\" VALUE = \"" + edtDOTag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc0\" VALUE = \"" + edtDODesc0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn0\" VALUE = \"" + btDO0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff0\" VALUE = \"" + (String) btDO0.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag1\" VALUE = \"" + edtDOTag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc1\" VALUE = \"" + edtDODesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn1\" VALUE = \"" + btDO1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff1\" VALUE = \"" + (String) btDO1.Tag + "\">\n";
		// Counter header captions come from the three clickable header labels in the counter
		// group.
		szHTML += "<PARAM NAME = \"labCNTTag\" VALUE = \"" + labCntTag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labCNTDesc\" VALUE = \"" + labCntDesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labCNTStatus\" VALUE = \"" + labCntLabel.Text + "\">\n";
		szHTML += "<PARAM NAME = \"CNTTag0\" VALUE = \"" + edtCntTag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"CNTDesc0\" VALUE = \"" + edtCntDesc0.Text + "\">\n";
		// The unit comes from a label edited by a click dialog, not from a text box.
		szHTML += "<PARAM NAME = \"CNTUnit0\" VALUE = \"" + labCntUnit0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"CNTTag1\" VALUE = \"" + edtCntTag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"CNTDesc1\" VALUE = \"" + edtCntDesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"CNTUnit1\" VALUE = \"" + labCntUnit1.Text + "\">\n";
		szHTML += "</APPLET>\n";
		szHTML += "</CENTER>\n";
		szHTML += "</BODY>\n</HTML>\n";

		// Replaces the whole output for the caller.
		m_strHTML_Out = szHTML;
	}

	/// <summary>
	/// Writes the Adam6060W page: fixed applet attributes, title and DI/DO captions, DI channels 0
	/// to 5 and DO channels 0 to 5, with no counter params, matching the six-plus-six layout that
	/// InitialComponent leaves.
	/// </summary>
	private void Make6060WHTML()
	{
		String	szHTML;

		szHTML  = "";
		szHTML += "<HTML>\n";
		szHTML += "<HEAD>\n";
		szHTML += "<TITLE>\n";
		szHTML += "ADAM-6000W Wireless Ethernet-Enabled DA&C Modules\n";
		szHTML += "</TITLE>\n";
		szHTML += "</HEAD>\n";
		szHTML += "<BODY>\n";
		szHTML += "<CENTER>\n";
		szHTML += "<APPLET\n";
		szHTML += "CODEBASE = \".\\IMAGES\"\n";
		// This type's own applet class and archive names.
		szHTML += "CODE     = \"Adam6060.class\"\n";
		szHTML += "ARCHIVE  = \"Adam6060.jar\"\n";
		szHTML += "NAME     = \"ADAM-6060W 6 DI / 6 relay module\"\n";
		szHTML += "WIDTH    = 800\n";
		szHTML += "HEIGHT   = 500\n";
		szHTML += "HSPACE   = 0\n";
		szHTML += "VSPACE   = 0\n";
		szHTML += "ALIGN    = middle\n";
		szHTML += ">\n";
		szHTML += "<PARAM NAME = \"HostIP\" VALUE = \"010.000.000.000\">\n";
		szHTML += "<PARAM NAME = \"WEBTitle\" VALUE = \"" + labWebTitle.Text + "\">\n";
		// Same title width rule as the other types, 14 per character.
		szHTML += "<PARAM NAME = \"WEBTitle_Width\" VALUE = \"" + Convert.ToString(labWebTitle.Text.Length * 14) + "\">\n";
		szHTML += "<PARAM NAME = \"palMain_X\" VALUE = \"12\">\n";
		szHTML += "<PARAM NAME = \"palMain_Y\" VALUE = \"18\">\n";
		szHTML += "<PARAM NAME = \"palDIMain_Text\" VALUE = \"" + lab_gbDI.Text + "\">\n";
		szHTML += "<PARAM NAME = \"palDIMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbDI.Text.Length * 6) + "\">\n";
		szHTML += "<PARAM NAME = \"palDOMain_Text\" VALUE = \"" + lab_gbDO.Text + "\">\n";
		szHTML += "<PARAM NAME = \"palDOMain_Text_Width\" VALUE = \"" + Convert.ToString(lab_gbDO.Text.Length * 6) + "\">\n";
		// The same fixed column widths as the other types.
		szHTML += "<PARAM NAME = \"Tag_Width\" VALUE = \"80\">\n";
		szHTML += "<PARAM NAME = \"Desc_Width\" VALUE = \"160\">\n";
		szHTML += "<PARAM NAME = \"Lab_Width\" VALUE = \"64\">\n";
		szHTML += "<PARAM NAME = \"labDITag\" VALUE = \"" + labDITag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDIDesc\" VALUE = \"" + labDIDesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDIStatus\" VALUE = \"" + labDILabel.Text + "\">\n";
		// Only six DI rows are written, stopping at DIOff5.
		szHTML += "<PARAM NAME = \"DITag0\" VALUE = \"" + edtDITag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc0\" VALUE = \"" + edtDIDesc0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn0\" VALUE = \"" + btDI0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff0\" VALUE = \"" + (String) btDI0.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag1\" VALUE = \"" + edtDITag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc1\" VALUE = \"" + edtDIDesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn1\" VALUE = \"" + btDI1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff1\" VALUE = \"" + (String) btDI1.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag2\" VALUE = \"" + edtDITag2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc2\" VALUE = \"" + edtDIDesc2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn2\" VALUE = \"" + btDI2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff2\" VALUE = \"" + (String) btDI2.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag3\" VALUE = \"" + edtDITag3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc3\" VALUE = \"" + edtDIDesc3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn3\" VALUE = \"" + btDI3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff3\" VALUE = \"" + (String) btDI3.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag4\" VALUE = \"" + edtDITag4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc4\" VALUE = \"" + edtDIDesc4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn4\" VALUE = \"" + btDI4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff4\" VALUE = \"" + (String) btDI4.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DITag5\" VALUE = \"" + edtDITag5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIDesc5\" VALUE = \"" + edtDIDesc5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOn5\" VALUE = \"" + btDI5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DIOff5\" VALUE = \"" + (String) btDI5.Tag + "\">\n";
		// Same DO header captions as the other types.
		szHTML += "<PARAM NAME = \"labDOTag\" VALUE = \"" + labDOTag.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDODesc\" VALUE = \"" + labDODesc.Text + "\">\n";
		szHTML += "<PARAM NAME = \"labDOStatus\" VALUE = \"" + labDOLabel.Text + "\">\n";
		// Six DO rows follow, stopping at DOOff5.
		szHTML += "<PARAM NAME = \"DOTag0\" VALUE = \"" + edtDOTag0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc0\" VALUE = \"" + edtDODesc0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn0\" VALUE = \"" + btDO0.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff0\" VALUE = \"" + (String) btDO0.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag1\" VALUE = \"" + edtDOTag1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc1\" VALUE = \"" + edtDODesc1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn1\" VALUE = \"" + btDO1.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff1\" VALUE = \"" + (String) btDO1.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag2\" VALUE = \"" + edtDOTag2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc2\" VALUE = \"" + edtDODesc2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn2\" VALUE = \"" + btDO2.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff2\" VALUE = \"" + (String) btDO2.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag3\" VALUE = \"" + edtDOTag3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc3\" VALUE = \"" + edtDODesc3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn3\" VALUE = \"" + btDO3.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff3\" VALUE = \"" + (String) btDO3.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag4\" VALUE = \"" + edtDOTag4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc4\" VALUE = \"" + edtDODesc4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn4\" VALUE = \"" + btDO4.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff4\" VALUE = \"" + (String) btDO4.Tag + "\">\n";
		szHTML += "<PARAM NAME = \"DOTag5\" VALUE = \"" + edtDOTag5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DODesc5\" VALUE = \"" + edtDODesc5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOn5\" VALUE = \"" + btDO5.Text + "\">\n";
		szHTML += "<PARAM NAME = \"DOOff5\" VALUE = \"" + (String) btDO5.Tag + "\">\n";
		// Closing tags, identical for all three types.
		szHTML += "</APPLET>\n";
		szHTML += "</CENTER>\n";
		szHTML += "</BODY>\n</HTML>\n";

		// Replaces the whole output for the caller.
		m_strHTML_Out = szHTML;
	}

	/// <summary>
	/// Shared editor for every DI and DO channel button. It hands the button to FormJavaBtnEdit and
	/// waits modally. Any change that dialog makes to the button's Text or Tag is what the
	/// Make*HTML methods write as that channel's On and Off params.
	/// </summary>
	private void btDIO_Click( ref System.Windows.Forms.Button btn )
	{
		// The button field is passed by ref, so the editor receives the field itself rather than a
		// copy of the reference.
		FormJavaBtnEdit fbeEdit = new FormJavaBtnEdit( ref btn );
		// ShowDialog blocks until the editor closes, so the button already holds the edited text
		// when the handler returns.
		fbeEdit.ShowDialog();
	}

	/// <summary>
	/// Opens the title editor on the page title label. The 40 passed here is the largest number any
	/// label editor gets, compared with 20 for captions and descriptions.
	/// </summary>
	private void labWebTitle_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 40 , ref labWebTitle );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Description header labels get 20, the same as the MaxLength of the description text boxes
	/// below them.
	/// </summary>
	private void labDIDesc_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 20 , ref labDIDesc );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Status header labels get 8, the same value used for the counter header and unit labels.
	/// </summary>
	private void labDILabel_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 8 , ref labDILabel );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Tag header labels get 10, the same as the MaxLength of the tag text boxes.
	/// </summary>
	private void labDOTag_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 10 , ref labDOTag );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Same 20 as the DI description header.
	/// </summary>
	private void labDODesc_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 20 , ref labDODesc );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Same 8 as the DI status header.
	/// </summary>
	private void labDOLabel_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 8 , ref labDOLabel );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Same 10 as the DO tag header.
	/// </summary>
	private void labDITag_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 10 , ref labDITag );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Each per-channel handler forwards its own button field by ref to btDIO_Click. Buttons hidden
	/// by InitialComponent cannot be clicked, so only the channels shown for the module type reach
	/// the editor.
	/// </summary>
	private void btDI15_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI15 );
	}

	/// <summary>
	/// Forwards DI channel 6, which is hidden for Adam6060W.
	/// </summary>
	private void btDI6_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI6 );
	}

	private void btDI8_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI8 );
	}

	private void btDI10_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI10 );
	}

	private void btDI11_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI11 );
	}

	private void btDI4_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI4 );
	}

	/// <summary>
	/// Forwards DI channel 0, visible for every module type.
	/// </summary>
	private void btDI0_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI0 );
	}

	private void btDI7_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI7 );
	}

	private void btDI12_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI12 );
	}

	private void btDI2_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI2 );
	}

	private void btDI5_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI5 );
	}

	private void btDI13_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI13 );
	}

	private void btDI9_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI9 );
	}

	private void btDI3_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI3 );
	}

	private void btDI14_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI14 );
	}

	private void btDI1_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDI1 );
	}

	/// <summary>
	/// The DO handlers mirror the DI ones and send each DO button through the same shared editor.
	/// </summary>
	private void btDO7_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO7 );
	}

	private void btDO14_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO14 );
	}

	private void btDO5_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO5 );
	}

	private void btDO3_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO3 );
	}

	private void btDO12_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO12 );
	}

	private void btDO1_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO1 );
	}

	private void btDO8_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO8 );
	}

	private void btDO11_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO11 );
	}

	/// <summary>
	/// Forwards DO channel 0, visible for every module type.
	/// </summary>
	private void btDO0_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO0 );
	}

	private void btDO15_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO15 );
	}

	private void btDO6_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO6 );
	}

	private void btDO10_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO10 );
	}

	private void btDO4_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO4 );
	}

	private void btDO2_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO2 );
	}

	private void btDO13_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO13 );
	}

	private void btDO9_Click(object sender, System.EventArgs e)
	{
		this.btDIO_Click( ref this.btDO9 );
	}

	/// <summary>
	/// Counter unit labels get 8, the same as the status headers. The edited text is written as
	/// CNTUnit0 by Make6051WHTML.
	/// </summary>
	private void labCntUnit0_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 8 , ref labCntUnit0 );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// The counter description header gets 16, unlike the 20 used for the DI and DO description
	/// headers.
	/// </summary>
	private void labCntDesc_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 16 , ref labCntDesc );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Counter status header, edited with 8 like the DI and DO status headers.
	/// </summary>
	private void labCntLabel_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 8 , ref labCntLabel );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Second counter unit label, written as CNTUnit1 by Make6051WHTML.
	/// </summary>
	private void labCntUnit1_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 8 , ref labCntUnit1 );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Counter tag header gets 10, like the other tag headers.
	/// </summary>
	private void labCntTag_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 10 , ref labCntTag );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// Group captions get 20. The caption's length then sets palDIMain_Text_Width at 6 per
	/// character.
	/// </summary>
	private void lab_gbDI_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 20 , ref lab_gbDI );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// The DO caption follows the same rule as the DI caption and sets palDOMain_Text_Width.
	/// </summary>
	private void lab_gbDO_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 20 , ref lab_gbDO );
		fteEdit.ShowDialog();
	}

	/// <summary>
	/// The counter caption is written only by Make6051WHTML, together with palCNTMain_Text_Width.
	/// </summary>
	private void lab_gbCounter_Click(object sender, System.EventArgs e)
	{
		FormJavaTitleEdit fteEdit = new FormJavaTitleEdit( 20 , ref lab_gbCounter );
		fteEdit.ShowDialog();
	}
  }
}
