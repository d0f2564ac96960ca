// Stand-in for the WSN radio configuration API (Engineering_Tool, a device driver's): the model
// numbers WsnForm's radio pages name. ModelType is the tree icon of a model's node (47 the radio on
// a COM port, as FormConnectNodeDIO tests it); ModelQueryIndex is a radio's type code (byte 38
// of its configuration).
namespace Engineering_Tool
{
    public class DeviceInformation
    {
        public enum ModelType
        {
            WSN_40001_SUBCOM = 47,
            WSN_40011 = 48,
            WSN_40051 = 49,
            WSN_40061 = 50,
            WSN_40101 = 51,
        }
    }

    public class DevicePropertyData
    {
        public enum ModelQueryIndex : byte
        {
            WSN_40011 = 133,
            WSN_40051 = 135,
            WSN_40061 = 138,
            WSN_40101 = 201,
        }
    }
}
