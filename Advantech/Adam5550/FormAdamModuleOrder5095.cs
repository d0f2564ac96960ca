/*
 * Lets the user pin the two ADAM-5095 modules to chosen slots through the driver's registry keys.
 * The constructor reads the platform name from the registry and fills both combo boxes with that
 * platform's two slot choices. It then calls RefreshConfiguration, which loads FixMode and each
 * module's SlotIndex and selects the matching items. Apply validates the two selections, writes
 * all three values back and then starts regsave.exe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Advantech.AdamForm;

namespace Advantech.Adam5550
{
    /// <summary>
    /// Summary description for FormAdamModuleOrder5095.
    /// </summary>
    public class FormAdamModuleOrder5095 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Predefined Windows root-key handle; every Registry call in this form reads or writes
        /// under it.
        /// </summary>
        private const uint HKEY_LOCAL_MACHINE = 0x80000002;

        private System.ComponentModel.IContainer components;

        public FormAdamModuleOrder5095()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            string szPlaform = Registry.GetString(HKEY_LOCAL_MACHINE,"Ident","OrigName");

            // An empty name falls back to ADAM-5550, so its slot list is used by default.
            if(szPlaform.Length == 0) 
            {
                szPlaform = "ADAM-5550";
            }
            else if(szPlaform.Length > 0)
            {
                // The stored name is cut at its first null character so that it can match the
                // literals below.
                szPlaform = szPlaform.Substring(0, szPlaform.IndexOf("\0"));
            }

            // Any other platform name adds no items, so nothing can be selected and Apply will
            // always report the missing-slot error.
            if(szPlaform == "ADAM-5550")
            {
                cmbMod0.Items.Add("Slot 1");
                cmbMod0.Items.Add("Slot 2");
                cmbMod1.Items.Add("Slot 1");
                cmbMod1.Items.Add("Slot 2");
            }
            else if(szPlaform == "ADAM-5560")
            {
                cmbMod0.Items.Add("Slot 3");
                cmbMod0.Items.Add("Slot 4");
                cmbMod1.Items.Add("Slot 3");
                cmbMod1.Items.Add("Slot 4");
            }

            // Must follow the Items.Add calls, because the selection step only matches text that
            // is already in the lists.
            RefreshConfiguration();

        }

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbMod1 = new System.Windows.Forms.ComboBox();
            this.cmbMod0 = new System.Windows.Forms.ComboBox();
            this.labMod1 = new System.Windows.Forms.Label();
            this.labMod0 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.chbFix = new System.Windows.Forms.CheckBox();
            this.labFix = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbMod1
            // 
            this.cmbMod1.Location = new System.Drawing.Point(268, 76);
            this.cmbMod1.Name = "cmbMod1";
            this.cmbMod1.Size = new System.Drawing.Size(71, 23);
            this.cmbMod1.TabIndex = 15;
            // 
            // cmbMod0
            // 
            this.cmbMod0.Location = new System.Drawing.Point(268, 45);
            this.cmbMod0.Name = "cmbMod0";
            this.cmbMod0.Size = new System.Drawing.Size(71, 23);
            this.cmbMod0.TabIndex = 14;
            // 
            // labMod1
            // 
            this.labMod1.Location = new System.Drawing.Point(19, 76);
            this.labMod1.Name = "labMod1";
            this.labMod1.Size = new System.Drawing.Size(213, 20);
            this.labMod1.Text = "Module 1 (CAN3 ~ CAN4)";
            // 
            // labMod0
            // 
            this.labMod0.Location = new System.Drawing.Point(19, 45);
            this.labMod0.Name = "labMod0";
            this.labMod0.Size = new System.Drawing.Size(213, 20);
            this.labMod0.Text = "Module 0 (CAN1 ~ CAN2)";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(130, 114);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(128, 32);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chbFix
            // 
            this.chbFix.Location = new System.Drawing.Point(268, 14);
            this.chbFix.Name = "chbFix";
            this.chbFix.Size = new System.Drawing.Size(101, 20);
            this.chbFix.TabIndex = 12;
            this.chbFix.Text = "Enable";
            // 
            // labFix
            // 
            this.labFix.Location = new System.Drawing.Point(19, 14);
            this.labFix.Name = "labFix";
            this.labFix.Size = new System.Drawing.Size(126, 20);
            this.labFix.Text = "Fix Module Order";
            // 
            // FormAdamModuleOrder5095
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(388, 163);
            this.Controls.Add(this.cmbMod1);
            this.Controls.Add(this.cmbMod0);
            this.Controls.Add(this.labMod1);
            this.Controls.Add(this.labMod0);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.chbFix);
            this.Controls.Add(this.labFix);
            this.Location = new System.Drawing.Point(300, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdamModuleOrder5095";
            this.Text = "Change ADAM-5095 Module Order";
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ComboBox cmbMod1;
        private System.Windows.Forms.ComboBox cmbMod0;
        private System.Windows.Forms.Label labMod1;
        private System.Windows.Forms.Label labMod0;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox chbFix;
        private System.Windows.Forms.Label labFix;

        string m_szModuleType = "ADAM5095";
        /// <summary>
        /// Sizes the slot arrays, but the code reads and writes indexes 0 and 1 directly, so it
        /// must stay 2.
        /// </summary>
        int m_maxModuleNum = 2;

        private void RefreshConfiguration()
        {
            int intResultFixMode;
            int[] intSlotIndex = new int[m_maxModuleNum];

            intResultFixMode = Registry.GetInt(HKEY_LOCAL_MACHINE,"Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\"+m_szModuleType,"FixMode");
            // Any nonzero FixMode value ticks the box.
            chbFix.Checked = Convert.ToBoolean(intResultFixMode);

            for (int i = 0; i < intSlotIndex.Length; i++)
            {
                // Each module has its own subkey, Module0 or Module1, holding a SlotIndex value.
                intSlotIndex[i] = Registry.GetInt(HKEY_LOCAL_MACHINE,"Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\"+m_szModuleType+"\\" + "Module" + i.ToString(), "SlotIndex");
            }

            // SlotIndex 3 becomes "Slot 3", which exists only in the ADAM-5560 lists.
            cmbMod0.SelectedItem = "Slot " + intSlotIndex[0];
            cmbMod1.SelectedItem = "Slot " + intSlotIndex[1];
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            bool bl_fix = chbFix.Checked;
            int[] intSlotIndex = new int[m_maxModuleNum];

            // In "Slot 3" the digit is at index 5, so these checks keep the Substring calls below
            // from failing on blank or short text.
            if (cmbMod0.Text.Length < 6 || !Char.IsDigit(cmbMod0.Text[5]) || cmbMod1.Text.Length < 6 || !Char.IsDigit(cmbMod1.Text[5]))
            {
                MessageBox.Show("Please select a slot for each module!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                return;
            }
            // Only one character is parsed, so slot numbers are limited to 0 through 9.
            intSlotIndex[0] = Convert.ToInt32(cmbMod0.Text.Substring(5,1));
            intSlotIndex[1] = Convert.ToInt32(cmbMod1.Text.Substring(5,1));

            // Duplicate slots are rejected before any write, so the registry stays unchanged.
            if (intSlotIndex[0] == intSlotIndex[1])
            {
                MessageBox.Show("The slot ID should different with other modules!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                return;
            }

            // The checkbox is stored as 1 or 0.
            Registry.SetInt(HKEY_LOCAL_MACHINE,"Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\"+m_szModuleType,"FixMode",Convert.ToInt32(bl_fix));
            Registry.SetInt(HKEY_LOCAL_MACHINE,"Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\"+m_szModuleType+"\\Module0","SlotIndex",intSlotIndex[0]);
            Registry.SetInt(HKEY_LOCAL_MACHINE,"Drivers\\BuiltIn\\PCI\\Instance\\ADAMPACDrv1\\"+m_szModuleType+"\\Module1","SlotIndex",intSlotIndex[1]);
            
            MessageBox.Show("Your settings will take effect at the next boot!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);

            ProcessInfo pi = new ProcessInfo();
            // Started only after all three writes; the return value of CreateProcess is not
            // checked.
            CoreDll.CreateProcess("\\windows\\regsave.exe", "", IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, pi);
        }
    }
}
