namespace Advantech.AdamForm.Adam200.Adam250PN
{
    partial class Overall
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDio6 = new System.Windows.Forms.Button();
            this.adamLightDi14 = new Advantech.Graph.AdamLight();
            this.labelX7 = new System.Windows.Forms.Label();
            this.adamLightDi6 = new Advantech.Graph.AdamLight();
            this.btnDio14 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDio4 = new System.Windows.Forms.Button();
            this.adamLightDi12 = new Advantech.Graph.AdamLight();
            this.labelX5 = new System.Windows.Forms.Label();
            this.adamLightDi4 = new Advantech.Graph.AdamLight();
            this.btnDio12 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDio2 = new System.Windows.Forms.Button();
            this.adamLightDi10 = new Advantech.Graph.AdamLight();
            this.labelX3 = new System.Windows.Forms.Label();
            this.adamLightDi2 = new Advantech.Graph.AdamLight();
            this.btnDio10 = new System.Windows.Forms.Button();
            this.panelX1Group = new System.Windows.Forms.Panel();
            this.btnDio0 = new System.Windows.Forms.Button();
            this.adamLightDi8 = new Advantech.Graph.AdamLight();
            this.labelX1 = new System.Windows.Forms.Label();
            this.adamLightDi0 = new Advantech.Graph.AdamLight();
            this.btnDio8 = new System.Windows.Forms.Button();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnDio7 = new System.Windows.Forms.Button();
            this.adamLightDi15 = new Advantech.Graph.AdamLight();
            this.labelX8 = new System.Windows.Forms.Label();
            this.adamLightDi7 = new Advantech.Graph.AdamLight();
            this.btnDio15 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDio1 = new System.Windows.Forms.Button();
            this.adamLightDi9 = new Advantech.Graph.AdamLight();
            this.labelX2 = new System.Windows.Forms.Label();
            this.adamLightDi1 = new Advantech.Graph.AdamLight();
            this.btnDio9 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnDio5 = new System.Windows.Forms.Button();
            this.adamLightDi13 = new Advantech.Graph.AdamLight();
            this.labelX6 = new System.Windows.Forms.Label();
            this.adamLightDi5 = new Advantech.Graph.AdamLight();
            this.btnDio13 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDio3 = new System.Windows.Forms.Button();
            this.adamLightDi11 = new Advantech.Graph.AdamLight();
            this.labelX4 = new System.Windows.Forms.Label();
            this.adamLightDi3 = new Advantech.Graph.AdamLight();
            this.btnDio11 = new System.Windows.Forms.Button();
            this.listBoxDiagStatus = new System.Windows.Forms.ListBox();
            this.labelDiagnostics = new System.Windows.Forms.Label();
            this.panelLeft.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelX1Group.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLeft.Controls.Add(this.panel3);
            this.panelLeft.Controls.Add(this.panel2);
            this.panelLeft.Controls.Add(this.panel1);
            this.panelLeft.Controls.Add(this.panelX1Group);
            this.panelLeft.Location = new System.Drawing.Point(4, 4);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(200, 349);
            this.panelLeft.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDio6);
            this.panel3.Controls.Add(this.adamLightDi14);
            this.panel3.Controls.Add(this.labelX7);
            this.panel3.Controls.Add(this.adamLightDi6);
            this.panel3.Controls.Add(this.btnDio14);
            this.panel3.Location = new System.Drawing.Point(13, 271);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(161, 63);
            this.panel3.TabIndex = 9;
            // 
            // btnDio6
            // 
            this.btnDio6.Location = new System.Drawing.Point(38, 3);
            this.btnDio6.Name = "btnDio6";
            this.btnDio6.Size = new System.Drawing.Size(75, 23);
            this.btnDio6.TabIndex = 1;
            this.btnDio6.Text = "DIO";
            this.btnDio6.UseVisualStyleBackColor = true;
            this.btnDio6.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi14
            // 
            this.adamLightDi14.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi14.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi14.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi14.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi14.Name = "adamLightDi14";
            this.adamLightDi14.Registration = "";
            this.adamLightDi14.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi14.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi14.TabIndex = 8;
            this.adamLightDi14.Value = false;
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.Location = new System.Drawing.Point(11, 3);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(20, 14);
            this.labelX7.TabIndex = 0;
            this.labelX7.Text = "X7";
            // 
            // adamLightDi6
            // 
            this.adamLightDi6.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi6.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi6.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi6.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi6.Name = "adamLightDi6";
            this.adamLightDi6.Registration = "";
            this.adamLightDi6.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi6.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi6.TabIndex = 8;
            this.adamLightDi6.Value = false;
            // 
            // btnDio14
            // 
            this.btnDio14.Location = new System.Drawing.Point(38, 32);
            this.btnDio14.Name = "btnDio14";
            this.btnDio14.Size = new System.Drawing.Size(75, 23);
            this.btnDio14.TabIndex = 1;
            this.btnDio14.Text = "DIO";
            this.btnDio14.UseVisualStyleBackColor = true;
            this.btnDio14.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDio4);
            this.panel2.Controls.Add(this.adamLightDi12);
            this.panel2.Controls.Add(this.labelX5);
            this.panel2.Controls.Add(this.adamLightDi4);
            this.panel2.Controls.Add(this.btnDio12);
            this.panel2.Location = new System.Drawing.Point(13, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(161, 63);
            this.panel2.TabIndex = 9;
            // 
            // btnDio4
            // 
            this.btnDio4.Location = new System.Drawing.Point(38, 3);
            this.btnDio4.Name = "btnDio4";
            this.btnDio4.Size = new System.Drawing.Size(75, 23);
            this.btnDio4.TabIndex = 1;
            this.btnDio4.Text = "DIO";
            this.btnDio4.UseVisualStyleBackColor = true;
            this.btnDio4.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi12
            // 
            this.adamLightDi12.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi12.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi12.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi12.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi12.Name = "adamLightDi12";
            this.adamLightDi12.Registration = "";
            this.adamLightDi12.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi12.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi12.TabIndex = 8;
            this.adamLightDi12.Value = false;
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.Location = new System.Drawing.Point(11, 3);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(20, 14);
            this.labelX5.TabIndex = 0;
            this.labelX5.Text = "X5";
            // 
            // adamLightDi4
            // 
            this.adamLightDi4.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi4.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi4.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi4.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi4.Name = "adamLightDi4";
            this.adamLightDi4.Registration = "";
            this.adamLightDi4.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi4.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi4.TabIndex = 8;
            this.adamLightDi4.Value = false;
            // 
            // btnDio12
            // 
            this.btnDio12.Location = new System.Drawing.Point(38, 32);
            this.btnDio12.Name = "btnDio12";
            this.btnDio12.Size = new System.Drawing.Size(75, 23);
            this.btnDio12.TabIndex = 1;
            this.btnDio12.Text = "DIO";
            this.btnDio12.UseVisualStyleBackColor = true;
            this.btnDio12.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDio2);
            this.panel1.Controls.Add(this.adamLightDi10);
            this.panel1.Controls.Add(this.labelX3);
            this.panel1.Controls.Add(this.adamLightDi2);
            this.panel1.Controls.Add(this.btnDio10);
            this.panel1.Location = new System.Drawing.Point(13, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 63);
            this.panel1.TabIndex = 9;
            // 
            // btnDio2
            // 
            this.btnDio2.Location = new System.Drawing.Point(38, 3);
            this.btnDio2.Name = "btnDio2";
            this.btnDio2.Size = new System.Drawing.Size(75, 23);
            this.btnDio2.TabIndex = 1;
            this.btnDio2.Text = "DIO";
            this.btnDio2.UseVisualStyleBackColor = true;
            this.btnDio2.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi10
            // 
            this.adamLightDi10.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi10.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi10.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi10.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi10.Name = "adamLightDi10";
            this.adamLightDi10.Registration = "";
            this.adamLightDi10.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi10.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi10.TabIndex = 8;
            this.adamLightDi10.Value = false;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.Location = new System.Drawing.Point(11, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(20, 14);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "X3";
            // 
            // adamLightDi2
            // 
            this.adamLightDi2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi2.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi2.Name = "adamLightDi2";
            this.adamLightDi2.Registration = "";
            this.adamLightDi2.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi2.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi2.TabIndex = 8;
            this.adamLightDi2.Value = false;
            // 
            // btnDio10
            // 
            this.btnDio10.Location = new System.Drawing.Point(38, 32);
            this.btnDio10.Name = "btnDio10";
            this.btnDio10.Size = new System.Drawing.Size(75, 23);
            this.btnDio10.TabIndex = 1;
            this.btnDio10.Text = "DIO";
            this.btnDio10.UseVisualStyleBackColor = true;
            this.btnDio10.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panelX1Group
            // 
            this.panelX1Group.Controls.Add(this.btnDio0);
            this.panelX1Group.Controls.Add(this.adamLightDi8);
            this.panelX1Group.Controls.Add(this.labelX1);
            this.panelX1Group.Controls.Add(this.adamLightDi0);
            this.panelX1Group.Controls.Add(this.btnDio8);
            this.panelX1Group.Location = new System.Drawing.Point(13, 14);
            this.panelX1Group.Name = "panelX1Group";
            this.panelX1Group.Size = new System.Drawing.Size(161, 63);
            this.panelX1Group.TabIndex = 9;
            // 
            // btnDio0
            // 
            this.btnDio0.Location = new System.Drawing.Point(38, 3);
            this.btnDio0.Name = "btnDio0";
            this.btnDio0.Size = new System.Drawing.Size(75, 23);
            this.btnDio0.TabIndex = 1;
            this.btnDio0.Text = "DIO";
            this.btnDio0.UseVisualStyleBackColor = true;
            this.btnDio0.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi8
            // 
            this.adamLightDi8.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi8.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi8.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi8.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi8.Name = "adamLightDi8";
            this.adamLightDi8.Registration = "";
            this.adamLightDi8.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi8.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi8.TabIndex = 8;
            this.adamLightDi8.Value = false;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.Location = new System.Drawing.Point(11, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(20, 14);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "X1";
            // 
            // adamLightDi0
            // 
            this.adamLightDi0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi0.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi0.Name = "adamLightDi0";
            this.adamLightDi0.Registration = "";
            this.adamLightDi0.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi0.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi0.TabIndex = 8;
            this.adamLightDi0.Value = false;
            // 
            // btnDio8
            // 
            this.btnDio8.Location = new System.Drawing.Point(38, 32);
            this.btnDio8.Name = "btnDio8";
            this.btnDio8.Size = new System.Drawing.Size(75, 23);
            this.btnDio8.TabIndex = 1;
            this.btnDio8.Text = "DIO";
            this.btnDio8.UseVisualStyleBackColor = true;
            this.btnDio8.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.SkyBlue;
            this.panelRight.Controls.Add(this.panel7);
            this.panelRight.Controls.Add(this.panel4);
            this.panelRight.Controls.Add(this.panel6);
            this.panelRight.Controls.Add(this.panel5);
            this.panelRight.Location = new System.Drawing.Point(210, 4);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(200, 349);
            this.panelRight.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnDio7);
            this.panel7.Controls.Add(this.adamLightDi15);
            this.panel7.Controls.Add(this.labelX8);
            this.panel7.Controls.Add(this.adamLightDi7);
            this.panel7.Controls.Add(this.btnDio15);
            this.panel7.Location = new System.Drawing.Point(16, 271);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(161, 63);
            this.panel7.TabIndex = 9;
            // 
            // btnDio7
            // 
            this.btnDio7.Location = new System.Drawing.Point(38, 3);
            this.btnDio7.Name = "btnDio7";
            this.btnDio7.Size = new System.Drawing.Size(75, 23);
            this.btnDio7.TabIndex = 1;
            this.btnDio7.Text = "DIO";
            this.btnDio7.UseVisualStyleBackColor = true;
            this.btnDio7.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi15
            // 
            this.adamLightDi15.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi15.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi15.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi15.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi15.Name = "adamLightDi15";
            this.adamLightDi15.Registration = "";
            this.adamLightDi15.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi15.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi15.TabIndex = 8;
            this.adamLightDi15.Value = false;
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            this.labelX8.Location = new System.Drawing.Point(11, 3);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(20, 14);
            this.labelX8.TabIndex = 0;
            this.labelX8.Text = "X8";
            // 
            // adamLightDi7
            // 
            this.adamLightDi7.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi7.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi7.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi7.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi7.Name = "adamLightDi7";
            this.adamLightDi7.Registration = "";
            this.adamLightDi7.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi7.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi7.TabIndex = 8;
            this.adamLightDi7.Value = false;
            // 
            // btnDio15
            // 
            this.btnDio15.Location = new System.Drawing.Point(38, 32);
            this.btnDio15.Name = "btnDio15";
            this.btnDio15.Size = new System.Drawing.Size(75, 23);
            this.btnDio15.TabIndex = 1;
            this.btnDio15.Text = "DIO";
            this.btnDio15.UseVisualStyleBackColor = true;
            this.btnDio15.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnDio1);
            this.panel4.Controls.Add(this.adamLightDi9);
            this.panel4.Controls.Add(this.labelX2);
            this.panel4.Controls.Add(this.adamLightDi1);
            this.panel4.Controls.Add(this.btnDio9);
            this.panel4.Location = new System.Drawing.Point(16, 14);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(161, 63);
            this.panel4.TabIndex = 9;
            // 
            // btnDio1
            // 
            this.btnDio1.Location = new System.Drawing.Point(38, 3);
            this.btnDio1.Name = "btnDio1";
            this.btnDio1.Size = new System.Drawing.Size(75, 23);
            this.btnDio1.TabIndex = 1;
            this.btnDio1.Text = "DIO";
            this.btnDio1.UseVisualStyleBackColor = true;
            this.btnDio1.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi9
            // 
            this.adamLightDi9.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi9.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi9.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi9.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi9.Name = "adamLightDi9";
            this.adamLightDi9.Registration = "";
            this.adamLightDi9.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi9.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi9.TabIndex = 8;
            this.adamLightDi9.Value = false;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.Location = new System.Drawing.Point(11, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(20, 14);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "X2";
            // 
            // adamLightDi1
            // 
            this.adamLightDi1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi1.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi1.Name = "adamLightDi1";
            this.adamLightDi1.Registration = "";
            this.adamLightDi1.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi1.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi1.TabIndex = 8;
            this.adamLightDi1.Value = false;
            // 
            // btnDio9
            // 
            this.btnDio9.Location = new System.Drawing.Point(38, 32);
            this.btnDio9.Name = "btnDio9";
            this.btnDio9.Size = new System.Drawing.Size(75, 23);
            this.btnDio9.TabIndex = 1;
            this.btnDio9.Text = "DIO";
            this.btnDio9.UseVisualStyleBackColor = true;
            this.btnDio9.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnDio5);
            this.panel6.Controls.Add(this.adamLightDi13);
            this.panel6.Controls.Add(this.labelX6);
            this.panel6.Controls.Add(this.adamLightDi5);
            this.panel6.Controls.Add(this.btnDio13);
            this.panel6.Location = new System.Drawing.Point(16, 185);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(161, 63);
            this.panel6.TabIndex = 9;
            // 
            // btnDio5
            // 
            this.btnDio5.Location = new System.Drawing.Point(38, 3);
            this.btnDio5.Name = "btnDio5";
            this.btnDio5.Size = new System.Drawing.Size(75, 23);
            this.btnDio5.TabIndex = 1;
            this.btnDio5.Text = "DIO";
            this.btnDio5.UseVisualStyleBackColor = true;
            this.btnDio5.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi13
            // 
            this.adamLightDi13.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi13.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi13.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi13.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi13.Name = "adamLightDi13";
            this.adamLightDi13.Registration = "";
            this.adamLightDi13.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi13.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi13.TabIndex = 8;
            this.adamLightDi13.Value = false;
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            this.labelX6.Location = new System.Drawing.Point(11, 3);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(20, 14);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "X6";
            // 
            // adamLightDi5
            // 
            this.adamLightDi5.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi5.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi5.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi5.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi5.Name = "adamLightDi5";
            this.adamLightDi5.Registration = "";
            this.adamLightDi5.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi5.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi5.TabIndex = 8;
            this.adamLightDi5.Value = false;
            // 
            // btnDio13
            // 
            this.btnDio13.Location = new System.Drawing.Point(38, 32);
            this.btnDio13.Name = "btnDio13";
            this.btnDio13.Size = new System.Drawing.Size(75, 23);
            this.btnDio13.TabIndex = 1;
            this.btnDio13.Text = "DIO";
            this.btnDio13.UseVisualStyleBackColor = true;
            this.btnDio13.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnDio3);
            this.panel5.Controls.Add(this.adamLightDi11);
            this.panel5.Controls.Add(this.labelX4);
            this.panel5.Controls.Add(this.adamLightDi3);
            this.panel5.Controls.Add(this.btnDio11);
            this.panel5.Location = new System.Drawing.Point(16, 100);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(161, 63);
            this.panel5.TabIndex = 9;
            // 
            // btnDio3
            // 
            this.btnDio3.Location = new System.Drawing.Point(38, 3);
            this.btnDio3.Name = "btnDio3";
            this.btnDio3.Size = new System.Drawing.Size(75, 23);
            this.btnDio3.TabIndex = 1;
            this.btnDio3.Text = "DIO";
            this.btnDio3.UseVisualStyleBackColor = true;
            this.btnDio3.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // adamLightDi11
            // 
            this.adamLightDi11.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi11.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi11.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi11.Location = new System.Drawing.Point(129, 32);
            this.adamLightDi11.Name = "adamLightDi11";
            this.adamLightDi11.Registration = "";
            this.adamLightDi11.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi11.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi11.TabIndex = 8;
            this.adamLightDi11.Value = false;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.Location = new System.Drawing.Point(11, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(20, 14);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "X4";
            // 
            // adamLightDi3
            // 
            this.adamLightDi3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi3.Location = new System.Drawing.Point(129, 3);
            this.adamLightDi3.Name = "adamLightDi3";
            this.adamLightDi3.Registration = "";
            this.adamLightDi3.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi3.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightDi3.TabIndex = 8;
            this.adamLightDi3.Value = false;
            // 
            // btnDio11
            // 
            this.btnDio11.Location = new System.Drawing.Point(38, 32);
            this.btnDio11.Name = "btnDio11";
            this.btnDio11.Size = new System.Drawing.Size(75, 23);
            this.btnDio11.TabIndex = 1;
            this.btnDio11.Text = "DIO";
            this.btnDio11.UseVisualStyleBackColor = true;
            this.btnDio11.Click += new System.EventHandler(this.btnDio_Click);
            // 
            // listBoxDiagStatus
            // 
            this.listBoxDiagStatus.FormattingEnabled = true;
            this.listBoxDiagStatus.ItemHeight = 14;
            this.listBoxDiagStatus.Location = new System.Drawing.Point(415, 27);
            this.listBoxDiagStatus.Name = "listBoxDiagStatus";
            this.listBoxDiagStatus.Size = new System.Drawing.Size(160, 326);
            this.listBoxDiagStatus.TabIndex = 2;
            // 
            // labelDiagnostics
            // 
            this.labelDiagnostics.AutoSize = true;
            this.labelDiagnostics.Location = new System.Drawing.Point(416, 9);
            this.labelDiagnostics.Name = "labelDiagnostics";
            this.labelDiagnostics.Size = new System.Drawing.Size(66, 14);
            this.labelDiagnostics.TabIndex = 3;
            this.labelDiagnostics.Text = "Diagnostics:";
            // 
            // Overall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDiagnostics);
            this.Controls.Add(this.listBoxDiagStatus);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Overall";
            this.Size = new System.Drawing.Size(579, 363);
            this.panelLeft.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelX1Group.ResumeLayout(false);
            this.panelX1Group.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Button btnDio8;
        private System.Windows.Forms.Button btnDio0;
        private System.Windows.Forms.Label labelX1;
        private System.Windows.Forms.Panel panelRight;
        private Advantech.Graph.AdamLight adamLightDi8;
        private Advantech.Graph.AdamLight adamLightDi0;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnDio6;
        private Advantech.Graph.AdamLight adamLightDi14;
        private System.Windows.Forms.Label labelX7;
        private Advantech.Graph.AdamLight adamLightDi6;
        private System.Windows.Forms.Button btnDio14;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDio4;
        private Advantech.Graph.AdamLight adamLightDi12;
        private System.Windows.Forms.Label labelX5;
        private Advantech.Graph.AdamLight adamLightDi4;
        private System.Windows.Forms.Button btnDio12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDio2;
        private Advantech.Graph.AdamLight adamLightDi10;
        private System.Windows.Forms.Label labelX3;
        private Advantech.Graph.AdamLight adamLightDi2;
        private System.Windows.Forms.Button btnDio10;
        private System.Windows.Forms.Panel panelX1Group;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnDio7;
        private Advantech.Graph.AdamLight adamLightDi15;
        private System.Windows.Forms.Label labelX8;
        private Advantech.Graph.AdamLight adamLightDi7;
        private System.Windows.Forms.Button btnDio15;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnDio1;
        private Advantech.Graph.AdamLight adamLightDi9;
        private System.Windows.Forms.Label labelX2;
        private Advantech.Graph.AdamLight adamLightDi1;
        private System.Windows.Forms.Button btnDio9;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnDio5;
        private Advantech.Graph.AdamLight adamLightDi13;
        private System.Windows.Forms.Label labelX6;
        private Advantech.Graph.AdamLight adamLightDi5;
        private System.Windows.Forms.Button btnDio13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnDio3;
        private Advantech.Graph.AdamLight adamLightDi11;
        private System.Windows.Forms.Label labelX4;
        private Advantech.Graph.AdamLight adamLightDi3;
        private System.Windows.Forms.Button btnDio11;
        private System.Windows.Forms.ListBox listBoxDiagStatus;
        private System.Windows.Forms.Label labelDiagnostics;
    }
}
