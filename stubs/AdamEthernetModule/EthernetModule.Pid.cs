// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): an ADAM-6022's two PID loops, loop l's block of holding registers from 40001 + l x 200,
// a parameter at its word offset in two registers, high word first (a float's bits or an integer).
// A fresh loop holds, as a fresh ADAM-4022T's does (AdamSerialModule's PID_FRESH), auto mode, PV 0
// as its source, set points 50 within 0~100, PVs 25 in the PV range -50~150 and KP, KI, KD 1, 0.1,
// 0; its output 50 within 0~100 % (PutPidLoops), in each parameter whose two registers --reg left 0.
using System;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // a fresh loop's parameters, by word offset: its control mode (110, an integer), KP, KI, KD
        // and set point of PV 0 (114-120) and of PV 1 (122-128), the MV's high and low limits (130,
        // 132), PV 0 (136), the MV (138), PV 1 (142), the set points' low and high limits (144-150)
        // and the PVs' engineering highs (156, 158) and lows (160, 162)
        private static readonly float[] s_fFreshPid = { 110, 1, 114, 1, 116, 0.1F, 120, 50, 122, 1, 124, 0.1F, 128, 50, 130, 100, 136, 25,
            138, 50, 142, 25, 146, 100, 150, 100, 156, 150, 158, 150, 160, -50, 162, -50 };

        private void PutPidLoops()
        {
            if (ModuleName != "6022")
                return;
            for (int iLoop = 0; iLoop < 2; iLoop++)
                for (int i = 0; i < s_fFreshPid.Length; i += 2)
                {
                    int iReg = iLoop * 200 + (int)s_fFreshPid[i];
                    uint uiBits = s_fFreshPid[i] == 110 ? (uint)s_fFreshPid[i + 1] : BitConverter.ToUInt32(BitConverter.GetBytes(s_fFreshPid[i + 1]), 0);
                    if (Registers[iReg] == 0 && Registers[iReg + 1] == 0)
                    {
                        Registers[iReg] = (ushort)(uiBits >> 16);
                        Registers[iReg + 1] = (ushort)uiBits;
                    }
                }
        }
    }
}
