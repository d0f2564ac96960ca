using System;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Base of the boot monitor packet layouts (EVA_ROMMON_CTX, EVA_ROMMON_CTX2): a plain byte
	/// buffer read and written at fixed offsets, little-endian, as the native structure lies in
	/// memory.
	/// </summary>
	public class SelfMarshalledStruct
	{
		protected byte[] data;
		private int m_iOffset;

		public SelfMarshalledStruct(int i_iSize)
		{
			data = new byte[i_iSize];
		}

		/// <summary>
		/// Works on the caller's buffer from i_iOffset on, so changes show in both.
		/// </summary>
		public SelfMarshalledStruct(byte[] i_byData, int i_iOffset)
		{
			data = i_byData;
			m_iOffset = i_iOffset;
		}

		public byte[] Data
		{
			get { return data; }
		}

		public int GetInt32(int i_iOffset)
		{
			return BitConverter.ToInt32(data, m_iOffset + i_iOffset);
		}

		public uint GetUInt32(int i_iOffset)
		{
			return BitConverter.ToUInt32(data, m_iOffset + i_iOffset);
		}

		public ushort GetUInt16(int i_iOffset)
		{
			return BitConverter.ToUInt16(data, m_iOffset + i_iOffset);
		}

		public byte[] GetSlice(int i_iOffset, int i_iLength)
		{
			byte[] byRet = new byte[i_iLength];
			Buffer.BlockCopy(data, m_iOffset + i_iOffset, byRet, 0, i_iLength);
			return byRet;
		}

		public void SetInt32(int i_iOffset, int i_iValue)
		{
			SetBytes(i_iOffset, BitConverter.GetBytes(i_iValue));
		}

		public void SetUInt32(int i_iOffset, uint i_uiValue)
		{
			SetBytes(i_iOffset, BitConverter.GetBytes(i_uiValue));
		}

		/// <summary>
		/// Copies at most i_iLength bytes of i_byValue; a shorter array leaves the rest as it was.
		/// </summary>
		public void SetSlice(int i_iOffset, int i_iLength, byte[] i_byValue)
		{
			Buffer.BlockCopy(i_byValue, 0, data, m_iOffset + i_iOffset, Math.Min(i_iLength, i_byValue.Length));
		}

		/// <summary>
		/// Writes i_oValue as the given type: Int32/UInt32 take four bytes, Int16/UInt16 two, Byte one.
		/// </summary>
		public void Set(Type i_type, int i_iOffset, object i_oValue)
		{
			object oValue = Convert.ChangeType(i_oValue, i_type);
			if (oValue is int)
				SetBytes(i_iOffset, BitConverter.GetBytes((int)oValue));
			else if (oValue is uint)
				SetBytes(i_iOffset, BitConverter.GetBytes((uint)oValue));
			else if (oValue is short)
				SetBytes(i_iOffset, BitConverter.GetBytes((short)oValue));
			else if (oValue is ushort)
				SetBytes(i_iOffset, BitConverter.GetBytes((ushort)oValue));
			else if (oValue is byte)
				data[m_iOffset + i_iOffset] = (byte)oValue;
			else
				throw new ArgumentException("Unsupported type " + i_type.Name);
		}

		private void SetBytes(int i_iOffset, byte[] i_byValue)
		{
			Buffer.BlockCopy(i_byValue, 0, data, m_iOffset + i_iOffset, i_byValue.Length);
		}
	}
}
