using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Advantech.AdamForm.FormGroupConfigRS485;

namespace Advantech.Adam
{
    /// <summary>
    /// The firmware upgrade of several serial modules on one RS-485 port (ADAM-4000, ADAM-5000,
    /// ADAM-500), one after another: the modules' names and firmware versions, then each
    /// module's download, its status and the progress of the whole told by the events.
    /// </summary>
    public class GroupConfigRS485
    {
        public delegate void DelegateUpdateDeviceName(int addr, string name);
        public delegate void DelegateUpdateDeviceStatus(int addr, DeviceStatus status, string message);
        public delegate void DelegateUpdateProgressPercentage(int max, int value);
        public event DelegateUpdateDeviceName EvtUpdateDeviceName;
        public event DelegateUpdateDeviceStatus EvtUpdateDeviceStatus;
        public event DelegateUpdateProgressPercentage EvtUpdateProgressPercentage;

        /// <summary>The firmware bytes one download command carries.</summary>
        public const int PacketSize = 32;

        private AdamCom m_adamCom;

        /// <summary>Takes the port, opening it when it is not open; false when it cannot be opened (held by another program).</summary>
        public bool Initialize(ref AdamCom adam_com)
        {
            m_adamCom = adam_com;
            return m_adamCom != null && m_adamCom.OpenComPort();
        }

        private static string Addr(DeviceInfo i_dev)
        {
            return i_dev.Address.ToString("X02");
        }

        /// <summary>An ASCII command to the device, with its checksum setting; the reply's body after "!AA", or null.</summary>
        private string Command(DeviceInfo i_dev, string i_szCmd)
        {
            string szRecv;
            lock (m_adamCom)
            {
                m_adamCom.Checksum = i_dev.CheckSumEnable;
                if (!m_adamCom.AdamTransaction(i_szCmd + "\r", out szRecv))
                    return null;
            }
            szRecv = szRecv.TrimEnd('\r');
            return szRecv.StartsWith("!" + Addr(i_dev)) ? szRecv.Substring(3) : null;
        }

        /// <summary>The switch mode and firmware version registers of a device on Modbus.</summary>
        private static ModbusRegIndex SwitchModeReg(DeviceInfo i_dev)
        {
            return i_dev.AdamSerise == AdamType.Adam4000 ? ModbusRegIndex.SWITCH_MODE_4000 : ModbusRegIndex.SWITCH_MODE_500;
        }

        private static ModbusRegIndex FwVerReg(DeviceInfo i_dev)
        {
            return i_dev.AdamSerise == AdamType.Adam4000 ? ModbusRegIndex.FW_VER_4000 : ModbusRegIndex.FW_VER_500;
        }

        /// <summary>
        /// Asks each device its name ("$AAM") and firmware version ("$AAF"), or on Modbus its
        /// firmware version register (high byte the major number); the devices that answer come
        /// back, with MultiFwUpgrade set.
        /// </summary>
        public Task<List<DeviceInfo>> RefreshDeviceInfo(List<DeviceInfo> dev_list, CancellationToken ct)
        {
            return Task.Run(() =>
            {
                List<DeviceInfo> found = new List<DeviceInfo>();
                foreach (DeviceInfo dev in dev_list)
                {
                    ct.ThrowIfCancellationRequested();
                    if (dev.Protocol == Adam_Protocol.AdamAscii)
                    {
                        string szName = Command(dev, "$" + Addr(dev) + "M");
                        string szVersion = szName == null ? null : Command(dev, "$" + Addr(dev) + "F");
                        if (szVersion == null)
                            continue;
                        dev.ModuleName = szName;
                        dev.Version = szVersion;
                    }
                    else
                    {
                        int[] iData;
                        lock (m_adamCom)
                        {
                            if (!m_adamCom.Modbus(dev.Address).ReadHoldingRegs((int)FwVerReg(dev), 1, out iData))
                                continue;
                        }
                        dev.Version = (iData[0] >> 8).ToString("X") + "." + (iData[0] & 0xFF).ToString("X02");
                    }
                    dev.ModeName = "ADAM-" + dev.ModuleName;
                    dev.MultiFwUpgrade = true;
                    dev.Status = DeviceStatus.Normal;
                    found.Add(dev);
                    if (EvtUpdateDeviceName != null)
                        EvtUpdateDeviceName(dev.Address, dev.ModeName);
                }
                return found;
            }, ct);
        }

