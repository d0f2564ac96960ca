/*
 * Presents and applies PDO assignments for the sub-devices of an ECatSys. The constructor lists
 * every sub-device that has a module, a NoStatus state, no group-id conflict and a known product
 * type, then fills the view. The slots handler opens a dialog, caches the edited slot list per
 * sub-device id and sends the resulting PDO indexes to the view. The update handler writes the
 * choices back into the modules, generates an ENI file, uploads it over FTP into /ENI and raises
 * RescanSubDevices after a full success. Both handlers share slotInfoListArray, which the
 * constructor allocates and which is indexed by sub-device id.
 */
using System;
using System.Collections.Generic;
using Advantech.ValvaVia;
using System.Linq;
using Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots;
using System.IO;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting
{
    using System.Drawing;

    internal class PdoAssignmentPres
    {
        IPdoAssignmentView  m_view;
        ECatSys             m_ecatSys;
        /// <summary>
        /// Raised only after the ENI file has been uploaded and FTP disabled, and only when every
        /// step succeeded.
        /// </summary>
        public event EventHandler_RescanSubdevices RescanSubDevices;
        public delegate void EventHandler_RescanSubdevices();

        public PdoAssignmentPres(IPdoAssignmentView pdoAssignmentView, ECatSys ecatSys)
        {
            m_view              = pdoAssignmentView;
            m_ecatSys           = ecatSys;

            // Both handlers index slotInfoListArray, which this constructor allocates only after
            // the device loop, so the view must not raise these events before construction
            // finishes.
            pdoAssignmentView.UpdateEniSettingEvent += PdoAssignmentView_UpdateEniSettingEvent;
            pdoAssignmentView.SlotsButtonClickEvent += PdoAssignmentView_SlotsButtonClickEvent;

            var devicePdoAssignmentList = new List<DevicePdoAssignment>();

            // Sub-device ids run from 0 to count-1, and the same ids index slotInfoListArray
            // later.
            int deviceCount = m_ecatSys.GetSubDeviceCount();
            for (int subDeviceId = 0; subDeviceId < deviceCount; subDeviceId++)
            {
                var ecatModule = m_ecatSys.GetEcatModule(subDeviceId);
                // An id with no module is not listed, but it still has an entry in
                // slotInfoListArray.
                if (ecatModule == null) continue;

                var deviceInfo = new DeviceInfo();
                // DeviceInfo is filled through ref. Its state, its group-id conflict flag and its
                // product type decide below whether the device is listed.
                m_ecatSys.GetDeviceInfo(subDeviceId, ref deviceInfo);

                // skip if it is unknown device or its device id may be dulicated
                if (deviceInfo.CurrentState != ErrSubDeviceState.NoStatus   || 
                    deviceInfo.IsGroupIdComplict                            ||
                    deviceInfo.ProductType.Contains("Unknown")) continue;

                // IsSupportedPreDefine takes priority over IsSupportedSlots, both here and in the
                // update handler.
                var properties = new DevicePdoAssignment
                {
                    DeviceName              = deviceInfo.UniqueDeviceName,
                    SubDeviceId             = deviceInfo.SubDeviceId,
                    IsSupportedPreDefine    = deviceInfo.IsPreDefineSupported,
                    IsSupportedSlots        = deviceInfo.IsSlotsSupported,
                };

                if (deviceInfo.IsPreDefineSupported)
                {
                    properties.PreDefineOption = ecatModule.GetPreDefineOption();
                    properties.CurrentMapping = ecatModule.GetPreDefineSelected();
                }
                else if (deviceInfo.IsSlotsSupported)
                {
                    properties.CurrentMapping = ecatModule.GetPdoAssignment();
                }
                else
                {
                    properties.CurrentMapping = ecatModule.GetPdoAssignment();
                }

                devicePdoAssignmentList.Add(properties);
            }

            // Sized by the full device count rather than by the listed count, so it can be indexed
            // directly by sub-device id. Each entry stays null until the slots dialog is first
            // opened for that id.
            slotInfoListArray = new List<SlotInfo>[deviceCount];
            
            // show parameters on view
            m_view.InitView(devicePdoAssignmentList);
        }

        /// <summary>
        /// Builds a view-side copy of every slot of the module: its name, its selected module, an
        /// image decoded from the DeviceImage bytes, and for each module class the modules it
        /// offers. Idents are formatted as 0x plus eight uppercase hex digits, so 4660 becomes
        /// "0x00001234".
        /// </summary>
        private void GetSlotList(ECatModule m_eCatModule, out List<SlotInfo> slotInfoList)
        {
            
            slotInfoList = new List<SlotInfo>();

            for (int slotId = 0; slotId < m_eCatModule.EthernetCatSlots.Length; slotId++)
            {
                var extendSlotInfo  = new SlotInfo();
                extendSlotInfo.SlotName     = m_eCatModule.EthernetCatSlots[slotId].SlotName;
                extendSlotInfo.Module       = m_eCatModule.EthernetCatSlots[slotId].SelectedModuleName;
                // An ident of 0 leaves ModuleIdent null. Both handlers read a null or empty ident
                // back as 0.
                if (m_eCatModule.EthernetCatSlots[slotId].SelectedModuleIdent != 0)
                {
                    extendSlotInfo.ModuleIdent = "0x" + m_eCatModule.EthernetCatSlots[slotId].SelectedModuleIdent.ToString("X8");
                }

                // Bitmap decodes from this stream, so DeviceImage must hold valid image bytes or
                // the Bitmap constructor throws.
                var stream          = new MemoryStream(m_eCatModule.EthernetCatSlots[slotId].DeviceImage);
                extendSlotInfo.DeviceImage = new Bitmap(stream);
                
                var slotInfo        = m_eCatModule.EthernetCatSlots[slotId].moduleClass;
                extendSlotInfo.ModuleClassInfo  = new ModuleClassInfo[slotInfo.Length];
                for (int moduleClassId = 0; moduleClassId < slotInfo.Length; moduleClassId++)
                {
                    // set class info
                    extendSlotInfo.ModuleClassInfo[moduleClassId]           = new ModuleClassInfo();
                    extendSlotInfo.ModuleClassInfo[moduleClassId].ClassName = slotInfo[moduleClassId].Name;
                    extendSlotInfo.ModuleClassInfo[moduleClassId].Image     = slotInfo[moduleClassId].Image;
                    
                    
                    // set detail
                    int moduleInfoCount = slotInfo[moduleClassId].slotsModules.Count(); 
                    extendSlotInfo.ModuleClassInfo[moduleClassId].ModuleInfos       = new ModuleInfo[moduleInfoCount];
                    for (int moduleInfoId = 0; moduleInfoId < moduleInfoCount; moduleInfoId++)
                    {
                        // set module detail
                        extendSlotInfo.ModuleClassInfo[moduleClassId].ModuleInfos[moduleInfoId]             = new ModuleInfo();
                        extendSlotInfo.ModuleClassInfo[moduleClassId].ModuleInfos[moduleInfoId].ModuleName  = slotInfo[moduleClassId].slotsModules[moduleInfoId].Name;
                        extendSlotInfo.ModuleClassInfo[moduleClassId].ModuleInfos[moduleInfoId].ModuleIdent = "0x" + slotInfo[moduleClassId].slotsModules[moduleInfoId].Identification.ToString("X8");
                        extendSlotInfo.ModuleClassInfo[moduleClassId].ModuleInfos[moduleInfoId].Description = slotInfo[moduleClassId].slotsModules[moduleInfoId].Description;
                    }
                    
                }
                
                slotInfoList.Add(extendSlotInfo);
            }
        }
        
        
        /// <summary>
        /// One cached slot list per sub-device id. A null entry means the dialog has not been
        /// opened for that device, so there are no pending slot changes for it.
        /// </summary>
        private List<SlotInfo>[] slotInfoListArray;
        /// <summary>
        /// Opens the slots dialog for one sub-device and stores the edited slot list. It then
        /// collects the tx and rx PDO indexes of the module chosen in each slot and sends them to
        /// the view as one comma-separated mapping.
        /// </summary>
        private void PdoAssignmentView_SlotsButtonClickEvent(int subDeviceId)
        {
            var ecatModule = m_ecatSys.GetEcatModule(subDeviceId);

            if (ecatModule == null) return;

            var deviceInfo = ecatModule.GetDeviceInfo();
            if (deviceInfo.IsSlotsSupported)
            {
                // Slot data is read from the module only on the first open. Later opens reuse the
                // list as it was last edited, so choices persist between dialogs until the update
                // runs.
                if (slotInfoListArray[subDeviceId] == null)
                {
                    GetSlotList(ecatModule, out slotInfoListArray[subDeviceId]);
                }
                
                string mesg = "";
                // An exact product-type match is needed for the warning text. Any other type gets
                // an empty message.
                if (deviceInfo.ProductType == "BRILATIA-5090")
                {
                    mesg = "*Warning: When using the Brilatia5090 with the Brilatia507x series Coupler, only Modbus-related modules are supported.\r\n" +
                           "Selecting other modules may result in malfunction.";
                }
                
                var            slotsView = new BrilatiaSlotsView(deviceInfo.UniqueDeviceName + " Slots Setting", mesg);
                var        slotsPresenter = new BrilatiaSlotsPres(slotsView, slotInfoListArray[subDeviceId]);
                // ShowDialog blocks until the dialog closes, so SlotInfos is read only after
                // editing ends.
                slotsView.ShowDialog();
                slotsView.Dispose();

                // Only the cache changes here. The module's own slot selections stay as they are
                // until the update handler writes them.
                slotInfoListArray[subDeviceId] = slotsPresenter.SlotInfos;
                
                
                // Get all PDOs of the entire module and consolidate them into the format: A,B,C
                var                slots = ecatModule.EthernetCatSlots;
                List<string> pdoIndexes = new List<string>();
                // Slot i of the module pairs with entry i of the cached list, which GetSlotList
                // built in the same order.
                for (int i = 0; i < slots.Length; i++)
                {
                    var ethernetCatSlot = slots[i];
                    // A null or empty ident stays 0, so such a slot adds PDOs only if some module
                    // has Identification 0. Otherwise "0x00001234" parses to 4660.
                    uint moduleIdent = 0;
                    string ident = slotInfoListArray[subDeviceId][i].ModuleIdent;
                    if (ident != null && ident != "")
                    {
                        moduleIdent = Convert.ToUInt32(slotInfoListArray[subDeviceId][i].ModuleIdent.Replace("0x", ""), 16);
                    }

                    for (int j = 0; j < ethernetCatSlot.moduleClass.Length; j++)
                    {
                        var currentSlotModuleClass = ethernetCatSlot.moduleClass[j];
                        for (int k = 0; k < currentSlotModuleClass.slotsModules.Count(); k++)
                        {
                            // currently assigned ident is the same one of moduleClass_slotsModule
                            var slotsModule = currentSlotModuleClass.slotsModules[k];

                            // Every matching module across all classes of the slot contributes.
                            // For each module, the tx indexes are added before the rx indexes.
                            if (slotsModule.Identification == moduleIdent)
                            {
                                // collect all pdo indexes
                                if (slotsModule.txPdoAssignment != null)
                                {
                                    foreach (var txPdo in slotsModule.txPdoAssignment)
                                    {
                                        pdoIndexes.Add(txPdo.Index);
                                    }
                                }

                                if (slotsModule.rxPdoAssignment != null)
                                {
                                    foreach (var rxPdo in slotsModule.rxPdoAssignment)
                                    {
                                        pdoIndexes.Add(rxPdo.Index);
                                    }
                                }
                            }
                        }
                    }
                }

                // When no module matches, the mapping sent to the view is an empty string.
                string pdoMapping = string.Join(",", pdoIndexes);
                m_view.UpdatePdoMapping(subDeviceId, pdoMapping);

            }
        }
        
        /// <summary>
        /// Returns false if the file cannot be generated, FTP cannot be switched, or the folder or
        /// the file cannot be written to the device.
        /// </summary>
        private bool PdoAssignmentView_UpdateEniSettingEvent(List<DevicePdoAssignment> devicePdoAssignmentList)
        {
            // Writes each listed device's choice back into its module first. Pre-define devices
            // get their option, and slot devices get their cached slot selections. Other devices
            // are not changed by this loop.
            for (int i = 0; i < devicePdoAssignmentList.Count(); i++)
            {
                var properties = devicePdoAssignmentList[i];
                int subDeviceId = properties.SubDeviceId;

                if (properties.IsSupportedPreDefine)
                {
                    // Relies on the id having a module, which holds for the entries the
                    // constructor listed.
                    m_ecatSys.GetEcatModule(subDeviceId).SetPreDefineSelected(properties.CurrentMapping);
                }
                else if (properties.IsSupportedSlots)
                {
                    
                    ECatModule ecatmodule = m_ecatSys.GetEcatModule(subDeviceId);
                    List<SlotInfo> slotInfoList = slotInfoListArray[subDeviceId];
                    // A null list means the dialog was never opened for this device, so the slot
                    // selections already on the module are kept.
                    if(slotInfoList != null)
                    {
                        for (int slotid = 0; slotid < slotInfoList.Count; slotid++)
                        {
                            ecatmodule.EthernetCatSlots[slotid].SelectedModuleName =
                           slotInfoList[slotid].Module;

                            // A null or empty ident clears the slot's selection to 0. Otherwise
                            // the hex text is parsed back, so "0x00001234" becomes 4660.
                            if (slotInfoList[slotid].ModuleIdent == "" ||
                           slotInfoList[slotid].ModuleIdent == null)
                            {
                                ecatmodule.EthernetCatSlots[slotid].SelectedModuleIdent = 0;
                            }
                            else
                            {
                                ecatmodule.EthernetCatSlots[slotid].SelectedModuleIdent = Convert.ToUInt32
                                (
                                        slotInfoList[slotid].ModuleIdent.Replace("0x", ""), 16
                                );
                            }
                        }
                    }
                    // Runs even when no slot list is cached, rebuilding the PDO assignment from
                    // whatever slot selections the module currently holds.
                    ecatmodule.RefreshPdoAssignmentBySlotInfo();
                }
            }

            // The ENI file is written into a temp folder first and then uploaded from there.
            string fileName = "ENI.xml";
            string localPath = FtpHelper.GetTempPath();
            var savePath = Path.Combine(localPath, fileName);
            
            var  hasExportEniFile = BrilatiaEsiHelper.GenerateEniFile(m_ecatSys, savePath);   // generate ENI file for uploading
            // A failed generation stops here, before FTP is switched on, and is reported as no
            // device found.
            if (!hasExportEniFile)
            {
                m_view.ShowMessage("No device found", true);
                return false;
            }

            if (!m_ecatSys.SetFtpState(true))
            {
                m_view.ShowMessage("Failed to SetFtpState to enable", true);
                return false;
            }

            // Failures to create the folder or transfer the file are only recorded, so the memory
            // sync and the FTP disable still run afterwards.
            bool transferred = false;
            if (!FtpHelper.CreateRemoteFolder(m_ecatSys.IpAddress, "/ENI"))
            {
                m_view.ShowMessage("Failed to Create folder in Device", true);
            }
            else
            {
                if (!FtpHelper.TransferConfigFileToDevice(m_ecatSys.IpAddress, localPath, fileName, "/ENI"))
                {
                    m_view.ShowMessage("Failed to Transfer Config File to Device", true);
                }
                else
                {
                    transferred = true;
                }
            }

            // Runs whether or not the transfer succeeded.
            m_ecatSys.SyncSystemMemory();

            // Failing to disable FTP returns false even after a successful transfer, and then no
            // success message or rescan follows.
            if (!m_ecatSys.SetFtpState(false))
            {
                m_view.ShowMessage("Failed to SetFtpState to disable", true);
                return false;
            }

            // Reached only when FTP was disabled. The error message for the failed step has
            // already been shown above.
            if (!transferred)
            {
                return false;
            }

            m_view.ShowMessage("Update Succesfully", false);

            // Listeners are notified only after every step has succeeded.
            RescanSubDevices?.Invoke();

            return true;
        }
    }
}
