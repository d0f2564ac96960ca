/*
 * Converts one GCL rule to and from a flat big-endian byte array, and back again. RuleDetailsClass
 * holds the fields of one rule detail, with its two scaling limits kept as the raw bits of floats.
 * RuleClass holds the rule header and three of those details. GetAllBytesArray and
 * SetAllBytesArray must visit the fields in exactly the same order and widths. The header takes 32
 * bytes and each detail 27, so a rule is always 113 bytes.
 */
using System;
using System.Collections;

namespace Advantech.AdamForm
{
    /// <summary>
    /// One input/output detail of a GCL rule: scaling limits (float bits), operation, target and
    /// output values, as the GetLogicRuleDetails/SetLogicRuleDetails commands carry them.
    /// </summary>
    public class RuleDetailsClass
    {
        /// <summary>
        /// Always two entries, holding float bits rather than integers, so read and write them
        /// through Get_ScalingsF and Set_ScalingsF when the value matters.
        /// </summary>
        public uint[] iScalings;
        public byte byOperationType;
        public byte byPostOperationType;
        public uint iOperationParameters;
        public byte byIdxIP;
        public uint iOutputVal;
        public uint iScalingResult;
        /// <summary>
        /// Two bytes each, and the serializer indexes [0] and [1] directly, so both arrays must
        /// keep length 2.
        /// </summary>
        public byte[] byTargetID;
        public byte[] byTargetRange;

        /// <summary>
        /// Allocates every array at the fixed length the serializer assumes. Replacing one with a
        /// shorter array makes GetAllBytesArray write fewer bytes and SetAllBytesArray throw.
        /// </summary>
        public RuleDetailsClass()
        {
            iScalings = new uint[2];
            byTargetID = new byte[2];
            byTargetRange = new byte[2];
        }

        /// <summary>
        /// Scaling limit i_iIdx (0 = min, 1 = max) read as the float whose bits it holds.
        /// </summary>
        public float Get_ScalingsF(int i_iIdx)
        {
            // The uint is turned back into bytes in the same machine order that Set_ScalingsF
            // used, so the bits round-trip exactly. For example, 0x3F800000 reads as 1.0f.
            return BitConverter.ToSingle(BitConverter.GetBytes(iScalings[i_iIdx]), 0);
        }

        /// <summary>
        /// Stores the bits of i_fVal as scaling limit i_iIdx (0 = min, 1 = max).
        /// </summary>
        public void Set_ScalingsF(int i_iIdx, float i_fVal)
        {
            // This is the inverse of Get_ScalingsF: 1.0f is stored as 0x3F800000.
            iScalings[i_iIdx] = BitConverter.ToUInt32(BitConverter.GetBytes(i_fVal), 0);
        }
    }

    /// <summary>
    /// Data structure of one ADAM-6000 GCL rule as kept in the project (.dat) file: the fields of
    /// GetLogicRule followed by the three details of GetLogicRuleDetails, big-endian.
    /// </summary>
    public class RuleClass
    {
        /// <summary>
        /// Sets the length of the input, output and detail arrays, and therefore the serialized
        /// size. A different value changes the byte layout, and existing data would no longer
        /// parse.
        /// </summary>
        private const int iNumRuleDetails = 3;

        public uint iTimeUnit;
        public byte[] byInputType;
        public byte[] byInputIdxCh;
        public byte byLogicType;
        public byte byConditionType;
        public uint iConditionParameter;
        public byte[] byOutputType;
        public uint[] iOutputMbAddr;
        public byte byReverseDigitalVal;
        /// <summary>
        /// Always three non-null details created by the constructor. Both serializers dereference
        /// every entry.
        /// </summary>
        public RuleDetailsClass[] ruleDetails;

        public RuleClass()
        {
            byInputType = new byte[iNumRuleDetails];
            byInputIdxCh = new byte[iNumRuleDetails];
            byOutputType = new byte[iNumRuleDetails];
            iOutputMbAddr = new uint[iNumRuleDetails];
            ruleDetails = new RuleDetailsClass[iNumRuleDetails];
            for (int n = 0; n < iNumRuleDetails; n++)
                ruleDetails[n] = new RuleDetailsClass();
        }

        /// <summary>
        /// Writes the most significant byte first; each cast keeps the low 8 bits of the shifted
        /// value. For example, 0x01020304 becomes 01 02 03 04.
        /// </summary>
        private static void AddUInt(ArrayList arl, uint i_iVal)
        {
            arl.Add((byte)(i_iVal >> 24));
            arl.Add((byte)(i_iVal >> 16));
            arl.Add((byte)(i_iVal >> 8));
            arl.Add((byte)(i_iVal >> 0));
        }