        private void SetStatus(DeviceInfo i_dev, DeviceStatus i_status, string i_szMessage)
        {
            i_dev.Status = i_status;
            if (EvtUpdateDeviceStatus != null)
                EvtUpdateDeviceStatus(i_dev.Address, i_status, i_szMessage);
        }

        /// <summary>
        /// Downloads the firmware file to each device in turn. A device on Modbus is first switched
        /// to the download by its switch mode register (written 1). The download commands are this
        /// library's own (not from the tree): "$AADL" and the file's size in eight hex digits
        /// starts it, "$AADP", the packet's number in four hex digits and up to PacketSize bytes
        /// in hex carry the file, "$AADE" and the 32-bit sum of the file's bytes in eight hex digits
        /// ends it; the device answers each with "!AA", and "?AA" to a packet out of turn or a sum
        /// that does not match. A device that does not answer is Failed and the next one goes on;
        /// a cancel leaves the device being written Suspended.
        /// </summary>
        public Task GroupFwUpgradeAsync(List<DeviceInfo> dev_list, string file_name, CancellationToken ct)
        {
            return Task.Run(() =>
            {
                byte[] byFile = File.ReadAllBytes(file_name);
                uint uiSum = 0;
                foreach (byte by in byFile)
                    uiSum += by;
                int iPackets = (byFile.Length + PacketSize - 1) / PacketSize;
                int iMax = iPackets * dev_list.Count, iDone = 0;
                foreach (DeviceInfo dev in dev_list)
                {
                    string szAddr = Addr(dev);
                    SetStatus(dev, DeviceStatus.Initializing, "");
                    if (dev.Protocol != Adam_Protocol.AdamAscii)
                    {
                        bool bSwitched;
                        lock (m_adamCom)
                            bSwitched = m_adamCom.Modbus(dev.Address).PresetSingleReg((int)SwitchModeReg(dev), 1);
                        if (!bSwitched)
                        {
                            SetStatus(dev, DeviceStatus.Failed, "no reply");
                            iDone += iPackets;
                            continue;
                        }
                    }
                    if (Command(dev, "$" + szAddr + "DL" + byFile.Length.ToString("X08")) == null)
                    {
                        SetStatus(dev, DeviceStatus.Failed, "no reply");
                        iDone += iPackets;
                        continue;
                    }
                    SetStatus(dev, DeviceStatus.Downloading, "");
                    int iPacket = 0;
                    for (; iPacket < iPackets && !ct.IsCancellationRequested; iPacket++)
                    {
                        int iLen = Math.Min(PacketSize, byFile.Length - iPacket * PacketSize);
                        string szData = BitConverter.ToString(byFile, iPacket * PacketSize, iLen).Replace("-", "");
                        if (Command(dev, "$" + szAddr + "DP" + iPacket.ToString("X04") + szData) == null)
                            break;
                        if (EvtUpdateProgressPercentage != null)
                            EvtUpdateProgressPercentage(iMax, ++iDone);
                    }
                    if (ct.IsCancellationRequested)
                    {
                        SetStatus(dev, DeviceStatus.Suspended, "cancelled");
                        break;
                    }
                    iDone += iPackets - iPacket;
                    if (iPacket < iPackets || Command(dev, "$" + szAddr + "DE" + uiSum.ToString("X08")) == null)
                        SetStatus(dev, DeviceStatus.Failed, "download failed");
                    else
                        SetStatus(dev, DeviceStatus.Successed, "ok");
                }
                if (EvtUpdateProgressPercentage != null)
                    EvtUpdateProgressPercentage(iMax, iMax);
            });
        }
    }
}
