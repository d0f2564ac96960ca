// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an APAX-5070 coupler, the slot commands in its 27-byte command frame (byte 0 the
// slot, 00 01 00 01, the message type high byte first, five parameters of four bytes high byte
// first), on its Modbus/TCP connections and on its UDP port 5222 (where the pages' calibration
// sockets go; Modbus frames there are answered as on port 502). The reply repeats the frame's
// first seven bytes, 00 01 at bytes 8-9 (00 00: refused, as a message type with no handler is)
// and ten values from byte 11, four bytes each, high byte first. Each message type has its handler in SlotCommands (the dispatcher):
// a setting is kept where its read takes it, the ranges, channel mask and integration time in the
// slot's configuration block (slot x 1800 + 1, two bytes a register, the first in the low byte),
// the others by slot (and channel) for the command that reads them; calibration steps are
// acknowledged. The message types are the library's choice (Advantech.Adam AdamBase,
// AnalogOutput.Apax.cs).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        /// <summary>A slot command's handler: the slot and the frame's five parameters in, the reply's ten values out; false refuses it.</summary>
        public delegate bool SlotCommandHandler(int i_iSlot, uint[] i_uiParams, uint[] o_uiValues);

        public const int SLOT_COMMAND_FRAME_SIZE = 27;
        // the CJC temperature a slot holds before its offset (command 134) is set, in degrees C
        public const float APAX_CJC_TEMPERATURE = 25.0f;
        public int ApaxCommandPort = 5222;
        // the slot commands by message type
        public readonly Dictionary<ushort, SlotCommandHandler> SlotCommands = new Dictionary<ushort, SlotCommandHandler>();
        // what the settings commands keep: the values a read answers by "slot/message type" (and "/channel"),
        // and the 16-bit channel values (startup, safety) by "slot/message type"
        public readonly Dictionary<string, uint[]> SlotCommandValues = new Dictionary<string, uint[]>();
        public readonly Dictionary<string, ushort[]> SlotChannelValues = new Dictionary<string, ushort[]>();
        private UdpClient m_apaxCommand;

        /// <summary>Fills SlotCommands: the dispatcher on the message type.</summary>
        private void PutSlotCommands()
        {
            SlotCommandHandler ack = (s, p, v) => true;
            SlotCommands[1] = ack;       // AI auto calibration
            SlotCommands[122] = KeepByChannel(124);   // AO slew rate
            SlotCommands[124] = KeptByChannel(124);
            SlotCommands[126] = Keep(128);            // AO safety trigger time
            SlotCommands[128] = Kept(128);
            SlotCommands[130] = Keep(132);            // AO gate trigger modes
            SlotCommands[132] = Kept(132);
            SlotCommands[134] = Keep(134);            // CJC offset, read by 170
            SlotCommands[142] = ack;                  // locate
            SlotCommands[144] = Keep(146);            // safety enable
            SlotCommands[146] = Kept(146);
            SlotCommands[148] = (s, p, v) => PutChannelValues(s, p, (i, us) => PutApaxConfig(s, 21 + 2 * i, us, 2));     // ranges
            SlotCommands[150] = (s, p, v) => PutApaxConfig(s, 17, p[0], 4);                                             // channel mask
            SlotCommands[152] = (s, p, v) => PutApaxFunction(s, 2, p[0]);                                               // integration
            SlotCommands[154] = Keep(156);            // sample rate
            SlotCommands[156] = (s, p, v) => { v[0] = KeptValues(s, 156, ApaxDefaultSampleRate(s))[0]; return true; };
            SlotCommands[158] = Keep(160);            // burnout enable
            SlotCommands[160] = Kept(160);
            SlotCommands[162] = Keep(164);            // burnout value
            SlotCommands[164] = Kept(164);
            SlotCommands[166] = ack;                  // zero calibration
            SlotCommands[168] = ack;                  // span calibration
            SlotCommands[170] = (s, p, v) => { v[0] = BitConverter.ToUInt32(BitConverter.GetBytes(ApaxCjcTemperature(s)), 0); return true; };
            SlotCommands[172] = (s, p, v) => PutChannelValues(s, p, (i, us) => ChannelValues(s, 174)[i] = us);     // AO startup values
            SlotCommands[174] = (s, p, v) => GetChannelValues(s, 174, p, v);
            SlotCommands[176] = (s, p, v) => PutChannelValues(s, p, (i, us) => ChannelValues(s, 178)[i] = us);     // AO safety values
            SlotCommands[178] = (s, p, v) => GetChannelValues(s, 178, p, v);
            SlotCommands[180] = ack;                  // AO calibration mode
            PutSlotDioCommands();
            PutSlotDownloadCommands();
        }

        // a set that keeps its parameters as the values its read (i_usGet) answers
        private SlotCommandHandler Keep(ushort i_usGet)
        {
            return (s, p, v) => { SlotCommandValues[s + "/" + i_usGet] = (uint[])p.Clone(); return true; };
        }

        private SlotCommandHandler Kept(ushort i_usGet)
        {
            return (s, p, v) => { Array.Copy(KeptValues(s, i_usGet, 0), v, 5); return true; };
        }

        private uint[] KeptValues(int i_iSlot, ushort i_usGet, uint i_uiFresh)
        {
            uint[] uiValues;
            return SlotCommandValues.TryGetValue(i_iSlot + "/" + i_usGet, out uiValues) ? uiValues : new uint[] { i_uiFresh, 0, 0, 0, 0 };
        }

        // the same for a channel's setting: the channel is the first parameter of both
        private SlotCommandHandler KeepByChannel(ushort i_usGet)
        {
            return (s, p, v) => { SlotCommandValues[s + "/" + i_usGet + "/" + p[0]] = new[] { p[1], p[2], p[3], p[4], 0u }; return true; };
        }

        private SlotCommandHandler KeptByChannel(ushort i_usGet)
        {
            return (s, p, v) => { Array.Copy(KeptByChannelValues(s, i_usGet, p[0]), v, 5); return true; };
        }

        private uint[] KeptByChannelValues(int i_iSlot, ushort i_usGet, uint i_uiChannel)
        {
            uint[] uiValues;
            return SlotCommandValues.TryGetValue(i_iSlot + "/" + i_usGet + "/" + i_uiChannel, out uiValues) ? uiValues : new uint[5];
        }

        private ushort[] ChannelValues(int i_iSlot, ushort i_usGet)
        {
            ushort[] usValues;
            if (!SlotChannelValues.TryGetValue(i_iSlot + "/" + i_usGet, out usValues))
                SlotChannelValues[i_iSlot + "/" + i_usGet] = usValues = new ushort[32];
            return usValues;
        }

        // channel values as the library sends them: the first channel, then eight values two a parameter, the lower channel in the high word
        private static bool PutChannelValues(int i_iSlot, uint[] i_uiParams, Action<int, ushort> i_put)
        {
            for (int i = 0; i < 8 && i_uiParams[0] + i < 32; i++)
                i_put((int)i_uiParams[0] + i, (ushort)(i_uiParams[1 + i / 2] >> (16 * (1 - i % 2))));
            return true;
        }

        // and as it reads them: twenty values from the first channel, two a value
        private bool GetChannelValues(int i_iSlot, ushort i_usGet, uint[] i_uiParams, uint[] o_uiValues)
        {
            ushort[] usValues = ChannelValues(i_iSlot, i_usGet);
            for (int i = 0; i < 20 && i_uiParams[0] + i < usValues.Length; i++)
                o_uiValues[i / 2] |= (uint)usValues[i_uiParams[0] + i] << (16 * (1 - i % 2));
            return true;
        }

        // i_iBytes bytes of a value, low byte first, into slot i_iSlot's configuration block from byte i_iAt
        private bool PutApaxConfig(int i_iSlot, int i_iAt, uint i_uiValue, int i_iBytes)
        {
            for (int i = 0; i < i_iBytes; i++)
            {
                int iReg = i_iSlot * 1800 + (i_iAt + i) / 2, iShift = 8 * ((i_iAt + i) % 2);
                Registers[iReg] = (ushort)((Registers[iReg] & ~(0xFF << iShift)) | ((i_uiValue >> (8 * i)) & 0xFF) << iShift);
            }
            return true;
        }

        // a slot function's parameter (byFunType_N at byte 422 + N, dwFunParam_N at 427 + 4N): the function of that type, else the first unused
        private bool PutApaxFunction(int i_iSlot, byte i_byType, uint i_uiParam)
        {
            int iFun = 0;
            while (iFun < 4 && ApaxConfigByte(i_iSlot, 422 + iFun) != i_byType)
                iFun++;
            if (ApaxConfigByte(i_iSlot, 422 + iFun) != i_byType)
            {
                iFun = 0;
                while (iFun < 4 && ApaxConfigByte(i_iSlot, 422 + iFun) != 0)
                    iFun++;
            }
            PutApaxConfig(i_iSlot, 422 + iFun, i_byType, 1);
            return PutApaxConfig(i_iSlot, 427 + 4 * iFun, i_uiParam, 4);
        }

        // a fresh slot's sample rate: a 5017's (and 5017PE's) 10 Hz, another's 1000
        private uint ApaxDefaultSampleRate(int i_iSlot)
        {
            bool b5017 = ApaxConfigByte(i_iSlot, 15) == 0x50 && ApaxConfigByte(i_iSlot, 14) == 0x17 && ApaxConfigByte(i_iSlot, 13) != 'H';
            return b5017 ? 10u : 1000u;
        }

        // the CJC temperature with the offset command 134 set (the offset x 550, bit 31 set when above 0)
        private float ApaxCjcTemperature(int i_iSlot)
        {
            uint uiOffset = KeptValues(i_iSlot, 134, 0)[0];
            float fOffset = (uiOffset & 0x7FFFFFFF) / 550f;
            return APAX_CJC_TEMPERATURE + ((uiOffset & 0x80000000) != 0 ? fOffset : -fOffset);
        }

        private static bool IsSlotCommandFrame(byte[] i_byData, int i_iLength)
        {
            return i_iLength >= 5 && i_byData[1] == 0 && i_byData[2] == 1 && i_byData[3] == 0 && i_byData[4] == 1;
        }

        /// <summary>The reply to a slot command frame.</summary>
        public byte[] AnswerSlotCommand(byte[] i_byFrame)
        {
            uint[] uiParams = new uint[5], uiValues = new uint[10];
            for (int i = 0; i < 5; i++)
                uiParams[i] = (uint)(i_byFrame[7 + 4 * i] << 24 | i_byFrame[8 + 4 * i] << 16 | i_byFrame[9 + 4 * i] << 8 | i_byFrame[10 + 4 * i]);
            SlotCommandHandler handler;
            bool bDone;
            lock (this)
            {
                m_bySlotFrame = i_byFrame;
                bDone = SlotCommands.TryGetValue((ushort)(i_byFrame[5] << 8 | i_byFrame[6]), out handler) && handler(i_byFrame[0], uiParams, uiValues);
            }
            byte[] byReply = new byte[11 + 4 * uiValues.Length];
            Array.Copy(i_byFrame, byReply, 7);
            byReply[9] = (byte)(bDone ? 1 : 0);
            if (bDone && i_byFrame[5] == 0 && i_byFrame[6] == 0)       // ready: the version where the pages read it
                ApaxReadyVersion(i_byFrame[0]).CopyTo(byReply, 7);
            for (int i = 0; i < uiValues.Length; i++)
                for (int j = 0; j < 4; j++)
                    byReply[11 + 4 * i + j] = (byte)(uiValues[i] >> (24 - 8 * j));
            return byReply;
        }

        // A slot command frame on a Modbus/TCP connection (its bytes 1-4 are no Modbus header's):
        // answered, true; else false and nothing is taken.
        private bool AnswerSlotCommandOnTcp(TcpClient i_client)
        {
            byte[] byFrame = new byte[SLOT_COMMAND_FRAME_SIZE];
            if (ModuleName != "5070" || !IsSlotCommandFrame(byFrame, i_client.Client.Receive(byFrame, 5, SocketFlags.Peek)))
                return false;
            if (!ReadAll(i_client.GetStream(), byFrame, byFrame.Length))
                return false;
            i_client.Client.Send(AnswerSlotCommand(byFrame));
            return true;
        }

        private void StartSlotCommands(IPAddress i_address)
        {
            PutSlotCommands();
            if (ModuleName != "5070" && ModuleName != "5072")
                return;
            m_apaxCommand = new UdpClient(new IPEndPoint(i_address, ApaxCommandPort));
            Run(() => UdpLoop(m_apaxCommand, d => IsSlotCommandFrame(d, d.Length) && d.Length >= SLOT_COMMAND_FRAME_SIZE ? AnswerSlotCommand(d) : AnswerAscii(d)));
        }

        private void StopSlotCommands()
        {
            if (m_apaxCommand != null)
                m_apaxCommand.Close();
        }
    }
}
