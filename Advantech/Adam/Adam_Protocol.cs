namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    public enum Adam_Protocol
    {
        Adam4000 = AdamAscii,
        ADAM = AdamAscii,
        ASCII = AdamAscii,
        Adam_4000 = AdamAscii,
        Engineer = AdamAscii,
        AdamAscii = 0,
        MODBUS = Modbus,
        MODBUS_RTU = Modbus,
        Modbus = 1,
        Modbus_RTU = Modbus,
        Modbus_ASCII = 2,
        ADAM4000 = 3,
    }
}
