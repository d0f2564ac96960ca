/*
 * Lets the user pick a group, slot and channel for an input or output setting, with each list
 * filled by the caller in a cascade. UpdateSetting fills the groups and selects the stored one,
 * and that selection raises GroupIndexChanged. The caller answers with UpdateSlotSelection, whose
 * slot selection raises SlotIndexChanged. The caller then answers with UpdateChannelSelection. The
 * isInitial flag makes this first pass restore the stored slot and channel rather than the first
 * entries. OK copies the choices into m_settingInfo and raises ApplySetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.Alarm
{
    public partial class AlarmSettingView : Form
    {
        public delegate void EventHandler_ApplySetting(IOSettingInfo setting);
        public event EventHandler_ApplySetting ApplySetting;
        /// <summary>
        /// Raised with the numeric group parsed back from the "G" label, so the caller can supply
        /// that group's slots.
        /// </summary>
        public delegate void EventHandler_GroupIndexChanged(SettingType type, int groupID);
        public event EventHandler_GroupIndexChanged GroupIndexChanged;
        public delegate void EventHandler_SlotIndexChanged(SettingType type, string slotNmae);
        public event EventHandler_SlotIndexChanged SlotIndexChanged;

        string slotTitle = "Slot:";
        string channelTitle = "Channel:";
        string mapTitle = "Map ";
        string outlTitle = "Out ";
        /// <summary>
        /// True from UpdateSetting until UpdateChannelSelection runs, marking the cascade that
        /// restores stored values.
        /// </summary>
        bool isInitial;

        IOSettingInfo m_settingInfo;

        public AlarmSettingView()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public void UpdateSetting(IOSettingInfo setting, List<int> groupIdList)
        {
            this.m_settingInfo = setting;

            if (setting.settingType == SettingType.Input)
            {
                this.lbSlot.Text = mapTitle + this.slotTitle;
                this.lbChannel.Text = mapTitle + this.channelTitle;
            }
            else if (setting.settingType == SettingType.Output)
            {
                this.lbSlot.Text = outlTitle + this.slotTitle;
                this.lbChannel.Text = outlTitle + this.channelTitle;
            }

            List<string> groupIdStrList = new List<string>();
            foreach (int id in groupIdList)
            {
                // A group id of 2 is listed as "G2"; cbGroupID_SelectedIndexChanged strips the "G"
                // to recover it.
                groupIdStrList.Add(string.Format("G{0}", id));
            }

            // Set before selecting a group, because the selection can run the slot and channel
            // updates before this method returns.
            isInitial = true;
            this.cbGroupID.Items.Clear();
            this.cbGroupID.Items.AddRange(groupIdStrList.ToArray());
            this.cbGroupID.SelectedIndex = this.cbGroupID.FindStringExact(setting.groupId);
        }

        public void UpdateSlotSelection(List<string> slotList)
        {
            this.cbSlot.Items.Clear();
            this.cbSlot.Items.AddRange(slotList.ToArray());

            if (isInitial)
            {
                this.cbSlot.SelectedIndex = this.cbSlot.FindStringExact(this.m_settingInfo.slot);
            }
            else
            {
                // Later group changes reset to the first slot, which in turn raises
                // SlotIndexChanged.
                this.cbSlot.SelectedIndex = 0;
            }
        }

        public void UpdateChannelSelection(int channelCount)
        {
            // A channelCount of 3 lists "CH0", "CH1", "CH2"; zero leaves the list empty.
            string[] list = new string[channelCount];
            for (int i = 0; i < channelCount; i++)
            {
                list[i] = string.Format("CH{0}", i);
            }
            this.cbChannel.Items.Clear();
            this.cbChannel.Items.AddRange(list);

            if (isInitial)
            {
                this.cbChannel.SelectedIndex = this.cbChannel.FindStringExact(this.m_settingInfo.channel);
                // Cleared only here, so later user changes to group or slot select the first
                // entries.
                isInitial = false;
            }
            else
            {
                this.cbChannel.SelectedIndex = 0;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With any list unselected, the dialog stays open and nothing is applied.
            if (this.cbGroupID.SelectedItem == null || this.cbSlot.SelectedItem == null || this.cbChannel.SelectedItem == null)
            {
                return;
            }
            m_settingInfo.groupId = this.cbGroupID.SelectedItem.ToString();
            m_settingInfo.slot = this.cbSlot.SelectedItem.ToString();
            m_settingInfo.channel = this.cbChannel.SelectedItem.ToString();

            ApplySetting?.Invoke(m_settingInfo);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbGroupID_SelectedIndexChanged(object sender, EventArgs e)
        {
            int groupID;
            // Labels that do not parse as a number after removing "G" raise no event.
            if (int.TryParse((sender as ComboBox).SelectedItem.ToString().Replace("G", ""), out groupID))
            {
                this.GroupIndexChanged?.Invoke(m_settingInfo.settingType, groupID);
            }
        }

        private void cbSlot_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbxSender = sender as ComboBox;
            this.SlotIndexChanged?.Invoke(m_settingInfo.settingType, cbxSender.SelectedItem.ToString());
        }
    }
}
