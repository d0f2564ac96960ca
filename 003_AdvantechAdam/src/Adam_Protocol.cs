namespace Advantech.Adam
{
    public enum Adam_Protocol
    {
        Adam4000 = 0,
        ADAM = Adam4000,
        ASCII = Adam4000,
        AdamAscii = Adam4000,
        Adam_4000 = Adam4000,
        Engineer = Adam4000,
        Modbus = 1,
        MODBUS = Modbus,
        MODBUS_RTU = Modbus,
        Modbus_RTU = Modbus,
        Modbus_ASCII = 2,
        ADAM4000 = 3,
    }
}
