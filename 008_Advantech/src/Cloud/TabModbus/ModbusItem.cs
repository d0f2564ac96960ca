namespace Advantech.Cloud.TabModbus
{
    /// <summary>
    /// One row of the Modbus tab: the item name (its area prefix "0x_" or "4x_" picks the grid),
    /// its address with the area prefix ("0x0012") and its length in points or registers.
    /// 005's AdamRestfulLib/TabModbusPres.cs holds the same class for the secure-mode page; that
    /// file is left out there, so 008's tab has its own until the two can be joined.
    /// </summary>
    public class ModbusItem
    {
        public string ItemName { get; set; }
        public string Address { get; set; }
        public int Length { get; set; }
    }
}
