namespace Advantech.IOUserCtl
{
    partial class Setting_ODM_Apax5081PG
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;        

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting_ODM_Apax5081PG));
            this.gbxFcnCfg = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtECENVal = new System.Windows.Forms.TextBox();
            this.cbxPOMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnApplyFcnCfg = new System.Windows.Forms.Button();
            this.chbxWDEN = new System.Windows.Forms.CheckBox();
            this.chbxPOREN = new System.Windows.Forms.CheckBox();
            this.chbxECEN = new System.Windows.Forms.CheckBox();
            this.txtWDTENVal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbxCntCfg = new System.Windows.Forms.GroupBox();
            this.chbxApplyAll = new System.Windows.Forms.CheckBox();
            this.btnApplyCntCfg = new System.Windows.Forms.Button();
            this.chbxChEnable = new System.Windows.Forms.CheckBox();
            this.gbxPO = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPODelay = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPOWidth = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbxPI = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxTriMode = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxActType = new System.Windows.Forms.ComboBox();
            this.chbxEnDF = new System.Windows.Forms.CheckBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pbERRSTA = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnClrERRSTA = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.pbMFFSTA = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pbDOGate = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pbDIGate = new System.Windows.Forms.PictureBox();
            this.txtErrCntValue = new System.Windows.Forms.TextBox();
            this.gbxFcnCfg.SuspendLayout();
            this.gbxCntCfg.SuspendLayout();
            this.gbxPO.SuspendLayout();
            this.gbxPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbERRSTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMFFSTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDOGate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDIGate)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxFcnCfg
            // 
            this.gbxFcnCfg.BackColor = System.Drawing.Color.SkyBlue;
            this.gbxFcnCfg.Controls.Add(this.label14);
            this.gbxFcnCfg.Controls.Add(this.label4);
            this.gbxFcnCfg.Controls.Add(this.txtECENVal);
            this.gbxFcnCfg.Controls.Add(this.cbxPOMode);
            this.gbxFcnCfg.Controls.Add(this.label7);
            this.gbxFcnCfg.Controls.Add(this.btnApplyFcnCfg);
            this.gbxFcnCfg.Controls.Add(this.chbxWDEN);
            this.gbxFcnCfg.Controls.Add(this.chbxPOREN);
            this.gbxFcnCfg.Controls.Add(this.chbxECEN);
            this.gbxFcnCfg.Controls.Add(this.txtWDTENVal);
            this.gbxFcnCfg.Controls.Add(this.label6);
            this.gbxFcnCfg.Location = new System.Drawing.Point(268, 3);
            this.gbxFcnCfg.Name = "gbxFcnCfg";
            this.gbxFcnCfg.Size = new System.Drawing.Size(321, 173);
            this.gbxFcnCfg.TabIndex = 6;
            this.gbxFcnCfg.TabStop = false;
            this.gbxFcnCfg.Text = "Function Config";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(297, 111);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 14);
            this.label14.TabIndex = 34;
            this.label14.Text = "ms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(134, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 14);
            this.label4.TabIndex = 33;
            this.label4.Text = "Value (0~65535)";
            // 
            // txtECENVal
            // 
            this.txtECENVal.Enabled = false;
            this.txtECENVal.Location = new System.Drawing.Point(229, 75);
            this.txtECENVal.MaxLength = 5;
            this.txtECENVal.Name = "txtECENVal";
            this.txtECENVal.Size = new System.Drawing.Size(63, 20);
            this.txtECENVal.TabIndex = 32;
            this.txtECENVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIntegerNumBox_KeyPress);
            // 
            // cbxPOMode
            // 
            this.cbxPOMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPOMode.FormattingEnabled = true;
            this.cbxPOMode.Location = new System.Drawing.Point(137, 16);
            this.cbxPOMode.Name = "cbxPOMode";
            this.cbxPOMode.Size = new System.Drawing.Size(98, 22);
            this.cbxPOMode.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 14);
            this.label7.TabIndex = 29;
            this.label7.Text = "Pulse Output Mode";
            // 
            // btnApplyFcnCfg
            // 
            this.btnApplyFcnCfg.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyFcnCfg.Location = new System.Drawing.Point(229, 138);
            this.btnApplyFcnCfg.Name = "btnApplyFcnCfg";
            this.btnApplyFcnCfg.Size = new System.Drawing.Size(75, 27);
            this.btnApplyFcnCfg.TabIndex = 28;
            this.btnApplyFcnCfg.Text = "Apply";
            this.btnApplyFcnCfg.UseVisualStyleBackColor = false;
            this.btnApplyFcnCfg.Click += new System.EventHandler(this.btnApplyFcnCfg_Click);
            // 
            // chbxWDEN
            // 
            this.chbxWDEN.AutoSize = true;
            this.chbxWDEN.Location = new System.Drawing.Point(6, 108);
            this.chbxWDEN.Name = "chbxWDEN";
            this.chbxWDEN.Size = new System.Drawing.Size(84, 18);
            this.chbxWDEN.TabIndex = 27;
            this.chbxWDEN.Text = "WDT Enable";
            this.chbxWDEN.UseVisualStyleBackColor = true;
            this.chbxWDEN.CheckedChanged += new System.EventHandler(this.chbxWDEN_CheckedChanged);
            // 
            // chbxPOREN
            // 
            this.chbxPOREN.AutoSize = true;
            this.chbxPOREN.Location = new System.Drawing.Point(6, 48);
            this.chbxPOREN.Name = "chbxPOREN";
            this.chbxPOREN.Size = new System.Drawing.Size(140, 18);
            this.chbxPOREN.TabIndex = 26;
            this.chbxPOREN.Text = "Pulseout Rebuild Enable";
            this.chbxPOREN.UseVisualStyleBackColor = true;
            // 
            // chbxECEN
            // 
            this.chbxECEN.AutoSize = true;
            this.chbxECEN.Location = new System.Drawing.Point(6, 78);
            this.chbxECEN.Name = "chbxECEN";
            this.chbxECEN.Size = new System.Drawing.Size(116, 18);
            this.chbxECEN.TabIndex = 23;
            this.chbxECEN.Text = "Error Count Enable";
            this.chbxECEN.UseVisualStyleBackColor = true;
            this.chbxECEN.CheckedChanged += new System.EventHandler(this.chbxECEN_CheckedChanged);
            // 
            // txtWDTENVal
            // 
            this.txtWDTENVal.Enabled = false;
            this.txtWDTENVal.Location = new System.Drawing.Point(229, 105);
            this.txtWDTENVal.MaxLength = 4;
            this.txtWDTENVal.Name = "txtWDTENVal";
            this.txtWDTENVal.Size = new System.Drawing.Size(63, 20);
            this.txtWDTENVal.TabIndex = 22;
            this.txtWDTENVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIntegerNumBox_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(134, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 14);
            this.label6.TabIndex = 21;
            this.label6.Text = "Value (10~2550)";
            // 
            // gbxCntCfg
            // 
            this.gbxCntCfg.Controls.Add(this.chbxApplyAll);
            this.gbxCntCfg.Controls.Add(this.btnApplyCntCfg);
            this.gbxCntCfg.Controls.Add(this.chbxChEnable);
            this.gbxCntCfg.Controls.Add(this.gbxPO);
            this.gbxCntCfg.Controls.Add(this.gbxPI);
            this.gbxCntCfg.Location = new System.Drawing.Point(3, 3);
            this.gbxCntCfg.Name = "gbxCntCfg";
            this.gbxCntCfg.Size = new System.Drawing.Size(259, 250);
            this.gbxCntCfg.TabIndex = 0;
            this.gbxCntCfg.TabStop = false;
            this.gbxCntCfg.Text = "Counter Config";
            // 
            // chbxApplyAll
            // 
            this.chbxApplyAll.AutoSize = true;
            this.chbxApplyAll.Location = new System.Drawing.Point(104, 19);
            this.chbxApplyAll.Name = "chbxApplyAll";
            this.chbxApplyAll.Size = new System.Drawing.Size(68, 18);
            this.chbxApplyAll.TabIndex = 23;
            this.chbxApplyAll.Text = "Apply All";
            this.chbxApplyAll.UseVisualStyleBackColor = true;
            // 
            // btnApplyCntCfg
            // 
            this.btnApplyCntCfg.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyCntCfg.Location = new System.Drawing.Point(178, 13);
            this.btnApplyCntCfg.Name = "btnApplyCntCfg";
            this.btnApplyCntCfg.Size = new System.Drawing.Size(75, 27);
            this.btnApplyCntCfg.TabIndex = 22;
            this.btnApplyCntCfg.Text = "Apply";
            this.btnApplyCntCfg.UseVisualStyleBackColor = false;
            this.btnApplyCntCfg.Click += new System.EventHandler(this.btnApplyCntCfg_Click);
            // 
            // chbxChEnable
            // 
            this.chbxChEnable.AutoSize = true;
            this.chbxChEnable.Location = new System.Drawing.Point(6, 17);
            this.chbxChEnable.Name = "chbxChEnable";
            this.chbxChEnable.Size = new System.Drawing.Size(58, 18);
            this.chbxChEnable.TabIndex = 21;
            this.chbxChEnable.Text = "Enable";
            this.chbxChEnable.UseVisualStyleBackColor = true;
            this.chbxChEnable.CheckedChanged += new System.EventHandler(this.chbxChEnable_CheckedChanged);
            // 
            // gbxPO
            // 
            this.gbxPO.Controls.Add(this.label12);
            this.gbxPO.Controls.Add(this.label13);
            this.gbxPO.Controls.Add(this.txtPODelay);
            this.gbxPO.Controls.Add(this.label3);
            this.gbxPO.Controls.Add(this.txtPOWidth);
            this.gbxPO.Controls.Add(this.label1);
            this.gbxPO.Enabled = false;
            this.gbxPO.Location = new System.Drawing.Point(4, 167);
            this.gbxPO.Name = "gbxPO";
            this.gbxPO.Size = new System.Drawing.Size(249, 78);
            this.gbxPO.TabIndex = 20;
            this.gbxPO.TabStop = false;
            this.gbxPO.Text = "Pulse Output";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(226, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 14);
            this.label12.TabIndex = 27;
            this.label12.Text = "°";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(226, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 14);
            this.label13.TabIndex = 25;
            this.label13.Text = "us";
            // 
            // txtPODelay
            // 
            this.txtPODelay.Location = new System.Drawing.Point(144, 16);
            this.txtPODelay.MaxLength = 5;
            this.txtPODelay.Name = "txtPODelay";
            this.txtPODelay.Size = new System.Drawing.Size(76, 20);
            this.txtPODelay.TabIndex = 22;
            this.txtPODelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNatualNumBox_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 14);
            this.label3.TabIndex = 21;
            this.label3.Text = "Pulse Delay (0~32767.5)";
            // 
            // txtPOWidth
            // 
            this.txtPOWidth.Location = new System.Drawing.Point(144, 45);
            this.txtPOWidth.MaxLength = 5;
            this.txtPOWidth.Name = "txtPOWidth";
            this.txtPOWidth.Size = new System.Drawing.Size(76, 20);
            this.txtPOWidth.TabIndex = 20;
            this.txtPOWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNatualNumBox_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "Pulse Width (65 ~ 90)";
            // 
            // gbxPI
            // 
            this.gbxPI.Controls.Add(this.label8);
            this.gbxPI.Controls.Add(this.cbxTriMode);
            this.gbxPI.Controls.Add(this.label11);
            this.gbxPI.Controls.Add(this.label5);
            this.gbxPI.Controls.Add(this.cbxActType);
            this.gbxPI.Controls.Add(this.chbxEnDF);
            this.gbxPI.Controls.Add(this.txtFilter);
            this.gbxPI.Controls.Add(this.label2);
            this.gbxPI.Enabled = false;
            this.gbxPI.Location = new System.Drawing.Point(4, 38);
            this.gbxPI.Name = "gbxPI";
            this.gbxPI.Size = new System.Drawing.Size(249, 122);
            this.gbxPI.TabIndex = 19;
            this.gbxPI.TabStop = false;
            this.gbxPI.Text = "Pulse Input";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 23);
            this.label8.TabIndex = 25;
            this.label8.Text = "Trigger Mode";
            // 
            // cbxTriMode
            // 
            this.cbxTriMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTriMode.Enabled = false;
            this.cbxTriMode.FormattingEnabled = true;
            this.cbxTriMode.Location = new System.Drawing.Point(144, 66);
            this.cbxTriMode.Name = "cbxTriMode";
            this.cbxTriMode.Size = new System.Drawing.Size(98, 22);
            this.cbxTriMode.TabIndex = 24;
            this.cbxTriMode.SelectedIndexChanged += new System.EventHandler(this.cbxTriMode_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(226, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 14);
            this.label11.TabIndex = 23;
            this.label11.Text = "us";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 23);
            this.label5.TabIndex = 20;
            this.label5.Text = "Active Type";
            // 
            // cbxActType
            // 
            this.cbxActType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxActType.FormattingEnabled = true;
            this.cbxActType.Location = new System.Drawing.Point(144, 92);
            this.cbxActType.Name = "cbxActType";
            this.cbxActType.Size = new System.Drawing.Size(98, 22);
            this.cbxActType.TabIndex = 19;
            // 
            // chbxEnDF
            // 
            this.chbxEnDF.AutoSize = true;
            this.chbxEnDF.Location = new System.Drawing.Point(6, 19);
            this.chbxEnDF.Name = "chbxEnDF";
            this.chbxEnDF.Size = new System.Drawing.Size(115, 18);
            this.chbxEnDF.TabIndex = 18;
            this.chbxEnDF.Text = "Enable Digital Filter";
            this.chbxEnDF.UseVisualStyleBackColor = true;
            this.chbxEnDF.CheckedChanged += new System.EventHandler(this.chbxEnDF_CheckedChanged);
            // 
            // txtFilter
            // 
            this.txtFilter.Enabled = false;
            this.txtFilter.Location = new System.Drawing.Point(144, 38);
            this.txtFilter.MaxLength = 4;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(76, 20);
            this.txtFilter.TabIndex = 17;
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIntegerNumBox_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 23);
            this.label2.TabIndex = 16;
            this.label2.Text = "Digital Filter (0~2550)";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            // 
            // pbERRSTA
            // 
            this.pbERRSTA.Location = new System.Drawing.Point(387, 230);
            this.pbERRSTA.Name = "pbERRSTA";
            this.pbERRSTA.Size = new System.Drawing.Size(16, 19);
            this.pbERRSTA.TabIndex = 8;
            this.pbERRSTA.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(272, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 14);
            this.label9.TabIndex = 22;
            this.label9.Text = "Error Count Status";
            // 
            // btnClrERRSTA
            // 
            this.btnClrERRSTA.BackColor = System.Drawing.SystemColors.Control;
            this.btnClrERRSTA.Location = new System.Drawing.Point(474, 226);
            this.btnClrERRSTA.Name = "btnClrERRSTA";
            this.btnClrERRSTA.Size = new System.Drawing.Size(75, 27);
            this.btnClrERRSTA.TabIndex = 29;
            this.btnClrERRSTA.Text = "Clear";
            this.btnClrERRSTA.UseVisualStyleBackColor = false;
            this.btnClrERRSTA.Click += new System.EventHandler(this.btnClrERRSTA_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(272, 208);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 14);
            this.label10.TabIndex = 31;
            this.label10.Text = "MOSFET Fail Status";
            // 
            // pbMFFSTA
            // 
            this.pbMFFSTA.Location = new System.Drawing.Point(387, 205);
            this.pbMFFSTA.Name = "pbMFFSTA";
            this.pbMFFSTA.Size = new System.Drawing.Size(16, 19);
            this.pbMFFSTA.TabIndex = 30;
            this.pbMFFSTA.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(409, 183);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 14);
            this.label16.TabIndex = 39;
            this.label16.Text = "WDT OverFlow";
            // 
            // pbDOGate
            // 
            this.pbDOGate.Location = new System.Drawing.Point(524, 181);
            this.pbDOGate.Name = "pbDOGate";
            this.pbDOGate.Size = new System.Drawing.Size(16, 19);
            this.pbDOGate.TabIndex = 38;
            this.pbDOGate.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(272, 183);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 14);
            this.label15.TabIndex = 37;
            this.label15.Text = "PO Gate Status";
            // 
            // pbDIGate
            // 
            this.pbDIGate.Location = new System.Drawing.Point(387, 181);
            this.pbDIGate.Name = "pbDIGate";
            this.pbDIGate.Size = new System.Drawing.Size(16, 19);
            this.pbDIGate.TabIndex = 36;
            this.pbDIGate.TabStop = false;
            // 
            // txtErrCntValue
            // 
            this.txtErrCntValue.Location = new System.Drawing.Point(411, 227);
            this.txtErrCntValue.Name = "txtErrCntValue";
            this.txtErrCntValue.ReadOnly = true;
            this.txtErrCntValue.Size = new System.Drawing.Size(57, 20);
            this.txtErrCntValue.TabIndex = 40;
            // 
            // Setting_ODM_Apax5081PG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.txtErrCntValue);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.pbDOGate);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pbDIGate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pbMFFSTA);
            this.Controls.Add(this.btnClrERRSTA);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pbERRSTA);
            this.Controls.Add(this.gbxFcnCfg);
            this.Controls.Add(this.gbxCntCfg);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Setting_ODM_Apax5081PG";
            this.Size = new System.Drawing.Size(603, 257);
            this.gbxFcnCfg.ResumeLayout(false);
            this.gbxFcnCfg.PerformLayout();
            this.gbxCntCfg.ResumeLayout(false);
            this.gbxCntCfg.PerformLayout();
            this.gbxPO.ResumeLayout(false);
            this.gbxPO.PerformLayout();
            this.gbxPI.ResumeLayout(false);
            this.gbxPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbERRSTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMFFSTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDOGate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDIGate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gbxFcnCfg;
        private System.Windows.Forms.GroupBox gbxCntCfg;
        private System.Windows.Forms.CheckBox chbxChEnable;
        private System.Windows.Forms.GroupBox gbxPO;
        private System.Windows.Forms.TextBox txtPODelay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbxPI;
        private System.Windows.Forms.CheckBox chbxEnDF;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxActType;
        private System.Windows.Forms.Button btnApplyCntCfg;
        private System.Windows.Forms.CheckBox chbxPOREN;
        private System.Windows.Forms.CheckBox chbxWDEN;
        private System.Windows.Forms.CheckBox chbxECEN;
        private System.Windows.Forms.Button btnApplyFcnCfg;
        private System.Windows.Forms.ComboBox cbxPOMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtECENVal;
        private System.Windows.Forms.CheckBox chbxApplyAll;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.PictureBox pbERRSTA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnClrERRSTA;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbMFFSTA;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxTriMode;
        private System.Windows.Forms.TextBox txtWDTENVal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPOWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pbDOGate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pbDIGate;
        private System.Windows.Forms.TextBox txtErrCntValue;
    }
}
