/*
 * Holds one sub-device's PDO assignment settings, which the presenter reads from the module for
 * the view, and which the view hands back when the ENI file is to be updated.
 */
namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting
{
    public class DevicePdoAssignment
    {
        public string           DeviceName          { get; set; }
        public int              SubDeviceId         { get; set; }
        public bool             IsSupportedPreDefine{ get; set; }  = false;
        public string[]         PreDefineOption     { get; set; }
        public bool             IsSupportedSlots    { get; set; }  = false;

        public uint             SlotModuleIdent     { get; set; } = 0;
        public string           SlotModuleName      { get; set; }
        /// <summary>
        /// Holds the selected predefined option when IsSupportedPreDefine is true, and otherwise
        /// the module's current PDO assignment.
        /// </summary>
        public string           CurrentMapping      { get; set; }
    }

    
}
