/*
 * One device's name, product code, revision, pdoAssign string, group and slot IDs.
 */
namespace Advantech.BrilatiaForm
{
    public struct FmDeviceInfo
    {
        public string deviceName;
        public uint productCode;
        public uint revisionNumber;
        public string pdoAssign;
        public int groupID;
        public int slotID;
    }
}
