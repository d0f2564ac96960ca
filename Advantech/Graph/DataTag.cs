/*
 * Binds a slice of a data segment's points to one Windows Forms control and moves values both
 * ways. AssignData copies the slice that starts at the 1-based StartIndex, scales it into
 * m_fScaledData, raises DataTagUpdated and then writes the result into the control on the
 * control's own thread. In the other direction, the control's change events or ForceWriteData
 * store one pending output value and set m_bOutChanged. FetchData converts that value back through
 * the inverse scale and clears the flag. While an output is pending, AssignData refuses input, so
 * incoming data cannot overwrite the control before the output has been fetched. Setters check
 * ranges only in the designer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Graph;
namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for DataTag.
	/// </summary>
	public delegate void DataTagUpdatedEventHandler (object sender, EventArgs e);
	public class DataTag : System.ComponentModel.Component
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		private System.Windows.Forms.Control m_ctrl;
		/// <summary>
		/// In the shown code this segment is read only by the designer-time range checks in
		/// StartIndex and TotalPoint.
		/// </summary>
		private DataSegmentBase m_dataSeg;
		private Advantech.Graph.DataScale m_dataScale;
		/// <summary>
		/// 1-based, so the value 1 selects element 0 of the array passed to AssignData.
		/// </summary>
		private int m_iStartIndexs;
		private int m_iTotalPoint;

		[NonSerialized]
		private float[] m_fRawData;
		[NonSerialized]
		private bool[] m_bRawData;
		[NonSerialized]
		private float[] m_fScaledData;
		[NonSerialized]
		private int m_iDataType;   //0-int/float,1-bool
		private int m_DecimalPoint;
		/// <summary>
		/// Numeric format string built by DisplayDecimalPoint and used by DataString.
		/// </summary>
		private string m_Format;

		/// <summary>
		/// Holds the single pending output value, taken from a numeric control or from
		/// ForceWriteData, until FetchData converts it.
		/// </summary>
		[NonSerialized]
		private float m_fOutData;
		[NonSerialized]
		private bool m_bOutData;
		/// <summary>
		/// Set when an output is pending and cleared only by FetchData; while it is set, AssignData
		/// refuses input.
		/// </summary>
		[NonSerialized]
		private bool m_bOutChanged;
		/// <summary>
		/// Ensures InitEvent subscribes to the control's change event only once.
		/// </summary>
		[NonSerialized]
		private bool m_bInit;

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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		[CLSCompliant(false)]
		public event DataTagUpdatedEventHandler DataTagUpdated;
		protected virtual void OnDataTagUpdated(object sender, EventArgs e) 
		{   
			if (DataTagUpdated != null)
			{
				DataTagUpdated(sender, e);
			}
		}

		/// <summary>
		/// Hooked to the control's change event by InitEvent. Numeric controls fill m_fOutData and
		/// two-state controls fill m_bOutData. Any other sender type leaves the pending flag
		/// untouched.
		/// </summary>
		public void Control_ValueChanged(object sender, System.EventArgs e)
		{
			Type myType = sender.GetType();
			if(myType == typeof(System.Windows.Forms.TrackBar))
			{
				m_fOutData = ((TrackBar)m_ctrl).Value;
				m_bOutChanged = true;
			}
			else if(myType == typeof(AdamKnob))
			{
				m_fOutData = ((AdamKnob)m_ctrl).Value;
				m_bOutChanged = true;
			}
			else if(myType == typeof(System.Windows.Forms.RadioButton))
			{
				m_bOutData = ((RadioButton)m_ctrl).Checked;
				m_bOutChanged = true;
			}
			else if(myType == typeof(System.Windows.Forms.CheckBox))
			{
				m_bOutData = ((CheckBox)m_ctrl).Checked;
				m_bOutChanged = true;
			}
			else if(myType == typeof(AdamSwitch))
			{
				m_bOutData = ((AdamSwitch)m_ctrl).Value;
				m_bOutChanged = true;
			}
			else if(myType == typeof(AdamLight))
			{
				m_bOutData = ((AdamLight)m_ctrl).Value;
				m_bOutChanged = true;
			}
		}

		private Advantech.Graph.DataMode m_mode = Advantech.Graph.DataMode.DataRead;

		[CLSCompliant(false)]
		public DataTag()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
			m_iStartIndexs = 1;
			m_iTotalPoint = 1;
			m_DecimalPoint = 0;
			m_Format = "0";
			m_bOutChanged = false;
			m_bInit = false;
			// Created once so that UpdateWinControl can hand itself to BeginInvoke when it is
			// called off the UI thread.
			updateWinControlCall = new UpdateWinControlCallback(UpdateWinControl);
		}

		[Description("Read or Write Mode")]
		public DataMode DataMode
		{
			get{return m_mode;}
			set{
				// The check runs only in the designer; at run time any mode is stored.
				if(Site != null && Site.DesignMode)
				{
					if(m_iTotalPoint>1 && value!=DataMode.DataRead)
						throw new Exception("The TotalPoint is greater than 1, then DataMode is not writable!");
					m_mode = value;
				}
				else
					m_mode = value;
			}
		}
		[Description("Which Data segement")]
		public DataSegmentBase DataSegment
		{
			get{return m_dataSeg;}
			set{m_dataSeg = value;}
		}
		[Description("Which windows control")]
		public Control WinControl
		{
			get{return m_ctrl;}
			set{
				m_ctrl = value;
			}
		}
		[Description("Start Index")]
		public int StartIndex
		{
			get{return m_iStartIndexs;}
			set{
				if(Site != null && Site.DesignMode)
				{
					if(m_dataSeg != null)
					{
						// For example, a segment of 8 points accepts StartIndex values 1 through
						// 8.
						if(value>0 && value <= m_dataSeg.TotalPoint)
							m_iStartIndexs = value;
						else
							throw new Exception("The StartIndex must be between 1 and " + m_dataSeg.TotalPoint.ToString() + "!");
					}
				}
				else
					m_iStartIndexs = value;
			}
		}
		[Description("The scale information of this DataTag")]
		public DataScale DataScale
		{
			get{return m_dataScale;}
			set{m_dataScale = value;}
		}

		[Description("The data points this DataTag gets")]
		public int TotalPoint
		{
			get{return m_iTotalPoint;}
			set{
				if(Site != null && Site.DesignMode)
				{
					if(m_dataSeg != null)
					{
						if(m_mode==DataMode.DataRead)
						{
							// Points left from StartIndex to the end of the segment: with 8 points
							// and a start of 3, the maximum is 8 - 3 + 1 = 6.
							int iMax = m_dataSeg.TotalPoint - m_iStartIndexs + 1;
							if(value>0 && value <= iMax)
								m_iTotalPoint = value;
							else
								throw new Exception("The TotalPoint must be between 1 and " + (iMax).ToString() + "!");
						}
						else
						{
							// A writable tag carries exactly one value, because the output side
							// holds only one pending float or bool.
							if(value == 1)
								m_iTotalPoint = value;
							else
								throw new Exception("The TotalPoint must be 1 when DataMode is writable!");
						}
					}
				}
				else
					m_iTotalPoint = value;
			}
		}
		[Description("No Use for this version. The displayed decimal points")]
		public int DisplayDecimalPoint
		{
			get{return m_DecimalPoint;}
			set{
				// Values outside 0 to 3 are ignored and the previous format is kept. For example,
				// 2 gives "0.00", so 3.14159 is shown as "3.14".
				if(value>=0 && value<=3)
				{
					m_DecimalPoint = value;
					if(m_DecimalPoint==1)
						m_Format = "0.0";
					else if(m_DecimalPoint==2)
						m_Format = "0.00";
					else if(m_DecimalPoint==3)
						m_Format = "0.000";
					else
						m_Format = "0";
				}
			}
		}
		private String DataString()
		{
			string strResult = "";
			// Points are joined with single spaces. For example, the values 1.5, 2 and 3 with
			// format "0.0" give "1.5 2.0 3.0". Bool data without a scale prints True or False.
			for(int i=0; i<this.m_iTotalPoint; i++)
			{
				if(m_iDataType==0)
					strResult += m_fScaledData[i].ToString(m_Format);
				else
				{
					if(m_dataScale!=null)
						strResult += m_fScaledData[i].ToString(m_Format);
					else
						strResult += m_bRawData[i].ToString();
				}
				if(i<m_iTotalPoint-1)
					strResult += " ";
			}
			return strResult;
		}
		private bool DataBool()
		{
			// Numeric data counts as false only at the bottom of the range: TargetMin when a scale
			// is set, otherwise 0.
			if(m_iDataType==0)
			{
				if(m_dataScale!=null)
					return (m_fScaledData[0]==m_dataScale.TargetMin)?false:true;
				else
					return (m_fScaledData[0]==0)?false:true;
			}
			else
				return m_bRawData[0];
		}
		private int DataInt()
		{
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
			// neighbour: 2.5 gives 2 and 3.5 gives 4.
			return Convert.ToInt32(m_fScaledData[0]);
		}
		private float DataFloat()
		{
			return m_fScaledData[0];
		}

		delegate void UpdateWinControlCallback();
		private UpdateWinControlCallback updateWinControlCall;
		private void UpdateWinControl()
		{
			if(m_ctrl != null)
			{
				// BeginInvoke queues this same method on the control's thread and returns at once.
				// The queued call then finds InvokeRequired false and sets the value.
				if (m_ctrl.InvokeRequired) 
				{
					m_ctrl.BeginInvoke(updateWinControlCall);
				}
				else
				{
					// Types are matched exactly, so a control derived from one of these classes
					// reaches the final throw.
					Type type = m_ctrl.GetType();
					if(type == typeof(System.Windows.Forms.TextBox))
						((TextBox)m_ctrl).Text = DataString();
					else if(type == typeof(System.Windows.Forms.Label))
						((Label)m_ctrl).Text = DataString();
					else if(type == typeof(System.Windows.Forms.RadioButton))
						((RadioButton)m_ctrl).Checked = DataBool();
					else if(type == typeof(System.Windows.Forms.CheckBox))
						((CheckBox)m_ctrl).Checked = DataBool();
					else if(type == typeof(System.Windows.Forms.ProgressBar))
						((ProgressBar)m_ctrl).Value = DataInt();
					else if(type == typeof(System.Windows.Forms.TrackBar))
						((TrackBar)m_ctrl).Value = DataInt();
					else if(type == typeof(AdamIndicator))
						((Advantech.Graph.AdamIndicator)m_ctrl).Value = DataFloat();
					else if(type == typeof(Advantech.Graph.AdamKnob))
						((Advantech.Graph.AdamKnob)m_ctrl).Value = DataFloat();
					else if(type == typeof(Advantech.Graph.AdamLight))
						((Advantech.Graph.AdamLight)m_ctrl).Value = DataBool();
					else if(type == typeof(Advantech.Graph.AdamMeter))
						((Advantech.Graph.AdamMeter)m_ctrl).Value = DataFloat();
					else if(type == typeof(Advantech.Graph.AdamNumLed))
						((Advantech.Graph.AdamNumLed)m_ctrl).Value = DataString();
					else if(type == typeof(Advantech.Graph.AdamSwitch))
						((Advantech.Graph.AdamSwitch)m_ctrl).Value = DataBool();
					else if(type == typeof(Advantech.Graph.AdamTrend))
					{
						// The trend receives every scaled point, not only the first one.
						if(m_fScaledData != null)
							((Advantech.Graph.AdamTrend)m_ctrl).UpdateGraph(m_fScaledData);
					}
					else
					{
						throw new Exception("Not support window control in DataTag-(" + this.ToString() + ")!");
					}
				}
			}
		}
		/// <summary>
		/// The buffers are allocated again whenever TotalPoint no longer matches their length.
		/// </summary>
		private void ScalingData()
		{
			// A new buffer is allocated only when the point count changes; otherwise the same
			// array is overwritten.
			if(m_fScaledData==null || m_fScaledData.Length != m_iTotalPoint)
				m_fScaledData = new float[m_iTotalPoint];
			if(m_iDataType==0)
			{
				if(m_dataScale!=null)
				{
					for(int i=0; i<this.m_iTotalPoint; i++)
					{
						// Raw values are clamped to the source range before mapping. For example,
						// with SourceMin 0 and SourceMax 100, a raw value of 120 gives TargetMax
						// and -5 gives TargetMin. Values in between give TargetMin + (raw -
						// SourceMin) * Ratio.
						if(this.m_fRawData[i]>=m_dataScale.SourceMax)
						{
							m_fScaledData[i] = m_dataScale.TargetMax;
						}
						else if(this.m_fRawData[i]<=m_dataScale.SourceMin)
						{
							m_fScaledData[i] = m_dataScale.TargetMin;
						}
						else
						{
							m_fScaledData[i] = m_dataScale.TargetMin + (m_fRawData[i]-m_dataScale.SourceMin)*m_dataScale.Ratio;
						}
					}
				}
				else
				{
					for(int i=0; i<this.m_iTotalPoint; i++)
						m_fScaledData[i] = m_fRawData[i];
				}
			}
			else
			{
				// Bool points map to the two ends of the target range: true gives TargetMax and
				// false gives TargetMin.
				if(m_dataScale!=null)
				{
					for(int i=0; i<this.m_iTotalPoint; i++)
					{
						if(this.m_bRawData[i]==true)
						{
							m_fScaledData[i] = m_dataScale.TargetMax;
						}
						else
						{
							m_fScaledData[i] = m_dataScale.TargetMin;
						}
					}
				}
				else
				{
					for(int i=0; i<this.m_iTotalPoint; i++)
					{
						// Without a scale, true becomes 1 and false becomes 0.
						m_fScaledData[i] = (this.m_bRawData[i]==true)?1:0;
					}
				}
			}
		}
		/// <summary>
		/// Returns Bool Raw Data
		/// </summary>
		public bool[] RawBoolData
		{
			// Returns the internal array itself, which later AssignData calls overwrite in place
			// while TotalPoint stays the same.
			get{return m_bRawData;}
		}
		/// <summary>
		/// Returns Float Raw Data
		/// </summary>
		public float[] RawFloatData
		{
			get{return m_fRawData;}
		}
		/// <summary>
		/// Returns Float Scaled Data
		/// </summary>
		public float[] ScaledFloatData
		{
			get{return m_fScaledData;}
		}

		private void InitEvent()
		{
			// Subscription happens lazily, on the first FetchData, for the control assigned at
			// that moment.
			if(m_ctrl != null && m_bInit==false)
			{
				Type myType = m_ctrl.GetType();
				if(myType == typeof(System.Windows.Forms.TrackBar))
				{
					((TrackBar)m_ctrl).ValueChanged += new System.EventHandler(Control_ValueChanged);
				}
				else if(myType == typeof(Advantech.Graph.AdamKnob))
				{
					((AdamKnob)m_ctrl).ValueChanged += new ValueChangedEventHandler(Control_ValueChanged);
				}
				else if(myType == typeof(System.Windows.Forms.RadioButton))
				{
					((RadioButton)m_ctrl).CheckedChanged += new System.EventHandler(Control_ValueChanged);
				}
				else if(myType == typeof(System.Windows.Forms.CheckBox))
				{
					((CheckBox)m_ctrl).CheckStateChanged += new System.EventHandler(Control_ValueChanged);
				}
				else if(myType == typeof(Advantech.Graph.AdamSwitch))
				{
					((AdamSwitch)m_ctrl).ValueChanged += new ValueChangedEventHandler(Control_ValueChanged);
				}
				else if(myType == typeof(Advantech.Graph.AdamLight))
				{
					((AdamLight)m_ctrl).ValueChanged += new ValueChangedEventHandler(Control_ValueChanged);
				}
				// Set even when the control type matched none of the cases, so no later attempt to
				// subscribe is made.
				m_bInit = true;
			}
		}
		/// <summary>
		/// Force a write operation, it overwrites the Graph control's value
		/// </summary>
		[CLSCompliant(false)]
		public void ForceWriteData(float i_fData)
		{
			// Marks an output as pending without touching the control; it replaces any value not
			// yet fetched.
			m_fOutData = i_fData;
			m_bOutChanged = true;
		}

		/// <summary>
		/// Force a write operation, it overwrites the Graph control's value
		/// </summary>
		[CLSCompliant(false)]
		public void ForceWriteData(bool i_bData)
		{
			m_bOutData = i_bData;
			m_bOutChanged = true;
		}

		/// <summary>
		/// Fetch the data from graph to Modbus segment for output
		/// </summary>
		[CLSCompliant(false)]
		public bool FetchData(out int o_iData)
		{
			// Hooks the control's change event first, so later user changes can set the pending
			// flag.
			InitEvent();
			o_iData = 0;
			if(m_bOutChanged)
			{
				if(m_dataScale != null)
				{
					// Inverse of ScalingData: clamp against the target range, then map back with
					// BackRatio. For example, with a target range of 0 to 10, an output of 12
					// gives SourceMax.
					if(m_fOutData>=m_dataScale.TargetMax)
					{
						// Convert.ToInt32 rounds halves to even, as in DataInt.
						o_iData = Convert.ToInt32(m_dataScale.SourceMax);
					}
					else if(m_fOutData<=m_dataScale.TargetMin)
					{
						o_iData = Convert.ToInt32( m_dataScale.SourceMin);
					}
					else
					{
						o_iData = Convert.ToInt32(m_dataScale.SourceMin + (m_fOutData - m_dataScale.TargetMin)*m_dataScale.BackRatio);
					}
				}
				else
					o_iData = Convert.ToInt32(m_fOutData);
				// Clearing the flag lets the next AssignData call accept input again.
				m_bOutChanged = false;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Fetch the data from graph to Modbus segment for output
		/// </summary>
		[CLSCompliant(false)]
		public bool FetchData(out float o_fData) //浮点
		{
			InitEvent();
			o_fData = 0;
			if(m_bOutChanged)
			{
				if(m_dataScale != null)
				{
					if(m_fOutData>=m_dataScale.TargetMax)
					{
						o_fData = m_dataScale.SourceMax;
					}
					else if(m_fOutData<=m_dataScale.TargetMin)
					{
						o_fData =  m_dataScale.SourceMin;
					}
					else
					{
						o_fData = m_dataScale.SourceMin + (m_fOutData - m_dataScale.TargetMin)*m_dataScale.BackRatio;
					}
				}
				else
					o_fData = m_fOutData;
				m_bOutChanged = false;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Fetch the data from graph to Modbus segment for output
		/// </summary>
		[CLSCompliant(false)]
		public bool FetchData(out bool o_bData)
		{
			InitEvent();
			o_bData = false;
			if(m_bOutChanged)
			{
				// Bool output passes through as is, without any scaling.
				o_bData = m_bOutData;
				m_bOutChanged = false;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Assign the data to be sent to Graph
		/// </summary>
		[CLSCompliant(false)]
		public bool AssignData(int[] i_iData)
		{
			// Input is refused while a fetched-but-unsent output is still pending.
			if(m_bOutChanged)
				return false;
            // The array must reach the last point of the slice. For example, StartIndex 3 with
            // TotalPoint 4 needs at least 3 - 1 + 4 = 6 elements.
            if ((i_iData == null) || (i_iData.Length < m_iStartIndexs - 1 + m_iTotalPoint))
            {
                return false;
            }
			if(m_fRawData==null || m_fRawData.Length != m_iTotalPoint)
				m_fRawData = new float[m_iTotalPoint];
			// Array.Copy widens each int into a float as it copies.
			Array.Copy(i_iData, m_iStartIndexs - 1, m_fRawData, 0, m_iTotalPoint);  //multi-element
			m_iDataType = 0;    //int
			ScalingData();
			// The event fires after scaling, so handlers that read ScaledFloatData see the new
			// values; the control is updated afterwards.
			OnDataTagUpdated(this, new System.EventArgs());
			UpdateWinControl();
			return true;
		}

		/// <summary>
		/// Assign the data to be sent to Graph
		/// </summary>
		[CLSCompliant(false)]
		public bool AssignData(float[] i_fData)
		{
			if(m_bOutChanged)
				return false;
            if ((i_fData == null) || (i_fData.Length < m_iStartIndexs - 1 + m_iTotalPoint))
            {
                return false;
            }
			if(m_fRawData==null || m_fRawData.Length != m_iTotalPoint)
				m_fRawData = new float[m_iTotalPoint];
			Array.Copy(i_fData, m_iStartIndexs - 1, m_fRawData, 0, m_iTotalPoint);  //multi-element
			m_iDataType = 0;    //float
			ScalingData();
			OnDataTagUpdated(this, new System.EventArgs());
			UpdateWinControl();
			return true;
		}

		/// <summary>
		/// Assign the data to be sent to Graph
		/// </summary>
		[CLSCompliant(false)]
		public bool AssignData(bool[] i_bData)
		{
			if(m_bOutChanged)
				return false;
            if ((i_bData == null) || (i_bData.Length < m_iStartIndexs - 1 + m_iTotalPoint))
            {
                return false;
            }
			if(m_bRawData==null || m_bRawData.Length != m_iTotalPoint)
				m_bRawData = new bool[m_iTotalPoint];
			Array.Copy(i_bData, m_iStartIndexs - 1, m_bRawData, 0, m_iTotalPoint);  //multi-element
			// Marks the data as bool, so ScalingData and the display helpers read m_bRawData.
			m_iDataType = 1;   //bool
			ScalingData();
			OnDataTagUpdated(this, new System.EventArgs());
			UpdateWinControl();
			return true;
		}

	}
}
