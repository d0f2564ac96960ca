/*
 * Edits four fields of an AdamGeneralSetting through controls: the address in hex, the baud rate
 * from a list, the checksum flag and the protocol. The setter loads a setting into the controls
 * and keeps it. The getter writes the controls back into that kept copy and returns it, so fields
 * without a control pass through as last set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.RFID
{
    /// <summary>
    /// The fields of a module's general setting (address, baud rate, checksum, protocol) that
    /// the I/O page and the batch page write to tags; the other fields of AdamGeneralSetting are
    /// kept as read.
    /// </summary>
    public class RfidGeneralSetting : UserControl
    {
        // the ADAM baud rate codes, 03h (1200) to 0Ah (115200)
        private static readonly string[] s_baudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        /// <summary>
        /// The baud code of the first list entry, so code = index + 3. For example, index 3 (9600)
        /// is code 6.
        /// </summary>
        private const int firstBaudCode = 3;
        private NumericUpDown nudAddress;
        private ComboBox cboBaudRate;
        private CheckBox chkChecksum;
        private ComboBox cboProtocol;

        public RfidGeneralSetting()
        {
            // The range 0 to 255 is shown in hex, so 255 appears as "FF".
            nudAddress = new NumericUpDown { Name = "nudAddress", Minimum = 0, Maximum = 255, Location = new Point(100, 0), Size = new Size(60, 20), Hexadecimal = true };
            cboBaudRate = new ComboBox { Name = "cboBaudRate", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 28), Size = new Size(100, 21) };
            cboBaudRate.Items.AddRange(s_baudRates);
            chkChecksum = new CheckBox { Name = "chkChecksum", Text = "Checksum", Location = new Point(100, 56), Size = new Size(100, 20) };
            cboProtocol = new ComboBox { Name = "cboProtocol", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 84), Size = new Size(100, 21) };
            cboProtocol.Items.AddRange(new object[] { "ADAM ASCII", "Modbus" });
            Controls.AddRange(new Control[] {
                new Label { Text = "Address (hex)", Location = new Point(0, 3), Size = new Size(95, 20) }, nudAddress,
                new Label { Text = "Baud rate", Location = new Point(0, 31), Size = new Size(95, 20) }, cboBaudRate, chkChecksum,
                new Label { Text = "Protocol", Location = new Point(0, 87), Size = new Size(95, 20) }, cboProtocol });
            Size = new Size(220, 110);
            // Going through the property keeps the controls and m_setting in step from the start:
            // address 1 and baud index 3, which is 9600.
            Setting = new AdamGeneralSetting { addressId = 1, baudRate = 6 };
        }

        public AdamGeneralSetting Setting
        {
            get
            {
                m_setting.addressId = (int)nudAddress.Value;
                // SelectedIndex -1 would give code 2, but the setter always selects an entry.
                m_setting.baudRate = cboBaudRate.SelectedIndex + firstBaudCode;
                m_setting.bCheckSumEnable = chkChecksum.Checked;
                // Any list choice other than Modbus maps to the ADAM ASCII constant.
                m_setting.protocol = cboProtocol.SelectedIndex == 1 ? AdamIoConstant.SETTING_PROTOCOL_MODBUS : AdamIoConstant.SETTING_PROTOCOL_ADVANTECH;
                return m_setting;
            }
            set
            {
                m_setting = value;
                // An address outside 0 to 255 makes this assignment throw, because NumericUpDown
                // rejects values beyond its range.
                nudAddress.Value = value.addressId;
                // Codes outside 3 to 10 fall back to index 3 (9600). For example, code 10 gives
                // index 7 (115200), while code 11 gives 9600.
                cboBaudRate.SelectedIndex = value.baudRate >= firstBaudCode && value.baudRate - firstBaudCode < s_baudRates.Length ? value.baudRate - firstBaudCode : 3;
                chkChecksum.Checked = value.bCheckSumEnable;
                // Any protocol other than the Modbus constant shows as ADAM ASCII.
                cboProtocol.SelectedIndex = value.protocol == AdamIoConstant.SETTING_PROTOCOL_MODBUS ? 1 : 0;
            }
        }
        private AdamGeneralSetting m_setting;
    }
}
