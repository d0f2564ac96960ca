/*
 * Converts typed values between .NET objects, raw byte arrays and bool arrays holding one bit per
 * entry, choosing the conversion by a type-name string such as "UINT", "DINT" or "REAL". The byte
 * paths go through BitConverter in the machine's byte order. The bool-array paths put bit 0 of the
 * value at index 0, so a slice taken from a BitArray can be turned into a number and back.
 * GetPartialBitFromBitArray and SetPartialBitToBitArray move such slices in and out of a larger
 * BitArray, and BitArrayToByteArray packs a whole BitArray into bytes. The four Transfer methods
 * return true for any type name; an unmatched name leaves the output null or unchanged.
 */
using System;
using System.Collections;
using System.Text;

namespace Advantech.ValvaVia
{
    public class DataTransferHelper
    {
        /// <summary>
        /// Runs originalData through Convert.ToXxx first, so numeric strings such as "12" and other
        /// numeric types are accepted. An out-of-range value, for example 70000 for "UINT", throws
        /// OverflowException from Convert instead of returning false.
        /// </summary>
        public static bool TransferDataToByteArray(string dataType, object originalData, out byte[] dataBuffer)
        {
            // Stays null for a type name not listed below while the method still returns true, so
            // a null buffer is the only sign of an unknown type.
            dataBuffer = null;
            switch (dataType)
            {
                case "UINT":
                    ushort ushortData = Convert.ToUInt16(originalData);
                    dataBuffer = BitConverter.GetBytes(ushortData);
                    break;             
                case "BOOL":
                case "BIT5":
                case "USINT":
                    {
                        byte byteData = Convert.ToByte(originalData);
                        // The byte is widened to short, so these one-byte types still produce two
                        // bytes: value 5 gives {5, 0} on a little-endian machine.
                        dataBuffer = BitConverter.GetBytes((short)byteData);
                    }
                    break;
                case "DINT":
                    int intData = Convert.ToInt32(originalData);
                    dataBuffer = BitConverter.GetBytes(intData);
                    break;
                case "UDINT":
                    uint uintData = Convert.ToUInt32(originalData);
                    dataBuffer = BitConverter.GetBytes(uintData);
                    break;
                case "ULINT":
                    ulong ulongData = Convert.ToUInt64(originalData);
                    dataBuffer = BitConverter.GetBytes(ulongData);
                    break;
                case "REAL":
                    float floatData = Convert.ToSingle(originalData);
                    dataBuffer = BitConverter.GetBytes(floatData);
                    break;
            }

            return true;
        }


