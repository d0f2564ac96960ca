namespace EthercatTool.EtherCAT.ESI
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeDC
    {

        private DeviceTypeDCOpMode[] opModeField;

        private VendorSpecificType vendorSpecificField;

        private bool unknownFRMWField;

        private bool unknownFRMWFieldSpecified;

        private bool unknown64BitField;

        private bool unknown64BitFieldSpecified;

        private bool externalRefClockField;

        private bool externalRefClockFieldSpecified;

        private bool potentialReferenceClockField;

        private bool potentialReferenceClockFieldSpecified;

        private bool timeLoopControlOnlyField;

        public DeviceTypeDC() {
            this.timeLoopControlOnlyField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("OpMode")]
        public DeviceTypeDCOpMode[] OpMode
        {
            get
            {
                return this.opModeField;
            }
            set
            {
                this.opModeField = value;
            }
        }

        public VendorSpecificType VendorSpecific
        {
            get
            {
                return this.vendorSpecificField;
            }
            set
            {
                this.vendorSpecificField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UnknownFRMW
        {
            get
            {
                return this.unknownFRMWField;
            }
            set
            {
                this.unknownFRMWField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnknownFRMWSpecified
        {
            get
            {
                return this.unknownFRMWFieldSpecified;
            }
            set
            {
                this.unknownFRMWFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Unknown64Bit
        {
            get
            {
                return this.unknown64BitField;
            }
            set
            {
                this.unknown64BitField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Unknown64BitSpecified
        {
            get
            {
                return this.unknown64BitFieldSpecified;
            }
            set
            {
                this.unknown64BitFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ExternalRefClock
        {
            get
            {
                return this.externalRefClockField;
            }
            set
            {
                this.externalRefClockField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExternalRefClockSpecified
        {
            get
            {
                return this.externalRefClockFieldSpecified;
            }
            set
            {
                this.externalRefClockFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PotentialReferenceClock
        {
            get
            {
                return this.potentialReferenceClockField;
            }
            set
            {
                this.potentialReferenceClockField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PotentialReferenceClockSpecified
        {
            get
            {
                return this.potentialReferenceClockFieldSpecified;
            }
            set
            {
                this.potentialReferenceClockFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TimeLoopControlOnly
        {
            get
            {
                return this.timeLoopControlOnlyField;
            }
            set
            {
                this.timeLoopControlOnlyField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeDCOpMode
    {

        private string nameField;

        private string descField;

        private string assignActivateField;

        private DeviceTypeDCOpModeCycleTimeSync0 cycleTimeSync0Field;

        private DeviceTypeDCOpModeShiftTimeSync0 shiftTimeSync0Field;

        private DeviceTypeDCOpModeCycleTimeSync1 cycleTimeSync1Field;

        private DeviceTypeDCOpModeShiftTimeSync1 shiftTimeSync1Field;

        private DeviceTypeDCOpModeSM[] smField;

        private VendorSpecificType vendorSpecificField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string Desc
        {
            get
            {
                return this.descField;
            }
            set
            {
                this.descField = value;
            }
        }

        public string AssignActivate
        {
            get
            {
                return this.assignActivateField;
            }
            set
            {
                this.assignActivateField = value;
            }
        }

        public DeviceTypeDCOpModeCycleTimeSync0 CycleTimeSync0
        {
            get
            {
                return this.cycleTimeSync0Field;
            }
            set
            {
                this.cycleTimeSync0Field = value;
            }
        }

        public DeviceTypeDCOpModeShiftTimeSync0 ShiftTimeSync0
        {
            get
            {
                return this.shiftTimeSync0Field;
            }
            set
            {
                this.shiftTimeSync0Field = value;
            }
        }

        public DeviceTypeDCOpModeCycleTimeSync1 CycleTimeSync1
        {
            get
            {
                return this.cycleTimeSync1Field;
            }
            set
            {
                this.cycleTimeSync1Field = value;
            }
        }

        public DeviceTypeDCOpModeShiftTimeSync1 ShiftTimeSync1
        {
            get
            {
                return this.shiftTimeSync1Field;
            }
            set
            {
                this.shiftTimeSync1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Sm")]
        public DeviceTypeDCOpModeSM[] Sm
        {
            get
            {
                return this.smField;
            }
            set
            {
                this.smField = value;
            }
        }

        public VendorSpecificType VendorSpecific
        {
            get
            {
                return this.vendorSpecificField;
            }
            set
            {
                this.vendorSpecificField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeDCOpModeShiftTimeSync0
    {

        private int factorField;

        private bool factorFieldSpecified;

        private bool inputField;

        private bool inputFieldSpecified;

        private int outputDelayTimeField;

        private bool outputDelayTimeFieldSpecified;

        private int inputDelayTimeField;

        private bool inputDelayTimeFieldSpecified;

        private int valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Factor
        {
            get
            {
                return this.factorField;
            }
            set
            {
                this.factorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FactorSpecified
        {
            get
            {
                return this.factorFieldSpecified;
            }
            set
            {
                this.factorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Input
        {
            get
            {
                return this.inputField;
            }
            set
            {
                this.inputField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputSpecified
        {
            get
            {
                return this.inputFieldSpecified;
            }
            set
            {
                this.inputFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int OutputDelayTime
        {
            get
            {
                return this.outputDelayTimeField;
            }
            set
            {
                this.outputDelayTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputDelayTimeSpecified
        {
            get
            {
                return this.outputDelayTimeFieldSpecified;
            }
            set
            {
                this.outputDelayTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InputDelayTime
        {
            get
            {
                return this.inputDelayTimeField;
            }
            set
            {
                this.inputDelayTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputDelayTimeSpecified
        {
            get
            {
                return this.inputDelayTimeFieldSpecified;
            }
            set
            {
                this.inputDelayTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeDCOpModeShiftTimeSync1
    {

        private int factorField;

        private bool factorFieldSpecified;

        private bool inputField;

        private bool inputFieldSpecified;

        private int outputDelayTimeField;

        private bool outputDelayTimeFieldSpecified;

        private int inputDelayTimeField;

        private bool inputDelayTimeFieldSpecified;

        private int valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Factor
        {
            get
            {
                return this.factorField;
            }
            set
            {
                this.factorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FactorSpecified
        {
            get
            {
                return this.factorFieldSpecified;
            }
            set
            {
                this.factorFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Input
        {
            get
            {
                return this.inputField;
            }
            set
            {
                this.inputField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputSpecified
        {
            get
            {
                return this.inputFieldSpecified;
            }
            set
            {
                this.inputFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int OutputDelayTime
        {
            get
            {
                return this.outputDelayTimeField;
            }
            set
            {
                this.outputDelayTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputDelayTimeSpecified
        {
            get
            {
                return this.outputDelayTimeFieldSpecified;
            }
            set
            {
                this.outputDelayTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int InputDelayTime
        {
            get
            {
                return this.inputDelayTimeField;
            }
            set
            {
                this.inputDelayTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InputDelayTimeSpecified
        {
            get
            {
                return this.inputDelayTimeFieldSpecified;
            }
            set
            {
                this.inputDelayTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeDCOpModeSM
    {

        private int syncTypeField;

        private bool syncTypeFieldSpecified;

        private DeviceTypeDCOpModeSMCycleTime cycleTimeField;

        private DeviceTypeDCOpModeSMShiftTime shiftTimeField;

        private DeviceTypeDCOpModeSMPdo[] pdoField;

        private int noField;

        public int SyncType
        {
            get
            {
                return this.syncTypeField;
            }
            set
            {
                this.syncTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SyncTypeSpecified
        {
            get
            {
                return this.syncTypeFieldSpecified;
            }
            set
            {
                this.syncTypeFieldSpecified = value;
            }
        }

        public DeviceTypeDCOpModeSMCycleTime CycleTime
        {
            get
            {
                return this.cycleTimeField;
            }
            set
            {
                this.cycleTimeField = value;
            }
        }

        public DeviceTypeDCOpModeSMShiftTime ShiftTime
        {
            get
            {
                return this.shiftTimeField;
            }
            set
            {
                this.shiftTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Pdo")]
        public DeviceTypeDCOpModeSMPdo[] Pdo
        {
            get
            {
                return this.pdoField;
            }
            set
            {
                this.pdoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int No
        {
            get
            {
                return this.noField;
            }
            set
            {
                this.noField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeDCOpModeSMShiftTime
    {

        private int minAfterSyncField;

        private bool minAfterSyncFieldSpecified;

        private int minBeforeFrameField;

        private bool minBeforeFrameFieldSpecified;

        private int valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinAfterSync
        {
            get
            {
                return this.minAfterSyncField;
            }
            set
            {
                this.minAfterSyncField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinAfterSyncSpecified
        {
            get
            {
                return this.minAfterSyncFieldSpecified;
            }
            set
            {
                this.minAfterSyncFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MinBeforeFrame
        {
            get
            {
                return this.minBeforeFrameField;
            }
            set
            {
                this.minBeforeFrameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinBeforeFrameSpecified
        {
            get
            {
                return this.minBeforeFrameFieldSpecified;
            }
            set
            {
                this.minBeforeFrameFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public int Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeSlots
    {

        private SlotType[] slotField;

        private DeviceTypeSlotsSlotGroupData[] slotGroupDataField;

        private DeviceTypeSlotsModulePdoGroup[] modulePdoGroupField;

        private DeviceTypeSlotsSlotSelections[] slotSelectionsField;

        private bool downloadModuleIdentListField;

        private bool downloadModuleIdentListFieldSpecified;

        private bool downloadModuleAddressListField;

        private bool downloadModuleAddressListFieldSpecified;

        private string downloadModuleListTransitionField;

        private string maxSlotCountField;

        private string maxSlotGroupCountField;

        private string slotPdoIncrementField;

        private string slotGroupPdoIncrementField;

        private string slotIndexIncrementField;

        private string slotGroupIndexIncrementField;

        private DeviceTypeSlotsIdentifyModuleBy identifyModuleByField;

        private bool identifyModuleByFieldSpecified;

        public DeviceTypeSlots() {
            this.downloadModuleListTransitionField = "PS";
        }

        [System.Xml.Serialization.XmlElementAttribute("Slot")]
        public SlotType[] Slot
        {
            get
            {
                return this.slotField;
            }
            set
            {
                this.slotField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SlotGroupData")]
        public DeviceTypeSlotsSlotGroupData[] SlotGroupData
        {
            get
            {
                return this.slotGroupDataField;
            }
            set
            {
                this.slotGroupDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ModulePdoGroup")]
        public DeviceTypeSlotsModulePdoGroup[] ModulePdoGroup
        {
            get
            {
                return this.modulePdoGroupField;
            }
            set
            {
                this.modulePdoGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SlotSelections")]
        public DeviceTypeSlotsSlotSelections[] SlotSelections
        {
            get
            {
                return this.slotSelectionsField;
            }
            set
            {
                this.slotSelectionsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DownloadModuleIdentList
        {
            get
            {
                return this.downloadModuleIdentListField;
            }
            set
            {
                this.downloadModuleIdentListField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownloadModuleIdentListSpecified
        {
            get
            {
                return this.downloadModuleIdentListFieldSpecified;
            }
            set
            {
                this.downloadModuleIdentListFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DownloadModuleAddressList
        {
            get
            {
                return this.downloadModuleAddressListField;
            }
            set
            {
                this.downloadModuleAddressListField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownloadModuleAddressListSpecified
        {
            get
            {
                return this.downloadModuleAddressListFieldSpecified;
            }
            set
            {
                this.downloadModuleAddressListFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "NMTOKEN")]
        [System.ComponentModel.DefaultValueAttribute("PS")]
        public string DownloadModuleListTransition
        {
            get
            {
                return this.downloadModuleListTransitionField;
            }
            set
            {
                this.downloadModuleListTransitionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaxSlotCount
        {
            get
            {
                return this.maxSlotCountField;
            }
            set
            {
                this.maxSlotCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaxSlotGroupCount
        {
            get
            {
                return this.maxSlotGroupCountField;
            }
            set
            {
                this.maxSlotGroupCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SlotPdoIncrement
        {
            get
            {
                return this.slotPdoIncrementField;
            }
            set
            {
                this.slotPdoIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SlotGroupPdoIncrement
        {
            get
            {
                return this.slotGroupPdoIncrementField;
            }
            set
            {
                this.slotGroupPdoIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SlotIndexIncrement
        {
            get
            {
                return this.slotIndexIncrementField;
            }
            set
            {
                this.slotIndexIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SlotGroupIndexIncrement
        {
            get
            {
                return this.slotGroupIndexIncrementField;
            }
            set
            {
                this.slotGroupIndexIncrementField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeSlotsIdentifyModuleBy IdentifyModuleBy
        {
            get
            {
                return this.identifyModuleByField;
            }
            set
            {
                this.identifyModuleByField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdentifyModuleBySpecified
        {
            get
            {
                return this.identifyModuleByFieldSpecified;
            }
            set
            {
                this.identifyModuleByFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeESC
    {

        private string reg0108Field;

        private string reg0400Field;

        private string reg0410Field;

        private string reg0420Field;

        private VendorSpecificType vendorSpecificField;

        public string Reg0108
        {
            get
            {
                return this.reg0108Field;
            }
            set
            {
                this.reg0108Field = value;
            }
        }

        public string Reg0400
        {
            get
            {
                return this.reg0400Field;
            }
            set
            {
                this.reg0400Field = value;
            }
        }

        public string Reg0410
        {
            get
            {
                return this.reg0410Field;
            }
            set
            {
                this.reg0410Field = value;
            }
        }

        public string Reg0420
        {
            get
            {
                return this.reg0420Field;
            }
            set
            {
                this.reg0420Field = value;
            }
        }

        public VendorSpecificType VendorSpecific
        {
            get
            {
                return this.vendorSpecificField;
            }
            set
            {
                this.vendorSpecificField = value;
            }
        }
    }
}
