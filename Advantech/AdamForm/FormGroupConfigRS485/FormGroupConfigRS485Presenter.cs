/*
 * Sits between the view and GroupConfigRS485. It forwards the group object's name, status and
 * progress events to the view, runs device refreshes on a background task, and keeps the result as
 * a list plus an address-keyed map. Grid rows are built from that data, optionally narrowed to one
 * address. FilterModuleList, CheckSelectedModulesValid and ApplyGroupFwUpgrade read the list or
 * map that only the refresh task fills, so a refresh must finish before they are called. Only
 * GetDeviceInfoByAddr waits for that refresh itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Advantech.Adam;

namespace Advantech.AdamForm.FormGroupConfigRS485
{
    public class FormGroupConfigRS485Presenter
    {
        private FormGroupConfigRS485IView m_form_handle;
        private GroupConfigRS485 m_group_config_485;
        private List<DeviceInfo> m_adam_list;
        private Dictionary<int, DeviceInfo> m_dev_map;
        private Task m_refresh_task;
        /// <summary>
        /// -1 shows every device in the grid. Any other value shows only the device at that
        /// address.
        /// </summary>
        private int m_single_dev_addr = -1;

        public FormGroupConfigRS485Presenter(FormGroupConfigRS485IView handle)
        {
            m_form_handle = handle;
            m_dev_map = new Dictionary<int, DeviceInfo>();
            m_group_config_485 = new GroupConfigRS485();
            m_group_config_485.EvtUpdateDeviceName += new GroupConfigRS485.DelegateUpdateDeviceName(OnUpdateDeviceName);
            m_group_config_485.EvtUpdateDeviceStatus += new GroupConfigRS485.DelegateUpdateDeviceStatus(OnUpdateDeviceStatus);
            m_group_config_485.EvtUpdateProgressPercentage += new GroupConfigRS485.DelegateUpdateProgressPercentage(OnUpdateProgressPercentage);
        }

        /// <summary>
        /// The filter address is stored first; the success flag comes entirely from
        /// GroupConfigRS485.Initialize using the caller's port.
        /// </summary>
        public bool Initialize(ref AdamCom adam_com, int single_dev_addr = -1)
        {
            m_single_dev_addr = single_dev_addr;
            return m_group_config_485.Initialize(ref adam_com);
        }

        public void OnUpdateDeviceName(int addr, string name)
        {
            m_form_handle.UpdateDeviceName(addr, name);
        }

        public void OnUpdateDeviceStatus(int addr, DeviceStatus status, string message)
        {
            // The view receives the status enum name, a space, then the message.
            m_form_handle.UpdateDeviceStatus(addr, status.ToString() + " " + message);
        }

        public void OnUpdateProgressPercentage(int max, int value)
        {
            m_form_handle.UpdateProgressPercentage(max, value);
        }

        /// <summary>
        /// The Module column shows ModeName, not ModuleName. Supported shows MultiFwUpgrade as
        /// "True" or "False".
        /// </summary>
        public void RefreshDisplayModuleList(List<DeviceInfo> module_list)
        {
            List<DataGridRow> rows = new List<DataGridRow>();
            foreach (DeviceInfo dev in module_list)
            {
                if (m_single_dev_addr == -1 || dev.Address == m_single_dev_addr)
                {
                    DataGridRow row = new DataGridRow();
                    row.Select = false;
                    row.Address = dev.Address.ToString();
                    row.Module = dev.ModeName;
                    row.Protocol = dev.Protocol.ToString();
                    row.Version = dev.Version;
                    row.Supported = dev.MultiFwUpgrade.ToString();
                    row.Status = dev.Status.ToString();
                    rows.Add(row);
                }
            }
            m_form_handle.RefreshModuleList(rows);
        }

        /// <summary>
        /// Returns at once. The task is kept in m_refresh_task so GetDeviceInfoByAddr can await it.
        /// </summary>
        public void RefreshDeviceInfo(List<DeviceInfo> dev_list, CancellationToken ct = default(CancellationToken))
        {
            m_refresh_task = Task.Run(async () =>
            {
                List<DeviceInfo> result = await m_group_config_485.RefreshDeviceInfo(dev_list, ct);
                m_adam_list = result;
                // The map is rebuilt from scratch so addresses from an earlier refresh do not
                // linger. A duplicate address makes Add throw, which ends the task before the grid
                // is redrawn.
                m_dev_map.Clear();
                foreach (DeviceInfo dev in m_adam_list)
                {
                    m_dev_map.Add(dev.Address, dev);
                }
                RefreshDisplayModuleList(m_adam_list);
            });
        }

        public void FilterModuleList(AdamType selected_adam_type = default(AdamType), string module_name = "")
        {
            Dictionary<int, DeviceInfo> filtered = new Dictionary<int, DeviceInfo>();
            // The default series together with an empty name means no filtering.
            if (selected_adam_type == default(AdamType) && string.IsNullOrEmpty(module_name))
            {
                foreach (DeviceInfo dev in m_adam_list)
                {
                    filtered.Add(dev.Address, dev);
                }
            }
            else
            {
                bool show_warning = false;
                foreach (DeviceInfo dev in m_adam_list)
                {
                    bool include;
                    // Names containing "XX" are matched by series alone. With the series left at
                    // default, such a device is kept only if its own series is also the default
                    // value.
                    if (dev.ModuleName.Contains("XX"))
                    {
                        include = dev.AdamSerise == selected_adam_type;
                    }
                    else if (!string.IsNullOrEmpty(module_name))
                    {
                        // This is a substring test of the target name: a target "AB12C" includes a
                        // device named "AB12". An empty device name matches any target.
                        include = module_name.Contains(dev.ModuleName);
                        if (!include)
                        {
                            // Only excluded devices whose protocol is the default value raise the
                            // warning. Other excluded devices are dropped without notice.
                            show_warning |= dev.Protocol == default(Adam_Protocol);
                        }
                    }
                    else
                    {
                        include = selected_adam_type == dev.AdamSerise;
                    }

                    if (include)
                    {
                        filtered.Add(dev.Address, dev);
                    }
                }
                if (show_warning)
                {
                    m_form_handle.ShowMessage(show_warning, "Disallow different models or unselected Advantech protocol devices from coming online during multi-device firmware update.");
                }
            }
            // The filtered rows are shown whether or not a warning appeared.
            RefreshDisplayModuleList(filtered.Values.ToList());
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it; completion is signalled
        /// through SetUIStatus(UIStatus.Finish). A selected address missing from m_dev_map throws
        /// KeyNotFoundException before the upgrade starts.
        /// </summary>
        public async void ApplyGroupFwUpgrade(Dictionary<int, bool> selected_addr_map, string file_name, CancellationToken ct = default(CancellationToken))
        {
            List<DeviceInfo> selected_dev_list = new List<DeviceInfo>();
            foreach (KeyValuePair<int, bool> item in selected_addr_map)
            {
                if (item.Value)
                {
                    selected_dev_list.Add(m_dev_map[item.Key]);
                }
            }
            await Task.Run(async () =>
            {
                await m_group_config_485.GroupFwUpgradeAsync(selected_dev_list, file_name, ct);
                // Called from the background task, and only after the upgrade call returns without
                // throwing.
                m_form_handle.SetUIStatus(UIStatus.Finish);
            });
        }

        /// <summary>
        /// Walks every known device, not the selection map, so selected addresses unknown to
        /// m_dev_map are ignored. A selected device must support multi-upgrade and have a name
        /// contained in the target name. An unselected device must not use the default protocol.
        /// The first failure shows a message and returns false.
        /// </summary>
        public bool CheckSelectedModulesValid(Dictionary<int, bool> selected_addr_map, string target_module_name)
        {
            foreach (KeyValuePair<int, DeviceInfo> item in m_dev_map)
            {
                bool is_selected = selected_addr_map.ContainsKey(item.Key) && selected_addr_map[item.Key];
                if (is_selected)
                {
                    if (item.Value.MultiFwUpgrade && target_module_name.Contains(item.Value.ModuleName))
                    {
                        continue;
                    }
                    // X2 prints the address as two hex digits, e.g. 10 becomes "0A".
                    string message = "Device (" + item.Key.ToString("X2") + ") is not allowed.";
                    m_form_handle.ShowMessage(true, message);
                    return false;
                }
                if (item.Value.Protocol == default(Adam_Protocol))
                {
                    string message = "Exist unselected device (" + item.Key.ToString("X2") + ") with Advantech protocol.";
                    m_form_handle.ShowMessage(true, message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null if no refresh was ever started or no device has the address. A running
        /// refresh is awaited first so the list is current, and awaiting a faulted refresh rethrows
        /// its exception here.
        /// </summary>
        public async Task<DeviceInfo> GetDeviceInfoByAddr(int addr)
        {
            if (m_refresh_task != null)
            {
                if (!m_refresh_task.IsCompleted)
                {
                    await m_refresh_task;
                }
                foreach (DeviceInfo dev in m_adam_list)
                {
                    if (dev.Address == addr)
                    {
                        return dev;
                    }
                }
            }
            return null;
        }
    }
}
