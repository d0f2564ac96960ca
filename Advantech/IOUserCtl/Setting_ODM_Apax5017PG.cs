/*
 * A WinForms panel that shows 50 checkable index entries and a custom-value box, and hands the
 * user's choices to its host through events instead of acting on them itself. The host ticks
 * entries by passing a bit mask to RefreshIdxInfo. Apply rebuilds the mask from the ticks, rejects
 * more than 18, and raises it split into high and low 32-bit halves. Set raises the chosen index
 * with the parsed value. Changing the index raises the index together with the text box, so the
 * host can fill in a value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Setting control for ODM-Apax-5017PG.<br></br>
    /// Providing the function: RefreshIdxInfo(), events ApplyIdxCfgClick, SetValueClick, CustomValueSelectedIndexChanged;
    /// </summary>
    public class Setting_ODM_Apax5017PG : UserControl
    {
        private IContainer components;
        private GroupBox gbxListOfIndex;
        private ListView lvIndexOverview;
        private Button btnApply;
        private Button btnClrAll;
        private GroupBox groupBox1;
        private Button btnSetValue;
        private Label label2;
        private Label label1;
        private TextBox txtValue;
        private ComboBox cbxIndex;

        // Constructor
        public Setting_ODM_Apax5017PG()
        {
            // Must run first, because both loops below fill controls that it creates.
            InitializeComponent();

            for (int idx = 0; idx < NUMBER_OF_ALL_INDEX; idx++)
            {
                // Set lvIndexOverview
                ListViewItem listItem = new ListViewItem("Index" + idx.ToString());
                lvIndexOverview.Items.Add(listItem);
            }

            for (int idx = 0; idx < NUMBER_OF_ALL_INDEX; idx++)
            {
                cbxIndex.Items.Add(idx.ToString());
            }
            // This fires cbxIndex_SelectedIndexChanged, but no subscriber can exist yet inside the
            // constructor, so no event is raised.
            cbxIndex.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the number of list entries and combo items, and so uses bits 0 to 49 of the 64-bit
        /// mask.
        /// </summary>
        public static int NUMBER_OF_ALL_INDEX = 50;
        /// <summary>
        /// Largest number of ticked entries that btnApply_Click will pass on.
        /// </summary>
        public static int NUMBER_OF_MAX_INDEX = 18;

        public event EventHandler_ApplyIdxCfgClick ApplyIdxCfgClick;
        /// <summary>
        /// The low half carries mask bits 0 to 31 and the high half carries bits 32 to 49.
        /// </summary>
        public delegate void EventHandler_ApplyIdxCfgClick(uint iDataChMaskH, uint iDataChMaskL);
        public event EventHandler_SetValueClick SetValueClick;
        /// <summary>
        /// Only element 0 (the index) and element 1 (the value) are set by this control; the other
        /// three stay zero.
        /// </summary>
        public delegate void EventHandler_SetValueClick(uint[] i_dwParam0To4);
        public event EventHandler_CustomValueSelectedIndexChanged CustomValueSelectedIndexChanged;
        /// <summary>
        /// The text box is handed over so the handler can write the current value for the chosen
        /// index into it.
        /// </summary>
        public delegate void EventHandler_CustomValueSelectedIndexChanged(uint[] i_dwParam0To4, TextBox txtValue);

        public void RefreshIdxInfo(ulong ulMask)
        {
            for (int idx = 0; idx < NUMBER_OF_ALL_INDEX; idx++)
            {
                // Bit idx ticks item idx, so a mask of 0x5 ticks Index0 and Index2; bits 50 and
                // above are ignored.
                if (((ulMask >> idx) & 0x01) == 0x01)
                {
                    lvIndexOverview.Items[idx].Checked = true;
                }
                else
                {
                    lvIndexOverview.Items[idx].Checked = false;
                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // With no subscriber, nothing is counted and no error is shown.
            if (ApplyIdxCfgClick != null)
            {
                uint dwMaskH;
                uint dwMaskL;
                ulong ulMask = 0x00;
                int iCounter = 0;
                for (int idx = 0; idx < NUMBER_OF_ALL_INDEX; idx++)
                {
                    if (lvIndexOverview.Items[idx].Checked == true)
                    {
                        ulMask |= 0x01UL << idx;
                        iCounter++;
                    }
                }
                // The limit is checked before anything is raised, so 19 or more ticks give only
                // the message.
                if (iCounter > NUMBER_OF_MAX_INDEX)
                {
                    MessageBox.Show("Number of selected S/W value index exceed 18", "Error");
                    return;
                }
                // For example, with Index0 and Index33 ticked the mask is 0x200000001, giving a
                // high half of 2 and a low half of 1.
                dwMaskH = Convert.ToUInt32(ulMask / 0x100000000UL);
                dwMaskL = Convert.ToUInt32(ulMask % 0x100000000UL);
                // Invoke event
                ApplyIdxCfgClick(dwMaskH, dwMaskL);
            }
        }

        private void btnClrAll_Click(object sender, EventArgs e)
        {
            // This goes by the actual item count and only clears ticks; it raises no event.
            for (int idx = 0; idx < lvIndexOverview.Items.Count; idx++)
            {
                if (lvIndexOverview.Items[idx].Checked == true)
                {
                    lvIndexOverview.Items[idx].Checked = false;
                }
            }
        }
        private void btnSetValue_Click(object sender, EventArgs e)
        {
            if (this.SetValueClick != null)
            {
                uint[] iParam = new uint[5];

                // The combo position equals the index number because the items were added in order
                // from 0 to 49.
                iParam[0] = Convert.ToUInt32(cbxIndex.SelectedIndex);
                // MaxLength 10 and the digits-only key filter still allow values above
                // uint.MaxValue, and an empty box is also possible, so such input is rejected here.
                uint dwValue;
                if (!uint.TryParse(this.txtValue.Text, out dwValue))
                {
                    MessageBox.Show("Invalid value", "Error");
                    return;
                }
                iParam[1] = dwValue;

                this.SetValueClick(iParam);
            }
        }

        private void cbxIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CustomValueSelectedIndexChanged != null)
            {
                uint[] iParam = new uint[5];
                // Only the index is set here; the value slot stays zero for the handler to work
                // with.
                iParam[0] = Convert.ToUInt32(cbxIndex.SelectedIndex);
                this.CustomValueSelectedIndexChanged(iParam, txtValue);
            }
        }

        /// <summary>
        /// Like the integer filter below, but it also lets '.' through; code 8 is backspace.
        /// </summary>
        private void txtNatualNumBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only accept '0' to '9' & '.' & ascii code 8
            if (((int)e.KeyChar <= ((int)'9')) && ((int)e.KeyChar >= ((int)'0')))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == ((int)'.'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }            
        }

        /// <summary>
        /// This is the filter wired to txtValue; code 8 lets backspace edit the text.
        /// </summary>
        private void txtIntegerNumBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only accept '0' to '9' & ascii code 8
            if (((int)e.KeyChar <= ((int)'9')) && ((int)e.KeyChar >= ((int)'0')))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Apply and Clear All sit inside the list group. All control event handlers are attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxListOfIndex = new GroupBox();
            this.btnClrAll = new Button();
            this.btnApply = new Button();
            this.lvIndexOverview = new ListView();
            this.groupBox1 = new GroupBox();
            this.cbxIndex = new ComboBox();
            this.txtValue = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnSetValue = new Button();
            this.gbxListOfIndex.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxListOfIndex
            // 
            this.gbxListOfIndex.Controls.Add(this.btnClrAll);
            this.gbxListOfIndex.Controls.Add(this.btnApply);
            this.gbxListOfIndex.Controls.Add(this.lvIndexOverview);
            this.gbxListOfIndex.Location = new Point(3, 3);
            this.gbxListOfIndex.Name = "gbxListOfIndex";
            this.gbxListOfIndex.Size = new Size(412, 201);
            this.gbxListOfIndex.TabIndex = 0;
            this.gbxListOfIndex.TabStop = false;
            this.gbxListOfIndex.Text = "List of index";
            // 
            // btnClrAll
            // 
            this.btnClrAll.BackColor = SystemColors.Control;
            this.btnClrAll.Location = new Point(250, 167);
            this.btnClrAll.Name = "btnClrAll";
            this.btnClrAll.Size = new Size(75, 27);
            this.btnClrAll.TabIndex = 2;
            this.btnClrAll.Text = "Clear All";
            this.btnClrAll.UseVisualStyleBackColor = false;
            this.btnClrAll.Click += new EventHandler(this.btnClrAll_Click);
            // 
            // btnApply
            // 
            this.btnApply.BackColor = SystemColors.Control;
            this.btnApply.Location = new Point(331, 167);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 27);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // lvIndexOverview
            // 
            this.lvIndexOverview.CheckBoxes = true;
            this.lvIndexOverview.FullRowSelect = true;
            this.lvIndexOverview.Location = new Point(6, 15);
            this.lvIndexOverview.Name = "lvIndexOverview";
            this.lvIndexOverview.Size = new Size(400, 144);
            this.lvIndexOverview.TabIndex = 0;
            this.lvIndexOverview.UseCompatibleStateImageBehavior = false;
            this.lvIndexOverview.View = View.SmallIcon;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxIndex);
            this.groupBox1.Controls.Add(this.txtValue);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSetValue);
            this.groupBox1.Location = new Point(421, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(150, 117);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Custom Value";
            // 
            // cbxIndex
            // 
            this.cbxIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxIndex.FormattingEnabled = true;
            this.cbxIndex.Location = new Point(44, 17);
            this.cbxIndex.Name = "cbxIndex";
            this.cbxIndex.Size = new Size(100, 22);
            this.cbxIndex.TabIndex = 10;
            this.cbxIndex.SelectedIndexChanged += new EventHandler(this.cbxIndex_SelectedIndexChanged);
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(44, 50);
            this.txtValue.MaxLength = 10;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(100, 20);
            this.txtValue.TabIndex = 9;
            this.txtValue.KeyPress += new KeyPressEventHandler(this.txtIntegerNumBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(33, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "Index";
            // 
            // btnSetValue
            // 
            this.btnSetValue.BackColor = SystemColors.Control;
            this.btnSetValue.Location = new Point(69, 83);
            this.btnSetValue.Name = "btnSetValue";
            this.btnSetValue.Size = new Size(75, 27);
            this.btnSetValue.TabIndex = 4;
            this.btnSetValue.Text = "Set";
            this.btnSetValue.UseVisualStyleBackColor = false;
            this.btnSetValue.Click += new EventHandler(this.btnSetValue_Click);
            // 
            // Setting_ODM_Apax5017PG
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SkyBlue;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxListOfIndex);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Setting_ODM_Apax5017PG";
            this.Size = new Size(574, 208);
            this.gbxListOfIndex.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
