/*
 * Gives typed read and write access to a fixed 4164-byte buffer laid out as a header of counters
 * and checksums followed by two packet records. Each property reads or writes a value at a fixed
 * byte offset through the SelfMarshalledStruct base, so the buffer is the only state. Several
 * properties share the same bytes, like a union, so writing one changes what the others read. An
 * instance is built at size 4164, from a managed byte array at an offset, or by copying 4164 bytes
 * out of unmanaged memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Layout: int fields at 0 to 20, uint fields at 24 to 36, a ushort at 40, then packet 0 from
    /// 42 and packet 1 from 2103.
    /// </summary>
    public class EVA_ROMMON_CTX2 : SelfMarshalledStruct
    {
        /// <summary>
        /// 4164 is the full layout size: packet 1 ends at 2116 + 2048 = 4164.
        /// </summary>
        public EVA_ROMMON_CTX2() : base(4164)
        {
        }

        /// <summary>
        /// The base constructor decides how data and offset are used. This class reads no bytes
        /// itself here.
        /// </summary>
        public EVA_ROMMON_CTX2(byte[] data, int offset) : base(data, offset)
        {
        }

        public EVA_ROMMON_CTX2(IntPtr pData, int offset) : base(4164)
        {
            // Adding offset to the 64-bit address keeps it valid for pointers above the 32-bit
            // range. The source must have at least offset + 4164 readable bytes, or the copy reads
            // past its end.
            Marshal.Copy(new IntPtr(pData.ToInt64() + offset), this.data, 0, 4164);
        }

        /// <summary>
        /// Constant that matches the size passed to the base constructors. It does not read the
        /// buffer.
        /// </summary>
        public int sizeLength
        {
            get
            {
                return 4164;
            }
        }

        public int status
        {
            get
            {
                return this.GetInt32(0);
            }
            set
            {
                this.Set(typeof(int), 0, value);
            }
        }

        public int sk
        {
            get
            {
                return this.GetInt32(4);
            }
            set
            {
                this.Set(typeof(int), 4, value);
            }
        }

        public int length0
        {
            get
            {
                return this.GetInt32(8);
            }
            set
            {
                this.SetInt32(8, value);
            }
        }

        public int length1
        {
            get
            {
                return this.GetInt32(12);
            }
            set
            {
                this.SetInt32(12, value);
            }
        }

        public int cursor0
        {
            get
            {
                return this.GetInt32(16);
            }
            set
            {
                this.SetInt32(16, value);
            }
        }

        public int cursor1
        {
            get
            {
                return this.GetInt32(20);
            }
            set
            {
                this.SetInt32(20, value);
            }
        }

        /// <summary>
        /// download_sum, checksum0 and checksum1 are adjacent uint fields at 24, 28 and 32.
        /// </summary>
        public uint download_sum
        {
            get
            {
                return this.GetUInt32(24);
            }
            set
            {
                this.Set(typeof(uint), 24, value);
            }
        }

        public uint checksum0
        {
            get
            {
                return this.GetUInt32(28);
            }
            set
            {
                this.SetUInt32(28, value);
            }
        }

        public uint checksum1
        {
            get
            {
                return this.GetUInt32(32);
            }
            set
            {
                this.SetUInt32(32, value);
            }
        }

        /// <summary>
        /// Shares bytes 36 to 39 with total_len, so the two properties are two names for one stored
        /// value.
        /// </summary>
        public uint offs
        {
            get
            {
                return this.GetUInt32(36);
            }
            set
            {
                this.Set(typeof(uint), 36, value);
            }
        }

        /// <summary>
        /// A 2-byte field at 40 that ends where the packet 0 header starts at 42.
        /// </summary>
        public ushort len
        {
            get
            {
                return this.GetUInt16(40);
            }
            set
            {
                this.Set(typeof(ushort), 40, value);
            }
        }

        /// <summary>
        /// Same offset as offs: setting either one changes both.
        /// </summary>
        public uint total_len
        {
            get
            {
                return this.GetUInt32(36);
            }
            set
            {
                this.Set(typeof(uint), 36, value);
            }
        }

        /// <summary>
        /// A packet record is a 7-byte header, then three ushorts (control, command, length), then
        /// a 2048-byte payload. For packet 0 these sit at 42, 49, 51, 53 and 55. The ushorts start
        /// at odd offsets, so the base accessors must handle unaligned positions.
        /// </summary>
        public byte[] pkg0_header
        {
            get
            {
                return this.GetSlice(42, 7);
            }
            set
            {
                this.SetSlice(42, 7, value);
            }
        }

        /// <summary>
        /// Offset 49 is 42 + 7, just past the header.
        /// </summary>
        public ushort pkg0_control
        {
            get
            {
                return this.GetUInt16(49);
            }
            set
            {
                this.Set(typeof(ushort), 49, value);
            }
        }

        public ushort pkg0_command
        {
            get
            {
                return this.GetUInt16(51);
            }
            set
            {
                this.Set(typeof(ushort), 51, value);
            }
        }

        public ushort pkg0_length
        {
            get
            {
                return this.GetUInt16(53);
            }
            set
            {
                this.Set(typeof(ushort), 53, value);
            }
        }

        /// <summary>
        /// The payload at 55 can be read as pkg0_offs, pkg0_checksum, pkg0_partition_offs or
        /// pkg0_total_len. All four are the same first four payload bytes.
        /// </summary>
        public uint pkg0_offs
        {
            get
            {
                return this.GetUInt32(55);
            }
            set
            {
                this.Set(typeof(uint), 55, value);
            }
        }

        /// <summary>
        /// At 59, right after the uint at 55, so pkg0_len overlaps payload bytes 4 and 5.
        /// </summary>
        public ushort pkg0_len
        {
            get
            {
                return this.GetUInt16(59);
            }
            set
            {
                this.Set(typeof(ushort), 59, value);
            }
        }

        public uint pkg0_checksum
        {
            get
            {
                return this.GetUInt32(55);
            }
            set
            {
                this.Set(typeof(uint), 55, value);
            }
        }

        public uint pkg0_partition_offs
        {
            get
            {
                return this.GetUInt32(55);
            }
            set
            {
                this.Set(typeof(uint), 55, value);
            }
        }

        /// <summary>
        /// Covers 55 to 2102 and so includes every overlapping scalar above. Writing it replaces
        /// them all.
        /// </summary>
        public byte[] pkg0_msg
        {
            get
            {
                return this.GetSlice(55, 2048);
            }
            set
            {
                this.SetSlice(55, 2048, value);
            }
        }

        public uint pkg0_total_len
        {
            get
            {
                return this.GetUInt32(55);
            }
            set
            {
                this.Set(typeof(uint), 55, value);
            }
        }

        /// <summary>
        /// Packet 1 starts at 42 + 7 + 6 + 2048 = 2103 and repeats packet 0's layout. Its fields
        /// sit at 2103, 2110, 2112, 2114 and 2116.
        /// </summary>
        public byte[] pkg1_header
        {
            get
            {
                return this.GetSlice(2103, 7);
            }
            set
            {
                this.SetSlice(2103, 7, value);
            }
        }

        public ushort pkg1_control
        {
            get
            {
                return this.GetUInt16(2110);
            }
            set
            {
                this.Set(typeof(ushort), 2110, value);
            }
        }

        public ushort pkg1_command
        {
            get
            {
                return this.GetUInt16(2112);
            }
            set
            {
                this.Set(typeof(ushort), 2112, value);
            }
        }

        public ushort pkg1_length
        {
            get
            {
                return this.GetUInt16(2114);
            }
            set
            {
                this.Set(typeof(ushort), 2114, value);
            }
        }

        /// <summary>
        /// Like packet 0, the first payload uint at 2116 is also exposed as checksum, partition
        /// offset and total length.
        /// </summary>
        public uint pkg1_offs
        {
            get
            {
                return this.GetUInt32(2116);
            }
            set
            {
                this.Set(typeof(uint), 2116, value);
            }
        }

        /// <summary>
        /// At 2120, inside the packet 1 payload that starts at 2116.
        /// </summary>
        public ushort pkg1_len
        {
            get
            {
                return this.GetUInt16(2120);
            }
            set
            {
                this.Set(typeof(ushort), 2120, value);
            }
        }

        public uint pkg1_checksum
        {
            get
            {
                return this.GetUInt32(2116);
            }
            set
            {
                this.Set(typeof(uint), 2116, value);
            }
        }

        public uint pkg1_partition_offs
        {
            get
            {
                return this.GetUInt32(2116);
            }
            set
            {
                this.Set(typeof(uint), 2116, value);
            }
        }

        /// <summary>
        /// Runs from 2116 to 4163, the last byte of the 4164-byte buffer.
        /// </summary>
        public byte[] pkg1_msg
        {
            get
            {
                return this.GetSlice(2116, 2048);
            }
            set
            {
                this.SetSlice(2116, 2048, value);
            }
        }

        public uint pkg1_total_len
        {
            get
            {
                return this.GetUInt32(2116);
            }
            set
            {
                this.Set(typeof(uint), 2116, value);
            }
        }
    }
}
