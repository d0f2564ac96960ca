using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Digital I/O page of the ADAM-6050/6051/6052/6055/6060/6066 (and the 6300 modules' DIO):
	/// the 62XX page over the module's coils. Firmware before 5 has no address table: its coils
	/// are the fixed ADAM-6000 layout, DI from 00001 and DO from 00017.
	/// </summary>
	public class FormAdam60XXDIO : FormAdam62XXDIO
	{
		private const string FIXED_COILS = "<ModbusAddress><ref0x><item name=\"DI status\" base=\"1\"/><item name=\"DO status\" base=\"17\"/></ref0x></ModbusAddress>";

		public FormAdam60XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
			ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout, TlsServer tlsServer)
			: base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, FIXED_COILS, tlsServer)
		{
		}

		/// <summary>
		/// The page as the device page makes it to save and load the inputs' I/O configuration
		/// (over the ASCII commands).
		/// </summary>
		public FormAdam60XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
			ref AdamSocket adamUDP, Adam6000Type i_Adam6000Type, int[] i_iTimeout, Form owner, TlsServer tlsServer)
			: base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamUDP, i_Adam6000Type, i_iTimeout, FIXED_COILS, tlsServer)
		{
			m_owner = owner;
			m_configType = i_Adam6000Type;
			m_configUDP = adamUDP;
		}

		private Form m_owner;
		private Adam6000Type m_configType;
		private AdamSocket m_configUDP;

		/// <summary>Saves each input's I/O configuration byte to a configuration file.</summary>
		public void SaveConfig()
		{
			byte[] byConfig;
			if (!m_configUDP.DigitalInput().GetIOConfig(out byConfig))
			{
				MessageBox.Show("Failed to read the I/O configuration!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DataTable table = new DataTable("DI");
			table.Columns.Add("Channel");
			table.Columns.Add("Config");
			for (int i = 0; i < byConfig.Length; i++)
				table.Rows.Add(i, byConfig[i]);
			PageConfigFile.Save(m_owner, m_configType.ToString(), table);
		}

		/// <summary>Sets the I/O configuration of a configuration file to the module.</summary>
		public void LoadConfig()
		{
			DataTable table = PageConfigFile.Load(m_owner, m_configType.ToString(), "DI");
			if (table == null)
				return;
			byte[] byConfig = new byte[table.Rows.Count];
			for (int i = 0; i < byConfig.Length; i++)
				byConfig[i] = Convert.ToByte(table.Rows[i]["Config"]);
			bool bOk = m_configUDP.DigitalInput().SetIOConfig(byConfig);
			MessageBox.Show(bOk ? "Load configuration done." : "Load configuration failed!", "Information", MessageBoxButtons.OK, bOk ? MessageBoxIcon.Information : MessageBoxIcon.Error);
		}

		public FormAdam60XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList,
			ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, int[] i_iTimeout,
			string i_szXmlContent, TlsServer tlsServer)
			: base(ref statusBarMain, ref tree, i_iIndex, ref adamList, ref adamUDP, ref adamModbus, i_Adam6000Type, i_iTimeout, i_szXmlContent, tlsServer)
		{
		}
	}
}