        /// <summary>
        /// Reads four bytes at j in the order AddUInt wrote them and moves j past them. With fewer
        /// than four bytes left it throws IndexOutOfRangeException, which SetAllBytesArray turns
        /// into false.
        /// </summary>
        private static uint ReadUInt(byte[] byAll, ref int j)
        {
            uint iVal = ((uint)byAll[j] << 24) | ((uint)byAll[j + 1] << 16) | ((uint)byAll[j + 2] << 8) | byAll[j + 3];
            j += 4;
            return iVal;
        }

        /// <summary>
        /// Get byte[] from each member of this class
        /// </summary>
        public byte[] GetAllBytesArray()
        {
            // Every element added must be a boxed byte, because ToArray(typeof(byte)) throws
            // InvalidCastException on any other element type.
            ArrayList arl = new ArrayList();
            AddUInt(arl, iTimeUnit);
            arl.AddRange(byInputType);
            arl.AddRange(byInputIdxCh);
            arl.Add(byLogicType);
            arl.Add(byConditionType);
            AddUInt(arl, iConditionParameter);
            arl.AddRange(byOutputType);
            // Three addresses at four bytes each, giving 12 bytes of the 32-byte header.
            foreach (uint iAddr in iOutputMbAddr)
                AddUInt(arl, iAddr);
            arl.Add(byReverseDigitalVal);
            // Each detail adds 27 bytes, so the three details give 81 bytes after the header.
            foreach (RuleDetailsClass d in ruleDetails)
            {
                AddUInt(arl, d.iScalings[0]);
                AddUInt(arl, d.iScalings[1]);
                arl.Add(d.byOperationType);
                arl.Add(d.byPostOperationType);
                AddUInt(arl, d.iOperationParameters);
                arl.Add(d.byIdxIP);
                AddUInt(arl, d.iOutputVal);
                AddUInt(arl, d.iScalingResult);
                arl.Add(d.byTargetID[0]);
                arl.Add(d.byTargetID[1]);
                arl.Add(d.byTargetRange[0]);
                arl.Add(d.byTargetRange[1]);
            }
            return (byte[])arl.ToArray(typeof(byte));
        }

        /// <summary>
        /// Set value of each member from byte[] written by GetAllBytesArray
        /// </summary>
        /// <returns>Success or not</returns>
        public bool SetAllBytesArray(ref byte[] byAll)
        {
            // j is the read cursor that ReadUInt and the byte reads share. Its final value is the
            // number of bytes consumed, 113, and any extra bytes are ignored.
            int j = 0;
            // The fields are assigned as they are read. If the array is too short, the members
            // parsed before the failure keep their new values while the rest keep their old ones.
            try
            {
                iTimeUnit = ReadUInt(byAll, ref j);
                for (int i = 0; i < iNumRuleDetails; i++) byInputType[i] = byAll[j++];
                for (int i = 0; i < iNumRuleDetails; i++) byInputIdxCh[i] = byAll[j++];
                byLogicType = byAll[j++];
                byConditionType = byAll[j++];
                iConditionParameter = ReadUInt(byAll, ref j);
                for (int i = 0; i < iNumRuleDetails; i++) byOutputType[i] = byAll[j++];
                for (int i = 0; i < iNumRuleDetails; i++) iOutputMbAddr[i] = ReadUInt(byAll, ref j);
                byReverseDigitalVal = byAll[j++];
                foreach (RuleDetailsClass d in ruleDetails)
                {
                    d.iScalings[0] = ReadUInt(byAll, ref j);
                    d.iScalings[1] = ReadUInt(byAll, ref j);
                    d.byOperationType = byAll[j++];
                    d.byPostOperationType = byAll[j++];
                    d.iOperationParameters = ReadUInt(byAll, ref j);
                    d.byIdxIP = byAll[j++];
                    d.iOutputVal = ReadUInt(byAll, ref j);
                    d.iScalingResult = ReadUInt(byAll, ref j);
                    d.byTargetID[0] = byAll[j++];
                    d.byTargetID[1] = byAll[j++];
                    d.byTargetRange[0] = byAll[j++];
                    d.byTargetRange[1] = byAll[j++];
                }
                return true;
            }
            catch
            {
                // Every exception ends here, including the one raised when byAll is null.
                return false;
            }
        }
    }
}
