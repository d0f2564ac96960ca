/*
 * Describes a fixed 4164-byte context block as named properties over the byte buffer held by
 * SelfMarshalledStruct, each reading or writing a field at a fixed offset. The first 42 bytes hold
 * status, lengths, cursors and checksums. Two package areas of identical shape follow, pkg0 at
 * offset 42 and pkg1 at offset 2103. Within each package several properties share the same bytes,
 * so writing one changes what the others read.
 */
using Advantech.Adam;
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Advantech.AdamForm
{
	public class EVA_ROMMON_CTX : SelfMarshalledStruct
	{
		/// <summary>
		/// 4164 is 42 bytes of leading fields plus two 2061-byte package areas. Each package area
		/// is a 7-byte header, 6 bytes for control, command and length, and a 2048-byte message.
		/// </summary>
		public EVA_ROMMON_CTX()
			: base(4164)
		{
		}
		public EVA_ROMMON_CTX(byte[] data, int offset)
			: base(data, offset)
		{
		}
		public EVA_ROMMON_CTX(System.IntPtr pData, int offset)
			: base(4164)
		{
			// Offset is added to the pointer as a 64-bit value, so any native address is accepted.
			System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(pData.ToInt64() + offset), this.data, 0, 4164);
		}
		/// <summary>
		/// This constant matches the length passed to the base constructor and to Marshal.Copy in
		/// the pointer constructor.
		/// </summary>
		public int sizeLength => 4164;

		//[0][1][2][3]
		public int status
		{
			get { return GetInt32(0); }
			set { Set(typeof(Int32), 0, value); }
		}
		//[4][5][6][7]
		public int sk
		{
			get { return GetInt32(4); }
			set { Set(typeof(Int32), 4, value); }
		}
		//[8]..[11]
		public int length0
		{
			get { return GetInt32(8); }
			set { SetInt32(8, value); }
		}
		//[12]..[15]
		public int length1
		{
			get { return GetInt32(12); }
			set { SetInt32(12, value); }
		}
		//[16]..[19]
		public int cursor0
		{
			get { return GetInt32(16); }
			set { SetInt32(16, value); }
		}
		//[20]..[23]
		public int cursor1
		{
			get { return GetInt32(20); }
			set { SetInt32(20, value); }
		}
		//[24][25][26][27]
		public uint download_sum
		{
			get { return GetUInt32(24); }
			set { Set(typeof(UInt32), 24, value); }
		}
		//[28]..[31]
		public uint checksum0
		{
			get { return GetUInt32(28); }
			set { SetUInt32(28, value); }
		}
		//[32]..[35]
		public uint checksum1
		{
			get { return GetUInt32(32); }
			set { SetUInt32(32, value); }
		}
		//[36][37][38][39]
		public uint offs
		{
			get { return GetUInt32(36); }
			set { Set(typeof(UInt32), 36, value); }
		}
		//[40][41]
		public UInt16 len
		{
			get { return GetUInt16(40); }
			set { Set(typeof(UInt16), 40, value); }
		}
		//[42]..[48]
		public byte[] pkg0_header
		{
			// Reads or writes the 7 bytes at offsets 42 to 48, just before pkg0_control.
			get { return GetSlice(42, 7); }
			set { SetSlice(42, 7, value); }
		}
		//[49][50]
		public UInt16 pkg0_control
		{
			get { return GetUInt16(49); }
			set { Set(typeof(UInt16), 49, value); }
		}
		//[51][52]
		public UInt16 pkg0_command
		{
			get { return GetUInt16(51); }
			set { Set(typeof(UInt16), 51, value); }
		}
		//[53][54]
		public UInt16 pkg0_length
		{
			get { return GetUInt16(53); }
			set { Set(typeof(UInt16), 53, value); }
		}
		//[55][56][57][58]
		public uint pkg0_offs
		{
			// pkg0_offs, pkg0_checksum and pkg0_partition_offs all use offsets 55 to 58. pkg0_len
			// (59 to 60) and pkg0_msg (from 55) cover the same region, so these are alternative
			// views of one area and only one meaning holds at a time.
			get { return GetUInt32(55); }
			set { Set(typeof(UInt32), 55, value); }
		}
		//[59][60]
		public UInt16 pkg0_len
		{
			get { return GetUInt16(59); }
			set { Set(typeof(UInt16), 59, value); }
		}
		//[55][56][57][58]
		public uint pkg0_checksum
		{
			get { return GetUInt32(55); }
			set { Set(typeof(UInt32), 55, value); }
		}
		//[55][56][57][58]
		public uint pkg0_partition_offs
		{
			get { return GetUInt32(55); }
			set { Set(typeof(UInt32), 55, value); }
		}
		//[55]..[2102]
		public byte[] pkg0_msg
		{
			// The 2048-byte message starts at 55, where pkg0_offs starts, and ends at 2102,
			// directly before pkg1_header.
			get { return GetSlice(55, 2048); }
			set { SetSlice(55, 2048, value); }
		}

		//[2103]..[2109]
		public byte[] pkg1_header
		{
			get { return GetSlice(2103, 7); }
			set { SetSlice(2103, 7, value); }
		}
		//[2110][2111]
		public UInt16 pkg1_control
		{
			get { return GetUInt16(2110); }
			set { Set(typeof(UInt16), 2110, value); }
		}
		//[2112][2113]
		public UInt16 pkg1_command
		{
			get { return GetUInt16(2112); }
			set { Set(typeof(UInt16), 2112, value); }
		}
		//[2114][2115]
		public UInt16 pkg1_length
		{
			get { return GetUInt16(2114); }
			set { Set(typeof(UInt16), 2114, value); }
		}
		//[2116][2117][2118][2119]
		public uint pkg1_offs
		{
			// pkg1 overlaps the same way as pkg0: pkg1_offs, pkg1_checksum, pkg1_partition_offs,
			// pkg1_len and the start of pkg1_msg share bytes 2116 to 2121.
			get { return GetUInt32(2116); }
			set { Set(typeof(UInt32), 2116, value); }
		}
		//[2120][2121]
		public UInt16 pkg1_len
		{
			get { return GetUInt16(2120); }
			set { Set(typeof(UInt16), 2120, value); }
		}
		//[2116][2117][2118][2119]
		public uint pkg1_checksum
		{
			get { return GetUInt32(2116); }
			set { Set(typeof(UInt32), 2116, value); }
		}
		//[2116][2117][2118][2119]
		public uint pkg1_partition_offs
		{
			get { return GetUInt32(2116); }
			set { Set(typeof(UInt32), 2116, value); }
		}
		//[2116]..[4163]
		public byte[] pkg1_msg
		{
			// The message ends at 4163, the last byte of the 4164-byte block.
			get { return GetSlice(2116, 2048); }
			set { SetSlice(2116, 2048, value); }
		}
	}
}
