using System;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.IOUserCtl
{
	/// <summary>
	/// The wave scan of an analog input slot of the local ADAM-5550 controller, for a page that
	/// hands over no values of its own (the ADAM-5550 trend log): while shown, the form reads the
	/// slot through the controller's driver on its own timer, every scan time, with the slot's
	/// ranges and enabled channels. A slot without analog inputs (Adam5000Type.None) shows no channel.
	/// </summary>
	public partial class FormWaveScan
	{
		private class SlotScan
		{
			public Timer Timer = new Timer();
			public bool[] Enabled;
			public float[] High, Low;
			public string[] Units;
			public int Total;
			public string Name;
			public int ScanTime;
			private AdamControl m_adamCtl = new AdamControl(AdamType.Adam5550);
			private int m_iSlot;

			public SlotScan(Adam5000Type i_type, int i_iSlot, int i_iScanTime)
			{
				m_iSlot = i_iSlot;
				ScanTime = i_iScanTime;
				Timer.Interval = i_iScanTime;
				Name = "ADAM-" + ((int)i_type).ToString() + "(S" + i_iSlot.ToString() + ")";
				Total = (i_type == Adam5000Type.None) ? 0 : AnalogInput.GetChannelTotal(i_type);
				Enabled = new bool[Total];
				High = new float[Total];
				Low = new float[Total];
				Units = new string[Total];
				if (Total == 0 || !m_adamCtl.OpenDevice())
				{
					Total = 0;
					return;
				}
				bool[] bEnabled;
				if (m_adamCtl.AnalogInput().GetChannelEnabled(m_iSlot, Total, out bEnabled))
					Array.Copy(bEnabled, Enabled, Total);
				for (int i = 0; i < Total; i++)
				{
					byte byRange;
					if (m_adamCtl.AnalogInput().GetInputRange(m_iSlot, i, out byRange))
					{
						AnalogInput.GetRangeHighLow(i_type, byRange, out High[i], out Low[i]);
						Units[i] = AnalogInput.GetUnitName(i_type, byRange);
					}
				}
			}

			/// <summary>One reading of the slot's values into the graph.</summary>
			public void Read(FormWaveScan i_form)
			{
				float[] fValues;
				if (m_adamCtl.AnalogInput().GetValues(m_iSlot, Total, out fValues))
					i_form.RefreshWaveScanGraph(Array.ConvertAll(fValues, f => (double)f));
			}

			public void Close()
			{
				Timer.Dispose();
				m_adamCtl.CloseDevice();
			}
		}

		public FormWaveScan(Adam5000Type i_Adam5000Type, int i_iSlot, int i_iScanTime)
			: this(new SlotScan(i_Adam5000Type, i_iSlot, i_iScanTime))
		{
		}

		private FormWaveScan(SlotScan i_scan)
			: this(i_scan.Name, ref i_scan.Timer, ref i_scan.Enabled, i_scan.Total, ref i_scan.High, ref i_scan.Low, ref i_scan.Units, i_scan.ScanTime)
		{
			i_scan.Timer.Tick += delegate { i_scan.Read(this); };
			// read while the form is shown (its Load sets up the channel lists the graph uses)
			VisibleChanged += delegate { i_scan.Timer.Enabled = Visible && i_scan.Total > 0; };
			Disposed += delegate { i_scan.Close(); };
		}
	}
}
