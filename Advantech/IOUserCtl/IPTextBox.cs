using System;
using System.Globalization;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// A box for one IPv4 address in dotted text ("10.0.0.1"). Text, GetText and SetText all
    /// read and write the same dotted string.
    /// </summary>
    public class IPTextBox : UserControl
    {
        private TextBox txtIP;
        private ToolTip toolTip;

        public IPTextBox()
        {
            this.txtIP = new TextBox();
            this.toolTip = new ToolTip();
            this.txtIP.Dock = DockStyle.Fill;
            this.Controls.Add(this.txtIP);
        }

        public override string Text
        {
            get { return this.GetText(); }
            set { this.SetText(value); }
        }

        public string ToolTipText
        {
            get { return this.toolTip.GetToolTip(this.txtIP); }
            set { this.toolTip.SetToolTip(this.txtIP, value); }
        }

        public string GetText()
        {
            return this.txtIP.Text.Trim();
        }

        public void SetText(string i_szIP)
        {
            this.txtIP.Text = (i_szIP == null) ? "" : i_szIP.Trim();
        }

        /// <summary>
        /// Shows four address bytes as dotted text, e.g. { 10, 0, 0, 1 } as "10.0.0.1".
        /// </summary>
        public void SetText(byte[] i_byIP)
        {
            this.SetText((i_byIP == null) ? "" : String.Join(".", Array.ConvertAll(i_byIP, b => b.ToString())));
        }

        /// <summary>
        /// True when the text is four dot-separated decimal numbers, each 0~255.
        /// </summary>
        public bool IsValid()
        {
            string[] szParts = this.GetText().Split('.');
            int iVal;

            if (szParts.Length != 4)
                return false;
            foreach (string szPart in szParts)
            {
                if (szPart.Length == 0 || szPart.Length > 3 || !Int32.TryParse(szPart, NumberStyles.None, null, out iVal) || iVal > 255)
                    return false;
            }
            return true;
        }
    }
}
