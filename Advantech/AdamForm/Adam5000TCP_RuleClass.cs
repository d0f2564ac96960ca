/*
 * Holds one Adam-5510TCP rule record as public fields and converts it to and from a flat byte
 * layout. The constructor sizes every per-slot array to iNumRuleDetails and fills ruleDetails, and
 * both GetAllBytesArray and SetAllBytesArray rely on that. The two methods walk the fields in the
 * same fixed order and put the most significant byte of each multi-byte value first, so a record
 * written by one reads back with the other. With three slots the record is 134 bytes: 53 for the
 * shared fields and 27 for each rule detail.
 */
using System;
using System.Collections;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Data structure of Adam-5510TCP .DAT file
    /// </summary>
    public class Adam5000TCP_RuleClass
    {
        /// <summary>
        /// Slot count for every per-slot array and for ruleDetails. The serialized size is 11 + 41
        /// × this value bytes (134 for 3), so changing it changes the layout that both methods read
        /// and write.
        /// </summary>
        private const int iNumRuleDetails = 3;

        public uint iTimeUnit;

        public byte[] byInputSlot;
        public uint[] iInputModuleName;
        public byte[] byInputType;
        public byte[] byInputIdxCh;
        public byte byLogicType;
        public byte byConditionType;
        public byte[] byOutputSlot;
        public uint[] iOutputModuleName;
        public uint iConditionParameter;
        public byte[] byOutputType;
        public uint[] iOutputMbAddr;
        public byte byReverseDigitalVal;
        public byte[] byRemoteMsgSourceSlot;
        public RuleDetailsClass[] ruleDetails;


        /// <summary>
        /// Allocates every array with iNumRuleDetails entries and creates each RuleDetailsClass, so
        /// the serializers never meet a null slot. byConditionType and byReverseDigitalVal start at
        /// 1, and every other value starts at 0.
        /// </summary>
        public Adam5000TCP_RuleClass()
        {
            iTimeUnit = 0;
            byInputSlot = new byte[iNumRuleDetails];
            iInputModuleName = new uint[iNumRuleDetails];
            byInputType = new byte[iNumRuleDetails];
            byInputIdxCh = new byte[iNumRuleDetails];
            byLogicType = 0;
            byConditionType = (byte)(1);
            byOutputSlot = new byte[iNumRuleDetails];
            iOutputModuleName = new uint[iNumRuleDetails];
            iConditionParameter = 0;
            byOutputType = new byte[iNumRuleDetails];
            iOutputMbAddr = new uint[iNumRuleDetails];
            ruleDetails = new RuleDetailsClass[iNumRuleDetails];
            byReverseDigitalVal = (byte)(1);
            byRemoteMsgSourceSlot = new byte[iNumRuleDetails];
            for (int n = 0; n < iNumRuleDetails; n++)
                ruleDetails[n] = new RuleDetailsClass();
        }
        /// <summary>
        /// Get byte[] from each member of this class
        /// </summary>
        /// <returns>byte[]</returns>
        public byte[] GetAllBytesArray()
        {
            int i = 0;
            // Bytes are collected as boxed values in an ArrayList and copied out at the end with
            // ToArray(typeof(byte)). Every Add must therefore receive a byte, because an element
            // of another type makes that copy throw.
            ArrayList arl = new ArrayList();
            // iTimeUnit is written big-endian, most significant byte first: 1000 (0x000003E8)
            // becomes 00 00 03 E8. The cast to byte keeps only the low 8 bits of each shifted
            // value.
            arl.Add((byte)(iTimeUnit >> 24));
            arl.Add((byte)(iTimeUnit >> 16));
            arl.Add((byte)(iTimeUnit >> 8));
            arl.Add((byte)(iTimeUnit >> 0));

            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add(byInputSlot[i]);
            }
            for (i = 0; i < iNumRuleDetails; i++)
            {
                // Only the low 16 bits of each module name are written, high byte first. For
                // example 0x1F40 becomes 1F 40, and bits above bit 15 are dropped, so
                // SetAllBytesArray reads back the value mod 65536.
                arl.Add((byte)(iInputModuleName[i] >> 8));
                arl.Add((byte)(iInputModuleName[i] >> 0));
            }
            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add(byInputType[i]);
            }
            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add(byInputIdxCh[i]);
            }
            // These two single-byte fields sit between the input and output groups, at offsets 19
            // and 20.
            arl.Add(byLogicType);
            arl.Add(byConditionType);

            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add(byOutputSlot[i]);
            }
            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add((byte)(iOutputModuleName[i] >> 8));
                arl.Add((byte)(iOutputModuleName[i] >> 0));
            }
            // Written big-endian like iTimeUnit, at offsets 30 to 33.
            arl.Add((byte)(iConditionParameter >> 24));
            arl.Add((byte)(iConditionParameter >> 16));
            arl.Add((byte)(iConditionParameter >> 8));
            arl.Add((byte)(iConditionParameter >> 0));

            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add(byOutputType[i]);
            }
            for (i = 0; i < iNumRuleDetails; i++)
            {
                // Each iOutputMbAddr takes four big-endian bytes, so the three entries fill
                // offsets 37 to 48.
                arl.Add((byte)(iOutputMbAddr[i] >> 24));
                arl.Add((byte)(iOutputMbAddr[i] >> 16));
                arl.Add((byte)(iOutputMbAddr[i] >> 8));
                arl.Add((byte)(iOutputMbAddr[i] >> 0));
            }
            arl.Add(byReverseDigitalVal);

            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add(byRemoteMsgSourceSlot[i]);
            }
            // Each rule detail is a 27-byte block, and block n starts at offset 53 + 27 × n. The
            // block holds two 4-byte scalings, the operation and post-operation bytes, 4-byte
            // operation parameters and byIdxIP. Then come a 4-byte output value, a 4-byte scaling
            // result, two target ID bytes and two target range bytes.
            for (i = 0; i < iNumRuleDetails; i++)
            {
                arl.Add((byte)(ruleDetails[i].iScalings[0] >> 24));
                arl.Add((byte)(ruleDetails[i].iScalings[0] >> 16));
                arl.Add((byte)(ruleDetails[i].iScalings[0] >> 8));
                arl.Add((byte)(ruleDetails[i].iScalings[0] >> 0));
                arl.Add((byte)(ruleDetails[i].iScalings[1] >> 24));
                arl.Add((byte)(ruleDetails[i].iScalings[1] >> 16));
                arl.Add((byte)(ruleDetails[i].iScalings[1] >> 8));
                arl.Add((byte)(ruleDetails[i].iScalings[1] >> 0));
                arl.Add(ruleDetails[i].byOperationType);
                arl.Add(ruleDetails[i].byPostOperationType);
                arl.Add((byte)(ruleDetails[i].iOperationParameters >> 24));
                arl.Add((byte)(ruleDetails[i].iOperationParameters >> 16));
                arl.Add((byte)(ruleDetails[i].iOperationParameters >> 8));
                arl.Add((byte)(ruleDetails[i].iOperationParameters >> 0));
                arl.Add(Convert.ToByte(ruleDetails[i].byIdxIP));
                arl.Add((byte)(ruleDetails[i].iOutputVal >> 24));
                arl.Add((byte)(ruleDetails[i].iOutputVal >> 16));
                arl.Add((byte)(ruleDetails[i].iOutputVal >> 8));
                arl.Add((byte)(ruleDetails[i].iOutputVal >> 0));
                arl.Add((byte)(ruleDetails[i].iScalingResult >> 24));
                arl.Add((byte)(ruleDetails[i].iScalingResult >> 16));
                arl.Add((byte)(ruleDetails[i].iScalingResult >> 8));
                arl.Add((byte)(ruleDetails[i].iScalingResult >> 0));
                arl.Add(ruleDetails[i].byTargetID[0]);
                arl.Add(ruleDetails[i].byTargetID[1]);
                arl.Add(ruleDetails[i].byTargetRange[0]);
                arl.Add(ruleDetails[i].byTargetRange[1]);
            }
            // The length of the result depends only on iNumRuleDetails and never on the field
            // values.
            return (byte[])arl.ToArray(typeof(byte));
        }
        /// <summary>
        /// Set value of each member from byte[]
        /// </summary>
        /// <param name="byAll"></param>
        /// <returns>Success or not</returns>
		public bool SetAllBytesArray(ref byte[] byAll)
		{
			int i = 0;
			// j is the read cursor. The first byte is read at index 0 and every later read
			// pre-increments j, so after the last field j is 133 and exactly 134 bytes have been
			// consumed; any bytes beyond that are ignored.
			int j = 0;
			// A null or too-short array throws inside the try, and the method returns false.
			// Fields assigned before the failing read keep their new values, so a failed call can
			// leave the object partly overwritten.
			try
			{
				// Rebuilds each big-endian value by shifting every byte into place and OR-ing them
				// together, so bytes 00 00 03 E8 give 1000. Convert.ToUInt32 on a value that is
				// already a uint returns it unchanged.
				iTimeUnit = Convert.ToUInt32((uint)byAll[j] << 24); iTimeUnit |= Convert.ToUInt32((uint)byAll[++j] << 16);
				iTimeUnit |= Convert.ToUInt32((uint)byAll[++j] << 8); iTimeUnit |= Convert.ToUInt32((uint)byAll[++j]);
				for (i = 0; i < iNumRuleDetails; i++)
				{
					byInputSlot[i] = byAll[++j];
				}
				for (i = 0; i < iNumRuleDetails; i++)
				{
					// Module names are read from two bytes, so the value read back is always below
					// 65536.
					iInputModuleName[i] = Convert.ToUInt32((uint)byAll[++j] << 8); iInputModuleName[i] |= Convert.ToUInt32((uint)byAll[++j]);
				}
				for (i = 0; i < iNumRuleDetails; i++)
				{
					byInputType[i] = byAll[++j];
				}
				for (i = 0; i < iNumRuleDetails; i++)
				{
					byInputIdxCh[i] = byAll[++j];
				}
				byLogicType = byAll[++j];
				byConditionType = byAll[++j];
				for (i = 0; i < iNumRuleDetails; i++)
				{
					byOutputSlot[i] = byAll[++j];
				}
				for (i = 0; i < iNumRuleDetails; i++)
				{
					iOutputModuleName[i] = Convert.ToUInt32((uint)byAll[++j] << 8); iOutputModuleName[i] |= Convert.ToUInt32((uint)byAll[++j]);
				}
				iConditionParameter = Convert.ToUInt32((uint)byAll[++j] << 24); iConditionParameter |= Convert.ToUInt32((uint)byAll[++j] << 16);
				iConditionParameter |= Convert.ToUInt32((uint)byAll[++j] << 8); iConditionParameter |= Convert.ToUInt32((uint)byAll[++j]);
				for (i = 0; i < iNumRuleDetails; i++)
				{
					byOutputType[i] = byAll[++j];
				}
				for (i = 0; i < iNumRuleDetails; i++)
				{
					iOutputMbAddr[i] = Convert.ToUInt32((uint)byAll[++j] << 24); iOutputMbAddr[i] |= Convert.ToUInt32((uint)byAll[++j] << 16);
					iOutputMbAddr[i] |= Convert.ToUInt32((uint)byAll[++j] << 8); iOutputMbAddr[i] |= Convert.ToUInt32((uint)byAll[++j]);
				}
				byReverseDigitalVal = byAll[++j];
				for (i = 0; i < iNumRuleDetails; i++)
				{
					byRemoteMsgSourceSlot[i] = byAll[++j];
				}
				for (i = 0; i < iNumRuleDetails; i++)
				{
					ruleDetails[i].iScalings[0] = Convert.ToUInt32((uint)byAll[++j] << 24); ruleDetails[i].iScalings[0] |= Convert.ToUInt32((uint)byAll[++j] << 16);
					ruleDetails[i].iScalings[0] |= Convert.ToUInt32((uint)byAll[++j] << 8); ruleDetails[i].iScalings[0] |= Convert.ToUInt32((uint)byAll[++j]);
					ruleDetails[i].iScalings[1] = Convert.ToUInt32((uint)byAll[++j] << 24); ruleDetails[i].iScalings[1] |= Convert.ToUInt32((uint)byAll[++j] << 16);
					ruleDetails[i].iScalings[1] |= Convert.ToUInt32((uint)byAll[++j] << 8); ruleDetails[i].iScalings[1] |= Convert.ToUInt32((uint)byAll[++j]);
					ruleDetails[i].byOperationType = byAll[++j];
					ruleDetails[i].byPostOperationType = byAll[++j];
					ruleDetails[i].iOperationParameters = Convert.ToUInt32((uint)byAll[++j] << 24); ruleDetails[i].iOperationParameters |= Convert.ToUInt32((uint)byAll[++j] << 16);
					ruleDetails[i].iOperationParameters |= Convert.ToUInt32((uint)byAll[++j] << 8); ruleDetails[i].iOperationParameters |= Convert.ToUInt32((uint)byAll[++j]);
					// byIdxIP is read as a single byte, matching the Convert.ToByte on the write
					// side.
					ruleDetails[i].byIdxIP = byAll[++j];
					ruleDetails[i].iOutputVal = Convert.ToUInt32((uint)byAll[++j] << 24); ruleDetails[i].iOutputVal |= Convert.ToUInt32((uint)byAll[++j] << 16);
					ruleDetails[i].iOutputVal |= Convert.ToUInt32((uint)byAll[++j] << 8); ruleDetails[i].iOutputVal |= Convert.ToUInt32((uint)byAll[++j]);
					ruleDetails[i].iScalingResult = Convert.ToUInt32((uint)byAll[++j] << 24); ruleDetails[i].iScalingResult |= Convert.ToUInt32((uint)byAll[++j] << 16);
					ruleDetails[i].iScalingResult |= Convert.ToUInt32((uint)byAll[++j] << 8); ruleDetails[i].iScalingResult |= Convert.ToUInt32((uint)byAll[++j]);
					ruleDetails[i].byTargetID[0] = byAll[++j];
					ruleDetails[i].byTargetID[1] = byAll[++j];
					ruleDetails[i].byTargetRange[0] = byAll[++j];
					ruleDetails[i].byTargetRange[1] = byAll[++j];
				}
				// True means all 134 bytes were present; a longer array also returns true.
				return true;
			}
			catch
			{
				return false;
			}
		}
    }
}