        /// <summary>
        /// Reads every numeric type from offset 0, so dataBuffer must hold at least the type's
        /// width: 2 bytes for UINT, 4 for DINT, UDINT and REAL, 8 for ULINT. Otherwise BitConverter
        /// throws. transferedData keeps its prior value for unknown type names.
        /// </summary>
        public static bool TransferByteArrayToData(string dataType, byte[] dataBuffer, ref object transferedData)
        {
            switch (dataType)
            {
                case "UINT":
                    transferedData = BitConverter.ToUInt16(dataBuffer, 0);
                    break;
                case "BIT5":
                case "BIT8":
                case "USINT":
                    // Only the first byte is read, which matches the two-byte output of
                    // TransferDataToByteArray on a little-endian machine, where the value sits in
                    // byte 0.
                    transferedData = dataBuffer[0];
                    break;
                case "BOOL":
                    {
                        // Any nonzero first byte counts as true, so 0x01 and 0xFF both give true.
                        if (dataBuffer[0] > 0)
                        {
                            transferedData = true;
                        }
                        else
                        {
                            transferedData = false;
                        }
                    }
                    break;
                case "DINT":
                    transferedData = BitConverter.ToInt32(dataBuffer, 0);
                    break;
                case "UDINT":
                    transferedData = BitConverter.ToUInt32(dataBuffer, 0);
                    break;
                case "ULINT":
                    transferedData = BitConverter.ToUInt64(dataBuffer, 0);
                    break;
                case "REAL":
                    transferedData = BitConverter.ToSingle(dataBuffer, 0);
                    break;
                default:
                    // Any type name containing "STRING" decodes the whole buffer as UTF-8,
                    // including trailing zero bytes, which become '\0' characters in the string.
                    if (dataType.Contains("STRING"))
                    {
                        transferedData = Encoding.UTF8.GetString(dataBuffer);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Packs dataBuffer into an integer with index i as bit i, then casts or reinterprets it to
        /// the requested type. For "USINT", {true, false, true} gives 5. A shorter array leaves the
        /// high bits zero. "BOOL" uses only the first entry, so it needs a non-empty array.
        /// </summary>
        public static bool TransferBoolArrayToData(string dataType, bool[] dataBuffer, ref object transferedData)
        {
            switch (dataType)
            {
                case "UINT":
                    transferedData = BoolArrayToUint16(dataBuffer);
                    break;
                case "INT":
                    transferedData = BoolArrayToInt16(dataBuffer);
                    break;
                case "BIT5":
                case "USINT":
                    transferedData = BoolArrayToByte(dataBuffer);
                    break;
                case "BOOL":
                    transferedData = dataBuffer[0];
                    break;
                case "UDINT":
                    transferedData = BoolArrayToUint32(dataBuffer);
                    break;
                case "DINT":
                    transferedData = BoolArrayToInt32(dataBuffer);
                    break;
                case "ULINT":
                    transferedData = BoolArrayToUint64(dataBuffer);
                    break;
                case "LINT":
                    transferedData = BoolArrayToInt64(dataBuffer);
                    break;
                case "REAL":
                    transferedData = BoolArrayToFloat(dataBuffer);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Inverse of TransferBoolArrayToData. It replaces dataBuffer with a new array of the
        /// type's full width, with index i holding bit i: 8, 16, 32 or 64 entries, or one for
        /// "BOOL". For "REAL" the float's IEEE bits are split, so 1.0f (0x3F800000) sets entries 23
        /// to 29. Unknown type names leave dataBuffer as passed.
        /// </summary>
        public static bool TransferDataToBoolArray(string dataType, object orgData, ref bool[] dataBuffer)
        {
            switch (dataType)
            {
                case "UINT":
                    dataBuffer = Uint16ToBoolArray(Convert.ToUInt16(orgData));
                    break;
                case "INT":
                    dataBuffer = Int16ToBoolArray(Convert.ToInt16(orgData));
                    break;
                case "BIT5":
                case "USINT":
                    dataBuffer = ByteToBoolArray(Convert.ToByte(orgData));
                    break;
                case "BOOL":
                    dataBuffer = new bool[1];
                    dataBuffer[0] = Convert.ToBoolean(orgData);
                    break;
                case "UDINT":
                    dataBuffer = Uint32ToBoolArray(Convert.ToUInt32(orgData));
                    break;
                case "DINT":
                    dataBuffer = Int32ToBoolArray(Convert.ToInt32(orgData));
                    break;
                case "ULINT":
                    dataBuffer = Uint64ToBoolArray(Convert.ToUInt64(orgData));
                    break;
                case "LINT":
                    dataBuffer = Int64ToBoolArray(Convert.ToInt64(orgData));
                    break;
                case "REAL":
                    dataBuffer = FloatToBoolArray(Convert.ToSingle(orgData));
                    break;
            }

            return true;
        }


        /// <summary>
        /// Copies output.Length consecutive bits of all, starting at startIndex, into output. It
        /// returns false without copying when startIndex is past the last bit or the slice would
        /// run past the end. With 16 bits, start 12 and 4 outputs succeed (bits 12..15), while 5
        /// outputs fail.
        /// </summary>
        public static bool GetPartialBitFromBitArray(ref BitArray all, int startIndex, bool[] output)
        {          
            if (startIndex > all.Count - 1)
            {
                return false;
            }

            if (startIndex + output.Length > all.Count)
            {
                return false;
            }

            int outputIndex = 0;
            for (int i = startIndex; i < all.Count; i++)
            {
                output[outputIndex] = all.Get(i);
                outputIndex++;
                // Stops as soon as output is full, so bits after the slice are not read even
                // though the loop bound is all.Count.
                if (outputIndex > output.Length - 1)
                {
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// Mirror of GetPartialBitFromBitArray with the same two range checks. It writes output
        /// into all starting at startIndex, changing the caller's BitArray in place and leaving
        /// bits outside the slice as they were.
        /// </summary>
        public static bool SetPartialBitToBitArray(int startIndex, bool[] output, ref BitArray all)
        {
            if (startIndex > all.Count - 1)
            {
                return false;
            }

            if (startIndex + output.Length > all.Count)
            {
                return false;
            }

            int outputIndex = 0;
            for (int i = startIndex; i < all.Count; i++)
            {
                all.Set(i, output[outputIndex]);
                outputIndex++;
                if (outputIndex > output.Length - 1)
                {
                    break;
                }
            }

            return true;
        }

        public static byte[] BitArrayToByteArray(BitArray bits)
        {
            // Rounds the bit count up to whole bytes: 9 bits need 8/8+1 = 2 bytes, and 16 bits
            // need 15/8+1 = 2. CopyTo puts bit 0 into the least significant bit of byte 0.
            byte[] ret = new byte[(bits.Length - 1) / 8 + 1];
            bits.CopyTo(ret, 0);
            return ret;
        }

 
        private static byte BoolArrayToByte(bool[] bits)
        {                       
            // Reinterprets the signed result: all eight bits set gives -1 as sbyte and 255 here.
            return (byte)BoolArrayToSbyte(bits);
        }

        private static sbyte BoolArrayToSbyte(bool[] bits)
        {            
            if (bits.Length > 8)
            {
                throw new ArgumentException("Can only fit 8 bits in a int");
            }

            int returnValue = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                {
                    returnValue = returnValue | (1 << i);
                }
            }
                    
            // The cast keeps the low eight bits, so a true entry at index 7 makes the sbyte
            // negative.
            return (sbyte)returnValue;
        }

       private static UInt16 BoolArrayToUint16(bool[] bits)
       {
           // Reinterprets the signed 16-bit result, so all 16 bits set gives -1 and then 65535.
           return (UInt16)BoolArrayToInt16(bits);
       }

       private static Int16 BoolArrayToInt16(bool[] bits)
       {
           if (bits.Length > 32)
           {
               throw new ArgumentException("Can only fit 16 bits in a int");
           }

           int returnValue = 0;
           for (int i = 0; i < bits.Length; i++)
           {
               if (bits[i])
               {
                   returnValue = returnValue | (1 << i);
               }
           }

           // The cast keeps only the low 16 bits of returnValue; true entries at index 16 or above
           // do not reach the result.
           return (Int16)returnValue;
       }

        private static UInt32 BoolArrayToUint32(bool[] bits)
        {
            return (uint)BoolArrayToInt32(bits);
        } 


        private static Int32 BoolArrayToInt32(bool[] bits)
        {
            if (bits.Length > 32)
            {
                throw new ArgumentException("Can only fit 32 bits in a int");
            }

            int returnValue = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                {
                    // A true entry at index 31 sets the sign bit, making the result negative;
                    // BoolArrayToUint32 casts it back to the unsigned value.
                    returnValue = returnValue | (1 << i);
                }
            }
           
            return returnValue;
        }

        private static float BoolArrayToFloat(bool[] bits)
        {
            // Reinterprets the 32 packed bits as an IEEE single through a byte round trip rather
            // than converting the number, so bits forming 0x3F800000 give 1.0f.
            return BitConverter.ToSingle(BitConverter.GetBytes(BoolArrayToInt32(bits)), 0);
        }

        private static UInt64 BoolArrayToUint64(bool[] bits)
        {
            return (ulong)BoolArrayToInt64(bits);
        }

        private static Int64 BoolArrayToInt64(bool[] bits)
        {
            if (bits.Length > 64)
            {
                throw new ArgumentException("Can only fit 64 bits in a int");
            }

            long returnValue = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                if (bits[i])
                {
                    // 1L keeps the shift 64-bit. With an int 1 the shift count would be taken
                    // modulo 32, and index 32 would set bit 0 again.
                    returnValue = returnValue | (1L << i);
                }
            }

            return returnValue;
        }

        private static double BoolArrayToDouble(bool[] bits)
        {
            // Reinterprets the 64 packed bits as a double, the same way BoolArrayToFloat does for
            // 32 bits.
            return BitConverter.Int64BitsToDouble(BoolArrayToInt64(bits));
        }



        private static bool[] ByteToBoolArray(byte data)
        {
            // The cast keeps the bit pattern: 200 becomes -56 with identical bits.
            return SbyteToBoolArray((sbyte)data);
        }

        private static bool[] SbyteToBoolArray(sbyte data)
        {
            bool[] ret = new bool[8];

            for (int i = 0; i < ret.Length; i++)
            {
                // data is promoted to int with sign extension, but only shifts 0..7 are used, so
                // each entry is exactly one original bit. The byte 0x85 gives entries 0, 2 and 7
                // true.
                ret[i] = ((data >> i) & 1) == 1;
            }

            return ret;
        }

        private static bool[] Uint16ToBoolArray(UInt16 data)
        {
            // Same bit-pattern cast as ByteToBoolArray: 65535 becomes -1 with all 16 entries true.
            return Int16ToBoolArray((Int16)data);
        }

        private static bool[] Int16ToBoolArray(Int16 data)
        {
            bool[] ret = new bool[16];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = ((data >> i) & 1) == 1;
            }

            return ret;
        }

        private static bool[] Uint32ToBoolArray(UInt32 data)
        {
            return Int32ToBoolArray((Int32)data);
        }

        private static bool[] Int32ToBoolArray(Int32 data)
        {
            bool[] ret = new bool[32];

            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = ((data >> i) & 1) == 1;
            }

            return ret;
        }



        private static bool[] FloatToBoolArray(float data)
        {
            // Takes the float's raw IEEE bits through GetBytes and ToInt32, so BoolArrayToFloat
            // rebuilds the same value from the resulting array.
            return Int32ToBoolArray(BitConverter.ToInt32(BitConverter.GetBytes(data), 0));
        }


        private static bool[] Uint64ToBoolArray(UInt64 data)
        {
            return Int64ToBoolArray((Int64)data);
        }

        private static bool[] Int64ToBoolArray(Int64 data)
        {
            bool[] ret = new bool[64];

            for (int i = 0; i < ret.Length; i++)
            {
                // The 1L mask matches the 64-bit shift, so all 64 positions are tested.
                ret[i] = ((data >> i) & 1L) == 1L;
            }

            return ret;
        }


        private static bool[] DoubleToBoolArray(double data)
        {
            // Splits a double's raw 64 bits, the counterpart of BoolArrayToDouble.
            return Int64ToBoolArray(BitConverter.DoubleToInt64Bits(data));
        }
    }
}
