/*
 * Builds an MQTT advanced-settings control with two tabs. The Publish tab holds will, connect and
 * topic text plus per-channel DI, DO, AI and AO grids. The Subscribe tab holds control and type
 * topics for DO, AI and AO channels. The host first calls SetChannelAmoung to create the publish
 * rows and hide empty sections, then fills cells and boxes through the Set and Init methods, which
 * address grid rows by channel index and ignore indexes past the last row. When the user clicks an
 * Apply button, its handler reads every box and cell, turns null cells into empty strings, packs
 * the values into MqttAdvPubParam or MqttAdvSubParam, and raises the matching event; the Verify
 * methods check topics against Azure IoT Hub paths only when the host calls them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Advantech.Graph;
using Advantech.Protocol;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Settings panel with a Publish tab and a Subscribe tab. Values are pushed in through the Set
    /// and Init methods, and the user's edits are handed back only through the two Apply events.
    /// </summary>
    public class SettinqMqttAdvanced : UserControl
    {
        #region DataMember
        /// <summary>
        /// Handler shape for ApplyAdvPubSettingsClick. The struct arrives by value and its arrays
        /// are built new on each click, so a handler that edits them does not change any grid cell.
        /// </summary>
        public delegate void EventHandler_ApplyAdvPubSettingsClick(MqttAdvPubParam param);
        /// <summary>
        /// Handler shape for ApplyAdvSubSettingsClick, taking a MqttAdvSubParam built new on each
        /// click.
        /// </summary>
        public delegate void EventHandler_ApplyAdvSubSettingsClick(MqttAdvSubParam param);


        /// <summary>
        /// Raised from the Publish tab's Apply button with a freshly built MqttAdvPubParam.
        /// </summary>
        public event EventHandler_ApplyAdvPubSettingsClick ApplyAdvPubSettingsClick;
        /// <summary>
        /// Raised from the Subscribe tab's Apply button with a freshly built MqttAdvSubParam.
        /// </summary>
        public event EventHandler_ApplyAdvSubSettingsClick ApplyAdvSubSettingsClick;

        /// <summary>
        /// Per-channel arrays are indexed by grid row, so element i belongs to channel CHi.
        /// </summary>
        public struct MqttAdvPubParam
        {
            /// <summary>
            /// Copied from the publish Enable check box. Apply fills every other field whether this
            /// is true or false.
            /// </summary>
            public bool UserPublishEnable;
            /// <summary>
            /// Will topic from txtMqttUserWillName. VerifyAzurePublishTopicNameFormat checks it
            /// first, before the publish topic.
            /// </summary>
            public string UserWillName;
            public string UserWillMsg;
            public string UserConnectMsg;
            /// <summary>
            /// Publish topic from txtMqttUserPubTopName. It is the second topic checked by
            /// VerifyAzurePublishTopicNameFormat.
            /// </summary>
            public string UserPubTopName;

            /// <summary>
            /// DI Message and Status come from grid columns 1 and 2. Message has one entry per DI
            /// row, while Status stays zero-length until SetMqttDiPublishStatus has shown the
            /// diStatus column.
            /// </summary>
            public string[] DiPublishMsg;
            public string[] DiPublishStatus;
            public string[] DoPublishMsg;
            public string[] DoPublishStatus;
            /// <summary>
            /// The AI and AO type messages are single strings from their Publish-tab text boxes.
            /// Apply copies them even when the matching grid has no rows.
            /// </summary>
            public string UserAiTypeCodeMsg;
            public string UserAoTypeCodeMsg;

            public string[] AiPublishMsg;
            public string[] AiPublishStatus;
            /// <summary>
            /// Column 3 of the AI grid. Unlike AiPublishStatus, it is filled whenever the grid has
            /// rows.
            /// </summary>
            public string[] AiPublishTopicTypeCode;

            public string[] AoPublishMsg;
            public string[] AoPublishStatus;
            /// <summary>
            /// Column 3 of the AO grid, filled on the same rule as AiPublishTopicTypeCode.
            /// </summary>
            public string[] AoPublishTopicTypeCode;
            /// <summary>
            /// Structs here cannot declare a parameterless constructor, so this one takes a bool
            /// whose value is ignored. It sets every string to "" and every array to zero length
            /// rather than null. Both Apply handlers rely on this: a grid with no rows leaves its
            /// array at length zero.
            /// </summary>
            public MqttAdvPubParam(bool reserved)
            {
                UserPublishEnable = false;
                UserWillName = "";
                UserWillMsg = "";
                UserConnectMsg = "";
                UserPubTopName = "";
                UserAiTypeCodeMsg = "";
                UserAoTypeCodeMsg = "";
                // Each zero-length array is a real instance, so a caller reading Length gets 0
                // rather than a NullReferenceException.
                DiPublishMsg = new string[0] { };
                DoPublishMsg = new string[0] { };
                DiPublishStatus = new string[0] { };
                DoPublishStatus = new string[0] { };
                AiPublishMsg = new string[0] { };
                AiPublishStatus = new string[0] { };
                AiPublishTopicTypeCode = new string[0] { };
                AoPublishMsg = new string[0] { };
                AoPublishStatus = new string[0] { };
                AoPublishTopicTypeCode = new string[0] { };
            }
        }

        /// <summary>
        /// SubscribeAoTopic and SubscribeAoTypeCode are built from the same AO grid rows and share
        /// one index per channel.
        /// </summary>
        public struct MqttAdvSubParam
        {
            public bool UserSubscribeEnable;
            /// <summary>
            /// Text of txtsubMsgAITypeCode on the Subscribe tab. It is separate from
            /// UserAiTypeCodeMsg, which comes from the Publish tab.
            /// </summary>
            public string SubMsgAITypeCode;
            public string SubMsgAoTypeCode;
            /// <summary>
            /// Column 2 (Type Topic) of the AO subscribe grid.
            /// </summary>
            public string[] SubscribeAoTypeCode;
            /// <summary>
            /// Column 1 (Control Topic) of the same AO subscribe grid.
            /// </summary>
            public string[] SubscribeAoTopic;
            /// <summary>
            /// Column 1 of the AI subscribe grid, one entry per row. That column's header reads
            /// Type Topic.
            /// </summary>
            public string[] SubscribeAiTypeCode;
            /// <summary>
            /// Column 1 of the DO subscribe grid, one entry per row.
            /// </summary>
            public string[] SubscribeDoTopic;
            /// <summary>
            /// DoMessageControl and AoMessageControl hold the text of the DO and AO control-message
            /// boxes, sent as typed.
            /// </summary>
            public string DoMessageControl;
            public string AoMessageControl;
            /// <summary>
            /// The bool is ignored. It is needed only so the fields start as "" and zero-length
            /// arrays rather than null.
            /// </summary>
            public MqttAdvSubParam(bool reserved)
            {
                UserSubscribeEnable = false;
                SubMsgAITypeCode = "";
                SubMsgAoTypeCode = "";
                DoMessageControl = "";
                AoMessageControl = "";
                SubscribeAoTypeCode = new string[0] { };
                SubscribeAoTopic = new string[0] { };
                SubscribeAiTypeCode = new string[0] { };
                SubscribeDoTopic = new string[0] { };
            }
        }

        private System.ComponentModel.IContainer components;
        private TabControl tabControlMQTTadv;
        private TabPage tabadvPublish;
        private Label label85;
        private FlowLayoutPanel flowLayoutPanel3;
        private Panel panelMqttUserDi;
        /// <summary>
        /// DI publish grid. As with the DO, AI and AO publish grids, its rows come only from
        /// SetChannelAmoung, and the designer stops users from adding or deleting rows.
        /// </summary>
        private DataGridView dgvMqttDi;
        private DataGridViewTextBoxColumn Ch;
        private DataGridViewTextBoxColumn diMessage;
        private DataGridViewTextBoxColumn diStatus;
        private Label lblMqttAdvDoMsg;
        private Panel panelMqttUserAi;
        private Label lblMqttAdvAiMsg;
        private Panel panel1;
        private Label lblPublishOverwriteAiTypeCodeDesc;
        private TextBox txtMqttUserAITypeCodeMsg;
        private Label label90;
        private DataGridView dgvMqttAi;
        private TextBox txtMqttUserPubTopName;
        private CheckBox cbxMqttUserPublish;
        private TextBox txtMqttUserConnectMsg;
        private Label label86;
        private TextBox txtMqttUserWillMsg;
        private Label label87;
        private TextBox txtMqttUserWillName;
        private Label label88;
        private Button btnApplyMqttAdvSetting;
        private Label label89;
        private TabPage tabAdvSubscribe;
        private FlowLayoutPanel flowLayoutPanel4;
        private Panel SubDOPanel;
        /// <summary>
        /// DO subscribe grid, filled only by initMqttAdvDoSubscribe. Column 0 is the read-only CH
        /// label and column 1 is the topic.
        /// </summary>
        private DataGridView dgvMqttSubScribeDoTopic;
        private Label label96;
        private Panel SubAIPanel;
        private Panel SubAITypeCodePanel;
        private Label lblSubscribeOverwriteAiTypeDesc;
        private Label label95;
        private TextBox txtsubMsgAITypeCode;
        /// <summary>
        /// AI subscribe grid, filled only by InitMqttAdvAiSubscribe. It has the same two-column
        /// layout as the DO subscribe grid.
        /// </summary>
        private DataGridView dgvMqttSubScribeAiTypeCode;
        private Label label92;
        private CheckBox cbxMqttUserSubscribe;
        private Label label94;
        private TextBox txtsubDoMessageCtrl;
        private Label lblSubMessageControl;
        private Button btnApplySubscribeAdvSetting;
        private Label lblPublishConnectMsgDesc;
        private Label lblPublishWillMsgDesc;
        private Label lblPublishTopicNameDesc;
        private Label lblPublishOverwriteWillTopicDesc;
        private Label lblSubscribeOverwriteMsgCtrlDesc;
        private Label lblSubScribeDoChTopicDesc;
        private Label lblSubScribeOverwriteAiChDesc;
        private Label lblPublishOverwriteDiChDesc;
        private Label lblPublishOverwriteAiChDesc;
        private Panel SubDoMsgCtrlPanel;
        private DataGridViewTextBoxColumn subTopicDO;
        private DataGridViewTextBoxColumn subTopic;
        private DataGridViewTextBoxColumn AiChannel;
        private DataGridViewTextBoxColumn TypeCode;
        private Panel panelMqttUserDo;
        private Label lblPublishOverwriteDoChDesc;
        private DataGridView dgvMqttDo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn doMessage2;
        private DataGridViewTextBoxColumn doStatus;
        private Label label91;
        private Panel panelMqttUserAo;
        private Label lblPublishOverwriteAoChDesc;
        private Label lblMqttAdvAoMsg;
        private Panel panel3;
        private Label lblPublishOverwriteAoTypeCodeDesc;
        private TextBox txtMqttUserAoTypeCodeMsg;
        private Label label4;
        private DataGridView dgvMqttAo;
        private Panel SubAoMsgCtrlPanel;
        private TextBox txtsubAoMessageCtrl;
        private Label lblSubAoScribeOverwriteMsgCtrlDesc;
        private Label lblSubAoMessageControl;
        private Panel SubAoPanel;
        private Label lblSubScribeOverwriteAoChDesc;
        private Panel panel4;
        private Label lblSubscribeOverwriteAoTypeDesc;
        private Label label3;
        private TextBox txtsubMsgAoTypeCode;
        /// <summary>
        /// AO subscribe grid. Column 0 is the label, column 1 the Control Topic and column 2 the
        /// Type Topic. Apply depends on this order.
        /// </summary>
        private DataGridView dgvMqttSubScribeAoTypeCode;
        private Label label5;
        /// <summary>
        /// These four flags start as NotVerified. The control only stores them for the host through
        /// the Set/Is pairs and never reads them itself.
        /// </summary>
        private MqttFieldSupported m_isMqttDiPublishStatusSupported = MqttFieldSupported.NotVerified;
        private MqttFieldSupported m_isMqttDoPublishStatusSupported = MqttFieldSupported.NotVerified;
        private MqttFieldSupported m_isMqttAiPublishStatusSupported = MqttFieldSupported.NotVerified;
        private MqttFieldSupported m_isMqttAoPublishStatusSupported = MqttFieldSupported.NotVerified;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn aiMessage;
        /// <summary>
        /// Its Name "aiStatus" is the key used by Columns["aiStatus"]. The field name plays no part
        /// in that lookup.
        /// </summary>
        private DataGridViewTextBoxColumn aiStatus;
        private DataGridViewTextBoxColumn aiTypeTopic;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn aoMessage;
        /// <summary>
        /// Its Name "aoStatus" is the key for Columns["aoStatus"] in the AO setters and in Apply.
        /// </summary>
        private DataGridViewTextBoxColumn aoStatus;
        private DataGridViewTextBoxColumn aoTypeTopic;
        private DataGridViewTextBoxColumn AoChannel;
        private DataGridViewTextBoxColumn AoTopic;
        private DataGridViewTextBoxColumn AoTypeCode;
        #endregion

        /// <summary>
        /// Grids start with no rows, so every per-channel setter does nothing until
        /// SetChannelAmoung has run.
        /// </summary>
        public SettinqMqttAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set chanel amount
        /// </summary>
        public void SetChannelAmoung(int aiAmoung, int aoAmoung, int diAmoung, int doAmoung)
        {
            // InitMqttAdvDataGridView appends rows without clearing, so a second call to this
            // method adds another set of CH rows after the first. A status setter called before
            // this method gets its column hidden again here.
            if ((aiAmoung) > 0)
            {
                // Status columns start hidden. Each SetMqtt*PublishStatus call shows its column
                // again, which also decides whether Apply sends Status values.
                InitMqttAdvDataGridView(aiAmoung, dgvMqttAi);
                dgvMqttAi.Columns["aiStatus"].Visible = false;
            }
            else
            {
                // With the panel hidden the grid has no rows, so every Set call for this kind is
                // ignored and Apply sends zero-length arrays.
                panelMqttUserAi.Visible = false;
            }
            if ((aoAmoung) > 0)
            {
                InitMqttAdvDataGridView(aoAmoung, dgvMqttAo);
                dgvMqttAo.Columns["aoStatus"].Visible = false;
            }
            else
            {
                panelMqttUserAo.Visible = false;
            }
            if ((doAmoung) > 0)
            {
                InitMqttAdvDataGridView(doAmoung, dgvMqttDo);
                dgvMqttDo.Columns["doStatus"].Visible = false;
            }
            else
            {
                panelMqttUserDo.Visible = false;
            }
            if ((diAmoung) > 0)
            {
                InitMqttAdvDataGridView(diAmoung, dgvMqttDi);
                dgvMqttDi.Columns["diStatus"].Visible = false;
            }
            else
            {
                panelMqttUserDi.Visible = false;
            }

            // Subscribe sections are only hidden here; their grids are filled by the
            // Init...Subscribe methods. There is no DI subscribe section, so diAmoung is not used
            // below.
            if (aiAmoung == 0)
            {
                // The grid inside stays usable. A later InitMqttAdvAiSubscribe still adds rows,
                // and the subscribe Apply still reads them while the panel is hidden.
                SubAIPanel.Visible = false;
            }
            if (aoAmoung == 0)
            {
                SubAoMsgCtrlPanel.Visible = false;
                SubAoPanel.Visible = false;
            }
            if (doAmoung == 0)
            {
                SubDoMsgCtrlPanel.Visible = false;
                SubDOPanel.Visible = false;
            }
            // diAmoung is not tested, so a device with only DI channels loses the Subscribe tab.
            if (aiAmoung == 0 && aoAmoung == 0 && doAmoung == 0)
            {
                // RemoveByKey matches the tab page's Name, so the designer name "tabAdvSubscribe"
                // must not change.
                this.tabControlMQTTadv.TabPages.RemoveByKey("tabAdvSubscribe");
            }
        }

        #region MqttAdvPublishSetting
        public void SetMqttUserPublishEnable(bool enable)
        {
            // Setting Checked raises neither Apply event. This box also decides whether
            // VerifyAzurePublishTopicNameFormat checks anything.
            cbxMqttUserPublish.Checked = enable;
        }

        /// <summary>
        /// Returns the box as it is now, including a change the user has not yet applied.
        /// </summary>
        public bool GetMqttUserPublishEnable()
        {
            return cbxMqttUserPublish.Checked;
        }

        /// <summary>
        /// Text is replaced as given. MaxLength on the box limits typing only, so longer text set
        /// here is kept whole.
        /// </summary>
        public void SetMqttUserWillName(string data)
        {
            txtMqttUserWillName.Text = data;
        }

        public void SetMqttUserWillMsg(string data)
        {
            txtMqttUserWillMsg.Text = data;
        }

        public void SetMqttUserConnectMsg(string data)
        {
            txtMqttUserConnectMsg.Text = data;
        }

        public void SetMqttUserPubTopName(string data)
        {
            txtMqttUserPubTopName.Text = data;
        }
        #endregion

        #region MqttAdvSubscribeSetting

        public void SetMqttUserSubscribeEnable(bool enable)
        {
            // This box also decides whether VerifyAzureSubscribeTopicNameFormat checks anything.
            cbxMqttUserSubscribe.Checked = enable;
        }

        public bool GetMqttUserSubscribeEnable()
        {
            return cbxMqttUserSubscribe.Checked;
        }
        #endregion

        /// <summary>
        /// Both Apply buttons are enabled or disabled together. There is no way to enable one tab's
        /// Apply alone.
        /// </summary>
        public void SetSettingAppliable(bool enable)
        {
            btnApplyMqttAdvSetting.Enabled = enable;
            btnApplySubscribeAdvSetting.Enabled = enable;
        }

        #region MqttAdvVerify
        /// <summary>
        /// Returns true without checking when user publish is disabled. It checks the will topic
        /// and then the publish topic and stops at the first failure. An empty deviceId accepts any
        /// device segment.
        /// </summary>
        public bool VerifyAzurePublishTopicNameFormat(string deviceId)
        {
            if (!cbxMqttUserPublish.Checked)
            {
                return true;
            }
            // Either topic may be empty, because VerifyAzurePublishTopicName passes an empty
            // string.
            string topicName = txtMqttUserWillName.Text;
            // The helper takes both arguments by ref but never assigns them, so topicName and
            // deviceId come back unchanged.
            if (!VerifyAzurePublishTopicName(ref topicName, ref deviceId))
            {
                return false;
            }
            topicName = txtMqttUserPubTopName.Text;
            if (!VerifyAzurePublishTopicName(ref topicName, ref deviceId))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true without checking when user subscribe is disabled. Convert.ToString turns a
        /// null cell into "", so untouched rows pass. Only column 1 of the AI and DO grids is
        /// checked.
        /// </summary>
        public bool VerifyAzureSubscribeTopicNameFormat()
        {
            if (!cbxMqttUserSubscribe.Checked)
            {
                return true;
            }
            string topicName;
            // AllowUserToAddRows is false on these grids, so Rows.Count has no trailing new-row
            // entry and every index is a real channel row.
            for (int i = 0; i < dgvMqttSubScribeAiTypeCode.Rows.Count; i++)
            {
                topicName = Convert.ToString(dgvMqttSubScribeAiTypeCode.Rows[i].Cells[1].Value);
                if (!VerifyAzureSubscribeTopicName(ref topicName))
                {
                    return false;
                }
            }
            // The DO grid is checked only after every AI row has passed. The first failure in
            // either loop ends the check.
            for (int i = 0; i < dgvMqttSubScribeDoTopic.Rows.Count; i++)
            {
                topicName = Convert.ToString(dgvMqttSubScribeDoTopic.Rows[i].Cells[1].Value);
                if (!VerifyAzureSubscribeTopicName(ref topicName))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Switches every hint label between Azure examples and blank. Until this is first called,
        /// the labels show the designer text, which differs in places (e.g. "Ex:\"Connect\"" rather
        /// than "Ex:\"Connected\"").
        /// </summary>
        public void SetAnnotationText(bool isAzsure)
        {
            if (isAzsure)
            {
                // Only label text changes here. The Verify methods apply the same formats whatever
                // value was last passed.
                lblSubScribeOverwriteAiChDesc.Text = "Ex:\"$iothub/methods/POST/Type Topic\"";
                lblSubscribeOverwriteMsgCtrlDesc.Text = "Ex:\"Value\"";
                lblSubscribeOverwriteAiTypeDesc.Text = "Ex:\"Value\"";
                lblSubScribeDoChTopicDesc.Text = "Ex:\"$iothub/methods/POST/Control Topic\"";
                lblPublishConnectMsgDesc.Text = "Ex:\"Connected\"";
                lblPublishWillMsgDesc.Text = "Ex:\"Disconnected\"";
                lblPublishTopicNameDesc.Text = "Ex:\"devices/your Device ID/messages/events/Publish Topic Name\"";
                lblPublishOverwriteWillTopicDesc.Text = "Ex:\"devices/your Device ID/messages/events/Will Topic Name\"";
                lblPublishOverwriteAiChDesc.Text = "Ex:\"devices/your Device ID/messages/events/AI0Type\" for Type topic";
                lblPublishOverwriteDiChDesc.Text = "Ex:\"DI0\"";
                lblPublishOverwriteDoChDesc.Text = "Ex:\"DO0\"";
                lblPublishOverwriteAiTypeCodeDesc.Text = "Ex:\"TypeMessage\"";
                lblPublishOverwriteAoTypeCodeDesc.Text = "Ex:\"AO0\"";
                lblPublishOverwriteAoChDesc.Text = "Ex:\"devices/your Device ID/messages/events/AO0Type\" for Type topic";
                lblSubAoScribeOverwriteMsgCtrlDesc.Text = "Ex:\"Value\"";
                lblSubscribeOverwriteAoTypeDesc.Text = "Ex:\"Value\"";
                lblSubScribeOverwriteAoChDesc.Text = "Ex:\"$iothub/methods/POST/Type Topic\"";
            }
            else
            {
                // Blank hints keep the labels in place with empty text; nothing is hidden or
                // moved.
                lblSubScribeOverwriteAiChDesc.Text = "";
                lblSubscribeOverwriteMsgCtrlDesc.Text = "";
                lblSubscribeOverwriteAiTypeDesc.Text = "";
                lblSubScribeDoChTopicDesc.Text = "";
                lblPublishConnectMsgDesc.Text = "";
                lblPublishWillMsgDesc.Text = "";
                lblPublishTopicNameDesc.Text = "";
                lblPublishOverwriteWillTopicDesc.Text = "";
                lblPublishOverwriteAiChDesc.Text = "";
                lblPublishOverwriteDiChDesc.Text = "";
                lblPublishOverwriteDoChDesc.Text = "";
                lblPublishOverwriteAiTypeCodeDesc.Text = "";
                lblPublishOverwriteAoTypeCodeDesc.Text = "";
                lblPublishOverwriteAoChDesc.Text = "";
                lblSubAoScribeOverwriteMsgCtrlDesc.Text = "";
                lblSubscribeOverwriteAoTypeDesc.Text = "";
                lblSubScribeOverwriteAoChDesc.Text = "";
            }
        }

        #region MqttAdvDiPublish
        /// <summary>
        /// Returns whatever SetMqttDiPublishStatusSupport last stored, or NotVerified if it was
        /// never called.
        /// </summary>
        public MqttFieldSupported IsMqttDiPublishStatusSupported()
        {
            return m_isMqttDiPublishStatusSupported;
        }

        /// <summary>
        /// Storing a value here neither shows nor hides the diStatus column. Only
        /// SetMqttDiPublishStatus changes that.
        /// </summary>
        public void SetMqttDiPublishStatusSupport(MqttFieldSupported supported)
        {
            m_isMqttDiPublishStatusSupported = supported;
        }

        public void SetMqttDiPublishMsg(int channel, string data)
        {
            if (channel < dgvMqttDi.Rows.Count)
            {
                // Column order comes from the designer: 0 is the read-only channel label, 1
                // Message, 2 Status, and (AI/AO only) 3 Type Topic. Channel must be non-negative.
                // A channel at or beyond the row count is ignored.
                dgvMqttDi.Rows[channel].Cells[1].Value = data;
            }
        }

        public void SetMqttDiPublishStatus(int channel, string data)
        {
            // The column is shown even when channel is out of range. From then on, every Apply
            // includes the DI Status array.
            if (!dgvMqttDi.Columns["diStatus"].Visible)
            {
                dgvMqttDi.Columns["diStatus"].Visible = true;
            }
            if (channel < dgvMqttDi.Rows.Count)
            {
                dgvMqttDi.Rows[channel].Cells[2].Value = data;
            }
        }
        #endregion

        #region MqttAdvDoSubscribe
        /// <summary>
        /// Existing rows are cleared, then row i gets label "CH" + i and topic dataArray[i]. The
        /// row count always equals dataArray's length, and an empty array leaves the grid empty.
        /// </summary>
        public void initMqttAdvDoSubscribe(ref string[] dataArray)
        {
            // The starting "ch" and "topic" values are overwritten before the first Add, so they
            // never reach the grid. Rows.Add copies the values into new cells, so reusing one
            // array leaves earlier rows intact.
            string[] cellStrings = new string[2] { "ch", "topic" };
            dgvMqttSubScribeDoTopic.Rows.Clear();
            dgvMqttSubScribeDoTopic.Refresh();
            // GetLength(0) equals Length for this one-dimensional array.
            for (int i = 0; i < dataArray.GetLength(0); i++)
            {
                cellStrings[0] = "CH" + i.ToString();
                // A null element leaves a null cell. Apply sends that cell as an empty string, and
                // the subscribe check passes it.
                cellStrings[1] = dataArray[i];
                dgvMqttSubScribeDoTopic.Rows.Add(cellStrings);
            }
        }
        #endregion

        #region MqttAdvDoPublish
        /// <summary>
        /// Column 1 of the DO grid. A channel at or past the row count is ignored.
        /// </summary>
        public void SetMqttDoPublishMsg(int channel, string data)
        {
            if (channel < dgvMqttDo.Rows.Count)
            {
                dgvMqttDo.Rows[channel].Cells[1].Value = data;
            }
        }

        /// <summary>
        /// Returns the stored DO flag, NotVerified until SetMqttDoPublishStatusSupport is called.
        /// </summary>
        public MqttFieldSupported IsMqttDoPublishStatusSupported()
        {
            return m_isMqttDoPublishStatusSupported;
        }

        public void SetMqttDoPublishStatusSupport(MqttFieldSupported supported)
        {
            m_isMqttDoPublishStatusSupported = supported;
        }

        /// <summary>
        /// Showing the column here makes later Apply clicks include DO Status values.
        /// </summary>
        public void SetMqttDoPublishStatus(int channel, string data)
        {
            if (!dgvMqttDo.Columns["doStatus"].Visible)
            {
                dgvMqttDo.Columns["doStatus"].Visible = true;
            }
            if (channel < dgvMqttDo.Rows.Count)
            {
                dgvMqttDo.Rows[channel].Cells[2].Value = data;
            }
        }
        #endregion

        #region MqttAdvDoSubscribe
        /// <summary>
        /// Only the text box changes. Its value goes out on the next subscribe Apply as
        /// DoMessageControl.
        /// </summary>
        public void SetMqttDoMessageControl(string data)
        {
            txtsubDoMessageCtrl.Text = data;
        }
        #endregion


        #region MqttAdvAiSubscribe
        /// <summary>
        /// Fills the AI subscribe grid on the same pattern as initMqttAdvDoSubscribe, with column 1
        /// holding the Type Topic. Existing rows are cleared first.
        /// </summary>
        public void InitMqttAdvAiSubscribe(ref string[] dataArray)
        {
            string[] cellStrings = new string[2] { "ch", "type_code" };
            dgvMqttSubScribeAiTypeCode.Rows.Clear();
            dgvMqttSubScribeAiTypeCode.Refresh();
            for (int i = 0; i < dataArray.GetLength(0); i++)
            {
                cellStrings[0] = "CH" + i.ToString();
                cellStrings[1] = dataArray[i];
                dgvMqttSubScribeAiTypeCode.Rows.Add(cellStrings);
            }
            // This shows the AI publish panel, not SubAIPanel, whenever at least one row was
            // added.
            if (dataArray.GetLength(0) > 0)
            {
                panelMqttUserAi.Visible = true;
            }
        }

        /// <summary>
        /// Fills the Subscribe tab's box. SetMqttUserAITypeCodeMsg below fills the Publish tab's
        /// box instead.
        /// </summary>
        public void SetSubMsgAITypeCode(string data)
        {
            txtsubMsgAITypeCode.Text = data;
        }

        public void SetMqttUserAITypeCodeMsg(string data)
        {
            txtMqttUserAITypeCodeMsg.Text = data;
        }
        #endregion

        #region MqttAdvAiPublish
        /// <summary>
        /// Column 1 of the AI grid. A channel past the last row is ignored.
        /// </summary>
        public void SetMqttAiPublishMsg(int channel, string data)
        {
            if (channel < dgvMqttAi.Rows.Count)
            {
                dgvMqttAi.Rows[channel].Cells[1].Value = data;
            }
        }

        public MqttFieldSupported IsMqttAiPublishStatusSupported()
        {
            return m_isMqttAiPublishStatusSupported;
        }

        /// <summary>
        /// Only stores the flag; the aiStatus column's visibility is untouched.
        /// </summary>
        public void SetMqttAiPublishStatusSupport(MqttFieldSupported supported)
        {
            m_isMqttAiPublishStatusSupported = supported;
        }

        /// <summary>
        /// Showing the column here makes later Apply clicks include AI Status values.
        /// </summary>
        public void SetMqttAiPublishStatus(int channel, string data)
        {
            if (!dgvMqttAi.Columns["aiStatus"].Visible)
            {
                dgvMqttAi.Columns["aiStatus"].Visible = true;
            }
            if (channel < dgvMqttAi.Rows.Count)
            {
                dgvMqttAi.Rows[channel].Cells[2].Value = data;
            }
        }

        /// <summary>
        /// Column 3 is the Type Topic. An out-of-range channel is ignored.
        /// </summary>
        public void SetMqttAiPublishTopicTypeCode(int channel, string data)
        {
            if (channel < dgvMqttAi.Rows.Count)
            {
                dgvMqttAi.Rows[channel].Cells[3].Value = data;
            }
        }
        #endregion

        #region MqttAdvAoSubscribe
        /// <summary>
        /// Row count follows topicArray. typeArray must be at least as long, and each row takes
        /// column 1 from topicArray and column 2 from typeArray. Existing rows are cleared first,
        /// so this may be called again.
        /// </summary>
        public void InitMqttAdvAoSubscribe(ref string[] typeArray, ref string[] topicArray)
        {
            // Entries of typeArray past topicArray's length are ignored. A null in either array
            // leaves a null cell, which Apply sends as an empty string.
            string[] cellStrings = new string[3] { "ch", "topic", "type_code" };
            dgvMqttSubScribeAoTypeCode.Rows.Clear();
            dgvMqttSubScribeAoTypeCode.Refresh();
            for (int i = 0; i < topicArray.GetLength(0); i++)
            {
                cellStrings[0] = "CH" + i.ToString();
                cellStrings[1] = topicArray[i];
                cellStrings[2] = typeArray[i];
                dgvMqttSubScribeAoTypeCode.Rows.Add(cellStrings);
            }
            // This shows the AO publish panel, not SubAoPanel, whenever at least one row was
            // added.
            if (topicArray.GetLength(0) > 0)
            {
                panelMqttUserAo.Visible = true;
            }
        }
        
        /// <summary>
        /// Subscribe tab's AO type message, sent as SubMsgAoTypeCode.
        /// </summary>
        public void SetSubMsgAoTypeCode(string data)
        {
            txtsubMsgAoTypeCode.Text = data;
        }

        /// <summary>
        /// Publish tab's AO type message, sent as UserAoTypeCodeMsg.
        /// </summary>
        public void SetMqttUserAoTypeCodeMsg(string data)
        {
            txtMqttUserAoTypeCodeMsg.Text = data;
        }
        #endregion
        #region MqttAdvAoPublish
        /// <summary>
        /// Column 1 of the AO grid. A channel past the last row is ignored.
        /// </summary>
        public void SetMqttAoPublishMsg(int channel, string data)
        {
            if (channel < dgvMqttAo.Rows.Count)
            {
                dgvMqttAo.Rows[channel].Cells[1].Value = data;
            }
        }

        public MqttFieldSupported IsMqttAoPublishStatusSupported()
        {
            return m_isMqttAoPublishStatusSupported;
        }

        /// <summary>
        /// Only stores the flag; the aoStatus column's visibility is untouched.
        /// </summary>
        public void SetMqttAoPublishStatusSupport(MqttFieldSupported supported)
        {
            m_isMqttAoPublishStatusSupported = supported;
        }

        /// <summary>
        /// Showing the column here makes later Apply clicks include AO Status values.
        /// </summary>
        public void SetMqttAoPublishStatus(int channel, string data)
        {
            if (!dgvMqttAo.Columns["aoStatus"].Visible)
            {
                dgvMqttAo.Columns["aoStatus"].Visible = true;
            }
            if (channel < dgvMqttAo.Rows.Count)
            {
                dgvMqttAo.Rows[channel].Cells[2].Value = data;
            }
        }

        /// <summary>
        /// Column 3 is the Type Topic. An out-of-range channel is ignored.
        /// </summary>
        public void SetMqttAoPublishTopicTypeCode(int channel, string data)
        {
            if (channel < dgvMqttAo.Rows.Count)
            {
                dgvMqttAo.Rows[channel].Cells[3].Value = data;
            }
        }
        #endregion
        #region MqttAdvAoSubscribe
        /// <summary>
        /// Its value goes out on the next subscribe Apply as AoMessageControl.
        /// </summary>
        public void SetMqttAoMessageControl(string data)
        {
            txtsubAoMessageCtrl.Text = data;
        }

        #endregion

        #region ButtonClickEvent
        /// <summary>
        /// Initial Mqtt Advanced Data Grid view
        /// </summary>
        /// <param name="iAmount">Setting channel amount</param>
        private void InitMqttAdvDataGridView(int iAmount, DataGridView dgView)
        {
            // Makes iAmount rows labelled "CH0" to "CH" + (iAmount - 1), with Message and Status
            // set to "". For example, iAmount 3 gives CH0, CH1, CH2. AI/AO grids have a fourth
            // column, which starts null and is read back as "".
            string[] cellStrings = new string[3] { "ch", "message", "status" };
            // A count of zero or less adds no rows.
            for (int i = 0; i < iAmount; i++)
            {
                // Labels are numbered from 0, so the row index always equals the channel number.
                // The per-channel setters depend on this when they index Rows[channel].
                cellStrings[0] = "CH" + i.ToString();
                cellStrings[1] = "";
                cellStrings[2] = "";
                dgView.Rows.Add(cellStrings);
            }
        }

        /// <summary>
        /// Handle btnApplySubscribeAdvSetting_Click event
        /// Get advanced subscribe setting value from GUI which was applied by user and then raise ApplyAdvSubSettingsClick.
        /// </summary>
        private void btnApplySubscribeAdvSetting_Click(object sender, EventArgs e)
        {
            // Starting from the constructor means any grid with no rows sends a zero-length array,
            // never null. Text boxes are sent as typed, with no trimming.
            MqttAdvSubParam tempAdvParam = new MqttAdvSubParam(false);
            // Enable is copied as it is. All boxes and grids are read whether it is checked or
            // not.
            tempAdvParam.UserSubscribeEnable = cbxMqttUserSubscribe.Checked;
            tempAdvParam.DoMessageControl = txtsubDoMessageCtrl.Text;
            tempAdvParam.AoMessageControl = txtsubAoMessageCtrl.Text;
            tempAdvParam.SubMsgAITypeCode = txtsubMsgAITypeCode.Text;
            tempAdvParam.SubMsgAoTypeCode = txtsubMsgAoTypeCode.Text;
            // Skipping an empty grid keeps the constructor's zero-length array.
            if (dgvMqttSubScribeAiTypeCode.Rows.Count != 0)
            {
                // With user-added rows turned off, the array gets exactly one slot per channel
                // row.
                string[] strArray = new string[dgvMqttSubScribeAiTypeCode.Rows.Count];
                for (int i = 0; i < dgvMqttSubScribeAiTypeCode.Rows.Count; i++)
                {
                    // Cells that were never edited can hold null, and they are sent as "".
                    if (dgvMqttSubScribeAiTypeCode.Rows[i].Cells[1].Value == null)
                    {
                        strArray[i] = "";
                    }
                    else
                    {
                        strArray[i] = dgvMqttSubScribeAiTypeCode.Rows[i].Cells[1].Value.ToString();
                    }
                }
                tempAdvParam.SubscribeAiTypeCode = strArray;
            }
            // The DO grid uses the same pattern and reads column 1.
            if (dgvMqttSubScribeDoTopic.Rows.Count != 0)
            {
                string[] strArray = new string[dgvMqttSubScribeDoTopic.Rows.Count];
                for (int i = 0; i < dgvMqttSubScribeDoTopic.Rows.Count; i++)
                {
                    if (dgvMqttSubScribeDoTopic.Rows[i].Cells[1].Value == null)
                    {
                        strArray[i] = "";
                    }
                    else
                    {
                        strArray[i] = dgvMqttSubScribeDoTopic.Rows[i].Cells[1].Value.ToString();
                    }
                }
                tempAdvParam.SubscribeDoTopic = strArray;
            }
            if (dgvMqttSubScribeAoTypeCode.Rows.Count != 0)
            {
                string[] strArray = new string[dgvMqttSubScribeAoTypeCode.Rows.Count];
                for (int i = 0; i < dgvMqttSubScribeAoTypeCode.Rows.Count; i++)
                {
                    // In the AO subscribe grid, column 2 is the Type Topic and column 1 the
                    // Control Topic. The two loops read the same rows, so SubscribeAoTypeCode and
                    // SubscribeAoTopic always have equal length.
                    if (dgvMqttSubScribeAoTypeCode.Rows[i].Cells[2].Value == null)
                    {
                        strArray[i] = "";
                    }
                    else
                    {
                        strArray[i] = dgvMqttSubScribeAoTypeCode.Rows[i].Cells[2].Value.ToString();
                    }
                }
                tempAdvParam.SubscribeAoTypeCode = strArray;
            }
            // Control topics come from column 1. See the type-code loop above for column 2.
            if (dgvMqttSubScribeAoTypeCode.Rows.Count != 0)
            {
                string[] strArray = new string[dgvMqttSubScribeAoTypeCode.Rows.Count];
                for (int i = 0; i < dgvMqttSubScribeAoTypeCode.Rows.Count; i++)
                {
                    if (dgvMqttSubScribeAoTypeCode.Rows[i].Cells[1].Value == null)
                    {
                        strArray[i] = "";
                    }
                    else
                    {
                        strArray[i] = dgvMqttSubScribeAoTypeCode.Rows[i].Cells[1].Value.ToString();
                    }
                }
                tempAdvParam.SubscribeAoTopic = strArray;
            }

            // The event is invoked directly, so a handler must be attached before the user can
            // click this button; otherwise this call throws NullReferenceException.
            ApplyAdvSubSettingsClick(tempAdvParam);
        }

        /// <summary>
        /// Splits on '/' and needs at least five segments: "devices", the device id, "messages",
        /// "events", then anything. For example, "devices/dev1/messages/events/Status" gives 5
        /// segments and passes. "devices/dev1/messages/events" gives 4 and fails.
        /// "devices/dev1/messages/events/" passes because the trailing slash adds an empty fifth
        /// segment. Comparisons are case-sensitive. An empty topic always passes, and an empty
        /// deviceId skips the second-segment check.
        /// </summary>
        private bool VerifyAzurePublishTopicName(ref string topicName, ref string deviceId)
        {
            // The segment count is tested first, so the indexes temp[0] to temp[3] below are
            // always in range.
            if (topicName != "")
            {
                string[] temp = topicName.Split('/');
                if (temp.Length < 5)
                {
                    return false;
                }
                if (temp[0] != "devices")
                {
                    return false;
                }
                // A null deviceId differs from an empty one here: it never equals a segment, so
                // every non-empty topic fails.
                if (deviceId != "")
                {
                    if (temp[1] != deviceId)
                    {
                        return false;
                    }
                }
                if (temp[2] != "messages")
                {
                    return false;
                }
                // Segments from index 4 on are never examined, so "devices/d/messages/events/a/b"
                // passes.
                if (temp[3] != "events")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Needs at least three segments: "$iothub", "methods" and "POST", in that case. For
        /// example, "$iothub/methods/POST/Control" passes, and so does "$iothub/methods/POST"
        /// (exactly 3 segments). "$iothub/Methods/POST/x" fails. An empty topic always passes.
        /// </summary>
        private bool VerifyAzureSubscribeTopicName(ref string topicName)
        {
            if (topicName != "")
            {
                string[] temp = topicName.Split('/');
                // Three segments guard temp[0] to temp[2]. Anything after POST is accepted
                // unchecked, e.g. "$iothub/methods/POST/a/b".
                if (temp.Length < 3)
                {
                    return false;
                }
                // A leading slash, as in "/$iothub/methods/POST", makes temp[0] empty, so the
                // topic fails.
                if (temp[0] != "$iothub")
                {
                    return false;
                }
                if (temp[1] != "methods")
                {
                    return false;
                }
                if (temp[2] != "POST")
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads every publish field as it stands. Topic format is not checked here, so the host
        /// must call VerifyAzurePublishTopicNameFormat itself before this if it wants that check.
        /// </summary>
        private void btnApplyMqttAdvSetting_Click(object sender, EventArgs e)
        {
            MqttAdvPubParam tempAdvPubParam = new MqttAdvPubParam(false);
            // Enable is copied as it is, and every other box and grid is read whether it is
            // checked or not.
            tempAdvPubParam.UserPublishEnable = cbxMqttUserPublish.Checked;
            tempAdvPubParam.UserWillName = txtMqttUserWillName.Text;
            tempAdvPubParam.UserWillMsg = txtMqttUserWillMsg.Text;
            tempAdvPubParam.UserConnectMsg = txtMqttUserConnectMsg.Text;
            tempAdvPubParam.UserPubTopName = txtMqttUserPubTopName.Text;
            // A DI count of zero left this grid with no rows, so DiPublishMsg and DiPublishStatus
            // both stay zero-length.
            if (dgvMqttDi.Rows.Count != 0)
            {
                string[] strArrayDiMsg = new string[dgvMqttDi.Rows.Count];
                // Status values are collected for every row even while the column is hidden. The
                // visibility test below then decides whether they are kept.
                string[] strArrayDiStatus = new string[dgvMqttDi.Rows.Count];
                for (int i = 0; i < dgvMqttDi.Rows.Count; i++)
                {
                    // The null test is needed because calling ToString on a null Value would
                    // throw. A cell set to "" by InitMqttAdvDataGridView is not null and passes
                    // through as "".
                    if (dgvMqttDi.Rows[i].Cells[1].Value == null)
                    {
                        strArrayDiMsg[i] = "";
                    }
                    else
                    {
                        strArrayDiMsg[i] = dgvMqttDi.Rows[i].Cells[1].Value.ToString();
                    }
                    if (dgvMqttDi.Rows[i].Cells[2].Value == null)
                    {
                        strArrayDiStatus[i] = "";
                    }
                    else
                    {
                        strArrayDiStatus[i] = dgvMqttDi.Rows[i].Cells[2].Value.ToString();
                    }
                }
                tempAdvPubParam.DiPublishMsg = strArrayDiMsg;
                // The Status array is copied into the param only while the diStatus column is
                // visible. Only SetMqttDiPublishStatus makes it visible. Otherwise DiPublishStatus
                // stays zero-length, which separates "no status set" from a row of empty strings.
                if (dgvMqttDi.Columns["diStatus"].Visible)
                {
                    tempAdvPubParam.DiPublishStatus = strArrayDiStatus;
                }
            }
            // The DO grid follows the DI rules: Message is always sent, and Status only while
            // doStatus is visible.
            if (dgvMqttDo.Rows.Count != 0)
            {
                string[] strArrayDoMsg = new string[dgvMqttDo.Rows.Count];
                string[] strArrayDoStatus = new string[dgvMqttDo.Rows.Count];
                for (int i = 0; i < dgvMqttDo.Rows.Count; i++)
                {
                    if (dgvMqttDo.Rows[i].Cells[1].Value == null)
                    {
                        strArrayDoMsg[i] = "";
                    }
                    else
                    {
                        strArrayDoMsg[i] = dgvMqttDo.Rows[i].Cells[1].Value.ToString();
                    }
                    if (dgvMqttDo.Rows[i].Cells[2].Value == null)
                    {
                        strArrayDoStatus[i] = "";
                    }
                    else
                    {
                        strArrayDoStatus[i] = dgvMqttDo.Rows[i].Cells[2].Value.ToString();
                    }
                }
                tempAdvPubParam.DoPublishMsg = strArrayDoMsg;
                if (dgvMqttDo.Columns["doStatus"].Visible)
                {
                    tempAdvPubParam.DoPublishStatus = strArrayDoStatus;
                }
            }
            // Copied even when the AI grid has no rows or its panel is hidden.
            tempAdvPubParam.UserAiTypeCodeMsg = txtMqttUserAITypeCodeMsg.Text;
            if (dgvMqttAi.Rows.Count != 0)
            {
                string[] strArrayAiMsg = new string[dgvMqttAi.Rows.Count];
                string[] strArrayAiStatus = new string[dgvMqttAi.Rows.Count];
                string[] strArrayTypeCode = new string[dgvMqttAi.Rows.Count];
                for (int i = 0; i < dgvMqttAi.Rows.Count; i++)
                {
                    if (dgvMqttAi.Rows[i].Cells[1].Value == null)
                    {
                        strArrayAiMsg[i] = "";
                    }
                    else
                    {
                        strArrayAiMsg[i] = dgvMqttAi.Rows[i].Cells[1].Value.ToString();
                    }
                    if (dgvMqttAi.Rows[i].Cells[2].Value == null)
                    {
                        strArrayAiStatus[i] = "";
                    }
                    else
                    {
                        strArrayAiStatus[i] = dgvMqttAi.Rows[i].Cells[2].Value.ToString();
                    }
                    // Column 3 exists only in the AI and AO grids. InitMqttAdvDataGridView never
                    // sets it, so it stays null until SetMqttAiPublishTopicTypeCode or the user
                    // fills it.
                    if (dgvMqttAi.Rows[i].Cells[3].Value == null)
                    {
                        strArrayTypeCode[i] = "";
                    }
                    else
                    {
                        strArrayTypeCode[i] = dgvMqttAi.Rows[i].Cells[3].Value.ToString();
                    }
                }
                tempAdvPubParam.AiPublishMsg = strArrayAiMsg;
                // The type-topic array is always sent whenever the AI grid has rows, unlike
                // Status, which depends on the column's visibility.
                tempAdvPubParam.AiPublishTopicTypeCode = strArrayTypeCode;
                if (dgvMqttAi.Columns["aiStatus"].Visible)
                {
                    tempAdvPubParam.AiPublishStatus = strArrayAiStatus;
                }
            }
            // As with the AI box, this is copied whether or not the AO grid has rows.
            tempAdvPubParam.UserAoTypeCodeMsg = txtMqttUserAoTypeCodeMsg.Text;
            if (dgvMqttAo.Rows.Count != 0)
            {
                string[] strArrayAoMsg = new string[dgvMqttAo.Rows.Count];
                string[] strArrayAoStatus = new string[dgvMqttAo.Rows.Count];
                string[] strArrayTypeCode = new string[dgvMqttAo.Rows.Count];
                for (int i = 0; i < dgvMqttAo.Rows.Count; i++)
                {
                    if (dgvMqttAo.Rows[i].Cells[1].Value == null)
                    {
                        strArrayAoMsg[i] = "";
                    }
                    else
                    {
                        strArrayAoMsg[i] = dgvMqttAo.Rows[i].Cells[1].Value.ToString();
                    }
                    if (dgvMqttAo.Rows[i].Cells[2].Value == null)
                    {
                        strArrayAoStatus[i] = "";
                    }
                    else
                    {
                        strArrayAoStatus[i] = dgvMqttAo.Rows[i].Cells[2].Value.ToString();
                    }
                    // Column 3 here is aoTypeTopic, filled by SetMqttAoPublishTopicTypeCode or by
                    // the user.
                    if (dgvMqttAo.Rows[i].Cells[3].Value == null)
                    {
                        strArrayTypeCode[i] = "";
                    }
                    else
                    {
                        strArrayTypeCode[i] = dgvMqttAo.Rows[i].Cells[3].Value.ToString();
                    }
                }
                tempAdvPubParam.AoPublishMsg = strArrayAoMsg;
                tempAdvPubParam.AoPublishTopicTypeCode = strArrayTypeCode;
                // Same rule as DI and DO: AO Status is sent only after SetMqttAoPublishStatus has
                // shown the column.
                if (dgvMqttAo.Columns["aoStatus"].Visible)
                {
                    tempAdvPubParam.AoPublishStatus = strArrayAoStatus;
                }
            }

            // Same condition as the subscribe handler: with no handler on
            // ApplyAdvPubSettingsClick, this call throws.
            ApplyAdvPubSettingsClick(tempAdvPubParam);
        }
        #endregion

        #region ComponentDesignerCoding

        /// <summary>
        /// Free the resource for GUI components
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-owned components only on an explicit dispose, then lets the
            // base class release the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Base disposal also disposes the child controls, including the tabs and grids.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Code elsewhere looks up columns by the Name strings "diStatus",
        /// "doStatus", "aiStatus" and "aoStatus", and reads cells by the column order set in each
        /// AddRange. Renaming or reordering columns here changes what Apply reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMQTTadv = new System.Windows.Forms.TabControl();
            this.tabadvPublish = new System.Windows.Forms.TabPage();
            this.lblPublishConnectMsgDesc = new System.Windows.Forms.Label();
            this.lblPublishWillMsgDesc = new System.Windows.Forms.Label();
            this.lblPublishTopicNameDesc = new System.Windows.Forms.Label();
            this.lblPublishOverwriteWillTopicDesc = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMqttUserDi = new System.Windows.Forms.Panel();
            this.lblPublishOverwriteDiChDesc = new System.Windows.Forms.Label();
            this.dgvMqttDi = new System.Windows.Forms.DataGridView();
            this.Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMqttAdvDoMsg = new System.Windows.Forms.Label();
            this.panelMqttUserDo = new System.Windows.Forms.Panel();
            this.lblPublishOverwriteDoChDesc = new System.Windows.Forms.Label();
            this.dgvMqttDo = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doMessage2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label91 = new System.Windows.Forms.Label();
            this.panelMqttUserAi = new System.Windows.Forms.Panel();
            this.lblPublishOverwriteAiChDesc = new System.Windows.Forms.Label();
            this.lblMqttAdvAiMsg = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPublishOverwriteAiTypeCodeDesc = new System.Windows.Forms.Label();
            this.txtMqttUserAITypeCodeMsg = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.dgvMqttAi = new System.Windows.Forms.DataGridView();
            this.panelMqttUserAo = new System.Windows.Forms.Panel();
            this.lblPublishOverwriteAoChDesc = new System.Windows.Forms.Label();
            this.lblMqttAdvAoMsg = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPublishOverwriteAoTypeCodeDesc = new System.Windows.Forms.Label();
            this.txtMqttUserAoTypeCodeMsg = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvMqttAo = new System.Windows.Forms.DataGridView();
            this.txtMqttUserPubTopName = new System.Windows.Forms.TextBox();
            this.cbxMqttUserPublish = new System.Windows.Forms.CheckBox();
            this.txtMqttUserConnectMsg = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtMqttUserWillMsg = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.txtMqttUserWillName = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.btnApplyMqttAdvSetting = new System.Windows.Forms.Button();
            this.label89 = new System.Windows.Forms.Label();
            this.tabAdvSubscribe = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.SubDOPanel = new System.Windows.Forms.Panel();
            this.SubDoMsgCtrlPanel = new System.Windows.Forms.Panel();
            this.txtsubDoMessageCtrl = new System.Windows.Forms.TextBox();
            this.lblSubscribeOverwriteMsgCtrlDesc = new System.Windows.Forms.Label();
            this.lblSubMessageControl = new System.Windows.Forms.Label();
            this.lblSubScribeDoChTopicDesc = new System.Windows.Forms.Label();
            this.dgvMqttSubScribeDoTopic = new System.Windows.Forms.DataGridView();
            this.subTopicDO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label96 = new System.Windows.Forms.Label();
            this.SubAIPanel = new System.Windows.Forms.Panel();
            this.lblSubScribeOverwriteAiChDesc = new System.Windows.Forms.Label();
            this.SubAITypeCodePanel = new System.Windows.Forms.Panel();
            this.lblSubscribeOverwriteAiTypeDesc = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.txtsubMsgAITypeCode = new System.Windows.Forms.TextBox();
            this.dgvMqttSubScribeAiTypeCode = new System.Windows.Forms.DataGridView();
            this.AiChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label92 = new System.Windows.Forms.Label();
            this.SubAoPanel = new System.Windows.Forms.Panel();
            this.lblSubScribeOverwriteAoChDesc = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblSubscribeOverwriteAoTypeDesc = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtsubMsgAoTypeCode = new System.Windows.Forms.TextBox();
            this.SubAoMsgCtrlPanel = new System.Windows.Forms.Panel();
            this.txtsubAoMessageCtrl = new System.Windows.Forms.TextBox();
            this.lblSubAoScribeOverwriteMsgCtrlDesc = new System.Windows.Forms.Label();
            this.lblSubAoMessageControl = new System.Windows.Forms.Label();
            this.dgvMqttSubScribeAoTypeCode = new System.Windows.Forms.DataGridView();
            this.AoChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AoTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AoTypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxMqttUserSubscribe = new System.Windows.Forms.CheckBox();
            this.label94 = new System.Windows.Forms.Label();
            this.btnApplySubscribeAdvSetting = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aiMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aiStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aiTypeTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aoTypeTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlMQTTadv.SuspendLayout();
            this.tabadvPublish.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panelMqttUserDi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttDi)).BeginInit();
            this.panelMqttUserDo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttDo)).BeginInit();
            this.panelMqttUserAi.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttAi)).BeginInit();
            this.panelMqttUserAo.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttAo)).BeginInit();
            this.tabAdvSubscribe.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SubDOPanel.SuspendLayout();
            this.SubDoMsgCtrlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttSubScribeDoTopic)).BeginInit();
            this.SubAIPanel.SuspendLayout();
            this.SubAITypeCodePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttSubScribeAiTypeCode)).BeginInit();
            this.SubAoPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SubAoMsgCtrlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttSubScribeAoTypeCode)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMQTTadv
            // 
            this.tabControlMQTTadv.Controls.Add(this.tabadvPublish);
            this.tabControlMQTTadv.Controls.Add(this.tabAdvSubscribe);
            this.tabControlMQTTadv.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlMQTTadv.Location = new System.Drawing.Point(0, 0);
            this.tabControlMQTTadv.Name = "tabControlMQTTadv";
            this.tabControlMQTTadv.SelectedIndex = 0;
            this.tabControlMQTTadv.Size = new System.Drawing.Size(622, 260);
            this.tabControlMQTTadv.TabIndex = 16;
            // 
            // tabadvPublish
            // 
            this.tabadvPublish.AutoScroll = true;
            this.tabadvPublish.Controls.Add(this.lblPublishConnectMsgDesc);
            this.tabadvPublish.Controls.Add(this.lblPublishWillMsgDesc);
            this.tabadvPublish.Controls.Add(this.lblPublishTopicNameDesc);
            this.tabadvPublish.Controls.Add(this.lblPublishOverwriteWillTopicDesc);
            this.tabadvPublish.Controls.Add(this.label85);
            this.tabadvPublish.Controls.Add(this.flowLayoutPanel3);
            this.tabadvPublish.Controls.Add(this.txtMqttUserPubTopName);
            this.tabadvPublish.Controls.Add(this.cbxMqttUserPublish);
            this.tabadvPublish.Controls.Add(this.txtMqttUserConnectMsg);
            this.tabadvPublish.Controls.Add(this.label86);
            this.tabadvPublish.Controls.Add(this.txtMqttUserWillMsg);
            this.tabadvPublish.Controls.Add(this.label87);
            this.tabadvPublish.Controls.Add(this.txtMqttUserWillName);
            this.tabadvPublish.Controls.Add(this.label88);
            this.tabadvPublish.Controls.Add(this.btnApplyMqttAdvSetting);
            this.tabadvPublish.Controls.Add(this.label89);
            this.tabadvPublish.Location = new System.Drawing.Point(4, 23);
            this.tabadvPublish.Name = "tabadvPublish";
            this.tabadvPublish.Padding = new System.Windows.Forms.Padding(3);
            this.tabadvPublish.Size = new System.Drawing.Size(614, 233);
            this.tabadvPublish.TabIndex = 0;
            this.tabadvPublish.Text = "Publish";
            this.tabadvPublish.UseVisualStyleBackColor = true;
            // 
            // lblPublishConnectMsgDesc
            // 
            this.lblPublishConnectMsgDesc.AutoSize = true;
            this.lblPublishConnectMsgDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishConnectMsgDesc.Location = new System.Drawing.Point(164, 136);
            this.lblPublishConnectMsgDesc.Name = "lblPublishConnectMsgDesc";
            this.lblPublishConnectMsgDesc.Size = new System.Drawing.Size(70, 14);
            this.lblPublishConnectMsgDesc.TabIndex = 13;
            this.lblPublishConnectMsgDesc.Text = "Ex:\"Connect\"";
            // 
            // lblPublishWillMsgDesc
            // 
            this.lblPublishWillMsgDesc.AutoSize = true;
            this.lblPublishWillMsgDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishWillMsgDesc.Location = new System.Drawing.Point(164, 99);
            this.lblPublishWillMsgDesc.Name = "lblPublishWillMsgDesc";
            this.lblPublishWillMsgDesc.Size = new System.Drawing.Size(84, 14);
            this.lblPublishWillMsgDesc.TabIndex = 13;
            this.lblPublishWillMsgDesc.Text = "Ex:\"Disconnect\"";
            // 
            // lblPublishTopicNameDesc
            // 
            this.lblPublishTopicNameDesc.AutoSize = true;
            this.lblPublishTopicNameDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishTopicNameDesc.Location = new System.Drawing.Point(164, 175);
            this.lblPublishTopicNameDesc.Name = "lblPublishTopicNameDesc";
            this.lblPublishTopicNameDesc.Size = new System.Drawing.Size(325, 14);
            this.lblPublishTopicNameDesc.TabIndex = 13;
            this.lblPublishTopicNameDesc.Text = "Ex:\"devices/your Device ID/messages/events/Publish Topic Name\"";
            // 
            // lblPublishOverwriteWillTopicDesc
            // 
            this.lblPublishOverwriteWillTopicDesc.AutoSize = true;
            this.lblPublishOverwriteWillTopicDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteWillTopicDesc.Location = new System.Drawing.Point(164, 59);
            this.lblPublishOverwriteWillTopicDesc.Name = "lblPublishOverwriteWillTopicDesc";
            this.lblPublishOverwriteWillTopicDesc.Size = new System.Drawing.Size(307, 14);
            this.lblPublishOverwriteWillTopicDesc.TabIndex = 13;
            this.lblPublishOverwriteWillTopicDesc.Text = "Ex:\"devices/your Device ID/messages/events/Will Topic Name\"";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(2, 14);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(141, 14);
            this.label85.TabIndex = 0;
            this.label85.Text = "User Defined MQTT Publish:";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.panelMqttUserDi);
            this.flowLayoutPanel3.Controls.Add(this.panelMqttUserDo);
            this.flowLayoutPanel3.Controls.Add(this.panelMqttUserAi);
            this.flowLayoutPanel3.Controls.Add(this.panelMqttUserAo);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(5, 192);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(576, 779);
            this.flowLayoutPanel3.TabIndex = 5;
            // 
            // panelMqttUserDi
            // 
            this.panelMqttUserDi.BackColor = System.Drawing.Color.LemonChiffon;
            this.panelMqttUserDi.Controls.Add(this.lblPublishOverwriteDiChDesc);
            this.panelMqttUserDi.Controls.Add(this.dgvMqttDi);
            this.panelMqttUserDi.Controls.Add(this.lblMqttAdvDoMsg);
            this.panelMqttUserDi.Location = new System.Drawing.Point(3, 3);
            this.panelMqttUserDi.Name = "panelMqttUserDi";
            this.panelMqttUserDi.Size = new System.Drawing.Size(564, 155);
            this.panelMqttUserDi.TabIndex = 50;
            // 
            // lblPublishOverwriteDiChDesc
            // 
            this.lblPublishOverwriteDiChDesc.AutoSize = true;
            this.lblPublishOverwriteDiChDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteDiChDesc.Location = new System.Drawing.Point(158, 2);
            this.lblPublishOverwriteDiChDesc.Name = "lblPublishOverwriteDiChDesc";
            this.lblPublishOverwriteDiChDesc.Size = new System.Drawing.Size(45, 14);
            this.lblPublishOverwriteDiChDesc.TabIndex = 13;
            this.lblPublishOverwriteDiChDesc.Text = "Ex:\"DI0\"";
            // 
            // dgvMqttDi
            // 
            this.dgvMqttDi.AllowUserToAddRows = false;
            this.dgvMqttDi.AllowUserToDeleteRows = false;
            this.dgvMqttDi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttDi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMqttDi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttDi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ch,
            this.diMessage,
            this.diStatus});
            this.dgvMqttDi.Location = new System.Drawing.Point(2, 19);
            this.dgvMqttDi.Name = "dgvMqttDi";
            this.dgvMqttDi.RowTemplate.Height = 27;
            this.dgvMqttDi.Size = new System.Drawing.Size(469, 117);
            this.dgvMqttDi.TabIndex = 0;
            // 
            // Ch
            // 
            this.Ch.HeaderText = "DI";
            this.Ch.MaxInputLength = 30;
            this.Ch.Name = "Ch";
            this.Ch.ReadOnly = true;
            // 
            // diMessage
            // 
            this.diMessage.HeaderText = "Message";
            this.diMessage.MaxInputLength = 63;
            this.diMessage.Name = "diMessage";
            // 
            // diStatus
            // 
            this.diStatus.HeaderText = "Status";
            this.diStatus.MaxInputLength = 63;
            this.diStatus.Name = "diStatus";
            // 
            // lblMqttAdvDoMsg
            // 
            this.lblMqttAdvDoMsg.AutoSize = true;
            this.lblMqttAdvDoMsg.Location = new System.Drawing.Point(2, 1);
            this.lblMqttAdvDoMsg.Name = "lblMqttAdvDoMsg";
            this.lblMqttAdvDoMsg.Size = new System.Drawing.Size(150, 14);
            this.lblMqttAdvDoMsg.TabIndex = 3;
            this.lblMqttAdvDoMsg.Text = "Overwrite DI Channel Publish:";
            // 
            // panelMqttUserDo
            // 
            this.panelMqttUserDo.BackColor = System.Drawing.Color.LemonChiffon;
            this.panelMqttUserDo.Controls.Add(this.lblPublishOverwriteDoChDesc);
            this.panelMqttUserDo.Controls.Add(this.dgvMqttDo);
            this.panelMqttUserDo.Controls.Add(this.label91);
            this.panelMqttUserDo.Location = new System.Drawing.Point(3, 164);
            this.panelMqttUserDo.Name = "panelMqttUserDo";
            this.panelMqttUserDo.Size = new System.Drawing.Size(564, 154);
            this.panelMqttUserDo.TabIndex = 51;
            // 
            // lblPublishOverwriteDoChDesc
            // 
            this.lblPublishOverwriteDoChDesc.AutoSize = true;
            this.lblPublishOverwriteDoChDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteDoChDesc.Location = new System.Drawing.Point(164, 2);
            this.lblPublishOverwriteDoChDesc.Name = "lblPublishOverwriteDoChDesc";
            this.lblPublishOverwriteDoChDesc.Size = new System.Drawing.Size(51, 14);
            this.lblPublishOverwriteDoChDesc.TabIndex = 13;
            this.lblPublishOverwriteDoChDesc.Text = "Ex:\"DO0\"";
            // 
            // dgvMqttDo
            // 
            this.dgvMqttDo.AllowUserToAddRows = false;
            this.dgvMqttDo.AllowUserToDeleteRows = false;
            this.dgvMqttDo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttDo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMqttDo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttDo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.doMessage2,
            this.doStatus});
            this.dgvMqttDo.Location = new System.Drawing.Point(2, 19);
            this.dgvMqttDo.Name = "dgvMqttDo";
            this.dgvMqttDo.RowTemplate.Height = 27;
            this.dgvMqttDo.Size = new System.Drawing.Size(469, 117);
            this.dgvMqttDo.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DO";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // doMessage2
            // 
            this.doMessage2.HeaderText = "Message";
            this.doMessage2.MaxInputLength = 63;
            this.doMessage2.Name = "doMessage2";
            // 
            // doStatus
            // 
            this.doStatus.HeaderText = "Status";
            this.doStatus.MaxInputLength = 63;
            this.doStatus.Name = "doStatus";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(2, 1);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(156, 14);
            this.label91.TabIndex = 3;
            this.label91.Text = "Overwrite DO Channel Publish:";
            // 
            // panelMqttUserAi
            // 
            this.panelMqttUserAi.BackColor = System.Drawing.Color.LemonChiffon;
            this.panelMqttUserAi.Controls.Add(this.lblPublishOverwriteAiChDesc);
            this.panelMqttUserAi.Controls.Add(this.lblMqttAdvAiMsg);
            this.panelMqttUserAi.Controls.Add(this.panel1);
            this.panelMqttUserAi.Controls.Add(this.dgvMqttAi);
            this.panelMqttUserAi.Location = new System.Drawing.Point(3, 324);
            this.panelMqttUserAi.Name = "panelMqttUserAi";
            this.panelMqttUserAi.Size = new System.Drawing.Size(566, 223);
            this.panelMqttUserAi.TabIndex = 50;
            // 
            // lblPublishOverwriteAiChDesc
            // 
            this.lblPublishOverwriteAiChDesc.AutoSize = true;
            this.lblPublishOverwriteAiChDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteAiChDesc.Location = new System.Drawing.Point(167, 46);
            this.lblPublishOverwriteAiChDesc.Name = "lblPublishOverwriteAiChDesc";
            this.lblPublishOverwriteAiChDesc.Size = new System.Drawing.Size(46, 14);
            this.lblPublishOverwriteAiChDesc.TabIndex = 13;
            this.lblPublishOverwriteAiChDesc.Text = "Ex:\"AI0\"";
            // 
            // lblMqttAdvAiMsg
            // 
            this.lblMqttAdvAiMsg.AutoSize = true;
            this.lblMqttAdvAiMsg.Location = new System.Drawing.Point(11, 44);
            this.lblMqttAdvAiMsg.Name = "lblMqttAdvAiMsg";
            this.lblMqttAdvAiMsg.Size = new System.Drawing.Size(150, 14);
            this.lblMqttAdvAiMsg.TabIndex = 51;
            this.lblMqttAdvAiMsg.Text = "Overwrite AI Channel Publish:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPublishOverwriteAiTypeCodeDesc);
            this.panel1.Controls.Add(this.txtMqttUserAITypeCodeMsg);
            this.panel1.Controls.Add(this.label90);
            this.panel1.Location = new System.Drawing.Point(8, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(469, 38);
            this.panel1.TabIndex = 50;
            // 
            // lblPublishOverwriteAiTypeCodeDesc
            // 
            this.lblPublishOverwriteAiTypeCodeDesc.AutoSize = true;
            this.lblPublishOverwriteAiTypeCodeDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteAiTypeCodeDesc.Location = new System.Drawing.Point(368, 7);
            this.lblPublishOverwriteAiTypeCodeDesc.Name = "lblPublishOverwriteAiTypeCodeDesc";
            this.lblPublishOverwriteAiTypeCodeDesc.Size = new System.Drawing.Size(53, 14);
            this.lblPublishOverwriteAiTypeCodeDesc.TabIndex = 13;
            this.lblPublishOverwriteAiTypeCodeDesc.Text = "Ex:\"Type\"";
            // 
            // txtMqttUserAITypeCodeMsg
            // 
            this.txtMqttUserAITypeCodeMsg.Location = new System.Drawing.Point(154, 4);
            this.txtMqttUserAITypeCodeMsg.MaxLength = 63;
            this.txtMqttUserAITypeCodeMsg.Name = "txtMqttUserAITypeCodeMsg";
            this.txtMqttUserAITypeCodeMsg.Size = new System.Drawing.Size(199, 20);
            this.txtMqttUserAITypeCodeMsg.TabIndex = 51;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(2, 9);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(144, 14);
            this.label90.TabIndex = 50;
            this.label90.Text = "Overwrite AI Type Message:";
            // 
            // dgvMqttAi
            // 
            this.dgvMqttAi.AllowUserToAddRows = false;
            this.dgvMqttAi.AllowUserToDeleteRows = false;
            this.dgvMqttAi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttAi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMqttAi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttAi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.aiMessage,
            this.aiStatus,
            this.aiTypeTopic});
            this.dgvMqttAi.Location = new System.Drawing.Point(8, 63);
            this.dgvMqttAi.Name = "dgvMqttAi";
            this.dgvMqttAi.RowTemplate.Height = 27;
            this.dgvMqttAi.Size = new System.Drawing.Size(555, 140);
            this.dgvMqttAi.TabIndex = 1;
            // 
            // panelMqttUserAo
            // 
            this.panelMqttUserAo.BackColor = System.Drawing.Color.LemonChiffon;
            this.panelMqttUserAo.Controls.Add(this.lblPublishOverwriteAoChDesc);
            this.panelMqttUserAo.Controls.Add(this.lblMqttAdvAoMsg);
            this.panelMqttUserAo.Controls.Add(this.panel3);
            this.panelMqttUserAo.Controls.Add(this.dgvMqttAo);
            this.panelMqttUserAo.Location = new System.Drawing.Point(3, 553);
            this.panelMqttUserAo.Name = "panelMqttUserAo";
            this.panelMqttUserAo.Size = new System.Drawing.Size(566, 223);
            this.panelMqttUserAo.TabIndex = 52;
            // 
            // lblPublishOverwriteAoChDesc
            // 
            this.lblPublishOverwriteAoChDesc.AutoSize = true;
            this.lblPublishOverwriteAoChDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteAoChDesc.Location = new System.Drawing.Point(167, 46);
            this.lblPublishOverwriteAoChDesc.Name = "lblPublishOverwriteAoChDesc";
            this.lblPublishOverwriteAoChDesc.Size = new System.Drawing.Size(52, 14);
            this.lblPublishOverwriteAoChDesc.TabIndex = 13;
            this.lblPublishOverwriteAoChDesc.Text = "Ex:\"AO0\"";
            // 
            // lblMqttAdvAoMsg
            // 
            this.lblMqttAdvAoMsg.AutoSize = true;
            this.lblMqttAdvAoMsg.Location = new System.Drawing.Point(11, 44);
            this.lblMqttAdvAoMsg.Name = "lblMqttAdvAoMsg";
            this.lblMqttAdvAoMsg.Size = new System.Drawing.Size(156, 14);
            this.lblMqttAdvAoMsg.TabIndex = 51;
            this.lblMqttAdvAoMsg.Text = "Overwrite AO Channel Publish:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblPublishOverwriteAoTypeCodeDesc);
            this.panel3.Controls.Add(this.txtMqttUserAoTypeCodeMsg);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(8, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(489, 38);
            this.panel3.TabIndex = 50;
            // 
            // lblPublishOverwriteAoTypeCodeDesc
            // 
            this.lblPublishOverwriteAoTypeCodeDesc.AutoSize = true;
            this.lblPublishOverwriteAoTypeCodeDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblPublishOverwriteAoTypeCodeDesc.Location = new System.Drawing.Point(368, 8);
            this.lblPublishOverwriteAoTypeCodeDesc.Name = "lblPublishOverwriteAoTypeCodeDesc";
            this.lblPublishOverwriteAoTypeCodeDesc.Size = new System.Drawing.Size(53, 14);
            this.lblPublishOverwriteAoTypeCodeDesc.TabIndex = 13;
            this.lblPublishOverwriteAoTypeCodeDesc.Text = "Ex:\"Type\"";
            // 
            // txtMqttUserAoTypeCodeMsg
            // 
            this.txtMqttUserAoTypeCodeMsg.Location = new System.Drawing.Point(163, 5);
            this.txtMqttUserAoTypeCodeMsg.MaxLength = 63;
            this.txtMqttUserAoTypeCodeMsg.Name = "txtMqttUserAoTypeCodeMsg";
            this.txtMqttUserAoTypeCodeMsg.Size = new System.Drawing.Size(199, 20);
            this.txtMqttUserAoTypeCodeMsg.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 14);
            this.label4.TabIndex = 50;
            this.label4.Text = "Overwrite AO Type Message:";
            // 
            // dgvMqttAo
            // 
            this.dgvMqttAo.AllowUserToAddRows = false;
            this.dgvMqttAo.AllowUserToDeleteRows = false;
            this.dgvMqttAo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttAo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMqttAo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttAo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.aoMessage,
            this.aoStatus,
            this.aoTypeTopic});
            this.dgvMqttAo.Location = new System.Drawing.Point(8, 63);
            this.dgvMqttAo.Name = "dgvMqttAo";
            this.dgvMqttAo.RowTemplate.Height = 27;
            this.dgvMqttAo.Size = new System.Drawing.Size(555, 140);
            this.dgvMqttAo.TabIndex = 1;
            // 
            // txtMqttUserPubTopName
            // 
            this.txtMqttUserPubTopName.Location = new System.Drawing.Point(164, 152);
            this.txtMqttUserPubTopName.MaxLength = 127;
            this.txtMqttUserPubTopName.Name = "txtMqttUserPubTopName";
            this.txtMqttUserPubTopName.Size = new System.Drawing.Size(250, 20);
            this.txtMqttUserPubTopName.TabIndex = 12;
            // 
            // cbxMqttUserPublish
            // 
            this.cbxMqttUserPublish.AutoSize = true;
            this.cbxMqttUserPublish.Location = new System.Drawing.Point(164, 14);
            this.cbxMqttUserPublish.Name = "cbxMqttUserPublish";
            this.cbxMqttUserPublish.Size = new System.Drawing.Size(58, 18);
            this.cbxMqttUserPublish.TabIndex = 1;
            this.cbxMqttUserPublish.Text = "Enable";
            this.cbxMqttUserPublish.UseVisualStyleBackColor = true;
            // 
            // txtMqttUserConnectMsg
            // 
            this.txtMqttUserConnectMsg.Location = new System.Drawing.Point(164, 115);
            this.txtMqttUserConnectMsg.MaxLength = 63;
            this.txtMqttUserConnectMsg.Name = "txtMqttUserConnectMsg";
            this.txtMqttUserConnectMsg.Size = new System.Drawing.Size(250, 20);
            this.txtMqttUserConnectMsg.TabIndex = 11;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(2, 38);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(136, 14);
            this.label86.TabIndex = 2;
            this.label86.Text = "Overwrite Will Topic Name:";
            // 
            // txtMqttUserWillMsg
            // 
            this.txtMqttUserWillMsg.Location = new System.Drawing.Point(164, 77);
            this.txtMqttUserWillMsg.MaxLength = 63;
            this.txtMqttUserWillMsg.Name = "txtMqttUserWillMsg";
            this.txtMqttUserWillMsg.Size = new System.Drawing.Size(250, 20);
            this.txtMqttUserWillMsg.TabIndex = 10;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(2, 118);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(149, 14);
            this.label87.TabIndex = 3;
            this.label87.Text = "Overwrite Connect Message:";
            // 
            // txtMqttUserWillName
            // 
            this.txtMqttUserWillName.Location = new System.Drawing.Point(164, 36);
            this.txtMqttUserWillName.MaxLength = 127;
            this.txtMqttUserWillName.Name = "txtMqttUserWillName";
            this.txtMqttUserWillName.Size = new System.Drawing.Size(250, 20);
            this.txtMqttUserWillName.TabIndex = 9;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(2, 80);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(125, 14);
            this.label88.TabIndex = 4;
            this.label88.Text = "Overwrite Will Message:";
            // 
            // btnApplyMqttAdvSetting
            // 
            this.btnApplyMqttAdvSetting.BackColor = System.Drawing.Color.LimeGreen;
            this.btnApplyMqttAdvSetting.Location = new System.Drawing.Point(445, 12);
            this.btnApplyMqttAdvSetting.Name = "btnApplyMqttAdvSetting";
            this.btnApplyMqttAdvSetting.Size = new System.Drawing.Size(139, 30);
            this.btnApplyMqttAdvSetting.TabIndex = 8;
            this.btnApplyMqttAdvSetting.Text = "Apply Advanced Settings";
            this.btnApplyMqttAdvSetting.UseVisualStyleBackColor = false;
            this.btnApplyMqttAdvSetting.Click += new System.EventHandler(this.btnApplyMqttAdvSetting_Click);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(2, 155);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(154, 14);
            this.label89.TabIndex = 6;
            this.label89.Text = "Overwrite Publish Topic Name:";
            // 
            // tabAdvSubscribe
            // 
            this.tabAdvSubscribe.AutoScroll = true;
            this.tabAdvSubscribe.Controls.Add(this.flowLayoutPanel4);
            this.tabAdvSubscribe.Controls.Add(this.cbxMqttUserSubscribe);
            this.tabAdvSubscribe.Controls.Add(this.label94);
            this.tabAdvSubscribe.Controls.Add(this.btnApplySubscribeAdvSetting);
            this.tabAdvSubscribe.Location = new System.Drawing.Point(4, 23);
            this.tabAdvSubscribe.Name = "tabAdvSubscribe";
            this.tabAdvSubscribe.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvSubscribe.Size = new System.Drawing.Size(614, 233);
            this.tabAdvSubscribe.TabIndex = 1;
            this.tabAdvSubscribe.Text = "Subscribe";
            this.tabAdvSubscribe.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.SubDOPanel);
            this.flowLayoutPanel4.Controls.Add(this.SubAIPanel);
            this.flowLayoutPanel4.Controls.Add(this.SubAoPanel);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 38);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(590, 684);
            this.flowLayoutPanel4.TabIndex = 32;
            // 
            // SubDOPanel
            // 
            this.SubDOPanel.BackColor = System.Drawing.Color.LemonChiffon;
            this.SubDOPanel.Controls.Add(this.SubDoMsgCtrlPanel);
            this.SubDOPanel.Controls.Add(this.lblSubScribeDoChTopicDesc);
            this.SubDOPanel.Controls.Add(this.dgvMqttSubScribeDoTopic);
            this.SubDOPanel.Controls.Add(this.label96);
            this.SubDOPanel.Location = new System.Drawing.Point(3, 3);
            this.SubDOPanel.Name = "SubDOPanel";
            this.SubDOPanel.Size = new System.Drawing.Size(584, 214);
            this.SubDOPanel.TabIndex = 0;
            // 
            // SubDoMsgCtrlPanel
            // 
            this.SubDoMsgCtrlPanel.Controls.Add(this.txtsubDoMessageCtrl);
            this.SubDoMsgCtrlPanel.Controls.Add(this.lblSubscribeOverwriteMsgCtrlDesc);
            this.SubDoMsgCtrlPanel.Controls.Add(this.lblSubMessageControl);
            this.SubDoMsgCtrlPanel.Location = new System.Drawing.Point(5, 5);
            this.SubDoMsgCtrlPanel.Name = "SubDoMsgCtrlPanel";
            this.SubDoMsgCtrlPanel.Size = new System.Drawing.Size(483, 36);
            this.SubDoMsgCtrlPanel.TabIndex = 37;
            // 
            // txtsubDoMessageCtrl
            // 
            this.txtsubDoMessageCtrl.Location = new System.Drawing.Point(178, 10);
            this.txtsubDoMessageCtrl.MaxLength = 63;
            this.txtsubDoMessageCtrl.Name = "txtsubDoMessageCtrl";
            this.txtsubDoMessageCtrl.Size = new System.Drawing.Size(217, 20);
            this.txtsubDoMessageCtrl.TabIndex = 33;
            // 
            // lblSubscribeOverwriteMsgCtrlDesc
            // 
            this.lblSubscribeOverwriteMsgCtrlDesc.AutoSize = true;
            this.lblSubscribeOverwriteMsgCtrlDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubscribeOverwriteMsgCtrlDesc.Location = new System.Drawing.Point(401, 14);
            this.lblSubscribeOverwriteMsgCtrlDesc.Name = "lblSubscribeOverwriteMsgCtrlDesc";
            this.lblSubscribeOverwriteMsgCtrlDesc.Size = new System.Drawing.Size(57, 14);
            this.lblSubscribeOverwriteMsgCtrlDesc.TabIndex = 36;
            this.lblSubscribeOverwriteMsgCtrlDesc.Text = "Ex:\"Value\"";
            // 
            // lblSubMessageControl
            // 
            this.lblSubMessageControl.AutoSize = true;
            this.lblSubMessageControl.Location = new System.Drawing.Point(6, 14);
            this.lblSubMessageControl.Name = "lblSubMessageControl";
            this.lblSubMessageControl.Size = new System.Drawing.Size(161, 14);
            this.lblSubMessageControl.TabIndex = 2;
            this.lblSubMessageControl.Text = "Overwrite DO Control Message:";
            // 
            // lblSubScribeDoChTopicDesc
            // 
            this.lblSubScribeDoChTopicDesc.AutoSize = true;
            this.lblSubScribeDoChTopicDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubScribeDoChTopicDesc.Location = new System.Drawing.Point(187, 44);
            this.lblSubScribeDoChTopicDesc.Name = "lblSubScribeDoChTopicDesc";
            this.lblSubScribeDoChTopicDesc.Size = new System.Drawing.Size(204, 14);
            this.lblSubScribeDoChTopicDesc.TabIndex = 36;
            this.lblSubScribeDoChTopicDesc.Text = "Ex:\"$iothub/methods/POST/Control Topic\"";
            // 
            // dgvMqttSubScribeDoTopic
            // 
            this.dgvMqttSubScribeDoTopic.AllowUserToAddRows = false;
            this.dgvMqttSubScribeDoTopic.AllowUserToDeleteRows = false;
            this.dgvMqttSubScribeDoTopic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttSubScribeDoTopic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttSubScribeDoTopic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.subTopicDO,
            this.subTopic});
            this.dgvMqttSubScribeDoTopic.Location = new System.Drawing.Point(3, 65);
            this.dgvMqttSubScribeDoTopic.Name = "dgvMqttSubScribeDoTopic";
            this.dgvMqttSubScribeDoTopic.RowTemplate.Height = 24;
            this.dgvMqttSubScribeDoTopic.Size = new System.Drawing.Size(578, 117);
            this.dgvMqttSubScribeDoTopic.TabIndex = 1;
            // 
            // subTopicDO
            // 
            this.subTopicDO.HeaderText = "DO";
            this.subTopicDO.Name = "subTopicDO";
            this.subTopicDO.ReadOnly = true;
            // 
            // subTopic
            // 
            this.subTopic.HeaderText = "Control Topic";
            this.subTopic.MaxInputLength = 127;
            this.subTopic.Name = "subTopic";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(10, 44);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(171, 14);
            this.label96.TabIndex = 0;
            this.label96.Text = "Overwrite DO Channel Subscribe:";
            // 
            // SubAIPanel
            // 
            this.SubAIPanel.BackColor = System.Drawing.Color.LemonChiffon;
            this.SubAIPanel.Controls.Add(this.lblSubScribeOverwriteAiChDesc);
            this.SubAIPanel.Controls.Add(this.SubAITypeCodePanel);
            this.SubAIPanel.Controls.Add(this.dgvMqttSubScribeAiTypeCode);
            this.SubAIPanel.Controls.Add(this.label92);
            this.SubAIPanel.Location = new System.Drawing.Point(3, 223);
            this.SubAIPanel.Name = "SubAIPanel";
            this.SubAIPanel.Size = new System.Drawing.Size(584, 206);
            this.SubAIPanel.TabIndex = 1;
            // 
            // lblSubScribeOverwriteAiChDesc
            // 
            this.lblSubScribeOverwriteAiChDesc.AutoSize = true;
            this.lblSubScribeOverwriteAiChDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubScribeOverwriteAiChDesc.Location = new System.Drawing.Point(179, 41);
            this.lblSubScribeOverwriteAiChDesc.Name = "lblSubScribeOverwriteAiChDesc";
            this.lblSubScribeOverwriteAiChDesc.Size = new System.Drawing.Size(193, 14);
            this.lblSubScribeOverwriteAiChDesc.TabIndex = 36;
            this.lblSubScribeOverwriteAiChDesc.Text = "Ex:\"$iothub/methods/POST/Type Topic\"";
            // 
            // SubAITypeCodePanel
            // 
            this.SubAITypeCodePanel.Controls.Add(this.lblSubscribeOverwriteAiTypeDesc);
            this.SubAITypeCodePanel.Controls.Add(this.label95);
            this.SubAITypeCodePanel.Controls.Add(this.txtsubMsgAITypeCode);
            this.SubAITypeCodePanel.Location = new System.Drawing.Point(8, 3);
            this.SubAITypeCodePanel.Name = "SubAITypeCodePanel";
            this.SubAITypeCodePanel.Size = new System.Drawing.Size(405, 32);
            this.SubAITypeCodePanel.TabIndex = 35;
            // 
            // lblSubscribeOverwriteAiTypeDesc
            // 
            this.lblSubscribeOverwriteAiTypeDesc.AutoSize = true;
            this.lblSubscribeOverwriteAiTypeDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubscribeOverwriteAiTypeDesc.Location = new System.Drawing.Point(332, 9);
            this.lblSubscribeOverwriteAiTypeDesc.Name = "lblSubscribeOverwriteAiTypeDesc";
            this.lblSubscribeOverwriteAiTypeDesc.Size = new System.Drawing.Size(57, 14);
            this.lblSubscribeOverwriteAiTypeDesc.TabIndex = 37;
            this.lblSubscribeOverwriteAiTypeDesc.Text = "Ex:\"Value\"";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(2, 9);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(144, 14);
            this.label95.TabIndex = 28;
            this.label95.Text = "Overwrite AI Type Message:";
            // 
            // txtsubMsgAITypeCode
            // 
            this.txtsubMsgAITypeCode.Location = new System.Drawing.Point(151, 6);
            this.txtsubMsgAITypeCode.Name = "txtsubMsgAITypeCode";
            this.txtsubMsgAITypeCode.Size = new System.Drawing.Size(175, 20);
            this.txtsubMsgAITypeCode.TabIndex = 34;
            // 
            // dgvMqttSubScribeAiTypeCode
            // 
            this.dgvMqttSubScribeAiTypeCode.AllowUserToAddRows = false;
            this.dgvMqttSubScribeAiTypeCode.AllowUserToDeleteRows = false;
            this.dgvMqttSubScribeAiTypeCode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttSubScribeAiTypeCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttSubScribeAiTypeCode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AiChannel,
            this.TypeCode});
            this.dgvMqttSubScribeAiTypeCode.Location = new System.Drawing.Point(8, 58);
            this.dgvMqttSubScribeAiTypeCode.Name = "dgvMqttSubScribeAiTypeCode";
            this.dgvMqttSubScribeAiTypeCode.RowTemplate.Height = 24;
            this.dgvMqttSubScribeAiTypeCode.Size = new System.Drawing.Size(573, 117);
            this.dgvMqttSubScribeAiTypeCode.TabIndex = 0;
            // 
            // AiChannel
            // 
            this.AiChannel.HeaderText = "AI";
            this.AiChannel.Name = "AiChannel";
            this.AiChannel.ReadOnly = true;
            // 
            // TypeCode
            // 
            this.TypeCode.HeaderText = "Type Topic";
            this.TypeCode.Name = "TypeCode";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(10, 40);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(165, 14);
            this.label92.TabIndex = 0;
            this.label92.Text = "Overwrite AI Channel Subscribe:";
            // 
            // SubAoPanel
            // 
            this.SubAoPanel.BackColor = System.Drawing.Color.LemonChiffon;
            this.SubAoPanel.Controls.Add(this.lblSubScribeOverwriteAoChDesc);
            this.SubAoPanel.Controls.Add(this.panel4);
            this.SubAoPanel.Controls.Add(this.SubAoMsgCtrlPanel);
            this.SubAoPanel.Controls.Add(this.dgvMqttSubScribeAoTypeCode);
            this.SubAoPanel.Controls.Add(this.label5);
            this.SubAoPanel.Location = new System.Drawing.Point(3, 435);
            this.SubAoPanel.Name = "SubAoPanel";
            this.SubAoPanel.Size = new System.Drawing.Size(584, 246);
            this.SubAoPanel.TabIndex = 40;
            // 
            // lblSubScribeOverwriteAoChDesc
            // 
            this.lblSubScribeOverwriteAoChDesc.AutoSize = true;
            this.lblSubScribeOverwriteAoChDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubScribeOverwriteAoChDesc.Location = new System.Drawing.Point(179, 78);
            this.lblSubScribeOverwriteAoChDesc.Name = "lblSubScribeOverwriteAoChDesc";
            this.lblSubScribeOverwriteAoChDesc.Size = new System.Drawing.Size(378, 14);
            this.lblSubScribeOverwriteAoChDesc.TabIndex = 36;
            this.lblSubScribeOverwriteAoChDesc.Text = "Ex:\"$iothub/methods/POST/Control Topic\" \"$iothub/methods/POST/Type Topic\"";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblSubscribeOverwriteAoTypeDesc);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtsubMsgAoTypeCode);
            this.panel4.Location = new System.Drawing.Point(8, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(573, 32);
            this.panel4.TabIndex = 35;
            // 
            // lblSubscribeOverwriteAoTypeDesc
            // 
            this.lblSubscribeOverwriteAoTypeDesc.AutoSize = true;
            this.lblSubscribeOverwriteAoTypeDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubscribeOverwriteAoTypeDesc.Location = new System.Drawing.Point(335, 9);
            this.lblSubscribeOverwriteAoTypeDesc.Name = "lblSubscribeOverwriteAoTypeDesc";
            this.lblSubscribeOverwriteAoTypeDesc.Size = new System.Drawing.Size(57, 14);
            this.lblSubscribeOverwriteAoTypeDesc.TabIndex = 37;
            this.lblSubscribeOverwriteAoTypeDesc.Text = "Ex:\"Value\"";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 14);
            this.label3.TabIndex = 28;
            this.label3.Text = "Overwrite AO Type Message:";
            // 
            // txtsubMsgAoTypeCode
            // 
            this.txtsubMsgAoTypeCode.Location = new System.Drawing.Point(154, 6);
            this.txtsubMsgAoTypeCode.Name = "txtsubMsgAoTypeCode";
            this.txtsubMsgAoTypeCode.Size = new System.Drawing.Size(175, 20);
            this.txtsubMsgAoTypeCode.TabIndex = 34;
            // 
            // SubAoMsgCtrlPanel
            // 
            this.SubAoMsgCtrlPanel.Controls.Add(this.txtsubAoMessageCtrl);
            this.SubAoMsgCtrlPanel.Controls.Add(this.lblSubAoScribeOverwriteMsgCtrlDesc);
            this.SubAoMsgCtrlPanel.Controls.Add(this.lblSubAoMessageControl);
            this.SubAoMsgCtrlPanel.Location = new System.Drawing.Point(8, 3);
            this.SubAoMsgCtrlPanel.Name = "SubAoMsgCtrlPanel";
            this.SubAoMsgCtrlPanel.Size = new System.Drawing.Size(462, 34);
            this.SubAoMsgCtrlPanel.TabIndex = 39;
            // 
            // txtsubAoMessageCtrl
            // 
            this.txtsubAoMessageCtrl.Location = new System.Drawing.Point(166, 5);
            this.txtsubAoMessageCtrl.MaxLength = 63;
            this.txtsubAoMessageCtrl.Name = "txtsubAoMessageCtrl";
            this.txtsubAoMessageCtrl.Size = new System.Drawing.Size(217, 20);
            this.txtsubAoMessageCtrl.TabIndex = 33;
            // 
            // lblSubAoScribeOverwriteMsgCtrlDesc
            // 
            this.lblSubAoScribeOverwriteMsgCtrlDesc.AutoSize = true;
            this.lblSubAoScribeOverwriteMsgCtrlDesc.ForeColor = System.Drawing.Color.Gray;
            this.lblSubAoScribeOverwriteMsgCtrlDesc.Location = new System.Drawing.Point(389, 9);
            this.lblSubAoScribeOverwriteMsgCtrlDesc.Name = "lblSubAoScribeOverwriteMsgCtrlDesc";
            this.lblSubAoScribeOverwriteMsgCtrlDesc.Size = new System.Drawing.Size(57, 14);
            this.lblSubAoScribeOverwriteMsgCtrlDesc.TabIndex = 36;
            this.lblSubAoScribeOverwriteMsgCtrlDesc.Text = "Ex:\"Value\"";
            // 
            // lblSubAoMessageControl
            // 
            this.lblSubAoMessageControl.AutoSize = true;
            this.lblSubAoMessageControl.Location = new System.Drawing.Point(2, 9);
            this.lblSubAoMessageControl.Name = "lblSubAoMessageControl";
            this.lblSubAoMessageControl.Size = new System.Drawing.Size(161, 14);
            this.lblSubAoMessageControl.TabIndex = 2;
            this.lblSubAoMessageControl.Text = "Overwrite AO Control Message:";
            // 
            // dgvMqttSubScribeAoTypeCode
            // 
            this.dgvMqttSubScribeAoTypeCode.AllowUserToAddRows = false;
            this.dgvMqttSubScribeAoTypeCode.AllowUserToDeleteRows = false;
            this.dgvMqttSubScribeAoTypeCode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMqttSubScribeAoTypeCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMqttSubScribeAoTypeCode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AoChannel,
            this.AoTopic,
            this.AoTypeCode});
            this.dgvMqttSubScribeAoTypeCode.Location = new System.Drawing.Point(8, 99);
            this.dgvMqttSubScribeAoTypeCode.Name = "dgvMqttSubScribeAoTypeCode";
            this.dgvMqttSubScribeAoTypeCode.RowTemplate.Height = 24;
            this.dgvMqttSubScribeAoTypeCode.Size = new System.Drawing.Size(573, 117);
            this.dgvMqttSubScribeAoTypeCode.TabIndex = 0;
            // 
            // AoChannel
            // 
            this.AoChannel.FillWeight = 50F;
            this.AoChannel.HeaderText = "AO";
            this.AoChannel.Name = "AoChannel";
            this.AoChannel.ReadOnly = true;
            // 
            // AoTopic
            // 
            this.AoTopic.FillWeight = 78.68021F;
            this.AoTopic.HeaderText = "Control Topic";
            this.AoTopic.Name = "AoTopic";
            // 
            // AoTypeCode
            // 
            this.AoTypeCode.FillWeight = 78.68021F;
            this.AoTypeCode.HeaderText = "Type Topic";
            this.AoTypeCode.Name = "AoTypeCode";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(171, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Overwrite AO Channel Subscribe:";
            // 
            // cbxMqttUserSubscribe
            // 
            this.cbxMqttUserSubscribe.AutoSize = true;
            this.cbxMqttUserSubscribe.Location = new System.Drawing.Point(213, 14);
            this.cbxMqttUserSubscribe.Name = "cbxMqttUserSubscribe";
            this.cbxMqttUserSubscribe.Size = new System.Drawing.Size(58, 18);
            this.cbxMqttUserSubscribe.TabIndex = 31;
            this.cbxMqttUserSubscribe.Text = "Enable";
            this.cbxMqttUserSubscribe.UseVisualStyleBackColor = true;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(2, 14);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(156, 14);
            this.label94.TabIndex = 30;
            this.label94.Text = "User Defined MQTT Subscribe:";
            // 
            // btnApplySubscribeAdvSetting
            // 
            this.btnApplySubscribeAdvSetting.BackColor = System.Drawing.Color.LimeGreen;
            this.btnApplySubscribeAdvSetting.Location = new System.Drawing.Point(448, 9);
            this.btnApplySubscribeAdvSetting.Name = "btnApplySubscribeAdvSetting";
            this.btnApplySubscribeAdvSetting.Size = new System.Drawing.Size(139, 30);
            this.btnApplySubscribeAdvSetting.TabIndex = 35;
            this.btnApplySubscribeAdvSetting.Text = "Apply Advanced Settings";
            this.btnApplySubscribeAdvSetting.UseVisualStyleBackColor = false;
            this.btnApplySubscribeAdvSetting.Click += new System.EventHandler(this.btnApplySubscribeAdvSetting_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "AI";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 30;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // aiMessage
            // 
            this.aiMessage.HeaderText = "Message";
            this.aiMessage.MaxInputLength = 63;
            this.aiMessage.Name = "aiMessage";
            // 
            // aiStatus
            // 
            this.aiStatus.HeaderText = "Status";
            this.aiStatus.MaxInputLength = 63;
            this.aiStatus.Name = "aiStatus";
            // 
            // aiTypeTopic
            // 
            this.aiTypeTopic.HeaderText = "Type Topic";
            this.aiTypeTopic.MaxInputLength = 127;
            this.aiTypeTopic.Name = "aiTypeTopic";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 50F;
            this.dataGridViewTextBoxColumn3.HeaderText = "AO";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 30;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // aoMessage
            // 
            this.aoMessage.HeaderText = "Message";
            this.aoMessage.MaxInputLength = 63;
            this.aoMessage.Name = "aoMessage";
            // 
            // aoStatus
            // 
            this.aoStatus.HeaderText = "Status";
            this.aoStatus.MaxInputLength = 63;
            this.aoStatus.Name = "aoStatus";
            // 
            // aoTypeTopic
            // 
            this.aoTypeTopic.HeaderText = "Type Topic";
            this.aoTypeTopic.MaxInputLength = 127;
            this.aoTypeTopic.Name = "aoTypeTopic";
            // 
            // SettinqMqttAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMQTTadv);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SettinqMqttAdvanced";
            this.Size = new System.Drawing.Size(619, 260);
            this.tabControlMQTTadv.ResumeLayout(false);
            this.tabadvPublish.ResumeLayout(false);
            this.tabadvPublish.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.panelMqttUserDi.ResumeLayout(false);
            this.panelMqttUserDi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttDi)).EndInit();
            this.panelMqttUserDo.ResumeLayout(false);
            this.panelMqttUserDo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttDo)).EndInit();
            this.panelMqttUserAi.ResumeLayout(false);
            this.panelMqttUserAi.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttAi)).EndInit();
            this.panelMqttUserAo.ResumeLayout(false);
            this.panelMqttUserAo.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttAo)).EndInit();
            this.tabAdvSubscribe.ResumeLayout(false);
            this.tabAdvSubscribe.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.SubDOPanel.ResumeLayout(false);
            this.SubDOPanel.PerformLayout();
            this.SubDoMsgCtrlPanel.ResumeLayout(false);
            this.SubDoMsgCtrlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttSubScribeDoTopic)).EndInit();
            this.SubAIPanel.ResumeLayout(false);
            this.SubAIPanel.PerformLayout();
            this.SubAITypeCodePanel.ResumeLayout(false);
            this.SubAITypeCodePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttSubScribeAiTypeCode)).EndInit();
            this.SubAoPanel.ResumeLayout(false);
            this.SubAoPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.SubAoMsgCtrlPanel.ResumeLayout(false);
            this.SubAoMsgCtrlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMqttSubScribeAoTypeCode)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion    //end of "ComponentDesignerCoding"
    }
}
