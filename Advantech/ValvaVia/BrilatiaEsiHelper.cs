/*
 * Reads EtherCAT ESI device descriptions and turns them into PDO assignment arrays, slot and
 * module lists, sync manager settings and finally an ENI configuration file. UpdateEtherCatSlots
 * builds the per-slot module lists, and the Update*Default methods derive the initial PDO
 * selection from the ESI. GetPdoListFromEni reads the selection back out of an existing ENI slave,
 * and UpdateSelectedPdoByEni and UpdateEtherCatSlotSelectedModule apply that selection to the full
 * lists and to the slots. GenerateEniFile walks every sub-device and calls SetupSlaveDevice, which
 * needs the module's Tx and Rx assignment arrays to be ordered like the PDOs it writes: ESI order
 * for devices without slots, and module-by-module order for slotted ones. The class holds no
 * mutable state, so every result passes through out or ref parameters, or through the module and
 * slot objects it is given.
 */
namespace Advantech.ValvaVia
{
    using EthercatTool.EtherCAT.ESI;
    using EthercatTool.EtherCAT.ENI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// A static helper with no fields besides two constants. Every method works only on the objects
    /// passed to it, and the PdoAssignment arrays and slot arrays passed by ref or out are the only
    /// way results leave it.
    /// </summary>
    public static class BrilatiaEsiHelper
    {
        public const string EniRemotePath = "/ENI";
        public const string EniFileName = "ENI.xml";

        /// <summary>
        /// Finds the sync manager indexes that carry inputs (Tx PDOs) and outputs (Rx PDOs). Both
        /// default to 0 when the ESI has no sync manager of that type.
        /// </summary>
        public static void UpdatePdoSmAddr(EtherCATInfoDescriptionsDevice deviceEtherCatInfo, ref int txPdoSm, ref int rxPdoSm)
        {
            // Both ref values are overwritten before the scan. Whatever the caller passed in is
            // discarded, and a type with no matching sync manager reports 0 rather than keeping
            // the old value.
            txPdoSm = 0;
            rxPdoSm = 0;
            // This ProcessData object serves only as a carrier. CreateSyncManagerList fills its
            // SmN properties, the reflection loop below reads them back, and the object is then
            // dropped.
            EtherCATConfigConfigSlaveProcessData processData = new EtherCATConfigConfigSlaveProcessData();
            List<SyncManagerSettings> syncManagers;
            // Each ESI Sm entry is stored in the property named after its position, so entry 2
            // lands in Sm2. The index parsed from a property name therefore equals the entry's
            // position in the ESI Sm list.
            CreateSyncManagerList(deviceEtherCatInfo, processData, out syncManagers);
            // query docs
            // https://learn.microsoft.com/en-us/dotnet/api/system.reflection.propertyinfo.getvalue?view=net-8.0
            // https://stackoverflow.com/a/637719
            var properties = processData.GetType().GetProperties();
            // When several sync managers share a type, the one visited last wins. Reversing the
            // order returned by GetProperties makes the earliest-listed Sm property the one that
            // wins.
            Array.Reverse(properties);
            // This prefix must stay the same as the one CreateSyncManagerList uses to build
            // property names. Otherwise the names it filters on would not be the ones that were
            // filled.
            string tagSm = "Sm";
            foreach (var prop in properties)
            {
                // Every public property whose name starts with "Sm" must end in a number, because
                // ExtractSmIndexFromName parses the rest and would throw otherwise.
                if (prop.Name.StartsWith(tagSm))
                {
                    // The index comes from the property name and not from the loop position.
                    // Reversing the array changes which sync manager wins, but never which number
                    // is reported for it.
                    int smIndex = ExtractSmIndexFromName(tagSm, prop.Name);
                    // The as-cast gives null when the property holds nothing or holds an object of
                    // another type. Such properties are skipped, so an ESI with fewer Sm entries
                    // than SmN properties leaves the extra ones out of the result.
                    var sm = prop.GetValue(processData) as SyncManagerSettings;
                    if (sm != null)
                    {
                        UpdatePdoSmHelper(sm, smIndex, ref txPdoSm, ref rxPdoSm);
                    }
                }
            }
        }

        /// <summary>
        /// Applies only to devices without slots. For slotted devices both arrays stay null. Each
        /// flag mirrors whether the ESI PDO names a sync manager.
        /// </summary>
        public static void UpdatePdoSmEnableDefault(EtherCATInfoDescriptionsDevice deviceEtherCatInfo, out bool[] txPdoEnable, out bool[] rxPdoEnable)
        {
            // The out parameters must be assigned on every path, and null is what a slotted device
            // gets, because its PDOs come from the modules placed in its slots.
            txPdoEnable = null;
            rxPdoEnable = null;
            if (deviceEtherCatInfo.Slots == null)
            {
                // In this branch the device must have both RxPdo and TxPdo arrays, and a null one
                // throws NullReferenceException on Length. Each flag array has exactly the length
                // of its ESI list, so position i describes ESI PDO i.
                rxPdoEnable = new bool[deviceEtherCatInfo.RxPdo.Length];
                for (var i = 0; i < deviceEtherCatInfo.RxPdo.Length; i++)
                {
                    // SmSpecified is the serializer flag for whether the ESI PDO carried an Sm
                    // attribute. Take two Rx PDOs where only the first names a sync manager: the
                    // result is [true, false].
                    rxPdoEnable[i] = deviceEtherCatInfo.RxPdo[i].SmSpecified;
                }
                txPdoEnable = new bool[deviceEtherCatInfo.TxPdo.Length];
                for (var i = 0; i < deviceEtherCatInfo.TxPdo.Length; i++)
                {
                    txPdoEnable[i] = deviceEtherCatInfo.TxPdo[i].SmSpecified;
                }
            }
        }

        /// <summary>
        /// One assignment per ESI PDO, in ESI order. Later code indexes these arrays in parallel
        /// with deviceEtherCatInfo.RxPdo/TxPdo, so order and length must be kept.
        /// </summary>
        public static void UpdatePdoAssignmentDefault(EtherCATInfoDescriptionsDevice deviceEtherCatInfo, out PdoAssignment[] txPdoAssignment, out PdoAssignment[] rxPdoAssignment)
        {
            txPdoAssignment = null;
            rxPdoAssignment = null;
            // Unlike UpdatePdoSmEnableDefault, this method does not check Slots. RxPdo and TxPdo
            // must therefore be non-null for every device passed in, slotted or not.
            rxPdoAssignment = new PdoAssignment[deviceEtherCatInfo.RxPdo.Length];
            for (var i = 0; i < deviceEtherCatInfo.RxPdo.Length; i++)
            {
                // Only Specified, Index and HasExclude are written here. SmIdx is not copied from
                // the ESI Sm attribute by this method.
                rxPdoAssignment[i].Specified = deviceEtherCatInfo.RxPdo[i].SmSpecified;
                // The index is kept as the raw ESI string, for example "#x1600", without parsing.
                // Later matching against ENI or module assignments compares these strings exactly.
                rxPdoAssignment[i].Index = deviceEtherCatInfo.RxPdo[i].Index.Value;
                // HasExclude records only whether the PDO has an Exclude list. The excluded
                // indexes themselves are not kept in the assignment.
                rxPdoAssignment[i].HasExclude = (deviceEtherCatInfo.RxPdo[i].Exclude != null);
            }
            txPdoAssignment = new PdoAssignment[deviceEtherCatInfo.TxPdo.Length];
            for (var i = 0; i < deviceEtherCatInfo.TxPdo.Length; i++)
            {
                txPdoAssignment[i].Specified = deviceEtherCatInfo.TxPdo[i].SmSpecified;
                txPdoAssignment[i].Index = deviceEtherCatInfo.TxPdo[i].Index.Value;
                txPdoAssignment[i].HasExclude = (deviceEtherCatInfo.TxPdo[i].Exclude != null);
            }
        }

