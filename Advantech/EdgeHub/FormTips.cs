/*
 * Shows four fixed steps for getting a module onto EdgeHub; it keeps no state and closes with OK.
 */
using System.Windows.Forms;

namespace Advantech.EdgeHub
{
    /// <summary>
    /// How a module comes onto EdgeHub from this utility.
    /// </summary>
    public class FormTips : Form
    {
        public FormTips()
        {
            // The CRLF pairs break the steps into lines and the label wraps within its 400 by 110
            // pixel box; the form does not grow with the text.
            Label labelTips = new Label
            {
                Left = 12, Top = 12, Width = 400, Height = 110,
                Text = "1. Sign in to EdgeHub and choose the tenant.\r\n" +
                       "2. Search the modules on the Ethernet branch.\r\n" +
                       "3. Right-click a module and choose \"Bind To EdgeHub\": the module is created in the first organization and its MQTT settings are written.\r\n" +
                       "4. The bound modules are listed under the organization on the EdgeHub branch."
            };
            // Closes the form through its DialogResult; as AcceptButton it also answers Enter.
            Button btnOK = new Button { Text = "OK", Left = 337, Top = 130, Width = 75, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { labelTips, btnOK });
            AcceptButton = btnOK;
            ClientSize = new System.Drawing.Size(424, 165);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Text = "Tips";
        }
    }
}
