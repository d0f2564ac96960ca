/*
 * Hosts the Modbus mapping page as two tabs, Fixed Mode and Flexible Mode, each filled with a view
 * and a presenter built around the shared ECatSys. The fixed-mode pair is created in the
 * constructor. The flexible-mode pair is created only when its tab is first selected.
 */
using System;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FixedMode;
using Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FlexibleMode;
using Advantech.Graph;
using Advantech.Adam;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping {
    public partial class ModbusMapping: UserControl {
        private ECatSys m_ecatSys;
        /// <summary>
        /// Column indexes used by the flexible-mode tree's text boxes; MaxColumnCount follows the
        /// last column and so equals the number of columns.
        /// </summary>
        public enum ModbusTreeViewColumnDefine {
            Name,
            ModbusAddress,
            ModbusLength,
            MaxColumnCount,
        }
        private FixedModeView m_fixedModeView;
        private FixedModePres m_fixedModePres;

        private FlexibleModeView m_flexibleModeView;
        private FlexibleModePres m_flexibleModePres;
        internal const string flexibleModeMatched = "Matched";
        internal const string flexibleModeUnmatched = "Unmatched";
        /// <summary>
        /// Format string with one placeholder for a group number; formatting it with 3 gives
        /// "MBGroupTable3.json".
        /// </summary>
        internal const string modbusFileNameFormat = "MBGroupTable{0}.json";
        private const string jsonDeviceListNodeName = "DeviceList";
        private const string jsonDeviceListBrilatiaNodeName = "BRILATIA";
        private const string jsonDeviceNodeName = "Dev#";
        private const string jsonDeviceNodeProductCode = "product_code";
        private const string jsonDeviceNodeRevisionNum = "revision_number";
        private const string jsonDeviceNodeDeviceName = "device_name";

        public ModbusMapping( ECatSys ecatSys ) {
            m_ecatSys = ecatSys;
            InitializeComponent();
            InitFixedModeSetting();
        }

        private void tabControlModbusMode_SelectedIndexChanged( object sender, EventArgs e ) {
            // The null check on the presenter ensures the flexible view and presenter are built at
            // most once, however often the user switches tabs.
            if ( tabControlModbusMode.SelectedTab == tabFlexibleMode && m_flexibleModePres == null) {
                InitFlexibleModeSetting();
            }
        }

        /// <summary>
        /// The view goes onto the tab before the presenter is created, and the presenter receives
        /// the same view instance that is shown.
        /// </summary>
        private void InitFixedModeSetting() {
            m_fixedModeView = new FixedModeView();
            m_fixedModeView.AutoSize = true;
            m_fixedModeView.Size = new System.Drawing.Size( 594, 556 );
            tabFixedMode.Controls.Add( m_fixedModeView );
            m_fixedModePres = new FixedModePres( m_fixedModeView, m_ecatSys );
        }

        private void InitFlexibleModeSetting() {
            m_flexibleModeView = new FlexibleModeView();
            m_flexibleModeView.AutoSize = true;
            m_flexibleModeView.Size = new System.Drawing.Size( 594, 556 );
            tabFlexibleMode.Controls.Add( m_flexibleModeView );
            m_flexibleModePres = new FlexibleModePres( m_flexibleModeView, m_ecatSys );
        }
    }
}