        /// <summary>
        /// Only turns selections on: a PDO whose ESI entry names a sync manager is marked
        /// Specified. Flags already set are never cleared. Index strings are compared exactly, so
        /// "#x1600" and "#X1600" do not match.
        /// </summary>
        public static void UpdateSelectedPdoListFromEsi(
            EtherCATInfoDescriptionsDevice deviceEtherCatInfo,
            ref PdoAssignment[] txPdoAssignment,
            ref PdoAssignment[] rxPdoAssignment
        )
        {
            // For slotted devices the method returns without touching either array. Their
            // selection is handled through the slot modules instead.
            if (deviceEtherCatInfo.Slots == null)
            {
                for (var i = 0; i < deviceEtherCatInfo.RxPdo.Length; i++)
                {
                    // An ESI PDO without an Sm attribute never changes the assignment list, so a
                    // PDO selected earlier stays selected even if the ESI does not name a sync
                    // manager for it.
                    if (deviceEtherCatInfo.RxPdo[i].SmSpecified)
                    {
                        // The search stops at the first assignment with the same Index string. If
                        // the array holds two entries for "#x1600", only the earlier one is marked
                        // and the later one is left as it was.
                        for (var index = 0; index < rxPdoAssignment.Length; index++)
                        {
                            if (rxPdoAssignment[index].Index == deviceEtherCatInfo.RxPdo[i].Index.Value)
                            {
                                rxPdoAssignment[index].Specified = true;
                                break;
                            }
                        }
                    }
                }
                // The Tx pass follows the same rule as the Rx pass, working on TxPdo and
                // txPdoAssignment.
                for (var i = 0; i < deviceEtherCatInfo.TxPdo.Length; i++)
                {
                    if (deviceEtherCatInfo.TxPdo[i].SmSpecified)
                    {
                        for (var index = 0; index < txPdoAssignment.Length; index++)
                        {
                            if (txPdoAssignment[index].Index == deviceEtherCatInfo.TxPdo[i].Index.Value)
                            {
                                txPdoAssignment[index].Specified = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the PDO lists of the module whose Identification equals the slot's selected
        /// ident. The outer loop does not stop, so a match in a later slot replaces one from an
        /// earlier slot. A module with no Tx or Rx PDOs leaves that output null.
        /// </summary>
        public static void GetPdoListBySlotInfo(
           EtherCatSlot[] ethernetCatSlots,
           out PdoAssignment[] txPdoAssignment,
           out PdoAssignment[] rxPdoAssignment
       )
        {
            // Both outputs stay null when no slot's selected ident matches any module's
            // Identification.
            txPdoAssignment = null;
            rxPdoAssignment = null;
            // A null slot array makes foreach throw NullReferenceException. Slots are visited in
            // array order, and that order decides which match is finally kept.
            foreach (var slot in ethernetCatSlots)
            {
                // Both sides are numeric idents; UpdateEtherCatSlots converts each module's hex
                // ident string to a number, so the comparison is by value.
                var identification = slot.SelectedModuleIdent;
                var slotListFilled = false;
                foreach (var moduleClass in slot.moduleClass)
                {
                    foreach (var module in moduleClass.slotsModules)
                    {
                        if (module.Identification == identification)
                        {
                            // A matched module that has neither list leaves this flag false, so
                            // the next module class of the same slot is still searched for another
                            // match.
                            slotListFilled = module.txPdoAssignment != null || module.rxPdoAssignment != null;
                            if (module.txPdoAssignment != null)
                            {
                                // A new array is allocated, so replacing elements of the output
                                // array later does not replace elements in the module's own array.
                                txPdoAssignment = new PdoAssignment[module.txPdoAssignment.Length];
                                Array.Copy(module.txPdoAssignment, txPdoAssignment, module.txPdoAssignment.Length);
                            }
                            // When the matched module has no Rx list, the search of this class
                            // stops here. rxPdoAssignment keeps whatever it held before, which is
                            // null or a list copied from an earlier slot.
                            if (module.rxPdoAssignment == null)
                            {
                                break;
                            }
                            rxPdoAssignment = new PdoAssignment[module.rxPdoAssignment.Length];
                            Array.Copy(module.rxPdoAssignment, rxPdoAssignment, module.rxPdoAssignment.Length);
                            break;
                        }
                    }
                    // Stops searching further module classes of this slot once one list has been
                    // filled.
                    if (slotListFilled)
                        break;
                }

            }
        }

        /// <summary>
        /// Splits the ENI ProcessData items into Tx and Rx lists. Items and ItemsElementName are
        /// parallel arrays, so position i in one describes position i in the other. Element kinds
        /// other than TxPdo/RxPdo are skipped.
        /// </summary>
        public static void GetPdoListFromEni(
           EtherCATConfigConfigSlave eniConfigSlave,
           out PdoAssignment[] txPdoAssignment,
           out PdoAssignment[] rxPdoAssignment
       )
        {
            // If Items is null, both outputs remain null and the method returns at once.
            txPdoAssignment = null;
            rxPdoAssignment = null;
            var txPdoAssignmentList = new List<PdoAssignment>();
            var rxPdoAssignmentList = new List<PdoAssignment>();
            // The slave must have a ProcessData object; a null one throws NullReferenceException
            // on the Items check below.
            var processData = eniConfigSlave.ProcessData;
            // A slave with no process data items leaves both outputs null.
            if (processData.Items == null)
            {
                return;
            }
            var count = processData.Items.Length;
            for (var i = 0; i < count; i++)
            {
                // A fresh assignment is built for each ENI item, so the returned arrays never
                // share elements with each other.
                var p = new PdoAssignment();
                // SmIdx and Specified read back exactly what SetupSlaveDevice writes: it sets each
                // item's Sm from the assignment's SmIdx and SmSpecified from its Specified flag.
                // An ENI written by this class therefore round-trips the selection.
                p.Index = processData.Items[i].Index.Value;
                p.SmIdx = processData.Items[i].Sm;
                p.HasExclude = (processData.Items[i].Exclude != null);
                p.Specified = processData.Items[i].SmSpecified;
                // The element name, not the item's content, decides Tx or Rx. Each item must have
                // an Index, because a null Index throws NullReferenceException before the kind is
                // checked.
                if (processData.ItemsElementName[i] == ItemsChoiceType1.TxPdo)
                {
                    txPdoAssignmentList.Add(p);
                }
                else if (processData.ItemsElementName[i] == ItemsChoiceType1.RxPdo)
                {
                    rxPdoAssignmentList.Add(p);
                }

            }
            // An empty list is returned as null, not as an empty array, and callers test for null.
            if (txPdoAssignmentList.Count > 0)
            {
                txPdoAssignment = txPdoAssignmentList.ToArray();
            }
            if (rxPdoAssignmentList.Count > 0)
            {
                rxPdoAssignment = rxPdoAssignmentList.ToArray();
            }
        }
        /// <summary>
        /// Any type string other than the four known ones, including a different letter case, falls
        /// back to MBoxOut. Numeric fields are set only when the ESI supplies them, so absent ones
        /// keep the SyncManagerSettings defaults.
        /// </summary>
        private static void AssignSyncManager(DeviceTypeSM sm, SyncManagerSettings syncManager)
        {
            // The type string must be non-null, because Equals is called on it and a null value
            // throws NullReferenceException. The comparisons use ordinal, case-sensitive string
            // equality.
            syncManager.Type = SyncManagerSettingsType.MBoxOut;
            if (sm.Value.Equals("MBoxOut")) syncManager.Type = SyncManagerSettingsType.MBoxOut;
            else if (sm.Value.Equals("MBoxIn")) syncManager.Type = SyncManagerSettingsType.MBoxIn;
            else if (sm.Value.Equals("Inputs")) syncManager.Type = SyncManagerSettingsType.Inputs;
            else if (sm.Value.Equals("Outputs")) syncManager.Type = SyncManagerSettingsType.Outputs;
            // Each numeric field goes through the same parse-then-convert step. A string the
            // parser rejects, or a result too large for int, throws and aborts the whole sync
            // manager list.
            if (sm.DefaultSize != null)
            {
                // ParseHexDecString returns a long; Convert.ToInt32 throws OverflowException for
                // values outside the int range.
                syncManager.DefaultSize = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.DefaultSize));
                // The Specified flag is set only for DefaultSize. StartAddress, ControlByte and
                // Enable are assigned without any flag.
                syncManager.DefaultSizeSpecified = true;
            }
            if (sm.StartAddress != null)
            {
                syncManager.StartAddress = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.StartAddress));
            }
            if (sm.ControlByte != null)
            {
                syncManager.ControlByte = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(sm.ControlByte));
            }
            if (sm.Enable != null)
            {
                // Any non-zero parsed value enables the sync manager.
                syncManager.Enable = System.Convert.ToBoolean(EsiUtilities.ParseHexDecString(sm.Enable));
            }
        }

        /// <summary>
        /// Builds one SyncManagerSettings per ESI Sm entry, in ESI order, so list position equals
        /// Sm index. Each entry is also stored in the matching SmN property of processData.
        /// </summary>
        private static void CreateSyncManagerList(EtherCATInfoDescriptionsDevice deviceEtherCatInfo, EtherCATConfigConfigSlaveProcessData processData, out List<SyncManagerSettings> syncManagers)
        {
            var properties = processData.GetType().GetProperties();
            string tagSm = "Sm";
            syncManagers = new List<SyncManagerSettings>();
            // The ESI device must have a non-null Sm array; a null one throws
            // NullReferenceException on Length. An empty array gives an empty list and leaves
            // every SmN property unset.
            for (var i = 0; i < deviceEtherCatInfo.Sm.Length; i++)
            {
                var sm = deviceEtherCatInfo.Sm[i];
                var syncManager = new SyncManagerSettings();
                AssignSyncManager(sm, syncManager);
                // The name is the prefix followed by the decimal position. The ESI entry at index
                // 2 therefore targets property Sm2, and entry 12 targets Sm12.
                string smPropertyName = $"{tagSm}{i}";
                // GetProperty looks up a public property by exact, case-sensitive name. A name the
                // type does not declare gives null rather than throwing.
                var property = processData.GetType().GetProperty(smPropertyName);

                // An ESI with more Sm entries than processData has SmN properties still gets every
                // entry in the returned list. Only the property assignment is skipped.
                if (property != null)
                {
                    property.SetValue(processData, syncManager);
                }

                // The object added to the list is the same one stored in the SmN property. When
                // SetupSlaveDevice later sets sm.Pdo on a list element, the change also appears in
                // the ENI ProcessData it serialises.
                syncManagers.Add(syncManager);
            }
        }
        /// <summary>
        /// Gives the numeric suffix after the prefix; "Sm2" with prefix "Sm" gives 2. A non-numeric
        /// suffix throws FormatException.
        /// </summary>
        private static int ExtractSmIndexFromName(string prefix, string name)
        {
            // The name must be at least as long as the prefix; callers pass only names that start
            // with it, so Substring never fails on length. An empty suffix such as "Sm" alone
            // throws FormatException.
            return int.Parse(name.Substring(prefix.Length));
        }
        /// <summary>
        /// Inputs sync managers hold Tx PDOs and Outputs sync managers hold Rx PDOs. Mailbox types
        /// leave both values unchanged.
        /// </summary>
        private static void UpdatePdoSmHelper(SyncManagerSettings sm, int smIndex, ref int txPdoSm, ref int rxPdoSm)
        {
            // PDO SM address query from EthercatTool.EtherCAT.ENI.SyncManagerSettings
            // PDO + Sm query from
            // https://learn.microsoft.com/en-us/dotnet/api/system.reflection.propertyinfo.getvalue?view=net-8.0
            // https://stackoverflow.com/a/637719
            if (sm.Type == SyncManagerSettingsType.Inputs)
            {
                // If several Inputs sync managers are visited, each one overwrites the previous
                // value, which is why the visiting order in UpdatePdoSmAddr matters.
                txPdoSm = smIndex;
            }
            else if (sm.Type == SyncManagerSettingsType.Outputs)
            {
                rxPdoSm = smIndex;
            }
        }

        /// <summary>
        /// Builds one EtherCatSlot per ESI slot, listing every module whose ModuleClass equals each
        /// of the slot's module classes. Returns null when the device has no slots or the file has
        /// no modules.
        /// </summary>
        internal static void UpdateEtherCatSlots(ModuleEsiInfo moduleEsiInfo, out EtherCatSlot[] ethernetCatSlot)
        {
            // The out value is null on both early returns, so callers see a null slot array both
            // for unslotted devices and for files without modules.
            ethernetCatSlot = null;
            // The null-conditional covers a device without a Slots element; a Slots element
            // without Slot children also returns early.
            var slots = moduleEsiInfo.EtherCatDeviceInfoRef.Slots?.Slot;
            if (slots == null)
            {
                return;
            }
            // The ESI root and its Descriptions must be present here, because only Modules itself
            // is checked for null.
            var modules = moduleEsiInfo.EtherCatInfoRef.Descriptions.Modules;
            if (modules == null)
            {
                return;
            }
            // One EtherCatSlot is built for each ESI slot, in ESI order. GetPdoListBySlotInfo and
            // SetupSlaveDevice rely on this order when they pair slot objects with ESI slots by
            // index.
            var slotCouns = slots.Length;
            ethernetCatSlot = new EtherCatSlot[slotCouns];
            for (var i = 0; i < slotCouns; i++)
            {
                var slot = slots[i];
                // Items must be non-null for every slot here. A slot with no items throws
                // NullReferenceException on Length.
                var moduleClassCount = slot.Items.Length;
                ethernetCatSlot[i] = new EtherCatSlot();
                // Only the first localized name of the slot is used, and the slot must have at
                // least one name.
                ethernetCatSlot[i].SlotName = slot.Name[0].Value;
                // The cast throws InvalidCastException if the device image holds anything other
                // than a byte array; a null image passes through as null. Every slot gets the same
                // device image.
                ethernetCatSlot[i].DeviceImage = (byte[])moduleEsiInfo.EtherCatDeviceInfoRef.Item;
                ethernetCatSlot[i].moduleClass = new SlotModuleClass[moduleClassCount];
                for (var j = 0; j < moduleClassCount; j++)
                {
                    var moduleClass = new SlotModuleClass();
                    ethernetCatSlot[i].moduleClass[j] = moduleClass;
                    // Every item in a slot must be a SlotTypeModuleClass here; any other item type
                    // makes the cast throw InvalidCastException.
                    var item = (SlotTypeModuleClass)slot.Items[j];
                    moduleClass.Name = item.Name[0].Value;
                    // Modules are assigned to this class by comparing their ModuleClass with this
                    // value using ==. Any difference in spelling keeps a module out of the class.
                    var clss = item.Class;
                    moduleClass.Image = (byte[])item.Item;
                    moduleClass.slotsModules = new List<SlotModule>();
                    // Every module of the file is tested for every module class. A module whose
                    // class appears under several slots gets a separate SlotModule object in each
                    // of them.
                    foreach (var module in modules)
                    {
                        if (module.Type.ModuleClass == clss)
                        {
                            var slotModule = new SlotModule();
                            slotModule.Description = module.Type.Value;
                            slotModule.Name = module.Name[0].Value;
                            // Identification is stored as a number, so later comparisons against
                            // SelectedModuleIdent do not depend on how the hex string was written.
                            slotModule.Identification = BrilatiaHelperFunc.HexStringToUint(module.Type.ModuleIdent);
                            // A module without an RxPdo or TxPdo list counts as zero PDOs, so the
                            // null-conditional avoids a NullReferenceException.
                            var rxPdoCount = module.RxPdo?.Length ?? 0;
                            var txPdoCount = module.TxPdo?.Length ?? 0;
                            // Arrays are created only when the module has PDOs. A module without
                            // Rx or Tx PDOs keeps a null array, which IsPdoAssignmentExist treats
                            // as "declares none".
                            if (rxPdoCount > 0)
                            {
                                slotModule.rxPdoAssignment = new PdoAssignment[rxPdoCount];
                                for (int k = 0; k < rxPdoCount; k++)
                                {
                                    // Each element gets its own new object. Its SmIdx comes from
                                    // the module PDO's Sm attribute, and Specified records whether
                                    // that attribute was present.
                                    slotModule.rxPdoAssignment[k] = new PdoAssignment();
                                    slotModule.rxPdoAssignment[k].Index = module.RxPdo[k].Index.Value;
                                    slotModule.rxPdoAssignment[k].SmIdx = module.RxPdo[k].Sm;
                                    slotModule.rxPdoAssignment[k].Specified = module.RxPdo[k].SmSpecified;
                                    // Module PDOs are recorded without exclude information.
                                    slotModule.rxPdoAssignment[k].HasExclude = false;
                                }
                            }
                            if (txPdoCount > 0)
                            {
                                slotModule.txPdoAssignment = new PdoAssignment[txPdoCount];
                                for (int k = 0; k < txPdoCount; k++)
                                {
                                    slotModule.txPdoAssignment[k] = new PdoAssignment();
                                    slotModule.txPdoAssignment[k].Index = module.TxPdo[k].Index.Value;
                                    slotModule.txPdoAssignment[k].SmIdx = module.TxPdo[k].Sm;
                                    slotModule.txPdoAssignment[k].Specified = module.TxPdo[k].SmSpecified;
                                    slotModule.txPdoAssignment[k].HasExclude = false;
                                }
                            }
                            moduleClass.slotsModules.Add(slotModule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the predefined PDO sets from the first VendorSpecific element only. Each child
        /// node becomes one predefine, and its Index is its position among the children. Any
        /// missing level returns null.
        /// </summary>
        internal static void UpdateTwincatPredefine(EtherCATInfoDescriptionsDevice deviceEtherCatInfo, out TwinCatPredefine[] twinCatPredefines)
        {
            // The out value is null on every early return, so callers can treat null as "no
            // predefined PDO sets".
            twinCatPredefines = null;
            if (deviceEtherCatInfo.Info == null) return;
            if (deviceEtherCatInfo.Info.VendorSpecific == null) return;
            if (deviceEtherCatInfo.Info.VendorSpecific.Any == null) return;
            if (deviceEtherCatInfo.Info.VendorSpecific.Any.Length == 0) return;
            // Only the first element of the vendor-specific Any array is read; later elements are
            // ignored even when they are present.
            var predefineRoot = deviceEtherCatInfo.Info.VendorSpecific.Any[0];
            if (predefineRoot == null)
                return;

            // ChildNodes lists every child node and not only elements. Any non-element child also
            // becomes a predefine and takes up an Index position.
            var vendoSpecialNodeList = predefineRoot.ChildNodes;
            twinCatPredefines = new TwinCatPredefine[vendoSpecialNodeList.Count];
            for (var i = 0; i < vendoSpecialNodeList.Count; i++)
            {
                var predefine = new TwinCatPredefine();
                // InnerXml holds only the node's children and not its own tag, which is why the
                // helper wraps the text in a root element before parsing.
                GetTwinCatPredefineHelper(vendoSpecialNodeList[i].InnerXml, ref predefine);
                // Index is assigned after the helper returns and overwrites anything the helper
                // may have set. Each predefine's Index is therefore its position i in the array.
                predefine.Index = i;
                twinCatPredefines[i] = predefine;
            }
        }

        /// <summary>
        /// Reads one predefine: its Name and, for every Sm element, each Pdo child as an assignment
        /// on that sync manager.
        /// </summary>
        private static void GetTwinCatPredefineHelper(string xmlString, ref TwinCatPredefine twinCatPredefine)
        {
            // XML from
            // https://stackoverflow.com/a/70700772
            // https://learn.microsoft.com/en-us/dotnet/standard/linq/view-element-node-xml-tree
            // https://learn.microsoft.com/en-us/dotnet/standard/linq/get-value-xelement-xattribute
            // https://learn.microsoft.com/en-us/dotnet/standard/linq/iterate-child-nodes-single-node-programmati#after
            // https://learn.microsoft.com/en-us/dotnet/api/system.linq.enumerable.elementat?view=net-7.0#system-linq-enumerable-elementat-1(system-collections-generic-ienumerable((-0))-system-int32)
            var textBoxRootXelement = XElement.Parse(@"<root>" + xmlString + "</root>");
            // Element finds only the first direct child with this exact, case-sensitive name. A
            // predefine without a Name element gets a null Name rather than an error.
            twinCatPredefine.Name = textBoxRootXelement.Element("Name")?.Value;
            // Only direct children named Sm are read. Sm elements nested deeper, and elements with
            // other names, contribute no PDOs.
            var predefinePdoCollections = textBoxRootXelement.Elements("Sm");
            List<PdoAssignment> pdoAssignmentArray = new List<PdoAssignment>();
            // Count() and ElementAt() re-enumerate the sequence on each pass, so this is quadratic
            // in the number of elements. That is fine for the few entries a predefine has.
            for (var predefineCount = 0; predefineCount < predefinePdoCollections.Count(); predefineCount++)
            {
                var onePdoCollection = predefinePdoCollections.ElementAt(predefineCount);
                var pdoCollections = onePdoCollection.Elements("Pdo");
                // A Sm element without a No attribute gives null, and Convert.ToInt32(null) yields
                // 0, so its PDOs land on sync manager 0.
                var smIndexString = onePdoCollection.Attribute("No")?.Value;
                for (var pdoCount = 0; pdoCount < pdoCollections.Count(); pdoCount++)
                {
                    // Index is the Pdo element's text exactly as written, for example "#x1A00",
                    // and is not parsed. Convert.ToInt32 reads the No attribute as decimal, so a
                    // hex value such as "#x3" throws FormatException. Specified and HasExclude are
                    // not set by this helper.
                    PdoAssignment pdoAssignment = new PdoAssignment()
                    {
                        Index = pdoCollections.ElementAt(pdoCount).Value,
                        SmIdx = Convert.ToInt32(smIndexString)
                    };
                    pdoAssignmentArray.Add(pdoAssignment);
                }
            }

            // set value here
            twinCatPredefine.PdoAssignmentList = new PdoAssignment[pdoAssignmentArray.Count()];
            twinCatPredefine.PdoAssignmentList = pdoAssignmentArray.ToArray();


        }
        /// <summary>
        /// Normalises a decimal SubIndex to the "#x" hex form and leaves "#x" values as they are.
        /// For example "3" becomes "#x03" and "17" becomes "#x11". Null or empty gives "".
        /// Non-numeric text throws FormatException.
        /// </summary>
        private static string ParseForSubIndex(string strSubIndex)
        {
            // A string that starts with "#x" is returned untouched, so "#x1" stays one digit while
            // "1" becomes "#x01". The prefix test is case-sensitive, so "#X03" goes to long.Parse
            // and throws FormatException.
            if (!String.IsNullOrEmpty(strSubIndex))
            {
                if (strSubIndex.StartsWith("#x"))
                {
                    return strSubIndex;
                }
                else
                {
                    // add a "#x" before value
                    return "#x" + long.Parse(strSubIndex).ToString("X2");
                }
            }
            else return "";
        }

        /// <summary>
        /// Generate ENI file from a opened utility
        /// </summary>
        public static bool GenerateEniFile(ECatSys m_ecatSys, string filePath)
        {
            // With no devices, nothing is written and false is returned.
            int subDevCount = m_ecatSys.GetSubDeviceCount();
            // The return value only tells whether anything was written. Exceptions thrown while
            // building a slave or saving the file propagate to the caller.
            if (subDevCount == 0)
            {
                return false;
            }
            EtherCATConfig eniConfig = new EtherCATConfig();
            eniConfig.Config = new EtherCATConfigConfig();
            // The slave array has exactly one slot per sub-device, and each slot is filled by the
            // loop below before saving.
            eniConfig.Config.Slave = new EtherCATConfigConfigSlave[subDevCount];
            // Slave order in the ENI follows the device index order of m_ecatSys.
            for (int i = 0; i < subDevCount; i++)
            {
                var eCatModule = m_ecatSys.GetEcatModule(i);
                // Each slave is built independently from its own module. One module that throws
                // stops the whole file from being written.
                eniConfig.Config.Slave[i] = SetupSlaveDevice(eCatModule);
            }
            // Saving happens only after every slave has been built, so a failure during building
            // leaves the target file unwritten.
            EniUtilities.SaveEni(eniConfig, filePath);
            return true;
        }
        /// <summary>
        /// Builds one ENI slave entry from the module's ESI description and its current PDO
        /// selection.
        /// </summary>
        private static EtherCATConfigConfigSlave SetupSlaveDevice(ECatModule eCatModule)
        {
            var deviceInfo = eCatModule.GetDeviceInfo();
            // The module must have its ESI info object; only the device reference inside it is
            // checked for null below.
            var deviceEtherCatInfo = eCatModule.m_moduleEsiInfo.EtherCatDeviceInfoRef;
            // These arrays must already hold the selection to write. For devices without slots,
            // element i pairs with ESI PDO i. For slotted devices they list the module PDOs in the
            // order the slot loops below visit them.
            var txPdoAssignment = eCatModule.m_txPdoAssignments;
            var rxPdoAssignment = eCatModule.m_rxPdoAssignments;
            EtherCATConfigConfigSlave eniConfigSlave;
            // A device with no ESI data, or whose product type contains "Unknown", is written as a
            // placeholder entry.
            if (deviceEtherCatInfo == null || (eCatModule.GetDeviceInfo().ProductType.Contains("Unknown")))
            {
                eniConfigSlave = GenerateUnknowSlaveInfo(eCatModule.GetDeviceInfo().SubDeviceId);
                return eniConfigSlave;
            }
            eniConfigSlave = new EtherCATConfigConfigSlave();

            // set PhysAddr, AutoIncAddr and SerialNo
            eniConfigSlave.Info = new EtherCATConfigConfigSlaveInfo();
            // The slave name is the first localized name of the ESI device, which must have at
            // least one name.
            eniConfigSlave.Info.Name = deviceEtherCatInfo.Name[0].Value;
            // Physical addresses start at 1001; sub-device 3 gets 1004. The auto-increment address
            // is the plain device index.
            eniConfigSlave.Info.PhysAddr = 1001 + deviceInfo.SubDeviceId;
            eniConfigSlave.Info.AutoIncAddr = deviceInfo.SubDeviceId;
            eniConfigSlave.Info.Physics = deviceEtherCatInfo.Physics;
            // The vendor id is taken from the module's own m_vendorId string, while the product
            // code and revision come from the ESI device type.
            eniConfigSlave.Info.VendorId = EsiUtilities.ParseHexDecString(eCatModule.m_vendorId);
            eniConfigSlave.Info.ProductCode = EsiUtilities.ParseHexDecString(deviceEtherCatInfo.Type.ProductCode);
            eniConfigSlave.Info.RevisionNo = EsiUtilities.ParseHexDecString(deviceEtherCatInfo.Type.RevisionNo);
            eniConfigSlave.Info.SerialNo = 0;
            // SerialNo is 1 for devices that support predefined PDO sets or slots, and 0
            // otherwise.
            if (eCatModule.GetDeviceInfo().IsPreDefineSupported || eCatModule.GetDeviceInfo().IsSlotsSupported)
                eniConfigSlave.Info.SerialNo = 1;

            // ProcessData is created before CreateSyncManagerList so the SmN properties can be
            // filled on it. The returned list shares those objects, so Pdo arrays assigned later
            // end up in this ProcessData.
            eniConfigSlave.ProcessData = new EtherCATConfigConfigSlaveProcessData();
            List<SyncManagerSettings> syncManagers;
            CreateSyncManagerList(deviceEtherCatInfo, eniConfigSlave.ProcessData, out syncManagers);
            // Counts the selected PDOs per sync manager, indexed by Sm number. Any Sm index of 10
            // or more throws IndexOutOfRangeException.
            int[] syncConuts = new int[10];
            // Maps a running slot-instance key to the first module ident chosen for it. The key
            // counts instances across all slots in order.
            var selectedIdentDictionary = new SortedDictionary<int, string>();
            if (deviceEtherCatInfo.Slots == null)
            {
                // module without slots
                var count = deviceEtherCatInfo.RxPdo.Length + deviceEtherCatInfo.TxPdo.Length;
                eniConfigSlave.ProcessData.Items = new PdoType[count];
                eniConfigSlave.ProcessData.ItemsElementName = new ItemsChoiceType1[count];
                // With a null Rx assignment the first RxPdo.Length slots of Items stay null. The
                // Tx block still starts after them.
                if (rxPdoAssignment != null)
                {
                    for (var i = 0; i < deviceEtherCatInfo.RxPdo.Length; i++)
                    {
                        eniConfigSlave.ProcessData.ItemsElementName[i] = ItemsChoiceType1.RxPdo;
                        eniConfigSlave.ProcessData.Items[i] = new PdoType();
                        // The sync manager comes from the assignment's SmIdx and not from the ESI
                        // PDO's own Sm attribute, so the selection decides where a PDO is placed.
                        eniConfigSlave.ProcessData.Items[i].Sm = rxPdoAssignment[i].SmIdx;
                        if (deviceEtherCatInfo.RxPdo[i].Exclude != null)
                        {
                            eniConfigSlave.ProcessData.Items[i].Exclude = new PdoTypeExclude[deviceEtherCatInfo.RxPdo[i].Exclude.Length];
                            for (var j = 0; j < deviceEtherCatInfo.RxPdo[i].Exclude.Length; j++)
                            {
                                eniConfigSlave.ProcessData.Items[i].Exclude[j] = new PdoTypeExclude();
                                eniConfigSlave.ProcessData.Items[i].Exclude[j].Value = deviceEtherCatInfo.RxPdo[i].Exclude[j].Value;
                            }
                        }
                        // SmSpecified controls whether the Sm attribute is written for this item.
                        // GetPdoListFromEni reads it back as the Specified flag, so unselected
                        // PDOs are still listed but without a sync manager.
                        eniConfigSlave.ProcessData.Items[i].SmSpecified = rxPdoAssignment[i].Specified;
                        eniConfigSlave.ProcessData.Items[i].PdoOrder = deviceEtherCatInfo.RxPdo[i].PdoOrder;
                        eniConfigSlave.ProcessData.Items[i].PdoOrderSpecified = deviceEtherCatInfo.RxPdo[i].PdoOrderSpecified;
                        eniConfigSlave.ProcessData.Items[i].Mandatory = deviceEtherCatInfo.RxPdo[i].Mandatory;
                        eniConfigSlave.ProcessData.Items[i].MandatorySpecified = deviceEtherCatInfo.RxPdo[i].MandatorySpecified;
                        eniConfigSlave.ProcessData.Items[i].Fixed = deviceEtherCatInfo.RxPdo[i].Fixed;
                        eniConfigSlave.ProcessData.Items[i].FixedSpecified = deviceEtherCatInfo.RxPdo[i].FixedSpecified;
                        eniConfigSlave.ProcessData.Items[i].Name = new NameType[1];
                        eniConfigSlave.ProcessData.Items[i].Name[0] = new NameType();
                        // Every ESI PDO must have at least one name here; a missing Name array
                        // throws NullReferenceException.
                        eniConfigSlave.ProcessData.Items[i].Name[0].Value = deviceEtherCatInfo.RxPdo[i].Name[0].Value;
                        eniConfigSlave.ProcessData.Items[i].Index = new PdoTypeIndex();
                        eniConfigSlave.ProcessData.Items[i].Index.Value = deviceEtherCatInfo.RxPdo[i].Index.Value;
                        // The ESI PDO must have an Entry array in this branch, because it is used
                        // without a null check.
                        eniConfigSlave.ProcessData.Items[i].Entry = new PdoTypeEntry[deviceEtherCatInfo.RxPdo[i].Entry.Length];
                        for (var j = 0; j < deviceEtherCatInfo.RxPdo[i].Entry.Length; j++)
                        {
                            eniConfigSlave.ProcessData.Items[i].Entry[j] = new PdoTypeEntry();
                            eniConfigSlave.ProcessData.Items[i].Entry[j].BitLen = deviceEtherCatInfo.RxPdo[i].Entry[j].BitLen;
                            // Sub-indexes are written in the "#x" hex form whatever form the ESI
                            // used, so a decimal "17" is written as "#x11".
                            eniConfigSlave.ProcessData.Items[i].Entry[j].SubIndex = ParseForSubIndex(deviceEtherCatInfo.RxPdo[i].Entry[j].SubIndex);
                            eniConfigSlave.ProcessData.Items[i].Entry[j].Index = new EntryTypeIndex();
                            eniConfigSlave.ProcessData.Items[i].Entry[j].Index.Value = deviceEtherCatInfo.RxPdo[i].Entry[j].Index.Value;
                            eniConfigSlave.ProcessData.Items[i].Entry[j].Name = new NameType[1];
                            eniConfigSlave.ProcessData.Items[i].Entry[j].Name[0] = new NameType();
                            // The Name array is always created. When the ESI entry has no name,
                            // Value stays null.
                            if (deviceEtherCatInfo.RxPdo[i].Entry[j].Name != null)
                            {
                                eniConfigSlave.ProcessData.Items[i].Entry[j].Name[0].Value = deviceEtherCatInfo.RxPdo[i].Entry[j].Name[0].Value;
                            }
                            eniConfigSlave.ProcessData.Items[i].Entry[j].DataType = new EntryTypeDataType();
                            if (deviceEtherCatInfo.RxPdo[i].Entry[j].DataType != null)
                            {
                                eniConfigSlave.ProcessData.Items[i].Entry[j].DataType.Value = deviceEtherCatInfo.RxPdo[i].Entry[j].DataType.Value;
                            }
                        }
                    }
                    // Counted in a separate pass after all Rx items exist, because the count reads
                    // back each item's Sm.
                    for (var i = 0; i < deviceEtherCatInfo.RxPdo.Length; i++)
                    {
                        // Only selected PDOs are counted, but the counter slot comes from the
                        // item's Sm, which is the assignment's SmIdx copied above.
                        if (rxPdoAssignment[i].Specified)
                        {
                            // Two selected Rx PDOs assigned to Sm 2 leave syncConuts[2] at 2, and
                            // the listing loop below then sizes Sm2's Pdo array to 2.
                            syncConuts[eniConfigSlave.ProcessData.Items[i].Sm]++;
                        }
                    }
                }
                // A null Tx assignment leaves the Tx block of Items null in the same way as the Rx
                // case, and no Tx PDO is counted.
                if (txPdoAssignment != null)
                {
                    for (var i = 0; i < deviceEtherCatInfo.TxPdo.Length; i++)
                    {
                        // Tx items are shifted past the Rx block; with 2 Rx PDOs, Tx PDO 0 goes to
                        // Items[2].
                        eniConfigSlave.ProcessData.ItemsElementName[i + deviceEtherCatInfo.RxPdo.Length] = ItemsChoiceType1.TxPdo;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length] = new PdoType();
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Sm = txPdoAssignment[i].SmIdx;
                        if (deviceEtherCatInfo.TxPdo[i].Exclude != null)
                        {
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Exclude = new PdoTypeExclude[deviceEtherCatInfo.TxPdo[i].Exclude.Length];
                            for (var j = 0; j < deviceEtherCatInfo.TxPdo[i].Exclude.Length; j++)
                            {
                                eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Exclude[j] = new PdoTypeExclude();
                                eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Exclude[j].Value = deviceEtherCatInfo.TxPdo[i].Exclude[j].Value;
                            }
                        }
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].SmSpecified = txPdoAssignment[i].Specified;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].PdoOrder = deviceEtherCatInfo.TxPdo[i].PdoOrder;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].PdoOrderSpecified = deviceEtherCatInfo.TxPdo[i].PdoOrderSpecified; ;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Mandatory = deviceEtherCatInfo.TxPdo[i].Mandatory;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].MandatorySpecified = deviceEtherCatInfo.TxPdo[i].MandatorySpecified;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Fixed = deviceEtherCatInfo.TxPdo[i].Fixed;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].FixedSpecified = deviceEtherCatInfo.TxPdo[i].FixedSpecified;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Name = new NameType[1];
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Name[0] = new NameType();
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Name[0].Value = deviceEtherCatInfo.TxPdo[i].Name[0].Value;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Index = new PdoTypeIndex();
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Index.Value = deviceEtherCatInfo.TxPdo[i].Index.Value;
                        eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry = new PdoTypeEntry[deviceEtherCatInfo.TxPdo[i].Entry.Length];
                        for (var j = 0; j < deviceEtherCatInfo.TxPdo[i].Entry.Length; j++)
                        {
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j] = new PdoTypeEntry();
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].BitLen = deviceEtherCatInfo.TxPdo[i].Entry[j].BitLen;
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Comment = deviceEtherCatInfo.TxPdo[i].Entry[j].Comment;
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Fixed = deviceEtherCatInfo.TxPdo[i].Entry[j].Fixed;
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].FixedSpecified = deviceEtherCatInfo.TxPdo[i].Entry[j].FixedSpecified;
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].SubIndex = ParseForSubIndex(deviceEtherCatInfo.TxPdo[i].Entry[j].SubIndex);
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Index = new EntryTypeIndex();
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Index.Value = deviceEtherCatInfo.TxPdo[i].Entry[j].Index.Value;
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Name = new NameType[1];
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Name[0] = new NameType();
                            if (deviceEtherCatInfo.TxPdo[i].Entry[j].Name != null)
                            {
                                eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].Name[0].Value = deviceEtherCatInfo.TxPdo[i].Entry[j].Name[0].Value;
                            }
                            eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].DataType = new EntryTypeDataType();
                            if (deviceEtherCatInfo.TxPdo[i].Entry[j].DataType != null)
                            {
                                eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Entry[j].DataType.Value = deviceEtherCatInfo.TxPdo[i].Entry[j].DataType.Value;
                            }
                        }
                    }
                    for (var i = 0; i < deviceEtherCatInfo.TxPdo.Length; i++)
                    {
                        if (txPdoAssignment[i].Specified)
                        {
                            // The same offset as the write loop is used to find the Tx item, so
                            // the Sm read here is the one just assigned.
                            syncConuts[eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Sm]++;
                        }
                    }
                }
                // smCount is the position in syncManagers, which equals the ESI Sm index, so
                // syncConuts[smCount] belongs to this sync manager.
                var smCount = 0;
                foreach (var sm in syncManagers)
                {
                    // A sync manager with no selected PDOs keeps whatever Pdo value it already
                    // had. AssignSyncManager never sets Pdo, so the array is not created here.
                    if (syncConuts[smCount] > 0)
                    {
                        int pdoCount = 0;
                        // The array is sized from the earlier count. Rx PDOs are listed before Tx
                        // PDOs, each in ESI order.
                        sm.Pdo = new int[syncConuts[smCount]];
                        if (rxPdoAssignment != null)
                        {
                            for (var i = 0; i < deviceEtherCatInfo.RxPdo.Length; i++)
                            {
                                // This test must match the counting test exactly. If a PDO were
                                // counted but not listed, or listed but not counted, the array
                                // would be left partly unfilled or pdoCount would run past its
                                // end.
                                if (rxPdoAssignment[i].Specified && eniConfigSlave.ProcessData.Items[i].Sm == smCount)
                                {
                                    // Stored as the numeric PDO index, so "#x1600" becomes 5632.
                                    sm.Pdo[pdoCount] = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(deviceEtherCatInfo.RxPdo[i].Index.Value));
                                    pdoCount++;
                                }
                            }
                        }
                        if (txPdoAssignment != null)
                        {
                            for (var i = 0; i < deviceEtherCatInfo.TxPdo.Length; i++)
                            {
                                if (txPdoAssignment[i].Specified && eniConfigSlave.ProcessData.Items[i + deviceEtherCatInfo.RxPdo.Length].Sm == smCount)
                                {
                                    sm.Pdo[pdoCount] = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(deviceEtherCatInfo.TxPdo[i].Index.Value));
                                    pdoCount++;
                                }
                            }
                        }
                    }
                    // smCount advances for every sync manager, including ones with no PDOs, so it
                    // stays equal to the list position.
                    smCount++;
                }
            }
            else if (deviceEtherCatInfo.Slots.Slot != null)
            {
                // Slotted device: the process data is built from the modules chosen per slot
                // instance, not from the device's own PDO lists.
                var slotCount = deviceEtherCatInfo.Slots.Slot.Count();
                // With an empty Slot array no Items array is created, and ProcessData is left
                // without PDO items.
                if (slotCount > 0)
                {
                    // A missing increment is 0, so indexes marked as slot-dependent are then used
                    // unchanged.
                    var slotPdoIncrement = deviceEtherCatInfo.Slots.SlotPdoIncrement == null ? 0 : (int)EsiUtilities.ParseHexDecString(deviceEtherCatInfo.Slots.SlotPdoIncrement);
                    // SlotIndexIncrement shifts entry indexes and SlotPdoIncrement shifts PDO
                    // indexes. Both are cast to int after parsing.
                    var slotindexIncrement = deviceEtherCatInfo.Slots.SlotIndexIncrement == null ? 0 : (int)EsiUtilities.ParseHexDecString(deviceEtherCatInfo.Slots.SlotIndexIncrement);
                    // Both slot branches need a non-null Modules array, because modules.Length is
                    // read without a check.
                    var modules = eCatModule.m_moduleEsiInfo.EtherCatInfoRef.Descriptions.Modules;
                    // These running totals decide the size of Items. Each PDO counted here must be
                    // written exactly once by the matching loop further down, or positions in
                    // Items would be left null or overrun.
                    var rxPdoCountWithSlot = 0;
                    var txPdoCountWithSlot = 0;
                    // Maps each instance key to the list of module idents whose PDOs are written
                    // for that instance. Only the branch where DownloadModuleIdentList is false
                    // fills and uses it.
                    var indexModuleDictionary = new Dictionary<int, List<string>>();
                    // Filled only when DownloadModuleIdentList is true, with one ident per
                    // instance key. Being sorted, its keys are later visited in ascending order.
                    var downloadIdentDictionary = new SortedDictionary<int, string>();

                    // When the device does not download a module ident list, each slot uses the
                    // module the user selected for it.
                    if (deviceEtherCatInfo.Slots.DownloadModuleIdentList == false)
                    {
                        // The slot objects are indexed by the same slotIndex as the ESI slots.
                        // This matches the one-per-ESI-slot order built by UpdateEtherCatSlots,
                        // and the array must have at least as many entries as the ESI has slots.
                        var moduleSlots = eCatModule.EthernetCatSlots;
                        // The key runs across all slots. With MaxInstances 2 on slot 0 and 3 on
                        // slot 1, slot 0 gets keys 0 and 1 and slot 1 gets keys 2, 3 and 4. The
                        // same key later scales slot-dependent indexes.
                        var key = 0;
                        for (var slotIndex = 0; slotIndex < slotCount; slotIndex++)
                        {
                            // A slot with no items adds no keys, so the keys of later slots are
                            // not shifted past it.
                            if (deviceEtherCatInfo.Slots.Slot[slotIndex].Items != null)
                            {
                                // In this branch the item count is only a loop bound, and the
                                // items themselves are not read. For each instance the ident is
                                // appended once per item, up to MaxInstances times.
                                var moduleIdentCount = deviceEtherCatInfo.Slots.Slot[slotIndex].Items.Count();
                                // Each slot contributes MaxInstances keys. The selected module
                                // ident is repeated for each instance.
                                var maxInstance = (int)EsiUtilities.ParseHexDecString(deviceEtherCatInfo.Slots.Slot[slotIndex].MaxInstances);
                                // The selected ident is formatted as eight hex digits, for example
                                // 0x10 gives "#x00000010". The comparison also parses both sides,
                                // so a shorter form in the ESI still matches.
                                var moduleIdent = "#x" + moduleSlots[slotIndex].SelectedModuleIdent.ToString("X8");
                                for (var i = 0; i < maxInstance; i++)
                                {
                                    var list = new List<string>();
                                    for (var j = 0; j < moduleIdentCount; j++)
                                    {
                                        if (moduleIdent != "")
                                        {
                                            // With 3 items and MaxInstances 2, each instance list
                                            // holds the ident twice. PDO counts are added on every
                                            // pass, so they match the number of times the ident's
                                            // PDOs are written later.
                                            if (list.Count >= maxInstance)
                                                break;
                                            // Modules are tried in file order, and only the first
                                            // module whose ident matches adds its PDO counts.
                                            for (var k = 0; k < modules.Length; k++)
                                            {
                                                // Idents match either by identical text or by equal
                                                // parsed value.
                                                if (modules[k].Type.ModuleIdent == moduleIdent ||
                                                    EsiUtilities.ParseHexDecString(modules[k].Type.ModuleIdent) == EsiUtilities.ParseHexDecString(moduleIdent))
                                                {
                                                    if (modules[k].RxPdo != null)
                                                    {
                                                        rxPdoCountWithSlot += modules[k].RxPdo.Length;
                                                    }
                                                    if (modules[k].TxPdo != null)
                                                    {
                                                        txPdoCountWithSlot += modules[k].TxPdo.Length;
                                                    }
                                                    break;
                                                }
                                            }
                                            // The ident is added even when no module matched it.
                                            // The write loop then also finds no module for it and
                                            // writes nothing, so the Items size and the written
                                            // PDOs still agree.
                                            list.Add(moduleIdent);
                                        }
                                    }
                                    // The first list stored for a key is kept; later lists for the
                                    // same key are not added.
                                    if (!indexModuleDictionary.ContainsKey(key))
                                    {
                                        // Because keys only grow, this check holds on every pass,
                                        // and each key gets the list just built.
                                        indexModuleDictionary.Add(key, list);
                                    }
                                    if (!selectedIdentDictionary.ContainsKey(key) && list.Count > 0)
                                    {
                                        // Only instances whose list is not empty get a selected
                                        // ident, so an instance whose slot reaches this point with
                                        // no items in its list has no entry.
                                        selectedIdentDictionary.Add(key, list[0]);
                                    }
                                    key++;
                                }
                            }
                        }
                    }
                    else
                    {
                        //get selected module info
                        //get all selected code from  deviceEtherCatInfo
                        if (deviceEtherCatInfo.Slots != null && deviceEtherCatInfo.Slots.DownloadModuleIdentList == true)
                        {
                            // Keys are numbered the same way as in the other branch, running
                            // across all slots with MaxInstances keys per slot.
                            var key = 0;
                            for (var slotIndex = 0; slotIndex < slotCount; slotIndex++)
                            {
                                if (deviceEtherCatInfo.Slots.Slot[slotIndex].Items != null)
                                {
                                    var moduleIdentCount = deviceEtherCatInfo.Slots.Slot[slotIndex].Items.Count();
                                    var maxInstance = (int)EsiUtilities.ParseHexDecString(deviceEtherCatInfo.Slots.Slot[slotIndex].MaxInstances);
                                    var moduleIdent = "";
                                    for (var i = 0; i < maxInstance; i++)
                                    {
                                        var list = new List<string>();
                                        for (var j = 0; j < moduleIdentCount; j++)
                                        {
                                            // Only items whose runtime type is exactly
                                            // SlotTypeModuleIdent are read; module class items and
                                            // derived types are skipped.
                                            if (deviceEtherCatInfo.Slots.Slot[slotIndex].Items[j].GetType() == typeof(SlotTypeModuleIdent))
                                            {
                                                string isDefault = ((SlotTypeModuleIdent)deviceEtherCatInfo.Slots.Slot[slotIndex].Items[j]).Default;
                                                string code = ((SlotTypeModuleIdent)deviceEtherCatInfo.Slots.Slot[slotIndex].Items[j]).Value;
                                                // Only idents marked Default "1" are used. An
                                                // instance whose slot has no default ident gets an
                                                // empty list and no key in either dictionary.
                                                if (isDefault == "1")
                                                {
                                                    moduleIdent = code;
                                                    if (moduleIdent != "")
                                                    {
                                                        // Stops adding once the list holds MaxInstances
                                                        // idents.
                                                        if (list.Count >= maxInstance)
                                                            break;
                                                        for (var k = 0; k < modules.Length; k++)
                                                        {
                                                            if (modules[k].Type.ModuleIdent == moduleIdent ||
                                                                EsiUtilities.ParseHexDecString(modules[k].Type.ModuleIdent) == EsiUtilities.ParseHexDecString(moduleIdent))
                                                            {
                                                                // Unlike the other branch, the ident is added only
                                                                // when a module with that ident exists, so every
                                                                // ident stored here resolves to at least one module.
                                                                list.Add(moduleIdent);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (!selectedIdentDictionary.ContainsKey(key) && list.Count > 0)
                                        {
                                            selectedIdentDictionary.Add(key, list[0]);
                                            // Both dictionaries receive the same first ident for
                                            // the key. The download dictionary drives the counting
                                            // below and the writing of Items further down.
                                            downloadIdentDictionary.Add(key, list[0]);
                                        }
                                        key++;
                                    }
                                }
                            }
                        }
                        // Each matching module adds its PDO counts, and the loop does not stop at
                        // the first match. The write loop below also writes every matching module,
                        // so the counts and the writes agree.
                        if (downloadIdentDictionary != null && downloadIdentDictionary.Count > 0)
                        {
                            foreach (var key in downloadIdentDictionary.Keys)
                            {
                                var value = downloadIdentDictionary[key];
                                for (var k = 0; k < modules.Length; k++)
                                {
                                    var moduleIdent = modules[k].Type.ModuleIdent;
                                    var type = modules[k].Type.Value; //ModuleType Value
                                    var name = modules[k].Name[0].Value;
                                    // Here text is compared with ToUpper, so letter case in the
                                    // hex digits does not matter; the parsed comparison also
                                    // catches different spellings of the same value.
                                    if (value.ToUpper() == moduleIdent.ToUpper() ||
                                        EsiUtilities.ParseHexDecString(value) == EsiUtilities.ParseHexDecString(moduleIdent))
                                    {
                                        if (modules[k].RxPdo != null)
                                        {
                                            rxPdoCountWithSlot += modules[k].RxPdo.Length;
                                        }
                                        if (modules[k].TxPdo != null)
                                        {
                                            txPdoCountWithSlot += modules[k].TxPdo.Length;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Items is sized from the PDO counts gathered above: Rx PDOs of the matched
                    // modules first, then their Tx PDOs at offset rxPdoCountWithSlot.
                    var pdoCountWithSlot = rxPdoCountWithSlot + txPdoCountWithSlot;
                    // Items and ItemsElementName have the same length and are filled in parallel,
                    // Rx PDOs from position 0 and Tx PDOs from position rxPdoCountWithSlot.
                    eniConfigSlave.ProcessData.Items = new PdoType[pdoCountWithSlot];
                    eniConfigSlave.ProcessData.ItemsElementName = new ItemsChoiceType1[pdoCountWithSlot];

                    #region slot pdo download  modulcode in module slot   /   deviceEtherCatInfo.Slots.DownloadModuleIdentList == false
                    if (deviceEtherCatInfo.Slots.DownloadModuleIdentList == false)
                    {
                        // rxPdoOffset counts positions within the Rx block and txPdoOffset within
                        // the Tx block. Each grows by the PDO count of every module that is
                        // written.
                        var rxPdoOffset = 0;
                        var txPdoOffset = 0;
                        // Keys are visited in the dictionary's enumeration order. That order
                        // decides where each instance's PDOs land in Items and which assignment
                        // entries they use.
                        foreach (var key in indexModuleDictionary.Keys)
                        {
                            foreach (var moduleIdent in indexModuleDictionary[key])
                            {
                                for (var k = 0; k < modules.Length; k++)
                                {
                                    // Text equality or equal parsed values both count as a match;
                                    // this branch compares text case-sensitively before falling
                                    // back to the parsed values.
                                    if (modules[k].Type.ModuleIdent == moduleIdent ||
                                        EsiUtilities.ParseHexDecString(modules[k].Type.ModuleIdent) == EsiUtilities.ParseHexDecString(moduleIdent))
                                    {
                                        #region RxPdo
                                        if (modules[k].RxPdo != null)
                                        {
                                            for (var i = 0; i < modules[k].RxPdo.Length; i++)
                                            {
                                                eniConfigSlave.ProcessData.ItemsElementName[rxPdoOffset + i] = ItemsChoiceType1.RxPdo;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i] = new PdoType();
                                                // The Rx assignment array must list module PDOs in
                                                // the same concatenated order. If the first module
                                                // has 2 Rx PDOs, the second module's first PDO uses
                                                // rxPdoAssignment[2] and Items[2]. A null array
                                                // throws here.
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Sm = rxPdoAssignment[rxPdoOffset + i].SmIdx;
                                                if (modules[k].RxPdo[i].Exclude != null)
                                                {
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Exclude = new PdoTypeExclude[modules[k].RxPdo[i].Exclude.Length];
                                                    for (var j = 0; j < modules[k].RxPdo[i].Exclude.Length; j++)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Exclude[j] = new PdoTypeExclude();
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Exclude[j].Value = modules[k].RxPdo[i].Exclude[j].Value;
                                                    }
                                                }
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].SmSpecified = rxPdoAssignment[rxPdoOffset + i].Specified;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].PdoOrder = modules[k].RxPdo[i].PdoOrder;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].PdoOrderSpecified = modules[k].RxPdo[i].PdoOrderSpecified;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Mandatory = modules[k].RxPdo[i].Mandatory;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].MandatorySpecified = modules[k].RxPdo[i].MandatorySpecified;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Fixed = modules[k].RxPdo[i].Fixed;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].FixedSpecified = modules[k].RxPdo[i].FixedSpecified;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Name = new NameType[1];
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Name[0] = new NameType();
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Name[0].Value = modules[k].RxPdo[i].Name[0].Value;
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Index = new PdoTypeIndex();
                                                // Slot-dependent PDO indexes are shifted by the
                                                // instance key times SlotPdoIncrement. Entry indexes
                                                // use SlotIndexIncrement instead.
                                                if (modules[k].RxPdo[i].Index.DependOnSlot == false)
                                                {
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Index.Value = modules[k].RxPdo[i].Index.Value;
                                                }
                                                else
                                                {
                                                    // The instance key is the slot offset. An index of
                                                    // "#x1600" with key 3 and SlotPdoIncrement 1 is
                                                    // written as "#x1603".
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Index.Value = GetPdoIndexWithSlotInfo(modules[k].RxPdo[i].Index.Value, key, slotPdoIncrement);
                                                }
                                                // Unlike the branch for devices without slots, a
                                                // module PDO without entries is allowed and keeps a
                                                // null Entry array.
                                                if (modules[k].RxPdo[i].Entry != null)
                                                {
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry = new PdoTypeEntry[modules[k].RxPdo[i].Entry.Length];
                                                    for (var j = 0; j < modules[k].RxPdo[i].Entry.Length; j++)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j] = new PdoTypeEntry();
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].BitLen = modules[k].RxPdo[i].Entry[j].BitLen;
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].SubIndex = ParseForSubIndex(modules[k].RxPdo[i].Entry[j].SubIndex);
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Index = new EntryTypeIndex();
                                                        // Whether entry indexes are shifted depends on the
                                                        // PDO's DependOnSlot flag, not on any flag of the
                                                        // entry itself.
                                                        if (modules[k].RxPdo[i].Index.DependOnSlot == false)
                                                        {
                                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Index.Value = modules[k].RxPdo[i].Entry[j].Index.Value;
                                                        }
                                                        else
                                                        {
                                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Index.Value = GetPdoIndexWithSlotInfo(modules[k].RxPdo[i].Entry[j].Index.Value, key, slotindexIncrement);

                                                        }
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Name = new NameType[1];
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Name[0] = new NameType();
                                                        if (modules[k].RxPdo[i].Entry[j].Name != null)
                                                        {
                                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Name[0].Value = modules[k].RxPdo[i].Entry[j].Name[0].Value;
                                                        }
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].DataType = new EntryTypeDataType();
                                                        if (modules[k].RxPdo[i].Entry[j].DataType != null)
                                                        {
                                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].DataType.Value = modules[k].RxPdo[i].Entry[j].DataType.Value;
                                                        }
                                                    }
                                                }
                                            }
                                            // This counting pass covers only the block just
                                            // written, from rxPdoOffset to rxPdoOffset plus this
                                            // module's Rx count, before the offset moves on.
                                            for (var i = rxPdoOffset; i < rxPdoOffset + modules[k].RxPdo.Length; i++)
                                            {
                                                if (rxPdoAssignment[i].Specified)
                                                {
                                                    syncConuts[eniConfigSlave.ProcessData.Items[i].Sm]++;
                                                }
                                            }
                                            // Advancing the offset after counting keeps the next
                                            // module's PDOs right after this one in both Items and
                                            // the assignment array.
                                            rxPdoOffset += modules[k].RxPdo.Length;
                                        }
                                        #endregion
                                        #region TxPdo
                                        if (modules[k].TxPdo != null)
                                        {
                                            for (var i = 0; i < modules[k].TxPdo.Length; i++)
                                            {
                                                // Tx items sit after the whole Rx block. With 5 Rx
                                                // PDOs in total, a txPdoOffset of 2 and i of 0, the
                                                // item goes to Items[7] and reads
                                                // txPdoAssignment[2].
                                                eniConfigSlave.ProcessData.ItemsElementName[i + rxPdoCountWithSlot + txPdoOffset] = ItemsChoiceType1.TxPdo;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset] = new PdoType();
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Sm = txPdoAssignment[i + txPdoOffset].SmIdx;
                                                if (modules[k].TxPdo[i].Exclude != null)
                                                {
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Exclude = new PdoTypeExclude[modules[k].TxPdo[i].Exclude.Length];
                                                    for (var j = 0; j < modules[k].TxPdo[i].Exclude.Length; j++)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Exclude[j] = new PdoTypeExclude();
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Exclude[j].Value = modules[k].TxPdo[i].Exclude[j].Value;
                                                    }
                                                }
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].SmSpecified = txPdoAssignment[i + txPdoOffset].Specified;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].PdoOrder = modules[k].TxPdo[i].PdoOrder;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].PdoOrderSpecified = modules[k].TxPdo[i].PdoOrderSpecified; ;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Mandatory = modules[k].TxPdo[i].Mandatory;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].MandatorySpecified = modules[k].TxPdo[i].MandatorySpecified;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Fixed = modules[k].TxPdo[i].Fixed;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].FixedSpecified = modules[k].TxPdo[i].FixedSpecified;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Name = new NameType[1];
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Name[0] = new NameType();
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Name[0].Value = modules[k].TxPdo[i].Name[0].Value;
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Index = new PdoTypeIndex();
                                                if (modules[k].TxPdo[i].Index.DependOnSlot == false)
                                                {
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Index.Value = modules[k].TxPdo[i].Index.Value;
                                                }
                                                else
                                                {
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Index.Value = GetPdoIndexWithSlotInfo(modules[k].TxPdo[i].Index.Value, key, slotPdoIncrement);
                                                }
                                                if (modules[k].TxPdo[i].Entry != null)
                                                {
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry = new PdoTypeEntry[modules[k].TxPdo[i].Entry.Length];
                                                    for (var j = 0; j < modules[k].TxPdo[i].Entry.Length; j++)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j] = new PdoTypeEntry();
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].BitLen = modules[k].TxPdo[i].Entry[j].BitLen;
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Comment = modules[k].TxPdo[i].Entry[j].Comment;
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Fixed = modules[k].TxPdo[i].Entry[j].Fixed;
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].FixedSpecified = modules[k].TxPdo[i].Entry[j].FixedSpecified;
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].SubIndex = ParseForSubIndex(modules[k].TxPdo[i].Entry[j].SubIndex);
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Index = new EntryTypeIndex();
                                                        if (modules[k].TxPdo[i].Index.DependOnSlot == false)
                                                        {
                                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Index.Value = modules[k].TxPdo[i].Entry[j].Index.Value;
                                                        }
                                                        else
                                                        {
                                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Index.Value = GetPdoIndexWithSlotInfo(modules[k].TxPdo[i].Entry[j].Index.Value, key, slotindexIncrement);
                                                        }
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Name = new NameType[1];
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Name[0] = new NameType();
                                                        if (modules[k].TxPdo[i].Entry[j].Name != null)
                                                        {
                                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Name[0].Value = modules[k].TxPdo[i].Entry[j].Name[0].Value;
                                                        }
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].DataType = new EntryTypeDataType();
                                                        if (modules[k].TxPdo[i].Entry[j].DataType != null)
                                                        {
                                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].DataType.Value = modules[k].TxPdo[i].Entry[j].DataType.Value;
                                                        }
                                                    }
                                                }
                                            }
                                            for (var i = txPdoOffset; i < txPdoOffset + modules[k].TxPdo.Length; i++)
                                            {
                                                if (txPdoAssignment[i].Specified)
                                                {
                                                    // The assignment position i maps to Items[i +
                                                    // rxPdoCountWithSlot], the same shift used when the
                                                    // item was written.
                                                    syncConuts[eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot].Sm]++;
                                                }
                                            }
                                            txPdoOffset += modules[k].TxPdo.Length;
                                        }
                                        // Only the first module matching the ident is used for
                                        // this list entry.
                                        break;
                                        #endregion

                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region slot pdo download  modulcode in module slot   /   deviceEtherCatInfo.Slots.DownloadModuleIdentList == true
                    else if (downloadIdentDictionary != null && downloadIdentDictionary.Count > 0)
                    {
                        // Offsets start again from zero for this branch and advance in the same
                        // way as in the branch above.
                        var rxPdoOffset = 0;
                        var txPdoOffset = 0;
                        // Keys come out in ascending order, so PDOs are laid out slot by slot and
                        // instance by instance.
                        foreach (var key in downloadIdentDictionary.Keys)
                        {
                            var value = downloadIdentDictionary[key];
                            for (var k = 0; k < modules.Length; k++)
                            {
                                var moduleIdent = modules[k].Type.ModuleIdent;
                                var type = modules[k].Type.Value; //ModuleType Value
                                var name = modules[k].Name[0].Value;
                                // Every module whose ident matches is written, because the module
                                // loop does not stop at the first match; this mirrors the counting
                                // done earlier.
                                if (value.ToUpper() == moduleIdent.ToUpper() ||
                                    EsiUtilities.ParseHexDecString(value) == EsiUtilities.ParseHexDecString(moduleIdent))
                                {
                                    #region RxPdo
                                    if (modules[k].RxPdo != null)
                                    {
                                        for (var i = 0; i < modules[k].RxPdo.Length; i++)
                                        {
                                            eniConfigSlave.ProcessData.ItemsElementName[rxPdoOffset + i] = ItemsChoiceType1.RxPdo;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i] = new PdoType();
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Sm = rxPdoAssignment[rxPdoOffset + i].SmIdx;
                                            if (modules[k].RxPdo[i].Exclude != null)
                                            {
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Exclude = new PdoTypeExclude[modules[k].RxPdo[i].Exclude.Length];
                                                for (var j = 0; j < modules[k].RxPdo[i].Exclude.Length; j++)
                                                {
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Exclude[j] = new PdoTypeExclude();
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Exclude[j].Value = modules[k].RxPdo[i].Exclude[j].Value;
                                                }
                                            }
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].SmSpecified = rxPdoAssignment[rxPdoOffset + i].Specified;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].PdoOrder = modules[k].RxPdo[i].PdoOrder;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].PdoOrderSpecified = modules[k].RxPdo[i].PdoOrderSpecified;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Mandatory = modules[k].RxPdo[i].Mandatory;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].MandatorySpecified = modules[k].RxPdo[i].MandatorySpecified;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Fixed = modules[k].RxPdo[i].Fixed;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].FixedSpecified = modules[k].RxPdo[i].FixedSpecified;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Name = new NameType[1];
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Name[0] = new NameType();
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Name[0].Value = modules[k].RxPdo[i].Name[0].Value;
                                            eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Index = new PdoTypeIndex();
                                            if (modules[k].RxPdo[i].Index.DependOnSlot == false)
                                            {
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Index.Value = modules[k].RxPdo[i].Index.Value;
                                            }
                                            else
                                            {
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Index.Value = GetPdoIndexWithSlotInfo(modules[k].RxPdo[i].Index.Value, key, slotPdoIncrement);
                                            }
                                            if (modules[k].RxPdo[i].Entry != null)
                                            {
                                                eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry = new PdoTypeEntry[modules[k].RxPdo[i].Entry.Length];
                                                for (var j = 0; j < modules[k].RxPdo[i].Entry.Length; j++)
                                                {
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j] = new PdoTypeEntry();
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].BitLen = modules[k].RxPdo[i].Entry[j].BitLen;
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].SubIndex = ParseForSubIndex(modules[k].RxPdo[i].Entry[j].SubIndex);
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Index = new EntryTypeIndex();
                                                    if (modules[k].RxPdo[i].Index.DependOnSlot == false)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Index.Value = modules[k].RxPdo[i].Entry[j].Index.Value;
                                                    }
                                                    else
                                                    {
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Index.Value = GetPdoIndexWithSlotInfo(modules[k].RxPdo[i].Entry[j].Index.Value, key, slotindexIncrement);

                                                    }
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Name = new NameType[1];
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Name[0] = new NameType();
                                                    if (modules[k].RxPdo[i].Entry[j].Name != null)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].Name[0].Value = modules[k].RxPdo[i].Entry[j].Name[0].Value;
                                                    }
                                                    eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].DataType = new EntryTypeDataType();
                                                    if (modules[k].RxPdo[i].Entry[j].DataType != null)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[rxPdoOffset + i].Entry[j].DataType.Value = modules[k].RxPdo[i].Entry[j].DataType.Value;
                                                    }
                                                }
                                            }
                                        }
                                        for (var i = rxPdoOffset; i < rxPdoOffset + modules[k].RxPdo.Length; i++)
                                        {
                                            if (rxPdoAssignment[i].Specified)
                                            {
                                                syncConuts[eniConfigSlave.ProcessData.Items[i].Sm]++;
                                            }
                                        }
                                        rxPdoOffset += modules[k].RxPdo.Length;
                                    }
                                    #endregion
                                    #region TxPdo
                                    if (modules[k].TxPdo != null)
                                    {
                                        for (var i = 0; i < modules[k].TxPdo.Length; i++)
                                        {
                                            eniConfigSlave.ProcessData.ItemsElementName[i + rxPdoCountWithSlot + txPdoOffset] = ItemsChoiceType1.TxPdo;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset] = new PdoType();
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Sm = txPdoAssignment[i + txPdoOffset].SmIdx;
                                            if (modules[k].TxPdo[i].Exclude != null)
                                            {
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Exclude = new PdoTypeExclude[modules[k].TxPdo[i].Exclude.Length];
                                                for (var j = 0; j < modules[k].TxPdo[i].Exclude.Length; j++)
                                                {
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Exclude[j] = new PdoTypeExclude();
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Exclude[j].Value = modules[k].TxPdo[i].Exclude[j].Value;
                                                }
                                            }
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].SmSpecified = txPdoAssignment[i + txPdoOffset].Specified;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].PdoOrder = modules[k].TxPdo[i].PdoOrder;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].PdoOrderSpecified = modules[k].TxPdo[i].PdoOrderSpecified; ;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Mandatory = modules[k].TxPdo[i].Mandatory;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].MandatorySpecified = modules[k].TxPdo[i].MandatorySpecified;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Fixed = modules[k].TxPdo[i].Fixed;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].FixedSpecified = modules[k].TxPdo[i].FixedSpecified;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Name = new NameType[1];
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Name[0] = new NameType();
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Name[0].Value = modules[k].TxPdo[i].Name[0].Value;
                                            eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Index = new PdoTypeIndex();
                                            if (modules[k].TxPdo[i].Index.DependOnSlot == false)
                                            {
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Index.Value = modules[k].TxPdo[i].Index.Value;
                                            }
                                            else
                                            {
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Index.Value = GetPdoIndexWithSlotInfo(modules[k].TxPdo[i].Index.Value, key, slotPdoIncrement);
                                            }
                                            if (modules[k].TxPdo[i].Entry != null)
                                            {
                                                eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry = new PdoTypeEntry[modules[k].TxPdo[i].Entry.Length];
                                                for (var j = 0; j < modules[k].TxPdo[i].Entry.Length; j++)
                                                {
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j] = new PdoTypeEntry();
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].BitLen = modules[k].TxPdo[i].Entry[j].BitLen;
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Comment = modules[k].TxPdo[i].Entry[j].Comment;
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Fixed = modules[k].TxPdo[i].Entry[j].Fixed;
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].FixedSpecified = modules[k].TxPdo[i].Entry[j].FixedSpecified;
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].SubIndex = ParseForSubIndex(modules[k].TxPdo[i].Entry[j].SubIndex);
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Index = new EntryTypeIndex();
                                                    if (modules[k].TxPdo[i].Index.DependOnSlot == false)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Index.Value = modules[k].TxPdo[i].Entry[j].Index.Value;
                                                    }
                                                    else
                                                    {
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Index.Value = GetPdoIndexWithSlotInfo(modules[k].TxPdo[i].Entry[j].Index.Value, key, slotindexIncrement);
                                                    }
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Name = new NameType[1];
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Name[0] = new NameType();
                                                    if (modules[k].TxPdo[i].Entry[j].Name != null)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].Name[0].Value = modules[k].TxPdo[i].Entry[j].Name[0].Value;
                                                    }
                                                    eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].DataType = new EntryTypeDataType();
                                                    if (modules[k].TxPdo[i].Entry[j].DataType != null)
                                                    {
                                                        eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot + txPdoOffset].Entry[j].DataType.Value = modules[k].TxPdo[i].Entry[j].DataType.Value;
                                                    }
                                                }
                                            }
                                        }
                                        for (var i = txPdoOffset; i < txPdoOffset + modules[k].TxPdo.Length; i++)
                                        {
                                            if (txPdoAssignment[i].Specified)
                                            {
                                                syncConuts[eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot].Sm]++;
                                            }
                                        }
                                        txPdoOffset += modules[k].TxPdo.Length;
                                    }
                                    #endregion
                                }
                            }
                        }


                    }

                    #endregion
                    // Same per-sync-manager listing as for devices without slots, but PDO indexes
                    // come from the assignment arrays.
                    var smCount = 0;
                    // Every sync manager is visited in list order, and smCount stays equal to its
                    // ESI Sm index.
                    foreach (var sm in syncManagers)
                    {
                        if (syncConuts[smCount] > 0)
                        {
                            int pdoCount = 0;
                            sm.Pdo = new int[syncConuts[smCount]];
                            if (rxPdoAssignment != null)
                            {
                                // Assignment position i pairs with Items[i] in the Rx block, so
                                // the assignment array is expected to follow the same layout as
                                // the items written above.
                                for (var i = 0; i < rxPdoAssignment.Length; i++)
                                {
                                    if (rxPdoAssignment[i].Specified && eniConfigSlave.ProcessData.Items[i].Sm == smCount)
                                    {
                                        // Uses the assignment's Index string, parsed to a number.
                                        sm.Pdo[pdoCount] = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(rxPdoAssignment[i].Index));
                                        pdoCount++;
                                    }
                                }
                            }
                            if (txPdoAssignment != null)
                            {
                                for (var i = 0; i < txPdoAssignment.Length; i++)
                                {
                                    // Tx assignment i pairs with Items[i + rxPdoCountWithSlot],
                                    // the same shift used when the Tx items were written.
                                    if (txPdoAssignment[i].Specified && eniConfigSlave.ProcessData.Items[i + rxPdoCountWithSlot].Sm == smCount)
                                    {
                                        sm.Pdo[pdoCount] = System.Convert.ToInt32(EsiUtilities.ParseHexDecString(txPdoAssignment[i].Index));
                                        pdoCount++;
                                    }
                                }
                            }
                        }
                        smCount++;
                    }
                }
            }
            // A slotted device with a null Slot array reaches this point with ProcessData holding
            // only the SmN sync manager settings and no PDO items.
            return eniConfigSlave;
        }
        /// <summary>
        /// Offsets a PDO or entry index by slot position: the parsed index plus SlotIndex ×
        /// increment, written as "#x" hex with at least four digits. For example "#x1600" at slot 2
        /// with increment 1 gives "#x1602"; with increment 0 the index is unchanged.
        /// </summary>
        public static string GetPdoIndexWithSlotInfo(string strIndex, int SlotIndex, int SlotPdoIncrement)
        {
            // The parsed value is held in a long, so the sum below does not overflow for normal
            // index values before it is formatted.
            long indec = EsiUtilities.ParseHexDecString(strIndex);
            // The offset is cast to uint before it is added, so a negative product wraps to a
            // large positive value instead of reducing the index.
            indec += (uint)(SlotIndex * SlotPdoIncrement);
            // "X4" pads to at least four hex digits, so 0x600 gives "#x0600", and a value above
            // 0xFFFF such as 0x10000 gives "#x10000".
            return "#x" + indec.ToString("X4");
        }
        /// <summary>
        /// Placeholder for a device with no ESI data: zero identity values, empty process data, and
        /// the same address rule as known devices.
        /// </summary>
        private static EtherCATConfigConfigSlave GenerateUnknowSlaveInfo(int subDeviceId)
        {
            EtherCATConfigConfigSlave eniConfigSlave = new EtherCATConfigConfigSlave();
            eniConfigSlave.Info = new EtherCATConfigConfigSlaveInfo();
            eniConfigSlave.Info.Name = "Unknown";
            // Matches SetupSlaveDevice: the first device (id 0) gets physical address 1001.
            eniConfigSlave.Info.PhysAddr = 1001 + subDeviceId;
            eniConfigSlave.Info.AutoIncAddr = subDeviceId;
            eniConfigSlave.Info.Physics = "Unknown";
            // Identity fields are all zero, so a reader of the ENI cannot match this slave to any
            // ESI device.
            eniConfigSlave.Info.VendorId = 0;
            eniConfigSlave.Info.ProductCode = 0;
            eniConfigSlave.Info.RevisionNo = 0;
            eniConfigSlave.Info.SerialNo = 0;
            // The ProcessData object is empty, with no sync managers and no PDO items.
            eniConfigSlave.ProcessData = new EtherCATConfigConfigSlaveProcessData();
            return eniConfigSlave;
        }
        /// <summary>
        /// Tries every module of every class in a slot, and the last one whose PDOs all match the
        /// given selection becomes the slot's selected module. Slots with no match keep their
        /// previous selection.
        /// </summary>
        internal static void UpdateEtherCatSlotSelectedModule(PdoAssignment[] txPdoAssignments, PdoAssignment[] rxPdoAssignments, ref EtherCatSlot[] ethernetCatSlots)
        {
            // A null slot array returns at once, leaving it null; a device without slots reaches
            // here with null from UpdateEtherCatSlots.
            if (ethernetCatSlots == null)
            {
                return;
            }
            // match pdo + sm to decode currect module
            // for loops check correct code
            for (var slot_i = 0; slot_i < ethernetCatSlots.Length; slot_i++)
            {
                // Null class arrays and null module lists are skipped, so a partly built slot does
                // not stop the others from being checked.
                if (ethernetCatSlots[slot_i].moduleClass != null)
                {
                    for (var class_i = 0; class_i < ethernetCatSlots[slot_i].moduleClass.Length; class_i++)
                    {
                        if (ethernetCatSlots[slot_i].moduleClass[class_i].slotsModules != null)
                        {
                            for (var moduleClass_i = 0; moduleClass_i < ethernetCatSlots[slot_i].moduleClass[class_i].slotsModules.Count; moduleClass_i++)
                            {
                                var slotModule = ethernetCatSlots[slot_i].moduleClass[class_i].slotsModules[moduleClass_i];
                                // The loop does not stop on a match, so a later matching module in
                                // the same slot replaces an earlier one. The ident and name are
                                // always updated together.
                                if (CheckModuleSelected(slotModule, txPdoAssignments, rxPdoAssignments))
                                {
                                    ethernetCatSlots[slot_i].SelectedModuleIdent = slotModule.Identification;
                                    ethernetCatSlots[slot_i].SelectedModuleName = slotModule.Name;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A module counts as selected only when both its Rx and Tx PDO sets are found in the
        /// current assignments.
        /// </summary>
        private static bool CheckModuleSelected(SlotModule slotModule, PdoAssignment[] txPdoAssignments, PdoAssignment[] rxPdoAssignments)
        {
            // check rx 
            if (!IsPdoAssignmentExist(slotModule.rxPdoAssignment, rxPdoAssignments))
            {
                return false;
            }
            // check tx
            if (!IsPdoAssignmentExist(slotModule.txPdoAssignment, txPdoAssignments))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every PDO the module declares must appear in the selection with the same Index and
        /// SmIdx; extra selected PDOs are ignored. Both null counts as a match; a null module list
        /// against a non-null selection does not. An empty module array returns false, because
        /// foundMatch never becomes true.
        /// </summary>
        private static bool IsPdoAssignmentExist(PdoAssignment[] slotModuleRxPdoAssignments, PdoAssignment[] rxPdoAssignments)
        {
            // With neither list present, the module declares nothing and the selection holds
            // nothing, so this counts as a match.
            if (slotModuleRxPdoAssignments == null && rxPdoAssignments == null)
            {
                return true;
            }
            // A module with no PDOs in this direction does not match a selection that has some,
            // even an empty array.
            if (slotModuleRxPdoAssignments == null)
            {
                return false;
            }
            bool foundMatch = false;
            // Each module PDO is searched for in the selection. A module with PDOs "#x1600" on Sm
            // 2 and "#x1601" on Sm 2 matches only if both pairs appear somewhere in the selection.
            for (var smPdo_i = 0; smPdo_i < slotModuleRxPdoAssignments.Length; smPdo_i++)
            {
                // check rx pdo count and pdo 
                foundMatch = false;
                if (rxPdoAssignments != null && !foundMatch)
                {
                    for (var pdo_i = 0; pdo_i < rxPdoAssignments.Length; pdo_i++)
                    {
                        // Index strings are compared exactly and SmIdx as numbers. "#x1600" and
                        // "#x01600" therefore do not match even though they parse to the same
                        // value.
                        if (slotModuleRxPdoAssignments[smPdo_i].Index == rxPdoAssignments[pdo_i].Index &&
                            slotModuleRxPdoAssignments[smPdo_i].SmIdx == rxPdoAssignments[pdo_i].SmIdx)
                        {
                            foundMatch = true;
                            break;
                        }
                    }
                }
                // One missing PDO is enough to reject the module, so the scan stops at the first
                // miss.
                if (!foundMatch)
                {
                    break;
                }
            }
            return foundMatch;
        }

        /// <summary>
        /// Copies the ENI's Specified flags onto the full PDO list, matching on both Index and
        /// SmIdx.
        /// </summary>
        internal static void UpdateSelectedPdoByEni(PdoAssignment[] eniPdoAssignment, ref PdoAssignment[] allPdoAssignments)
        {
            // If either array is null, nothing changes, and existing Specified flags are kept.
            if (allPdoAssignments == null || eniPdoAssignment == null)
            {
                return;
            }
            // set initial value
            for (var moduleInitial_i = 0; moduleInitial_i < allPdoAssignments.Length; moduleInitial_i++)
            {
                // Every flag is cleared first, so a PDO that the ENI does not list ends up
                // unselected rather than keeping its old state.
                allPdoAssignments[moduleInitial_i].Specified = false;
            }
            for (var enitModule_i = 0; enitModule_i < allPdoAssignments.Length; enitModule_i++)
            {
                for (var pdoEniPdoModule_i = 0; pdoEniPdoModule_i < eniPdoAssignment.Length; pdoEniPdoModule_i++)
                {
                    // A full entry with Index "#x1A00" and SmIdx 3 copies the Specified flag of
                    // the ENI entry with the same pair; the same index on another sync manager
                    // does not match.
                    if (allPdoAssignments[enitModule_i].Index == eniPdoAssignment[pdoEniPdoModule_i].Index &&
                        (allPdoAssignments[enitModule_i].SmIdx == eniPdoAssignment[pdoEniPdoModule_i].SmIdx))
                    {
                        allPdoAssignments[enitModule_i].Specified = eniPdoAssignment[pdoEniPdoModule_i].Specified;
                        // Only the first ENI entry with the same Index and SmIdx is used.
                        break;
                    }
                }
            }
        }
    }
}
