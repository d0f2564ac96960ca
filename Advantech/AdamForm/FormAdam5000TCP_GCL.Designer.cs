using System.ComponentModel;
using Advantech.Common;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.ComTypes;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;

namespace Advantech.AdamForm
{
    public partial class FormAdam5000TCP_GCL : Form
    {
        // Required designer variable.
        private IContainer components = null;



        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Advantech.AdamForm.FormAdam5000TCP_GCL));
            this.pBoxRule1 = new System.Windows.Forms.PictureBox();
            this.pBoxRule2 = new System.Windows.Forms.PictureBox();
            this.pBoxRule3 = new System.Windows.Forms.PictureBox();
            this.pBoxRule4 = new System.Windows.Forms.PictureBox();
            this.pBoxRule5 = new System.Windows.Forms.PictureBox();
            this.pBoxRule6 = new System.Windows.Forms.PictureBox();
            this.pBoxRule7 = new System.Windows.Forms.PictureBox();
            this.pBoxRule8 = new System.Windows.Forms.PictureBox();
            this.pBoxRule9 = new System.Windows.Forms.PictureBox();
            this.pBoxRule10 = new System.Windows.Forms.PictureBox();
            this.pBoxRule11 = new System.Windows.Forms.PictureBox();
            this.pBoxRule12 = new System.Windows.Forms.PictureBox();
            this.pBoxRule13 = new System.Windows.Forms.PictureBox();
            this.pBoxRule14 = new System.Windows.Forms.PictureBox();
            this.pBoxRule15 = new System.Windows.Forms.PictureBox();
            this.pBoxRule16 = new System.Windows.Forms.PictureBox();
            this.chbxEnable = new System.Windows.Forms.CheckBox();
            this.numUD_TimeUnit = new System.Windows.Forms.NumericUpDown();
            this.labTimeUnit = new System.Windows.Forms.Label();
            this.pBoxLogic = new System.Windows.Forms.PictureBox();
            this.pBoxCondition = new System.Windows.Forms.PictureBox();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tBarBtnEnable = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnDisable = new System.Windows.Forms.ToolBarButton();
            this.tBarSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnIPtable = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnMonitoring = new System.Windows.Forms.ToolBarButton();
            this.tBarSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnUploadProj = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnDownloadProj = new System.Windows.Forms.ToolBarButton();
            this.tBarSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnProjContent = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelUp = new System.Windows.Forms.Panel();
            this.tbPanelRuleSwitch = new System.Windows.Forms.TableLayoutPanel();
            this.labRule1to16Question = new System.Windows.Forms.Label();
            this.labRule17to32Question = new System.Windows.Forms.Label();
            this.rdoBtnRule1to16 = new System.Windows.Forms.RadioButton();
            this.rdoBtnRule17to32 = new System.Windows.Forms.RadioButton();
            this.panelTool = new System.Windows.Forms.Panel();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.btnRun = new System.Windows.Forms.Button();
            this.panelProg = new System.Windows.Forms.Panel();
            this.panelRun = new System.Windows.Forms.Panel();
            this.pictureBox_Status = new System.Windows.Forms.PictureBox();
            this.btnProg = new System.Windows.Forms.Button();
            this.btnDisable = new System.Windows.Forms.Button();
            this.panelDisable = new System.Windows.Forms.Panel();
            this.panelRule = new System.Windows.Forms.Panel();
            this.ctxMenuRule = new System.Windows.Forms.ContextMenu();
            this.mItemEnableAllRules = new System.Windows.Forms.MenuItem();
            this.mItemDisableAllRules = new System.Windows.Forms.MenuItem();
            this.mItemEnable1to16 = new System.Windows.Forms.MenuItem();
            this.mItemDisable1to16 = new System.Windows.Forms.MenuItem();
            this.mItemEnable17to32 = new System.Windows.Forms.MenuItem();
            this.mItemDisable17to32 = new System.Windows.Forms.MenuItem();
            this.labRuleQuestion16 = new System.Windows.Forms.Label();
            this.labRuleQuestion15 = new System.Windows.Forms.Label();
            this.labRuleQuestion14 = new System.Windows.Forms.Label();
            this.labRuleQuestion13 = new System.Windows.Forms.Label();
            this.labRuleQuestion12 = new System.Windows.Forms.Label();
            this.labRuleQuestion11 = new System.Windows.Forms.Label();
            this.labRuleQuestion10 = new System.Windows.Forms.Label();
            this.labRuleQuestion9 = new System.Windows.Forms.Label();
            this.labRuleQuestion8 = new System.Windows.Forms.Label();
            this.labRuleQuestion7 = new System.Windows.Forms.Label();
            this.labRuleQuestion6 = new System.Windows.Forms.Label();
            this.labRuleQuestion5 = new System.Windows.Forms.Label();
            this.labRuleQuestion4 = new System.Windows.Forms.Label();
            this.labRuleQuestion3 = new System.Windows.Forms.Label();
            this.labRuleQuestion2 = new System.Windows.Forms.Label();
            this.labRuleQuestion1 = new System.Windows.Forms.Label();
            this.pBoxR16L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR16L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR16L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR15L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR15L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR15L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR14L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR14L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR14L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR13L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR13L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR13L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR12L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR12L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR12L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR11L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR11L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR11L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR10L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR10L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR10L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR9L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR9L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR9L1 = new System.Windows.Forms.PictureBox();
            this.labRule1 = new System.Windows.Forms.Label();
            this.labRule2 = new System.Windows.Forms.Label();
            this.labRule3 = new System.Windows.Forms.Label();
            this.labRule4 = new System.Windows.Forms.Label();
            this.labRule5 = new System.Windows.Forms.Label();
            this.labRule6 = new System.Windows.Forms.Label();
            this.labRule7 = new System.Windows.Forms.Label();
            this.labRule8 = new System.Windows.Forms.Label();
            this.labRule9 = new System.Windows.Forms.Label();
            this.labRule10 = new System.Windows.Forms.Label();
            this.labRule11 = new System.Windows.Forms.Label();
            this.labRule12 = new System.Windows.Forms.Label();
            this.labRule13 = new System.Windows.Forms.Label();
            this.labRule14 = new System.Windows.Forms.Label();
            this.labRule15 = new System.Windows.Forms.Label();
            this.labRule16 = new System.Windows.Forms.Label();
            this.pBoxR8L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR8L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR8L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR7L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR7L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR7L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR6L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR6L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR6L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR5L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR5L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR5L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR4L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR4L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR4L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR3L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR3L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR3L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR2L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR2L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR2L3 = new System.Windows.Forms.PictureBox();
            this.pBoxR1L2 = new System.Windows.Forms.PictureBox();
            this.pBoxR1L1 = new System.Windows.Forms.PictureBox();
            this.pBoxR1L3 = new System.Windows.Forms.PictureBox();
            this.panelSingle = new System.Windows.Forms.Panel();
            this.gbxRuleSetting = new System.Windows.Forms.GroupBox();
            this.panelRulerSetting = new System.Windows.Forms.Panel();
            this.btnNoteEdit = new System.Windows.Forms.Button();
            this.txtRuleNote = new System.Windows.Forms.RichTextBox();
            this.labRuleNote = new System.Windows.Forms.Label();
            this.chbxReverseDigitalVal = new System.Windows.Forms.CheckBox();
            this.panelGCL = new System.Windows.Forms.Panel();
            this.labOutputQuestion3 = new System.Windows.Forms.Label();
            this.labOutputQuestion2 = new System.Windows.Forms.Label();
            this.labOutputQuestion1 = new System.Windows.Forms.Label();
            this.labInputQuestion3 = new System.Windows.Forms.Label();
            this.labInputQuestion2 = new System.Windows.Forms.Label();
            this.labInputQuestion1 = new System.Windows.Forms.Label();
            this.labConditionTime = new System.Windows.Forms.Label();
            this.labCondition = new System.Windows.Forms.Label();
            this.labLogic = new System.Windows.Forms.Label();
            this.labOutputIP3 = new System.Windows.Forms.Label();
            this.labOutputIP2 = new System.Windows.Forms.Label();
            this.labOutputIP1 = new System.Windows.Forms.Label();
            this.pBoxSLight5 = new System.Windows.Forms.PictureBox();
            this.pBoxSLight6 = new System.Windows.Forms.PictureBox();
            this.pBoxSLight7 = new System.Windows.Forms.PictureBox();
            this.pBoxOutput3 = new System.Windows.Forms.Label();
            this.imageListIO = new System.Windows.Forms.ImageList(this.components);
            this.pBoxOutput2 = new System.Windows.Forms.Label();
            this.pBoxOutput1 = new System.Windows.Forms.Label();
            this.pBoxInput3 = new System.Windows.Forms.Label();
            this.pBoxInput2 = new System.Windows.Forms.Label();
            this.pBoxInput1 = new System.Windows.Forms.Label();
            this.pBoxSLight4 = new System.Windows.Forms.PictureBox();
            this.labInputS2 = new System.Windows.Forms.Label();
            this.pBoxNot3 = new System.Windows.Forms.PictureBox();
            this.pBoxNot2 = new System.Windows.Forms.PictureBox();
            this.pBoxNot1 = new System.Windows.Forms.PictureBox();
            this.pBoxSLight1 = new System.Windows.Forms.PictureBox();
            this.pBoxSLight2 = new System.Windows.Forms.PictureBox();
            this.pBoxSLight3 = new System.Windows.Forms.PictureBox();
            this.labInputS1 = new System.Windows.Forms.Label();
            this.labInputS3 = new System.Windows.Forms.Label();
            this.labInput1 = new System.Windows.Forms.Label();
            this.labInput2 = new System.Windows.Forms.Label();
            this.labInput3 = new System.Windows.Forms.Label();
            this.pBoxBaseGCLDisable = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imgList_Logic = new System.Windows.Forms.ImageList(this.components);
            this.imgList_Condition = new System.Windows.Forms.ImageList(this.components);
            this.imgList_Rule = new System.Windows.Forms.ImageList(this.components);
            this.ctxMenuSingle = new System.Windows.Forms.ContextMenu();
            this.mItem_ClearSetting = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TimeUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxLogic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCondition)).BeginInit();
            this.panelUp.SuspendLayout();
            this.tbPanelRuleSwitch.SuspendLayout();
            this.panelTool.SuspendLayout();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Status)).BeginInit();
            this.panelRule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR16L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR16L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR16L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR15L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR15L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR15L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR14L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR14L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR14L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR13L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR13L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR13L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR12L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR12L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR12L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR11L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR11L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR11L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR10L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR10L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR10L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR9L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR9L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR9L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR8L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR8L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR8L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR7L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR7L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR7L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR6L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR6L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR6L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR5L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR5L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR5L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR4L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR4L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR4L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR3L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR3L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR3L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR2L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR2L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR2L3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR1L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR1L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR1L3)).BeginInit();
            this.panelSingle.SuspendLayout();
            this.gbxRuleSetting.SuspendLayout();
            this.panelRulerSetting.SuspendLayout();
            this.panelGCL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNot3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNot2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNot1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBaseGCLDisable)).BeginInit();
            this.SuspendLayout();
            // 
            // pBoxRule1
            // 
            this.pBoxRule1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule1.Image")));
            this.pBoxRule1.Location = new System.Drawing.Point(6, 14);
            this.pBoxRule1.Name = "pBoxRule1";
            this.pBoxRule1.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule1.TabIndex = 0;
            this.pBoxRule1.TabStop = false;
            this.pBoxRule1.Tag = "1";
            this.pBoxRule1.Click += new System.EventHandler(this.pBoxRule1_Click);
            this.pBoxRule1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule1_MouseDown);
            // 
            // pBoxRule2
            // 
            this.pBoxRule2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule2.Image")));
            this.pBoxRule2.Location = new System.Drawing.Point(80, 14);
            this.pBoxRule2.Name = "pBoxRule2";
            this.pBoxRule2.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule2.TabIndex = 0;
            this.pBoxRule2.TabStop = false;
            this.pBoxRule2.Tag = "2";
            this.pBoxRule2.Click += new System.EventHandler(this.pBoxRule2_Click);
            this.pBoxRule2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule2_MouseDown);
            // 
            // pBoxRule3
            // 
            this.pBoxRule3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule3.Image")));
            this.pBoxRule3.Location = new System.Drawing.Point(154, 14);
            this.pBoxRule3.Name = "pBoxRule3";
            this.pBoxRule3.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule3.TabIndex = 0;
            this.pBoxRule3.TabStop = false;
            this.pBoxRule3.Tag = "3";
            this.pBoxRule3.Click += new System.EventHandler(this.pBoxRule3_Click);
            this.pBoxRule3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule3_MouseDown);
            // 
            // pBoxRule4
            // 
            this.pBoxRule4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule4.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule4.Image")));
            this.pBoxRule4.Location = new System.Drawing.Point(228, 14);
            this.pBoxRule4.Name = "pBoxRule4";
            this.pBoxRule4.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule4.TabIndex = 0;
            this.pBoxRule4.TabStop = false;
            this.pBoxRule4.Tag = "4";
            this.pBoxRule4.Click += new System.EventHandler(this.pBoxRule4_Click);
            this.pBoxRule4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule4_MouseDown);
            // 
            // pBoxRule5
            // 
            this.pBoxRule5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule5.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule5.Image")));
            this.pBoxRule5.Location = new System.Drawing.Point(302, 14);
            this.pBoxRule5.Name = "pBoxRule5";
            this.pBoxRule5.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule5.TabIndex = 0;
            this.pBoxRule5.TabStop = false;
            this.pBoxRule5.Tag = "5";
            this.pBoxRule5.Click += new System.EventHandler(this.pBoxRule5_Click);
            this.pBoxRule5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule5_MouseDown);
            // 
            // pBoxRule6
            // 
            this.pBoxRule6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule6.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule6.Image")));
            this.pBoxRule6.Location = new System.Drawing.Point(376, 14);
            this.pBoxRule6.Name = "pBoxRule6";
            this.pBoxRule6.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule6.TabIndex = 0;
            this.pBoxRule6.TabStop = false;
            this.pBoxRule6.Tag = "6";
            this.pBoxRule6.Click += new System.EventHandler(this.pBoxRule6_Click);
            this.pBoxRule6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule6_MouseDown);
            // 
            // pBoxRule7
            // 
            this.pBoxRule7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule7.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule7.Image")));
            this.pBoxRule7.Location = new System.Drawing.Point(450, 14);
            this.pBoxRule7.Name = "pBoxRule7";
            this.pBoxRule7.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule7.TabIndex = 0;
            this.pBoxRule7.TabStop = false;
            this.pBoxRule7.Tag = "7";
            this.pBoxRule7.Click += new System.EventHandler(this.pBoxRule7_Click);
            this.pBoxRule7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule7_MouseDown);
            // 
            // pBoxRule8
            // 
            this.pBoxRule8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule8.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule8.Image")));
            this.pBoxRule8.Location = new System.Drawing.Point(524, 14);
            this.pBoxRule8.Name = "pBoxRule8";
            this.pBoxRule8.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule8.TabIndex = 0;
            this.pBoxRule8.TabStop = false;
            this.pBoxRule8.Tag = "8";
            this.pBoxRule8.Click += new System.EventHandler(this.pBoxRule8_Click);
            this.pBoxRule8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule8_MouseDown);
            // 
            // pBoxRule9
            // 
            this.pBoxRule9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule9.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule9.Image")));
            this.pBoxRule9.Location = new System.Drawing.Point(6, 82);
            this.pBoxRule9.Name = "pBoxRule9";
            this.pBoxRule9.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule9.TabIndex = 0;
            this.pBoxRule9.TabStop = false;
            this.pBoxRule9.Tag = "9";
            this.pBoxRule9.Click += new System.EventHandler(this.pBoxRule9_Click);
            this.pBoxRule9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule9_MouseDown);
            // 
            // pBoxRule10
            // 
            this.pBoxRule10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule10.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule10.Image")));
            this.pBoxRule10.Location = new System.Drawing.Point(80, 82);
            this.pBoxRule10.Name = "pBoxRule10";
            this.pBoxRule10.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule10.TabIndex = 0;
            this.pBoxRule10.TabStop = false;
            this.pBoxRule10.Tag = "10";
            this.pBoxRule10.Click += new System.EventHandler(this.pBoxRule10_Click);
            this.pBoxRule10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule10_MouseDown);
            // 
            // pBoxRule11
            // 
            this.pBoxRule11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule11.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule11.Image")));
            this.pBoxRule11.Location = new System.Drawing.Point(154, 82);
            this.pBoxRule11.Name = "pBoxRule11";
            this.pBoxRule11.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule11.TabIndex = 0;
            this.pBoxRule11.TabStop = false;
            this.pBoxRule11.Tag = "11";
            this.pBoxRule11.Click += new System.EventHandler(this.pBoxRule11_Click);
            this.pBoxRule11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule11_MouseDown);
            // 
            // pBoxRule12
            // 
            this.pBoxRule12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule12.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule12.Image")));
            this.pBoxRule12.Location = new System.Drawing.Point(228, 82);
            this.pBoxRule12.Name = "pBoxRule12";
            this.pBoxRule12.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule12.TabIndex = 0;
            this.pBoxRule12.TabStop = false;
            this.pBoxRule12.Tag = "12";
            this.pBoxRule12.Click += new System.EventHandler(this.pBoxRule12_Click);
            this.pBoxRule12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule12_MouseDown);
            // 
            // pBoxRule13
            // 
            this.pBoxRule13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule13.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule13.Image")));
            this.pBoxRule13.Location = new System.Drawing.Point(302, 82);
            this.pBoxRule13.Name = "pBoxRule13";
            this.pBoxRule13.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule13.TabIndex = 0;
            this.pBoxRule13.TabStop = false;
            this.pBoxRule13.Tag = "13";
            this.pBoxRule13.Click += new System.EventHandler(this.pBoxRule13_Click);
            this.pBoxRule13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule13_MouseDown);
            // 
            // pBoxRule14
            // 
            this.pBoxRule14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule14.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule14.Image")));
            this.pBoxRule14.Location = new System.Drawing.Point(376, 82);
            this.pBoxRule14.Name = "pBoxRule14";
            this.pBoxRule14.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule14.TabIndex = 0;
            this.pBoxRule14.TabStop = false;
            this.pBoxRule14.Tag = "14";
            this.pBoxRule14.Click += new System.EventHandler(this.pBoxRule14_Click);
            this.pBoxRule14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule14_MouseDown);
            // 
            // pBoxRule15
            // 
            this.pBoxRule15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule15.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule15.Image")));
            this.pBoxRule15.Location = new System.Drawing.Point(450, 82);
            this.pBoxRule15.Name = "pBoxRule15";
            this.pBoxRule15.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule15.TabIndex = 0;
            this.pBoxRule15.TabStop = false;
            this.pBoxRule15.Tag = "15";
            this.pBoxRule15.Click += new System.EventHandler(this.pBoxRule15_Click);
            this.pBoxRule15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule15_MouseDown);
            // 
            // pBoxRule16
            // 
            this.pBoxRule16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxRule16.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRule16.Image")));
            this.pBoxRule16.Location = new System.Drawing.Point(524, 82);
            this.pBoxRule16.Name = "pBoxRule16";
            this.pBoxRule16.Size = new System.Drawing.Size(75, 40);
            this.pBoxRule16.TabIndex = 0;
            this.pBoxRule16.TabStop = false;
            this.pBoxRule16.Tag = "16";
            this.pBoxRule16.Click += new System.EventHandler(this.pBoxRule16_Click);
            this.pBoxRule16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule16_MouseDown);
            // 
            // chbxEnable
            // 
            this.chbxEnable.Location = new System.Drawing.Point(10, 5);
            this.chbxEnable.Name = "chbxEnable";
            this.chbxEnable.Size = new System.Drawing.Size(92, 23);
            this.chbxEnable.TabIndex = 4;
            this.chbxEnable.Text = "Enable Rule";
            this.chbxEnable.CheckedChanged += new System.EventHandler(this.chbxEnable_CheckedChanged);
            this.chbxEnable.Click += new System.EventHandler(this.chbxEnable_Click);
            // 
            // numUD_TimeUnit
            // 
            this.numUD_TimeUnit.Location = new System.Drawing.Point(480, 7);
            this.numUD_TimeUnit.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numUD_TimeUnit.Name = "numUD_TimeUnit";
            this.numUD_TimeUnit.ReadOnly = true;
            this.numUD_TimeUnit.Size = new System.Drawing.Size(63, 20);
            this.numUD_TimeUnit.TabIndex = 2;
            this.numUD_TimeUnit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TimeUnit.Visible = false;
            this.numUD_TimeUnit.ValueChanged += new System.EventHandler(this.numUD_TimeUnit_ValueChanged);
            // 
            // labTimeUnit
            // 
            this.labTimeUnit.BackColor = System.Drawing.SystemColors.Control;
            this.labTimeUnit.Location = new System.Drawing.Point(406, 7);
            this.labTimeUnit.Name = "labTimeUnit";
            this.labTimeUnit.Size = new System.Drawing.Size(69, 22);
            this.labTimeUnit.TabIndex = 1;
            this.labTimeUnit.Text = "Time unit:";
            this.labTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTimeUnit.Visible = false;
            // 
            // pBoxLogic
            // 
            this.pBoxLogic.BackColor = System.Drawing.Color.Silver;
            this.pBoxLogic.Image = ((System.Drawing.Image)(resources.GetObject("pBoxLogic.Image")));
            this.pBoxLogic.Location = new System.Drawing.Point(209, 72);
            this.pBoxLogic.Name = "pBoxLogic";
            this.pBoxLogic.Size = new System.Drawing.Size(84, 64);
            this.pBoxLogic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxLogic.TabIndex = 0;
            this.pBoxLogic.TabStop = false;
            this.pBoxLogic.Click += new System.EventHandler(this.pBoxLogic_Click);
            this.pBoxLogic.MouseEnter += new System.EventHandler(this.pBoxLogic_MouseEnter);
            this.pBoxLogic.MouseLeave += new System.EventHandler(this.pBoxLogic_MouseLeave);
            // 
            // pBoxCondition
            // 
            this.pBoxCondition.BackColor = System.Drawing.Color.Silver;
            this.pBoxCondition.Image = ((System.Drawing.Image)(resources.GetObject("pBoxCondition.Image")));
            this.pBoxCondition.Location = new System.Drawing.Point(342, 74);
            this.pBoxCondition.Name = "pBoxCondition";
            this.pBoxCondition.Size = new System.Drawing.Size(77, 58);
            this.pBoxCondition.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxCondition.TabIndex = 0;
            this.pBoxCondition.TabStop = false;
            this.pBoxCondition.Click += new System.EventHandler(this.pBoxCondition_Click);
            this.pBoxCondition.MouseEnter += new System.EventHandler(this.pBoxCondition_MouseEnter);
            this.pBoxCondition.MouseLeave += new System.EventHandler(this.pBoxCondition_MouseLeave);
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tBarBtnEnable,
            this.tBarBtnDisable,
            this.tBarSeparator1,
            this.tBarBtnIPtable,
            this.tBarBtnMonitoring,
            this.tBarSeparator2,
            this.tBarBtnUploadProj,
            this.tBarBtnDownloadProj,
            this.tBarSeparator3,
            this.tBarBtnProjContent});
            this.toolBar1.ButtonSize = new System.Drawing.Size(24, 24);
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(369, 44);
            this.toolBar1.TabIndex = 2;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // tBarBtnEnable
            // 
            this.tBarBtnEnable.ImageIndex = 1;
            this.tBarBtnEnable.Name = "tBarBtnEnable";
            this.tBarBtnEnable.ToolTipText = "GCL Enable";
            this.tBarBtnEnable.Visible = false;
            // 
            // tBarBtnDisable
            // 
            this.tBarBtnDisable.ImageIndex = 2;
            this.tBarBtnDisable.Name = "tBarBtnDisable";
            this.tBarBtnDisable.ToolTipText = "GCL Disable";
            this.tBarBtnDisable.Visible = false;
            // 
            // tBarSeparator1
            // 
            this.tBarSeparator1.Name = "tBarSeparator1";
            this.tBarSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tBarBtnIPtable
            // 
            this.tBarBtnIPtable.ImageIndex = 3;
            this.tBarBtnIPtable.Name = "tBarBtnIPtable";
            this.tBarBtnIPtable.ToolTipText = "IP Table Configuration";
            // 
            // tBarBtnMonitoring
            // 
            this.tBarBtnMonitoring.ImageIndex = 4;
            this.tBarBtnMonitoring.Name = "tBarBtnMonitoring";
            this.tBarBtnMonitoring.ToolTipText = "Run Monitoring";
            // 
            // tBarSeparator2
            // 
            this.tBarSeparator2.Name = "tBarSeparator2";
            this.tBarSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tBarBtnUploadProj
            // 
            this.tBarBtnUploadProj.ImageIndex = 5;
            this.tBarBtnUploadProj.Name = "tBarBtnUploadProj";
            this.tBarBtnUploadProj.ToolTipText = "Upload Project";
            // 
            // tBarBtnDownloadProj
            // 
            this.tBarBtnDownloadProj.ImageIndex = 6;
            this.tBarBtnDownloadProj.Name = "tBarBtnDownloadProj";
            this.tBarBtnDownloadProj.ToolTipText = "Download Project";
            // 
            // tBarSeparator3
            // 
            this.tBarSeparator3.Name = "tBarSeparator3";
            this.tBarSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tBarBtnProjContent
            // 
            this.tBarBtnProjContent.ImageIndex = 7;
            this.tBarBtnProjContent.Name = "tBarBtnProjContent";
            this.tBarBtnProjContent.ToolTipText = "Project Content";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "");
            this.imageList1.Images.SetKeyName(12, "");
            this.imageList1.Images.SetKeyName(13, "");
            // 
            // panelUp
            // 
            this.panelUp.Controls.Add(this.tbPanelRuleSwitch);
            this.panelUp.Controls.Add(this.panelTool);
            this.panelUp.Controls.Add(this.panelStatus);
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(602, 48);
            this.panelUp.TabIndex = 4;
            // 
            // tbPanelRuleSwitch
            // 
            this.tbPanelRuleSwitch.ColumnCount = 2;
            this.tbPanelRuleSwitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPanelRuleSwitch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tbPanelRuleSwitch.Controls.Add(this.labRule1to16Question, 1, 0);
            this.tbPanelRuleSwitch.Controls.Add(this.labRule17to32Question, 1, 1);
            this.tbPanelRuleSwitch.Controls.Add(this.rdoBtnRule1to16, 0, 0);
            this.tbPanelRuleSwitch.Controls.Add(this.rdoBtnRule17to32, 0, 1);
            this.tbPanelRuleSwitch.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbPanelRuleSwitch.Location = new System.Drawing.Point(476, 0);
            this.tbPanelRuleSwitch.Name = "tbPanelRuleSwitch";
            this.tbPanelRuleSwitch.RowCount = 2;
            this.tbPanelRuleSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPanelRuleSwitch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPanelRuleSwitch.Size = new System.Drawing.Size(126, 48);
            this.tbPanelRuleSwitch.TabIndex = 0;
            // 
            // labRule1to16Question
            // 
            this.labRule1to16Question.Anchor = System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.labRule1to16Question.AutoSize = true;
            this.labRule1to16Question.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRule1to16Question.ForeColor = System.Drawing.Color.Red;
            this.labRule1to16Question.Location = new System.Drawing.Point(94, 4);
            this.labRule1to16Question.Name = "labRule1to16Question";
            this.labRule1to16Question.Size = new System.Drawing.Size(29, 15);
            this.labRule1to16Question.TabIndex = 58;
            this.labRule1to16Question.Text = "?";
            this.labRule1to16Question.Visible = false;
            // 
            // labRule17to32Question
            // 
            this.labRule17to32Question.Anchor = System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.labRule17to32Question.AutoSize = true;
            this.labRule17to32Question.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRule17to32Question.ForeColor = System.Drawing.Color.Red;
            this.labRule17to32Question.Location = new System.Drawing.Point(94, 28);
            this.labRule17to32Question.Name = "labRule17to32Question";
            this.labRule17to32Question.Size = new System.Drawing.Size(29, 15);
            this.labRule17to32Question.TabIndex = 59;
            this.labRule17to32Question.Text = "?";
            this.labRule17to32Question.Visible = false;
            // 
            // rdoBtnRule1to16
            // 
            this.rdoBtnRule1to16.AutoSize = true;
            this.rdoBtnRule1to16.Checked = true;
            this.rdoBtnRule1to16.Location = new System.Drawing.Point(3, 3);
            this.rdoBtnRule1to16.Name = "rdoBtnRule1to16";
            this.rdoBtnRule1to16.Size = new System.Drawing.Size(79, 18);
            this.rdoBtnRule1to16.TabIndex = 60;
            this.rdoBtnRule1to16.TabStop = true;
            this.rdoBtnRule1to16.Text = "Rule 1 ~ 16";
            this.rdoBtnRule1to16.UseVisualStyleBackColor = true;
            this.rdoBtnRule1to16.CheckedChanged += new System.EventHandler(this.rdoBtnRule1to16_CheckedChanged);
            // 
            // rdoBtnRule17to32
            // 
            this.rdoBtnRule17to32.AutoSize = true;
            this.rdoBtnRule17to32.Location = new System.Drawing.Point(3, 27);
            this.rdoBtnRule17to32.Name = "rdoBtnRule17to32";
            this.rdoBtnRule17to32.Size = new System.Drawing.Size(85, 18);
            this.rdoBtnRule17to32.TabIndex = 61;
            this.rdoBtnRule17to32.Text = "Rule 17 ~ 32";
            this.rdoBtnRule17to32.UseVisualStyleBackColor = true;
            this.rdoBtnRule17to32.CheckedChanged += new System.EventHandler(this.rdoBtnRule17to32_CheckedChanged);
            // 
            // panelTool
            // 
            this.panelTool.Controls.Add(this.toolBar1);
            this.panelTool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTool.Location = new System.Drawing.Point(233, 0);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(369, 48);
            this.panelTool.TabIndex = 4;
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.btnRun);
            this.panelStatus.Controls.Add(this.panelProg);
            this.panelStatus.Controls.Add(this.panelRun);
            this.panelStatus.Controls.Add(this.pictureBox_Status);
            this.panelStatus.Controls.Add(this.btnProg);
            this.panelStatus.Controls.Add(this.btnDisable);
            this.panelStatus.Controls.Add(this.panelDisable);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelStatus.Location = new System.Drawing.Point(0, 0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(233, 48);
            this.panelStatus.TabIndex = 3;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(53, 5);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(51, 19);
            this.btnRun.TabIndex = 6;
            this.btnRun.Text = "RUN";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // panelProg
            // 
            this.panelProg.BackColor = System.Drawing.Color.Gray;
            this.panelProg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelProg.Location = new System.Drawing.Point(111, 28);
            this.panelProg.Name = "panelProg";
            this.panelProg.Size = new System.Drawing.Size(51, 13);
            this.panelProg.TabIndex = 2;
            // 
            // panelRun
            // 
            this.panelRun.BackColor = System.Drawing.Color.Gray;
            this.panelRun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelRun.Location = new System.Drawing.Point(53, 28);
            this.panelRun.Name = "panelRun";
            this.panelRun.Size = new System.Drawing.Size(51, 13);
            this.panelRun.TabIndex = 2;
            // 
            // pictureBox_Status
            // 
            this.pictureBox_Status.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Status.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Status.Image")));
            this.pictureBox_Status.Location = new System.Drawing.Point(8, 3);
            this.pictureBox_Status.Name = "pictureBox_Status";
            this.pictureBox_Status.Size = new System.Drawing.Size(39, 40);
            this.pictureBox_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Status.TabIndex = 0;
            this.pictureBox_Status.TabStop = false;
            // 
            // btnProg
            // 
            this.btnProg.Location = new System.Drawing.Point(111, 5);
            this.btnProg.Name = "btnProg";
            this.btnProg.Size = new System.Drawing.Size(51, 19);
            this.btnProg.TabIndex = 6;
            this.btnProg.Text = "PROG";
            this.btnProg.Click += new System.EventHandler(this.btnProg_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.Location = new System.Drawing.Point(169, 5);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Size = new System.Drawing.Size(51, 19);
            this.btnDisable.TabIndex = 6;
            this.btnDisable.Text = "Disable";
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // panelDisable
            // 
            this.panelDisable.BackColor = System.Drawing.Color.Gray;
            this.panelDisable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDisable.Location = new System.Drawing.Point(169, 26);
            this.panelDisable.Name = "panelDisable";
            this.panelDisable.Size = new System.Drawing.Size(51, 13);
            this.panelDisable.TabIndex = 2;
            // 
            // panelRule
            // 
            this.panelRule.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelRule.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelRule.ContextMenu = this.ctxMenuRule;
            this.panelRule.Controls.Add(this.labRuleQuestion16);
            this.panelRule.Controls.Add(this.labRuleQuestion15);
            this.panelRule.Controls.Add(this.labRuleQuestion14);
            this.panelRule.Controls.Add(this.labRuleQuestion13);
            this.panelRule.Controls.Add(this.labRuleQuestion12);
            this.panelRule.Controls.Add(this.labRuleQuestion11);
            this.panelRule.Controls.Add(this.labRuleQuestion10);
            this.panelRule.Controls.Add(this.labRuleQuestion9);
            this.panelRule.Controls.Add(this.labRuleQuestion8);
            this.panelRule.Controls.Add(this.labRuleQuestion7);
            this.panelRule.Controls.Add(this.labRuleQuestion6);
            this.panelRule.Controls.Add(this.labRuleQuestion5);
            this.panelRule.Controls.Add(this.labRuleQuestion4);
            this.panelRule.Controls.Add(this.labRuleQuestion3);
            this.panelRule.Controls.Add(this.labRuleQuestion2);
            this.panelRule.Controls.Add(this.labRuleQuestion1);
            this.panelRule.Controls.Add(this.pBoxR16L1);
            this.panelRule.Controls.Add(this.pBoxR16L2);
            this.panelRule.Controls.Add(this.pBoxR16L3);
            this.panelRule.Controls.Add(this.pBoxR15L3);
            this.panelRule.Controls.Add(this.pBoxR15L2);
            this.panelRule.Controls.Add(this.pBoxR15L1);
            this.panelRule.Controls.Add(this.pBoxR14L1);
            this.panelRule.Controls.Add(this.pBoxR14L2);
            this.panelRule.Controls.Add(this.pBoxR14L3);
            this.panelRule.Controls.Add(this.pBoxR13L1);
            this.panelRule.Controls.Add(this.pBoxR13L2);
            this.panelRule.Controls.Add(this.pBoxR13L3);
            this.panelRule.Controls.Add(this.pBoxR12L3);
            this.panelRule.Controls.Add(this.pBoxR12L2);
            this.panelRule.Controls.Add(this.pBoxR12L1);
            this.panelRule.Controls.Add(this.pBoxR11L1);
            this.panelRule.Controls.Add(this.pBoxR11L2);
            this.panelRule.Controls.Add(this.pBoxR11L3);
            this.panelRule.Controls.Add(this.pBoxR10L3);
            this.panelRule.Controls.Add(this.pBoxR10L2);
            this.panelRule.Controls.Add(this.pBoxR10L1);
            this.panelRule.Controls.Add(this.pBoxR9L2);
            this.panelRule.Controls.Add(this.pBoxR9L3);
            this.panelRule.Controls.Add(this.pBoxR9L1);
            this.panelRule.Controls.Add(this.pBoxR8L2);
            this.panelRule.Controls.Add(this.pBoxR8L3);
            this.panelRule.Controls.Add(this.pBoxR8L1);
            this.panelRule.Controls.Add(this.pBoxR7L1);
            this.panelRule.Controls.Add(this.pBoxR7L3);
            this.panelRule.Controls.Add(this.pBoxR7L2);
            this.panelRule.Controls.Add(this.pBoxR6L2);
            this.panelRule.Controls.Add(this.pBoxR6L3);
            this.panelRule.Controls.Add(this.pBoxR6L1);
            this.panelRule.Controls.Add(this.pBoxR5L1);
            this.panelRule.Controls.Add(this.pBoxR5L3);
            this.panelRule.Controls.Add(this.pBoxR5L2);
            this.panelRule.Controls.Add(this.pBoxR4L2);
            this.panelRule.Controls.Add(this.pBoxR4L3);
            this.panelRule.Controls.Add(this.pBoxR4L1);
            this.panelRule.Controls.Add(this.pBoxR3L2);
            this.panelRule.Controls.Add(this.pBoxR3L3);
            this.panelRule.Controls.Add(this.pBoxR3L1);
            this.panelRule.Controls.Add(this.pBoxR2L1);
            this.panelRule.Controls.Add(this.pBoxR2L2);
            this.panelRule.Controls.Add(this.pBoxR2L3);
            this.panelRule.Controls.Add(this.pBoxR1L2);
            this.panelRule.Controls.Add(this.pBoxR1L1);
            this.panelRule.Controls.Add(this.pBoxR1L3);
            this.panelRule.Controls.Add(this.pBoxRule1);
            this.panelRule.Controls.Add(this.labRule1);
            this.panelRule.Controls.Add(this.labRule2);
            this.panelRule.Controls.Add(this.labRule3);
            this.panelRule.Controls.Add(this.labRule4);
            this.panelRule.Controls.Add(this.labRule5);
            this.panelRule.Controls.Add(this.labRule6);
            this.panelRule.Controls.Add(this.labRule7);
            this.panelRule.Controls.Add(this.labRule8);
            this.panelRule.Controls.Add(this.labRule9);
            this.panelRule.Controls.Add(this.labRule10);
            this.panelRule.Controls.Add(this.labRule11);
            this.panelRule.Controls.Add(this.labRule12);
            this.panelRule.Controls.Add(this.labRule13);
            this.panelRule.Controls.Add(this.labRule14);
            this.panelRule.Controls.Add(this.labRule15);
            this.panelRule.Controls.Add(this.labRule16);
            this.panelRule.Controls.Add(this.pBoxRule2);
            this.panelRule.Controls.Add(this.pBoxRule3);
            this.panelRule.Controls.Add(this.pBoxRule4);
            this.panelRule.Controls.Add(this.pBoxRule5);
            this.panelRule.Controls.Add(this.pBoxRule6);
            this.panelRule.Controls.Add(this.pBoxRule7);
            this.panelRule.Controls.Add(this.pBoxRule8);
            this.panelRule.Controls.Add(this.pBoxRule9);
            this.panelRule.Controls.Add(this.pBoxRule10);
            this.panelRule.Controls.Add(this.pBoxRule11);
            this.panelRule.Controls.Add(this.pBoxRule12);
            this.panelRule.Controls.Add(this.pBoxRule13);
            this.panelRule.Controls.Add(this.pBoxRule14);
            this.panelRule.Controls.Add(this.pBoxRule15);
            this.panelRule.Controls.Add(this.pBoxRule16);
            this.panelRule.Location = new System.Drawing.Point(0, 47);
            this.panelRule.Name = "panelRule";
            this.panelRule.Size = new System.Drawing.Size(603, 146);
            this.panelRule.TabIndex = 5;
            // 
            // ctxMenuRule
            // 
            this.ctxMenuRule.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItemEnableAllRules,
            this.mItemDisableAllRules,
            this.mItemEnable1to16,
            this.mItemDisable1to16,
            this.mItemEnable17to32,
            this.mItemDisable17to32});
            this.ctxMenuRule.Popup += new System.EventHandler(this.ctxMenuRule_Popup);
            // 
            // mItemEnableAllRules
            // 
            this.mItemEnableAllRules.Index = 0;
            this.mItemEnableAllRules.Text = "Enable All Rules";
            this.mItemEnableAllRules.Click += new System.EventHandler(this.mItemEnableAllRules_Click);
            // 
            // mItemDisableAllRules
            // 
            this.mItemDisableAllRules.Index = 1;
            this.mItemDisableAllRules.Text = "Disable All Rules";
            this.mItemDisableAllRules.Click += new System.EventHandler(this.mItemDisableAllRules_Click);
            // 
            // mItemEnable1to16
            // 
            this.mItemEnable1to16.Index = 2;
            this.mItemEnable1to16.Text = "Enable Rule 1 ~ 16";
            this.mItemEnable1to16.Click += new System.EventHandler(this.mItemEnable1to16_Click);
            // 
            // mItemDisable1to16
            // 
            this.mItemDisable1to16.Index = 3;
            this.mItemDisable1to16.Text = "Disable Rule 1 ~ 16";
            this.mItemDisable1to16.Click += new System.EventHandler(this.mItemDisable1to16_Click);
            // 
            // mItemEnable17to32
            // 
            this.mItemEnable17to32.Index = 4;
            this.mItemEnable17to32.Text = "Enable Rule 17 ~ 32";
            this.mItemEnable17to32.Click += new System.EventHandler(this.mItemEnable17to32_Click);
            // 
            // mItemDisable17to32
            // 
            this.mItemDisable17to32.Index = 5;
            this.mItemDisable17to32.Text = "Disable Rule 17 ~ 32";
            this.mItemDisable17to32.Click += new System.EventHandler(this.mItemDisable17to32_Click);
            // 
            // labRuleQuestion16
            // 
            this.labRuleQuestion16.AutoSize = true;
            this.labRuleQuestion16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion16.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion16.Location = new System.Drawing.Point(581, 122);
            this.labRuleQuestion16.Name = "labRuleQuestion16";
            this.labRuleQuestion16.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion16.TabIndex = 59;
            this.labRuleQuestion16.Text = "?";
            this.labRuleQuestion16.Visible = false;
            // 
            // labRuleQuestion15
            // 
            this.labRuleQuestion15.AutoSize = true;
            this.labRuleQuestion15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion15.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion15.Location = new System.Drawing.Point(506, 122);
            this.labRuleQuestion15.Name = "labRuleQuestion15";
            this.labRuleQuestion15.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion15.TabIndex = 59;
            this.labRuleQuestion15.Text = "?";
            this.labRuleQuestion15.Visible = false;
            // 
            // labRuleQuestion14
            // 
            this.labRuleQuestion14.AutoSize = true;
            this.labRuleQuestion14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion14.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion14.Location = new System.Drawing.Point(431, 122);
            this.labRuleQuestion14.Name = "labRuleQuestion14";
            this.labRuleQuestion14.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion14.TabIndex = 59;
            this.labRuleQuestion14.Text = "?";
            this.labRuleQuestion14.Visible = false;
            // 
            // labRuleQuestion13
            // 
            this.labRuleQuestion13.AutoSize = true;
            this.labRuleQuestion13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion13.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion13.Location = new System.Drawing.Point(356, 122);
            this.labRuleQuestion13.Name = "labRuleQuestion13";
            this.labRuleQuestion13.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion13.TabIndex = 59;
            this.labRuleQuestion13.Text = "?";
            this.labRuleQuestion13.Visible = false;
            // 
            // labRuleQuestion12
            // 
            this.labRuleQuestion12.AutoSize = true;
            this.labRuleQuestion12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion12.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion12.Location = new System.Drawing.Point(281, 122);
            this.labRuleQuestion12.Name = "labRuleQuestion12";
            this.labRuleQuestion12.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion12.TabIndex = 59;
            this.labRuleQuestion12.Text = "?";
            this.labRuleQuestion12.Visible = false;
            // 
            // labRuleQuestion11
            // 
            this.labRuleQuestion11.AutoSize = true;
            this.labRuleQuestion11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion11.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion11.Location = new System.Drawing.Point(206, 122);
            this.labRuleQuestion11.Name = "labRuleQuestion11";
            this.labRuleQuestion11.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion11.TabIndex = 59;
            this.labRuleQuestion11.Text = "?";
            this.labRuleQuestion11.Visible = false;
            // 
            // labRuleQuestion10
            // 
            this.labRuleQuestion10.AutoSize = true;
            this.labRuleQuestion10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion10.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion10.Location = new System.Drawing.Point(132, 122);
            this.labRuleQuestion10.Name = "labRuleQuestion10";
            this.labRuleQuestion10.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion10.TabIndex = 59;
            this.labRuleQuestion10.Text = "?";
            this.labRuleQuestion10.Visible = false;
            // 
            // labRuleQuestion9
            // 
            this.labRuleQuestion9.AutoSize = true;
            this.labRuleQuestion9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion9.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion9.Location = new System.Drawing.Point(56, 122);
            this.labRuleQuestion9.Name = "labRuleQuestion9";
            this.labRuleQuestion9.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion9.TabIndex = 58;
            this.labRuleQuestion9.Text = "?";
            this.labRuleQuestion9.Visible = false;
            // 
            // labRuleQuestion8
            // 
            this.labRuleQuestion8.AutoSize = true;
            this.labRuleQuestion8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion8.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion8.Location = new System.Drawing.Point(581, 54);
            this.labRuleQuestion8.Name = "labRuleQuestion8";
            this.labRuleQuestion8.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion8.TabIndex = 57;
            this.labRuleQuestion8.Text = "?";
            this.labRuleQuestion8.Visible = false;
            // 
            // labRuleQuestion7
            // 
            this.labRuleQuestion7.AutoSize = true;
            this.labRuleQuestion7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion7.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion7.Location = new System.Drawing.Point(506, 54);
            this.labRuleQuestion7.Name = "labRuleQuestion7";
            this.labRuleQuestion7.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion7.TabIndex = 56;
            this.labRuleQuestion7.Text = "?";
            this.labRuleQuestion7.Visible = false;
            // 
            // labRuleQuestion6
            // 
            this.labRuleQuestion6.AutoSize = true;
            this.labRuleQuestion6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion6.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion6.Location = new System.Drawing.Point(431, 54);
            this.labRuleQuestion6.Name = "labRuleQuestion6";
            this.labRuleQuestion6.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion6.TabIndex = 55;
            this.labRuleQuestion6.Text = "?";
            this.labRuleQuestion6.Visible = false;
            // 
            // labRuleQuestion5
            // 
            this.labRuleQuestion5.AutoSize = true;
            this.labRuleQuestion5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion5.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion5.Location = new System.Drawing.Point(356, 54);
            this.labRuleQuestion5.Name = "labRuleQuestion5";
            this.labRuleQuestion5.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion5.TabIndex = 54;
            this.labRuleQuestion5.Text = "?";
            this.labRuleQuestion5.Visible = false;
            // 
            // labRuleQuestion4
            // 
            this.labRuleQuestion4.AutoSize = true;
            this.labRuleQuestion4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion4.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion4.Location = new System.Drawing.Point(281, 54);
            this.labRuleQuestion4.Name = "labRuleQuestion4";
            this.labRuleQuestion4.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion4.TabIndex = 53;
            this.labRuleQuestion4.Text = "?";
            this.labRuleQuestion4.Visible = false;
            // 
            // labRuleQuestion3
            // 
            this.labRuleQuestion3.AutoSize = true;
            this.labRuleQuestion3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion3.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion3.Location = new System.Drawing.Point(206, 54);
            this.labRuleQuestion3.Name = "labRuleQuestion3";
            this.labRuleQuestion3.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion3.TabIndex = 52;
            this.labRuleQuestion3.Text = "?";
            this.labRuleQuestion3.Visible = false;
            // 
            // labRuleQuestion2
            // 
            this.labRuleQuestion2.AutoSize = true;
            this.labRuleQuestion2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion2.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion2.Location = new System.Drawing.Point(132, 54);
            this.labRuleQuestion2.Name = "labRuleQuestion2";
            this.labRuleQuestion2.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion2.TabIndex = 51;
            this.labRuleQuestion2.Text = "?";
            this.labRuleQuestion2.Visible = false;
            // 
            // labRuleQuestion1
            // 
            this.labRuleQuestion1.AutoSize = true;
            this.labRuleQuestion1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labRuleQuestion1.ForeColor = System.Drawing.Color.Red;
            this.labRuleQuestion1.Location = new System.Drawing.Point(56, 54);
            this.labRuleQuestion1.Name = "labRuleQuestion1";
            this.labRuleQuestion1.Size = new System.Drawing.Size(14, 15);
            this.labRuleQuestion1.TabIndex = 50;
            this.labRuleQuestion1.Text = "?";
            this.labRuleQuestion1.Visible = false;
            // 
            // pBoxR16L1
            // 
            this.pBoxR16L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR16L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR16L1.Image")));
            this.pBoxR16L1.Location = new System.Drawing.Point(523, 94);
            this.pBoxR16L1.Name = "pBoxR16L1";
            this.pBoxR16L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR16L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR16L1.TabIndex = 34;
            this.pBoxR16L1.TabStop = false;
            // 
            // pBoxR16L2
            // 
            this.pBoxR16L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR16L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR16L2.Image")));
            this.pBoxR16L2.Location = new System.Drawing.Point(549, 94);
            this.pBoxR16L2.Name = "pBoxR16L2";
            this.pBoxR16L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR16L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR16L2.TabIndex = 33;
            this.pBoxR16L2.TabStop = false;
            // 
            // pBoxR16L3
            // 
            this.pBoxR16L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR16L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR16L3.Image")));
            this.pBoxR16L3.Location = new System.Drawing.Point(575, 94);
            this.pBoxR16L3.Name = "pBoxR16L3";
            this.pBoxR16L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR16L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR16L3.TabIndex = 32;
            this.pBoxR16L3.TabStop = false;
            // 
            // pBoxR15L3
            // 
            this.pBoxR15L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR15L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR15L3.Image")));
            this.pBoxR15L3.Location = new System.Drawing.Point(500, 94);
            this.pBoxR15L3.Name = "pBoxR15L3";
            this.pBoxR15L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR15L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR15L3.TabIndex = 37;
            this.pBoxR15L3.TabStop = false;
            // 
            // pBoxR15L2
            // 
            this.pBoxR15L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR15L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR15L2.Image")));
            this.pBoxR15L2.Location = new System.Drawing.Point(474, 94);
            this.pBoxR15L2.Name = "pBoxR15L2";
            this.pBoxR15L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR15L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR15L2.TabIndex = 36;
            this.pBoxR15L2.TabStop = false;
            // 
            // pBoxR15L1
            // 
            this.pBoxR15L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR15L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR15L1.Image")));
            this.pBoxR15L1.Location = new System.Drawing.Point(450, 94);
            this.pBoxR15L1.Name = "pBoxR15L1";
            this.pBoxR15L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR15L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR15L1.TabIndex = 35;
            this.pBoxR15L1.TabStop = false;
            // 
            // pBoxR14L1
            // 
            this.pBoxR14L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR14L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR14L1.Image")));
            this.pBoxR14L1.Location = new System.Drawing.Point(375, 94);
            this.pBoxR14L1.Name = "pBoxR14L1";
            this.pBoxR14L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR14L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR14L1.TabIndex = 28;
            this.pBoxR14L1.TabStop = false;
            // 
            // pBoxR14L2
            // 
            this.pBoxR14L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR14L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR14L2.Image")));
            this.pBoxR14L2.Location = new System.Drawing.Point(400, 94);
            this.pBoxR14L2.Name = "pBoxR14L2";
            this.pBoxR14L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR14L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR14L2.TabIndex = 27;
            this.pBoxR14L2.TabStop = false;
            // 
            // pBoxR14L3
            // 
            this.pBoxR14L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR14L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR14L3.Image")));
            this.pBoxR14L3.Location = new System.Drawing.Point(427, 94);
            this.pBoxR14L3.Name = "pBoxR14L3";
            this.pBoxR14L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR14L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR14L3.TabIndex = 26;
            this.pBoxR14L3.TabStop = false;
            // 
            // pBoxR13L1
            // 
            this.pBoxR13L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR13L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR13L1.Image")));
            this.pBoxR13L1.Location = new System.Drawing.Point(302, 94);
            this.pBoxR13L1.Name = "pBoxR13L1";
            this.pBoxR13L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR13L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR13L1.TabIndex = 31;
            this.pBoxR13L1.TabStop = false;
            // 
            // pBoxR13L2
            // 
            this.pBoxR13L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR13L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR13L2.Image")));
            this.pBoxR13L2.Location = new System.Drawing.Point(327, 94);
            this.pBoxR13L2.Name = "pBoxR13L2";
            this.pBoxR13L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR13L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR13L2.TabIndex = 30;
            this.pBoxR13L2.TabStop = false;
            // 
            // pBoxR13L3
            // 
            this.pBoxR13L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR13L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR13L3.Image")));
            this.pBoxR13L3.Location = new System.Drawing.Point(353, 94);
            this.pBoxR13L3.Name = "pBoxR13L3";
            this.pBoxR13L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR13L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR13L3.TabIndex = 29;
            this.pBoxR13L3.TabStop = false;
            // 
            // pBoxR12L3
            // 
            this.pBoxR12L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR12L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR12L3.Image")));
            this.pBoxR12L3.Location = new System.Drawing.Point(279, 94);
            this.pBoxR12L3.Name = "pBoxR12L3";
            this.pBoxR12L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR12L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR12L3.TabIndex = 46;
            this.pBoxR12L3.TabStop = false;
            // 
            // pBoxR12L2
            // 
            this.pBoxR12L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR12L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR12L2.Image")));
            this.pBoxR12L2.Location = new System.Drawing.Point(253, 94);
            this.pBoxR12L2.Name = "pBoxR12L2";
            this.pBoxR12L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR12L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR12L2.TabIndex = 45;
            this.pBoxR12L2.TabStop = false;
            // 
            // pBoxR12L1
            // 
            this.pBoxR12L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR12L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR12L1.Image")));
            this.pBoxR12L1.Location = new System.Drawing.Point(227, 94);
            this.pBoxR12L1.Name = "pBoxR12L1";
            this.pBoxR12L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR12L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR12L1.TabIndex = 44;
            this.pBoxR12L1.TabStop = false;
            // 
            // pBoxR11L1
            // 
            this.pBoxR11L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR11L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR11L1.Image")));
            this.pBoxR11L1.Location = new System.Drawing.Point(153, 94);
            this.pBoxR11L1.Name = "pBoxR11L1";
            this.pBoxR11L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR11L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR11L1.TabIndex = 49;
            this.pBoxR11L1.TabStop = false;
            // 
            // pBoxR11L2
            // 
            this.pBoxR11L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR11L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR11L2.Image")));
            this.pBoxR11L2.Location = new System.Drawing.Point(179, 94);
            this.pBoxR11L2.Name = "pBoxR11L2";
            this.pBoxR11L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR11L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR11L2.TabIndex = 48;
            this.pBoxR11L2.TabStop = false;
            // 
            // pBoxR11L3
            // 
            this.pBoxR11L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR11L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR11L3.Image")));
            this.pBoxR11L3.Location = new System.Drawing.Point(205, 94);
            this.pBoxR11L3.Name = "pBoxR11L3";
            this.pBoxR11L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR11L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR11L3.TabIndex = 47;
            this.pBoxR11L3.TabStop = false;
            // 
            // pBoxR10L3
            // 
            this.pBoxR10L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR10L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR10L3.Image")));
            this.pBoxR10L3.Location = new System.Drawing.Point(131, 94);
            this.pBoxR10L3.Name = "pBoxR10L3";
            this.pBoxR10L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR10L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR10L3.TabIndex = 40;
            this.pBoxR10L3.TabStop = false;
            // 
            // pBoxR10L2
            // 
            this.pBoxR10L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR10L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR10L2.Image")));
            this.pBoxR10L2.Location = new System.Drawing.Point(105, 94);
            this.pBoxR10L2.Name = "pBoxR10L2";
            this.pBoxR10L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR10L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR10L2.TabIndex = 39;
            this.pBoxR10L2.TabStop = false;
            // 
            // pBoxR10L1
            // 
            this.pBoxR10L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR10L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR10L1.Image")));
            this.pBoxR10L1.Location = new System.Drawing.Point(80, 94);
            this.pBoxR10L1.Name = "pBoxR10L1";
            this.pBoxR10L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR10L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR10L1.TabIndex = 38;
            this.pBoxR10L1.TabStop = false;
            // 
            // pBoxR9L2
            // 
            this.pBoxR9L2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR9L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR9L2.Image")));
            this.pBoxR9L2.Location = new System.Drawing.Point(30, 94);
            this.pBoxR9L2.Name = "pBoxR9L2";
            this.pBoxR9L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR9L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR9L2.TabIndex = 43;
            this.pBoxR9L2.TabStop = false;
            // 
            // pBoxR9L3
            // 
            this.pBoxR9L3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR9L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR9L3.Image")));
            this.pBoxR9L3.Location = new System.Drawing.Point(57, 94);
            this.pBoxR9L3.Name = "pBoxR9L3";
            this.pBoxR9L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR9L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR9L3.TabIndex = 42;
            this.pBoxR9L3.TabStop = false;
            // 
            // pBoxR9L1
            // 
            this.pBoxR9L1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pBoxR9L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR9L1.Image")));
            this.pBoxR9L1.Location = new System.Drawing.Point(4, 94);
            this.pBoxR9L1.Name = "pBoxR9L1";
            this.pBoxR9L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR9L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR9L1.TabIndex = 41;
            this.pBoxR9L1.TabStop = false;
            // 
            // labRule1
            // 
            this.labRule1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule1.Location = new System.Drawing.Point(13, 55);
            this.labRule1.Name = "labRule1";
            this.labRule1.Size = new System.Drawing.Size(43, 15);
            this.labRule1.TabIndex = 1;
            this.labRule1.Text = "Rule1";
            this.labRule1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule1.Click += new System.EventHandler(this.pBoxRule1_Click);
            this.labRule1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule1_MouseDown);
            // 
            // labRule2
            // 
            this.labRule2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule2.Location = new System.Drawing.Point(89, 55);
            this.labRule2.Name = "labRule2";
            this.labRule2.Size = new System.Drawing.Size(43, 15);
            this.labRule2.TabIndex = 1;
            this.labRule2.Text = "Rule2";
            this.labRule2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule2.Click += new System.EventHandler(this.pBoxRule2_Click);
            // 
            // labRule3
            // 
            this.labRule3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule3.Location = new System.Drawing.Point(162, 55);
            this.labRule3.Name = "labRule3";
            this.labRule3.Size = new System.Drawing.Size(43, 15);
            this.labRule3.TabIndex = 1;
            this.labRule3.Text = "Rule3";
            this.labRule3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule3.Click += new System.EventHandler(this.pBoxRule3_Click);
            this.labRule3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule3_MouseDown);
            // 
            // labRule4
            // 
            this.labRule4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule4.Location = new System.Drawing.Point(236, 55);
            this.labRule4.Name = "labRule4";
            this.labRule4.Size = new System.Drawing.Size(43, 15);
            this.labRule4.TabIndex = 1;
            this.labRule4.Text = "Rule4";
            this.labRule4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule4.Click += new System.EventHandler(this.pBoxRule4_Click);
            this.labRule4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule4_MouseDown);
            // 
            // labRule5
            // 
            this.labRule5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule5.Location = new System.Drawing.Point(309, 55);
            this.labRule5.Name = "labRule5";
            this.labRule5.Size = new System.Drawing.Size(43, 15);
            this.labRule5.TabIndex = 1;
            this.labRule5.Text = "Rule5";
            this.labRule5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule5.Click += new System.EventHandler(this.pBoxRule5_Click);
            this.labRule5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule5_MouseDown);
            // 
            // labRule6
            // 
            this.labRule6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule6.Location = new System.Drawing.Point(383, 55);
            this.labRule6.Name = "labRule6";
            this.labRule6.Size = new System.Drawing.Size(43, 15);
            this.labRule6.TabIndex = 1;
            this.labRule6.Text = "Rule6";
            this.labRule6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule6.Click += new System.EventHandler(this.pBoxRule6_Click);
            this.labRule6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule6_MouseDown);
            // 
            // labRule7
            // 
            this.labRule7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule7.Location = new System.Drawing.Point(457, 55);
            this.labRule7.Name = "labRule7";
            this.labRule7.Size = new System.Drawing.Size(43, 15);
            this.labRule7.TabIndex = 1;
            this.labRule7.Text = "Rule7";
            this.labRule7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule7.Click += new System.EventHandler(this.pBoxRule7_Click);
            this.labRule7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule7_MouseDown);
            // 
            // labRule8
            // 
            this.labRule8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule8.Location = new System.Drawing.Point(533, 55);
            this.labRule8.Name = "labRule8";
            this.labRule8.Size = new System.Drawing.Size(43, 15);
            this.labRule8.TabIndex = 1;
            this.labRule8.Text = "Rule8";
            this.labRule8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule8.Click += new System.EventHandler(this.pBoxRule8_Click);
            this.labRule8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule8_MouseDown);
            // 
            // labRule9
            // 
            this.labRule9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule9.Location = new System.Drawing.Point(13, 123);
            this.labRule9.Name = "labRule9";
            this.labRule9.Size = new System.Drawing.Size(43, 15);
            this.labRule9.TabIndex = 1;
            this.labRule9.Text = "Rule9";
            this.labRule9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule9.Click += new System.EventHandler(this.pBoxRule9_Click);
            this.labRule9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule9_MouseDown);
            // 
            // labRule10
            // 
            this.labRule10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule10.Location = new System.Drawing.Point(88, 123);
            this.labRule10.Name = "labRule10";
            this.labRule10.Size = new System.Drawing.Size(43, 15);
            this.labRule10.TabIndex = 1;
            this.labRule10.Text = "Rule10";
            this.labRule10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule10.Click += new System.EventHandler(this.pBoxRule10_Click);
            this.labRule10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule10_MouseDown);
            // 
            // labRule11
            // 
            this.labRule11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule11.Location = new System.Drawing.Point(162, 123);
            this.labRule11.Name = "labRule11";
            this.labRule11.Size = new System.Drawing.Size(43, 15);
            this.labRule11.TabIndex = 1;
            this.labRule11.Text = "Rule11";
            this.labRule11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule11.Click += new System.EventHandler(this.pBoxRule11_Click);
            this.labRule11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule11_MouseDown);
            // 
            // labRule12
            // 
            this.labRule12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule12.Location = new System.Drawing.Point(236, 123);
            this.labRule12.Name = "labRule12";
            this.labRule12.Size = new System.Drawing.Size(43, 15);
            this.labRule12.TabIndex = 1;
            this.labRule12.Text = "Rule12";
            this.labRule12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule12.Click += new System.EventHandler(this.pBoxRule12_Click);
            this.labRule12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule12_MouseDown);
            // 
            // labRule13
            // 
            this.labRule13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule13.Location = new System.Drawing.Point(310, 123);
            this.labRule13.Name = "labRule13";
            this.labRule13.Size = new System.Drawing.Size(43, 15);
            this.labRule13.TabIndex = 1;
            this.labRule13.Text = "Rule13";
            this.labRule13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule13.Click += new System.EventHandler(this.pBoxRule13_Click);
            this.labRule13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule13_MouseDown);
            // 
            // labRule14
            // 
            this.labRule14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule14.Location = new System.Drawing.Point(383, 123);
            this.labRule14.Name = "labRule14";
            this.labRule14.Size = new System.Drawing.Size(43, 15);
            this.labRule14.TabIndex = 1;
            this.labRule14.Text = "Rule14";
            this.labRule14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule14.Click += new System.EventHandler(this.pBoxRule14_Click);
            this.labRule14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule14_MouseDown);
            // 
            // labRule15
            // 
            this.labRule15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule15.Location = new System.Drawing.Point(457, 123);
            this.labRule15.Name = "labRule15";
            this.labRule15.Size = new System.Drawing.Size(43, 15);
            this.labRule15.TabIndex = 1;
            this.labRule15.Text = "Rule15";
            this.labRule15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule15.Click += new System.EventHandler(this.pBoxRule15_Click);
            this.labRule15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule15_MouseDown);
            // 
            // labRule16
            // 
            this.labRule16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labRule16.Location = new System.Drawing.Point(532, 123);
            this.labRule16.Name = "labRule16";
            this.labRule16.Size = new System.Drawing.Size(43, 15);
            this.labRule16.TabIndex = 1;
            this.labRule16.Text = "Rule16";
            this.labRule16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labRule16.Click += new System.EventHandler(this.pBoxRule16_Click);
            this.labRule16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBoxRule16_MouseDown);
            // 
            // pBoxR8L2
            // 
            this.pBoxR8L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR8L2.Image")));
            this.pBoxR8L2.Location = new System.Drawing.Point(549, 26);
            this.pBoxR8L2.Name = "pBoxR8L2";
            this.pBoxR8L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR8L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR8L2.TabIndex = 10;
            this.pBoxR8L2.TabStop = false;
            // 
            // pBoxR8L3
            // 
            this.pBoxR8L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR8L3.Image")));
            this.pBoxR8L3.Location = new System.Drawing.Point(575, 26);
            this.pBoxR8L3.Name = "pBoxR8L3";
            this.pBoxR8L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR8L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR8L3.TabIndex = 9;
            this.pBoxR8L3.TabStop = false;
            // 
            // pBoxR8L1
            // 
            this.pBoxR8L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR8L1.Image")));
            this.pBoxR8L1.Location = new System.Drawing.Point(523, 26);
            this.pBoxR8L1.Name = "pBoxR8L1";
            this.pBoxR8L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR8L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR8L1.TabIndex = 8;
            this.pBoxR8L1.TabStop = false;
            // 
            // pBoxR7L1
            // 
            this.pBoxR7L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR7L1.Image")));
            this.pBoxR7L1.Location = new System.Drawing.Point(449, 26);
            this.pBoxR7L1.Name = "pBoxR7L1";
            this.pBoxR7L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR7L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR7L1.TabIndex = 13;
            this.pBoxR7L1.TabStop = false;
            // 
            // pBoxR7L3
            // 
            this.pBoxR7L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR7L3.Image")));
            this.pBoxR7L3.Location = new System.Drawing.Point(500, 26);
            this.pBoxR7L3.Name = "pBoxR7L3";
            this.pBoxR7L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR7L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR7L3.TabIndex = 12;
            this.pBoxR7L3.TabStop = false;
            // 
            // pBoxR7L2
            // 
            this.pBoxR7L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR7L2.Image")));
            this.pBoxR7L2.Location = new System.Drawing.Point(474, 26);
            this.pBoxR7L2.Name = "pBoxR7L2";
            this.pBoxR7L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR7L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR7L2.TabIndex = 11;
            this.pBoxR7L2.TabStop = false;
            // 
            // pBoxR6L2
            // 
            this.pBoxR6L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR6L2.Image")));
            this.pBoxR6L2.Location = new System.Drawing.Point(400, 26);
            this.pBoxR6L2.Name = "pBoxR6L2";
            this.pBoxR6L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR6L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR6L2.TabIndex = 4;
            this.pBoxR6L2.TabStop = false;
            // 
            // pBoxR6L3
            // 
            this.pBoxR6L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR6L3.Image")));
            this.pBoxR6L3.Location = new System.Drawing.Point(427, 26);
            this.pBoxR6L3.Name = "pBoxR6L3";
            this.pBoxR6L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR6L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR6L3.TabIndex = 3;
            this.pBoxR6L3.TabStop = false;
            // 
            // pBoxR6L1
            // 
            this.pBoxR6L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR6L1.Image")));
            this.pBoxR6L1.Location = new System.Drawing.Point(375, 26);
            this.pBoxR6L1.Name = "pBoxR6L1";
            this.pBoxR6L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR6L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR6L1.TabIndex = 2;
            this.pBoxR6L1.TabStop = false;
            // 
            // pBoxR5L1
            // 
            this.pBoxR5L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR5L1.Image")));
            this.pBoxR5L1.Location = new System.Drawing.Point(301, 26);
            this.pBoxR5L1.Name = "pBoxR5L1";
            this.pBoxR5L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR5L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR5L1.TabIndex = 7;
            this.pBoxR5L1.TabStop = false;
            // 
            // pBoxR5L3
            // 
            this.pBoxR5L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR5L3.Image")));
            this.pBoxR5L3.Location = new System.Drawing.Point(353, 26);
            this.pBoxR5L3.Name = "pBoxR5L3";
            this.pBoxR5L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR5L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR5L3.TabIndex = 6;
            this.pBoxR5L3.TabStop = false;
            // 
            // pBoxR5L2
            // 
            this.pBoxR5L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR5L2.Image")));
            this.pBoxR5L2.Location = new System.Drawing.Point(327, 26);
            this.pBoxR5L2.Name = "pBoxR5L2";
            this.pBoxR5L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR5L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR5L2.TabIndex = 5;
            this.pBoxR5L2.TabStop = false;
            // 
            // pBoxR4L2
            // 
            this.pBoxR4L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR4L2.Image")));
            this.pBoxR4L2.Location = new System.Drawing.Point(253, 26);
            this.pBoxR4L2.Name = "pBoxR4L2";
            this.pBoxR4L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR4L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR4L2.TabIndex = 22;
            this.pBoxR4L2.TabStop = false;
            // 
            // pBoxR4L3
            // 
            this.pBoxR4L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR4L3.Image")));
            this.pBoxR4L3.Location = new System.Drawing.Point(279, 26);
            this.pBoxR4L3.Name = "pBoxR4L3";
            this.pBoxR4L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR4L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR4L3.TabIndex = 21;
            this.pBoxR4L3.TabStop = false;
            // 
            // pBoxR4L1
            // 
            this.pBoxR4L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR4L1.Image")));
            this.pBoxR4L1.Location = new System.Drawing.Point(227, 26);
            this.pBoxR4L1.Name = "pBoxR4L1";
            this.pBoxR4L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR4L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR4L1.TabIndex = 20;
            this.pBoxR4L1.TabStop = false;
            // 
            // pBoxR3L2
            // 
            this.pBoxR3L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR3L2.Image")));
            this.pBoxR3L2.Location = new System.Drawing.Point(179, 26);
            this.pBoxR3L2.Name = "pBoxR3L2";
            this.pBoxR3L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR3L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR3L2.TabIndex = 25;
            this.pBoxR3L2.TabStop = false;
            // 
            // pBoxR3L3
            // 
            this.pBoxR3L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR3L3.Image")));
            this.pBoxR3L3.Location = new System.Drawing.Point(205, 26);
            this.pBoxR3L3.Name = "pBoxR3L3";
            this.pBoxR3L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR3L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR3L3.TabIndex = 24;
            this.pBoxR3L3.TabStop = false;
            // 
            // pBoxR3L1
            // 
            this.pBoxR3L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR3L1.Image")));
            this.pBoxR3L1.Location = new System.Drawing.Point(153, 26);
            this.pBoxR3L1.Name = "pBoxR3L1";
            this.pBoxR3L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR3L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR3L1.TabIndex = 23;
            this.pBoxR3L1.TabStop = false;
            // 
            // pBoxR2L1
            // 
            this.pBoxR2L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR2L1.Image")));
            this.pBoxR2L1.Location = new System.Drawing.Point(79, 26);
            this.pBoxR2L1.Name = "pBoxR2L1";
            this.pBoxR2L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR2L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR2L1.TabIndex = 16;
            this.pBoxR2L1.TabStop = false;
            // 
            // pBoxR2L2
            // 
            this.pBoxR2L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR2L2.Image")));
            this.pBoxR2L2.Location = new System.Drawing.Point(105, 26);
            this.pBoxR2L2.Name = "pBoxR2L2";
            this.pBoxR2L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR2L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR2L2.TabIndex = 15;
            this.pBoxR2L2.TabStop = false;
            // 
            // pBoxR2L3
            // 
            this.pBoxR2L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR2L3.Image")));
            this.pBoxR2L3.Location = new System.Drawing.Point(131, 26);
            this.pBoxR2L3.Name = "pBoxR2L3";
            this.pBoxR2L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR2L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR2L3.TabIndex = 14;
            this.pBoxR2L3.TabStop = false;
            // 
            // pBoxR1L2
            // 
            this.pBoxR1L2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR1L2.Image")));
            this.pBoxR1L2.Location = new System.Drawing.Point(30, 26);
            this.pBoxR1L2.Name = "pBoxR1L2";
            this.pBoxR1L2.Size = new System.Drawing.Size(8, 8);
            this.pBoxR1L2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR1L2.TabIndex = 19;
            this.pBoxR1L2.TabStop = false;
            // 
            // pBoxR1L1
            // 
            this.pBoxR1L1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR1L1.Image")));
            this.pBoxR1L1.Location = new System.Drawing.Point(4, 26);
            this.pBoxR1L1.Name = "pBoxR1L1";
            this.pBoxR1L1.Size = new System.Drawing.Size(8, 8);
            this.pBoxR1L1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR1L1.TabIndex = 18;
            this.pBoxR1L1.TabStop = false;
            // 
            // pBoxR1L3
            // 
            this.pBoxR1L3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxR1L3.Image")));
            this.pBoxR1L3.Location = new System.Drawing.Point(57, 26);
            this.pBoxR1L3.Name = "pBoxR1L3";
            this.pBoxR1L3.Size = new System.Drawing.Size(8, 8);
            this.pBoxR1L3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxR1L3.TabIndex = 17;
            this.pBoxR1L3.TabStop = false;
            // 
            // panelSingle
            // 
            this.panelSingle.Controls.Add(this.gbxRuleSetting);
            this.panelSingle.Location = new System.Drawing.Point(2, 192);
            this.panelSingle.Name = "panelSingle";
            this.panelSingle.Size = new System.Drawing.Size(607, 286);
            this.panelSingle.TabIndex = 7;
            // 
            // gbxRuleSetting
            // 
            this.gbxRuleSetting.Controls.Add(this.panelRulerSetting);
            this.gbxRuleSetting.Controls.Add(this.panelGCL);
            this.gbxRuleSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxRuleSetting.Location = new System.Drawing.Point(0, 0);
            this.gbxRuleSetting.Name = "gbxRuleSetting";
            this.gbxRuleSetting.Size = new System.Drawing.Size(607, 286);
            this.gbxRuleSetting.TabIndex = 5;
            this.gbxRuleSetting.TabStop = false;
            this.gbxRuleSetting.Text = "Rule";
            // 
            // panelRulerSetting
            // 
            this.panelRulerSetting.BackColor = System.Drawing.SystemColors.Control;
            this.panelRulerSetting.Controls.Add(this.btnNoteEdit);
            this.panelRulerSetting.Controls.Add(this.txtRuleNote);
            this.panelRulerSetting.Controls.Add(this.labRuleNote);
            this.panelRulerSetting.Controls.Add(this.labTimeUnit);
            this.panelRulerSetting.Controls.Add(this.chbxEnable);
            this.panelRulerSetting.Controls.Add(this.numUD_TimeUnit);
            this.panelRulerSetting.Controls.Add(this.chbxReverseDigitalVal);
            this.panelRulerSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRulerSetting.Location = new System.Drawing.Point(3, 16);
            this.panelRulerSetting.Name = "panelRulerSetting";
            this.panelRulerSetting.Size = new System.Drawing.Size(601, 33);
            this.panelRulerSetting.TabIndex = 0;
            // 
            // btnNoteEdit
            // 
            this.btnNoteEdit.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnNoteEdit.Location = new System.Drawing.Point(570, 6);
            this.btnNoteEdit.Name = "btnNoteEdit";
            this.btnNoteEdit.Size = new System.Drawing.Size(25, 23);
            this.btnNoteEdit.TabIndex = 8;
            this.btnNoteEdit.Text = "...";
            this.btnNoteEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNoteEdit.Click += new System.EventHandler(this.btnNoteEdit_Click);
            // 
            // txtRuleNote
            // 
            this.txtRuleNote.Location = new System.Drawing.Point(163, 6);
            this.txtRuleNote.MaxLength = 500;
            this.txtRuleNote.Name = "txtRuleNote";
            this.txtRuleNote.ReadOnly = true;
            this.txtRuleNote.Size = new System.Drawing.Size(405, 23);
            this.txtRuleNote.TabIndex = 7;
            this.txtRuleNote.Text = "";
            // 
            // labRuleNote
            // 
            this.labRuleNote.Location = new System.Drawing.Point(108, 10);
            this.labRuleNote.Name = "labRuleNote";
            this.labRuleNote.Size = new System.Drawing.Size(48, 13);
            this.labRuleNote.TabIndex = 6;
            this.labRuleNote.Text = "Note:";
            this.labRuleNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbxReverseDigitalVal
            // 
            this.chbxReverseDigitalVal.Location = new System.Drawing.Point(198, 9);
            this.chbxReverseDigitalVal.Name = "chbxReverseDigitalVal";
            this.chbxReverseDigitalVal.Size = new System.Drawing.Size(202, 18);
            this.chbxReverseDigitalVal.TabIndex = 4;
            this.chbxReverseDigitalVal.Text = "Reverse output digit value when false";
            this.chbxReverseDigitalVal.Visible = false;
            this.chbxReverseDigitalVal.CheckedChanged += new System.EventHandler(this.chbxReverseDigitalVal_CheckedChanged);
            this.chbxReverseDigitalVal.Click += new System.EventHandler(this.chbxReverseDigitalVal_Click);
            // 
            // panelGCL
            // 
            this.panelGCL.BackColor = System.Drawing.Color.Silver;
            this.panelGCL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelGCL.Controls.Add(this.labOutputQuestion3);
            this.panelGCL.Controls.Add(this.labOutputQuestion2);
            this.panelGCL.Controls.Add(this.labOutputQuestion1);
            this.panelGCL.Controls.Add(this.labInputQuestion3);
            this.panelGCL.Controls.Add(this.labInputQuestion2);
            this.panelGCL.Controls.Add(this.labInputQuestion1);
            this.panelGCL.Controls.Add(this.labConditionTime);
            this.panelGCL.Controls.Add(this.labCondition);
            this.panelGCL.Controls.Add(this.labLogic);
            this.panelGCL.Controls.Add(this.labOutputIP3);
            this.panelGCL.Controls.Add(this.labOutputIP2);
            this.panelGCL.Controls.Add(this.labOutputIP1);
            this.panelGCL.Controls.Add(this.pBoxSLight5);
            this.panelGCL.Controls.Add(this.pBoxSLight6);
            this.panelGCL.Controls.Add(this.pBoxSLight7);
            this.panelGCL.Controls.Add(this.pBoxLogic);
            this.panelGCL.Controls.Add(this.pBoxCondition);
            this.panelGCL.Controls.Add(this.pBoxOutput3);
            this.panelGCL.Controls.Add(this.pBoxOutput2);
            this.panelGCL.Controls.Add(this.pBoxOutput1);
            this.panelGCL.Controls.Add(this.pBoxInput3);
            this.panelGCL.Controls.Add(this.pBoxInput2);
            this.panelGCL.Controls.Add(this.pBoxInput1);
            this.panelGCL.Controls.Add(this.pBoxSLight4);
            this.panelGCL.Controls.Add(this.labInputS2);
            this.panelGCL.Controls.Add(this.pBoxNot3);
            this.panelGCL.Controls.Add(this.pBoxNot2);
            this.panelGCL.Controls.Add(this.pBoxNot1);
            this.panelGCL.Controls.Add(this.pBoxSLight1);
            this.panelGCL.Controls.Add(this.pBoxSLight2);
            this.panelGCL.Controls.Add(this.pBoxSLight3);
            this.panelGCL.Controls.Add(this.labInputS1);
            this.panelGCL.Controls.Add(this.labInputS3);
            this.panelGCL.Controls.Add(this.labInput1);
            this.panelGCL.Controls.Add(this.labInput2);
            this.panelGCL.Controls.Add(this.labInput3);
            this.panelGCL.Controls.Add(this.pBoxBaseGCLDisable);
            this.panelGCL.Location = new System.Drawing.Point(4, 57);
            this.panelGCL.Name = "panelGCL";
            this.panelGCL.Size = new System.Drawing.Size(599, 219);
            this.panelGCL.TabIndex = 1;
            this.panelGCL.Paint += new System.Windows.Forms.PaintEventHandler(this.panelGCL_Paint);
            // 
            // labOutputQuestion3
            // 
            this.labOutputQuestion3.AutoSize = true;
            this.labOutputQuestion3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labOutputQuestion3.ForeColor = System.Drawing.Color.Red;
            this.labOutputQuestion3.Location = new System.Drawing.Point(579, 155);
            this.labOutputQuestion3.Name = "labOutputQuestion3";
            this.labOutputQuestion3.Size = new System.Drawing.Size(14, 15);
            this.labOutputQuestion3.TabIndex = 11;
            this.labOutputQuestion3.Text = "?";
            this.labOutputQuestion3.Visible = false;
            // 
            // labOutputQuestion2
            // 
            this.labOutputQuestion2.AutoSize = true;
            this.labOutputQuestion2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labOutputQuestion2.ForeColor = System.Drawing.Color.Red;
            this.labOutputQuestion2.Location = new System.Drawing.Point(579, 99);
            this.labOutputQuestion2.Name = "labOutputQuestion2";
            this.labOutputQuestion2.Size = new System.Drawing.Size(14, 15);
            this.labOutputQuestion2.TabIndex = 10;
            this.labOutputQuestion2.Text = "?";
            this.labOutputQuestion2.Visible = false;
            // 
            // labOutputQuestion1
            // 
            this.labOutputQuestion1.AutoSize = true;
            this.labOutputQuestion1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labOutputQuestion1.ForeColor = System.Drawing.Color.Red;
            this.labOutputQuestion1.Location = new System.Drawing.Point(579, 43);
            this.labOutputQuestion1.Name = "labOutputQuestion1";
            this.labOutputQuestion1.Size = new System.Drawing.Size(14, 15);
            this.labOutputQuestion1.TabIndex = 9;
            this.labOutputQuestion1.Text = "?";
            this.labOutputQuestion1.Visible = false;
            // 
            // labInputQuestion3
            // 
            this.labInputQuestion3.AutoSize = true;
            this.labInputQuestion3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labInputQuestion3.ForeColor = System.Drawing.Color.Red;
            this.labInputQuestion3.Location = new System.Drawing.Point(3, 155);
            this.labInputQuestion3.Name = "labInputQuestion3";
            this.labInputQuestion3.Size = new System.Drawing.Size(14, 15);
            this.labInputQuestion3.TabIndex = 8;
            this.labInputQuestion3.Text = "?";
            this.labInputQuestion3.Visible = false;
            // 
            // labInputQuestion2
            // 
            this.labInputQuestion2.AutoSize = true;
            this.labInputQuestion2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labInputQuestion2.ForeColor = System.Drawing.Color.Red;
            this.labInputQuestion2.Location = new System.Drawing.Point(3, 98);
            this.labInputQuestion2.Name = "labInputQuestion2";
            this.labInputQuestion2.Size = new System.Drawing.Size(14, 15);
            this.labInputQuestion2.TabIndex = 7;
            this.labInputQuestion2.Text = "?";
            this.labInputQuestion2.Visible = false;
            // 
            // labInputQuestion1
            // 
            this.labInputQuestion1.AutoSize = true;
            this.labInputQuestion1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labInputQuestion1.ForeColor = System.Drawing.Color.Red;
            this.labInputQuestion1.Location = new System.Drawing.Point(3, 43);
            this.labInputQuestion1.Name = "labInputQuestion1";
            this.labInputQuestion1.Size = new System.Drawing.Size(14, 15);
            this.labInputQuestion1.TabIndex = 6;
            this.labInputQuestion1.Text = "?";
            this.labInputQuestion1.Visible = false;
            // 
            // labConditionTime
            // 
            this.labConditionTime.Location = new System.Drawing.Point(330, 171);
            this.labConditionTime.Name = "labConditionTime";
            this.labConditionTime.Size = new System.Drawing.Size(101, 20);
            this.labConditionTime.TabIndex = 5;
            this.labConditionTime.Text = "Condition Time";
            this.labConditionTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labCondition
            // 
            this.labCondition.Location = new System.Drawing.Point(330, 145);
            this.labCondition.Name = "labCondition";
            this.labCondition.Size = new System.Drawing.Size(101, 20);
            this.labCondition.TabIndex = 5;
            this.labCondition.Text = "Condition";
            this.labCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labLogic
            // 
            this.labLogic.Location = new System.Drawing.Point(209, 145);
            this.labLogic.Name = "labLogic";
            this.labLogic.Size = new System.Drawing.Size(84, 20);
            this.labLogic.TabIndex = 5;
            this.labLogic.Text = "AND";
            this.labLogic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labOutputIP3
            // 
            this.labOutputIP3.BackColor = System.Drawing.Color.Silver;
            this.labOutputIP3.ForeColor = System.Drawing.Color.ForestGreen;
            this.labOutputIP3.Location = new System.Drawing.Point(481, 132);
            this.labOutputIP3.Name = "labOutputIP3";
            this.labOutputIP3.Size = new System.Drawing.Size(107, 17);
            this.labOutputIP3.TabIndex = 2;
            this.labOutputIP3.Text = "Local";
            this.labOutputIP3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labOutputIP2
            // 
            this.labOutputIP2.BackColor = System.Drawing.Color.Silver;
            this.labOutputIP2.ForeColor = System.Drawing.Color.ForestGreen;
            this.labOutputIP2.Location = new System.Drawing.Point(481, 75);
            this.labOutputIP2.Name = "labOutputIP2";
            this.labOutputIP2.Size = new System.Drawing.Size(107, 17);
            this.labOutputIP2.TabIndex = 2;
            this.labOutputIP2.Text = "Local";
            this.labOutputIP2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labOutputIP1
            // 
            this.labOutputIP1.BackColor = System.Drawing.Color.Silver;
            this.labOutputIP1.ForeColor = System.Drawing.Color.ForestGreen;
            this.labOutputIP1.Location = new System.Drawing.Point(481, 18);
            this.labOutputIP1.Name = "labOutputIP1";
            this.labOutputIP1.Size = new System.Drawing.Size(107, 17);
            this.labOutputIP1.TabIndex = 2;
            this.labOutputIP1.Text = "Local";
            this.labOutputIP1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBoxSLight5
            // 
            this.pBoxSLight5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight5.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight5.Image")));
            this.pBoxSLight5.Location = new System.Drawing.Point(480, 43);
            this.pBoxSLight5.Name = "pBoxSLight5";
            this.pBoxSLight5.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight5.TabIndex = 1;
            this.pBoxSLight5.TabStop = false;
            // 
            // pBoxSLight6
            // 
            this.pBoxSLight6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight6.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight6.Image")));
            this.pBoxSLight6.Location = new System.Drawing.Point(480, 99);
            this.pBoxSLight6.Name = "pBoxSLight6";
            this.pBoxSLight6.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight6.TabIndex = 1;
            this.pBoxSLight6.TabStop = false;
            // 
            // pBoxSLight7
            // 
            this.pBoxSLight7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight7.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight7.Image")));
            this.pBoxSLight7.Location = new System.Drawing.Point(480, 157);
            this.pBoxSLight7.Name = "pBoxSLight7";
            this.pBoxSLight7.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight7.TabIndex = 1;
            this.pBoxSLight7.TabStop = false;
            // 
            // pBoxOutput3
            // 
            this.pBoxOutput3.BackColor = System.Drawing.Color.Silver;
            this.pBoxOutput3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pBoxOutput3.ImageIndex = 10;
            this.pBoxOutput3.ImageList = this.imageListIO;
            this.pBoxOutput3.Location = new System.Drawing.Point(490, 149);
            this.pBoxOutput3.Name = "pBoxOutput3";
            this.pBoxOutput3.Size = new System.Drawing.Size(89, 30);
            this.pBoxOutput3.TabIndex = 2;
            this.pBoxOutput3.Text = "AO3";
            this.pBoxOutput3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pBoxOutput3.Click += new System.EventHandler(this.pBoxOutput3_Click);
            this.pBoxOutput3.MouseEnter += new System.EventHandler(this.pBoxOutput_MouseEnter);
            this.pBoxOutput3.MouseLeave += new System.EventHandler(this.pBoxOutput_MouseLeave);
            // 
            // imageListIO
            // 
            this.imageListIO.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIO.ImageStream")));
            this.imageListIO.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIO.Images.SetKeyName(0, "");
            this.imageListIO.Images.SetKeyName(1, "");
            this.imageListIO.Images.SetKeyName(2, "");
            this.imageListIO.Images.SetKeyName(3, "");
            this.imageListIO.Images.SetKeyName(4, "");
            this.imageListIO.Images.SetKeyName(5, "");
            this.imageListIO.Images.SetKeyName(6, "");
            this.imageListIO.Images.SetKeyName(7, "");
            this.imageListIO.Images.SetKeyName(8, "");
            this.imageListIO.Images.SetKeyName(9, "");
            this.imageListIO.Images.SetKeyName(10, "");
            this.imageListIO.Images.SetKeyName(11, "");
            this.imageListIO.Images.SetKeyName(12, "");
            this.imageListIO.Images.SetKeyName(13, "");
            this.imageListIO.Images.SetKeyName(14, "");
            this.imageListIO.Images.SetKeyName(15, "");
            // 
            // pBoxOutput2
            // 
            this.pBoxOutput2.BackColor = System.Drawing.Color.Silver;
            this.pBoxOutput2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pBoxOutput2.ImageIndex = 4;
            this.pBoxOutput2.ImageList = this.imageListIO;
            this.pBoxOutput2.Location = new System.Drawing.Point(490, 92);
            this.pBoxOutput2.Name = "pBoxOutput2";
            this.pBoxOutput2.Size = new System.Drawing.Size(89, 30);
            this.pBoxOutput2.TabIndex = 2;
            this.pBoxOutput2.Text = "AO2";
            this.pBoxOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pBoxOutput2.Click += new System.EventHandler(this.pBoxOutput2_Click);
            this.pBoxOutput2.MouseEnter += new System.EventHandler(this.pBoxOutput_MouseEnter);
            this.pBoxOutput2.MouseLeave += new System.EventHandler(this.pBoxOutput_MouseLeave);
            // 
            // pBoxOutput1
            // 
            this.pBoxOutput1.BackColor = System.Drawing.Color.Silver;
            this.pBoxOutput1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pBoxOutput1.ImageIndex = 2;
            this.pBoxOutput1.ImageList = this.imageListIO;
            this.pBoxOutput1.Location = new System.Drawing.Point(490, 37);
            this.pBoxOutput1.Name = "pBoxOutput1";
            this.pBoxOutput1.Size = new System.Drawing.Size(89, 30);
            this.pBoxOutput1.TabIndex = 2;
            this.pBoxOutput1.Text = "AO1";
            this.pBoxOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pBoxOutput1.Click += new System.EventHandler(this.pBoxOutput1_Click);
            this.pBoxOutput1.MouseEnter += new System.EventHandler(this.pBoxOutput_MouseEnter);
            this.pBoxOutput1.MouseLeave += new System.EventHandler(this.pBoxOutput_MouseLeave);
            // 
            // pBoxInput3
            // 
            this.pBoxInput3.BackColor = System.Drawing.Color.Silver;
            this.pBoxInput3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pBoxInput3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pBoxInput3.ImageIndex = 3;
            this.pBoxInput3.ImageList = this.imageListIO;
            this.pBoxInput3.Location = new System.Drawing.Point(20, 149);
            this.pBoxInput3.Name = "pBoxInput3";
            this.pBoxInput3.Size = new System.Drawing.Size(89, 30);
            this.pBoxInput3.TabIndex = 2;
            this.pBoxInput3.Text = "AI3";
            this.pBoxInput3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pBoxInput3.Click += new System.EventHandler(this.pBoxInput3_Click);
            this.pBoxInput3.DoubleClick += new System.EventHandler(this.pBoxInput3_DoubleClick);
            this.pBoxInput3.MouseEnter += new System.EventHandler(this.pBoxInput_MouseEnter);
            this.pBoxInput3.MouseLeave += new System.EventHandler(this.pBoxInput_MouseLeave);
            // 
            // pBoxInput2
            // 
            this.pBoxInput2.BackColor = System.Drawing.Color.Silver;
            this.pBoxInput2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pBoxInput2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pBoxInput2.ImageIndex = 1;
            this.pBoxInput2.ImageList = this.imageListIO;
            this.pBoxInput2.Location = new System.Drawing.Point(20, 92);
            this.pBoxInput2.Name = "pBoxInput2";
            this.pBoxInput2.Size = new System.Drawing.Size(89, 30);
            this.pBoxInput2.TabIndex = 2;
            this.pBoxInput2.Text = "AI2";
            this.pBoxInput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pBoxInput2.Click += new System.EventHandler(this.pBoxInput2_Click);
            this.pBoxInput2.DoubleClick += new System.EventHandler(this.pBoxInput2_DoubleClick);
            this.pBoxInput2.MouseEnter += new System.EventHandler(this.pBoxInput_MouseEnter);
            this.pBoxInput2.MouseLeave += new System.EventHandler(this.pBoxInput_MouseLeave);
            // 
            // pBoxInput1
            // 
            this.pBoxInput1.BackColor = System.Drawing.Color.Silver;
            this.pBoxInput1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pBoxInput1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pBoxInput1.ImageIndex = 0;
            this.pBoxInput1.ImageList = this.imageListIO;
            this.pBoxInput1.Location = new System.Drawing.Point(20, 37);
            this.pBoxInput1.Name = "pBoxInput1";
            this.pBoxInput1.Size = new System.Drawing.Size(89, 30);
            this.pBoxInput1.TabIndex = 2;
            this.pBoxInput1.Text = "AI1";
            this.pBoxInput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pBoxInput1.Click += new System.EventHandler(this.pBoxInput1_Click);
            this.pBoxInput1.DoubleClick += new System.EventHandler(this.pBoxInput1_DoubleClick);
            this.pBoxInput1.MouseEnter += new System.EventHandler(this.pBoxInput_MouseEnter);
            this.pBoxInput1.MouseLeave += new System.EventHandler(this.pBoxInput_MouseLeave);
            // 
            // pBoxSLight4
            // 
            this.pBoxSLight4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight4.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight4.Image")));
            this.pBoxSLight4.Location = new System.Drawing.Point(318, 99);
            this.pBoxSLight4.Name = "pBoxSLight4";
            this.pBoxSLight4.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight4.TabIndex = 1;
            this.pBoxSLight4.TabStop = false;
            // 
            // labInputS2
            // 
            this.labInputS2.BackColor = System.Drawing.Color.Silver;
            this.labInputS2.ForeColor = System.Drawing.Color.ForestGreen;
            this.labInputS2.Location = new System.Drawing.Point(95, 75);
            this.labInputS2.Name = "labInputS2";
            this.labInputS2.Size = new System.Drawing.Size(71, 17);
            this.labInputS2.TabIndex = 2;
            this.labInputS2.Text = "Scaling2";
            this.labInputS2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBoxNot3
            // 
            this.pBoxNot3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxNot3.Image")));
            this.pBoxNot3.Location = new System.Drawing.Point(193, 117);
            this.pBoxNot3.Name = "pBoxNot3";
            this.pBoxNot3.Size = new System.Drawing.Size(10, 10);
            this.pBoxNot3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxNot3.TabIndex = 1;
            this.pBoxNot3.TabStop = false;
            this.pBoxNot3.Visible = false;
            // 
            // pBoxNot2
            // 
            this.pBoxNot2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxNot2.Image")));
            this.pBoxNot2.Location = new System.Drawing.Point(193, 101);
            this.pBoxNot2.Name = "pBoxNot2";
            this.pBoxNot2.Size = new System.Drawing.Size(10, 10);
            this.pBoxNot2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxNot2.TabIndex = 1;
            this.pBoxNot2.TabStop = false;
            this.pBoxNot2.Visible = false;
            // 
            // pBoxNot1
            // 
            this.pBoxNot1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxNot1.Image")));
            this.pBoxNot1.Location = new System.Drawing.Point(193, 85);
            this.pBoxNot1.Name = "pBoxNot1";
            this.pBoxNot1.Size = new System.Drawing.Size(10, 10);
            this.pBoxNot1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxNot1.TabIndex = 1;
            this.pBoxNot1.TabStop = false;
            this.pBoxNot1.Visible = false;
            // 
            // pBoxSLight1
            // 
            this.pBoxSLight1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight1.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight1.Image")));
            this.pBoxSLight1.Location = new System.Drawing.Point(175, 43);
            this.pBoxSLight1.Name = "pBoxSLight1";
            this.pBoxSLight1.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight1.TabIndex = 1;
            this.pBoxSLight1.TabStop = false;
            // 
            // pBoxSLight2
            // 
            this.pBoxSLight2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight2.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight2.Image")));
            this.pBoxSLight2.Location = new System.Drawing.Point(175, 99);
            this.pBoxSLight2.Name = "pBoxSLight2";
            this.pBoxSLight2.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight2.TabIndex = 1;
            this.pBoxSLight2.TabStop = false;
            // 
            // pBoxSLight3
            // 
            this.pBoxSLight3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxSLight3.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSLight3.Image")));
            this.pBoxSLight3.Location = new System.Drawing.Point(175, 157);
            this.pBoxSLight3.Name = "pBoxSLight3";
            this.pBoxSLight3.Size = new System.Drawing.Size(10, 10);
            this.pBoxSLight3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBoxSLight3.TabIndex = 1;
            this.pBoxSLight3.TabStop = false;
            // 
            // labInputS1
            // 
            this.labInputS1.BackColor = System.Drawing.Color.Silver;
            this.labInputS1.ForeColor = System.Drawing.Color.ForestGreen;
            this.labInputS1.Location = new System.Drawing.Point(95, 18);
            this.labInputS1.Name = "labInputS1";
            this.labInputS1.Size = new System.Drawing.Size(71, 17);
            this.labInputS1.TabIndex = 2;
            this.labInputS1.Text = "Scaling1";
            this.labInputS1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labInputS3
            // 
            this.labInputS3.BackColor = System.Drawing.Color.Silver;
            this.labInputS3.ForeColor = System.Drawing.Color.ForestGreen;
            this.labInputS3.Location = new System.Drawing.Point(95, 132);
            this.labInputS3.Name = "labInputS3";
            this.labInputS3.Size = new System.Drawing.Size(71, 17);
            this.labInputS3.TabIndex = 2;
            this.labInputS3.Text = "Scaling3";
            this.labInputS3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labInput1
            // 
            this.labInput1.BackColor = System.Drawing.Color.Silver;
            this.labInput1.ForeColor = System.Drawing.Color.Brown;
            this.labInput1.Location = new System.Drawing.Point(7, 18);
            this.labInput1.Name = "labInput1";
            this.labInput1.Size = new System.Drawing.Size(71, 17);
            this.labInput1.TabIndex = 2;
            this.labInput1.Text = "Input1";
            this.labInput1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labInput2
            // 
            this.labInput2.BackColor = System.Drawing.Color.Silver;
            this.labInput2.ForeColor = System.Drawing.Color.Brown;
            this.labInput2.Location = new System.Drawing.Point(7, 75);
            this.labInput2.Name = "labInput2";
            this.labInput2.Size = new System.Drawing.Size(71, 17);
            this.labInput2.TabIndex = 2;
            this.labInput2.Text = "Input2";
            this.labInput2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labInput3
            // 
            this.labInput3.BackColor = System.Drawing.Color.Silver;
            this.labInput3.ForeColor = System.Drawing.Color.Brown;
            this.labInput3.Location = new System.Drawing.Point(7, 132);
            this.labInput3.Name = "labInput3";
            this.labInput3.Size = new System.Drawing.Size(71, 17);
            this.labInput3.TabIndex = 2;
            this.labInput3.Text = "Input3";
            this.labInput3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBoxBaseGCLDisable
            // 
            this.pBoxBaseGCLDisable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBoxBaseGCLDisable.Image = ((System.Drawing.Image)(resources.GetObject("pBoxBaseGCLDisable.Image")));
            this.pBoxBaseGCLDisable.Location = new System.Drawing.Point(0, 0);
            this.pBoxBaseGCLDisable.Name = "pBoxBaseGCLDisable";
            this.pBoxBaseGCLDisable.Size = new System.Drawing.Size(595, 215);
            this.pBoxBaseGCLDisable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBoxBaseGCLDisable.TabIndex = 4;
            this.pBoxBaseGCLDisable.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 600;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imgList_Logic
            // 
            this.imgList_Logic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_Logic.ImageStream")));
            this.imgList_Logic.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList_Logic.Images.SetKeyName(0, "");
            this.imgList_Logic.Images.SetKeyName(1, "");
            this.imgList_Logic.Images.SetKeyName(2, "");
            this.imgList_Logic.Images.SetKeyName(3, "");
            this.imgList_Logic.Images.SetKeyName(4, "");
            this.imgList_Logic.Images.SetKeyName(5, "");
            this.imgList_Logic.Images.SetKeyName(6, "");
            this.imgList_Logic.Images.SetKeyName(7, "");
            // 
            // imgList_Condition
            // 
            this.imgList_Condition.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_Condition.ImageStream")));
            this.imgList_Condition.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList_Condition.Images.SetKeyName(0, "");
            this.imgList_Condition.Images.SetKeyName(1, "");
            this.imgList_Condition.Images.SetKeyName(2, "");
            this.imgList_Condition.Images.SetKeyName(3, "");
            this.imgList_Condition.Images.SetKeyName(4, "");
            this.imgList_Condition.Images.SetKeyName(5, "");
            // 
            // imgList_Rule
            // 
            this.imgList_Rule.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_Rule.ImageStream")));
            this.imgList_Rule.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList_Rule.Images.SetKeyName(0, "");
            this.imgList_Rule.Images.SetKeyName(1, "");
            this.imgList_Rule.Images.SetKeyName(2, "");
            this.imgList_Rule.Images.SetKeyName(3, "");
            this.imgList_Rule.Images.SetKeyName(4, "");
            // 
            // ctxMenuSingle
            // 
            this.ctxMenuSingle.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mItem_ClearSetting});
            // 
            // mItem_ClearSetting
            // 
            this.mItem_ClearSetting.Index = 0;
            this.mItem_ClearSetting.Text = "Clear All Setting";
            // 
            // FormAdam5000TCP_GCL
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(611, 486);
            this.Controls.Add(this.panelSingle);
            this.Controls.Add(this.panelRule);
            this.Controls.Add(this.panelUp);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdam5000TCP_GCL";
            this.Text = "Graphic Condition Logic (GCL)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.FormGCL_Closed);
            this.Load += new System.EventHandler(this.FormAdam5000TCP_GCL_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRule16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TimeUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxLogic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCondition)).EndInit();
            this.panelUp.ResumeLayout(false);
            this.tbPanelRuleSwitch.ResumeLayout(false);
            this.tbPanelRuleSwitch.PerformLayout();
            this.panelTool.ResumeLayout(false);
            this.panelTool.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Status)).EndInit();
            this.panelRule.ResumeLayout(false);
            this.panelRule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR16L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR16L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR16L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR15L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR15L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR15L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR14L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR14L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR14L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR13L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR13L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR13L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR12L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR12L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR12L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR11L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR11L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR11L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR10L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR10L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR10L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR9L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR9L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR9L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR8L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR8L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR8L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR7L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR7L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR7L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR6L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR6L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR6L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR5L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR5L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR5L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR4L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR4L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR4L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR3L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR3L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR3L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR2L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR2L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR2L3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR1L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR1L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxR1L3)).EndInit();
            this.panelSingle.ResumeLayout(false);
            this.gbxRuleSetting.ResumeLayout(false);
            this.panelRulerSetting.ResumeLayout(false);
            this.panelGCL.ResumeLayout(false);
            this.panelGCL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNot3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNot2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxNot1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSLight3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBaseGCLDisable)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
