/*
 * Two small value types that turn Modbus address and length data into display text.
 */
namespace Advantech.ValvaVia
{
    public struct ModbusAddrInfo
    {
        public string command;
        public uint address;
        public int subAddress;
        public ModbusAddrInfo(string cmd, uint modAddr)
        {
            command = cmd;
            address = modAddr;
            subAddress = -1; // -1 denotes invalid value, and means this address has no subaddress
        }
        public override string ToString()
        {
            // The address is padded to four digits: command "R" with address 12 gives "R0012", or
            // "R0012.3" with subAddress 3. A default-constructed instance has subAddress 0, so it
            // prints ".0".
            string ret = command + address.ToString("D4");
            if (subAddress != -1)
                ret += "." + subAddress.ToString();
            return ret;
        }
    }

    public struct ModbusLengthInfo
    {
        public int length;
        public string unit;

        public override string ToString()
        {
            return length.ToString() + " " + unit;
        }
    }
}
