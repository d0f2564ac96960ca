/*
 * Keeps a strongly typed list of Modbus data segments on top of CollectionBase. Each member
 * forwards to the inner list, and the indexer casts on read.
 */
using System;
using System.Collections;
using Advantech.Protocol;

namespace Advantech.Graph
{
	/// <summary>
	/// Summary description for ModbusDataSeg.
	/// </summary>
	public class ModbusDataSegCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Reading a slot that holds another type throws on the cast.
		/// </summary>
		public ModbusDataSeg this[int index] 
		{
			get 
			{
				return (ModbusDataSeg)(List[index]);
			}
			set 
			{
				List[index] = value;
			}
		}

		public int Add(ModbusDataSeg dataSeg)
		{
			return(List.Add(dataSeg));
		}
    
		public bool Contains(ModbusDataSeg dataSeg)
		{
			return(List.Contains(dataSeg));
		}

		public int IndexOf(ModbusDataSeg dataSeg)
		{
			return(List.IndexOf(dataSeg));
		}

		public void Insert(int index, ModbusDataSeg dataSeg)
		{
			List.Insert(index,dataSeg);
		}

		public void Remove(ModbusDataSeg dataSeg)
		{
			List.Remove(dataSeg);
		}
	}
}
