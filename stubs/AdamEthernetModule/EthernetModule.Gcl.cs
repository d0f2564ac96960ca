// Stand-in for an ADAM-6000 / ADAM-5000/TCP module's GCL (graphic condition logic) engine, as the
// GCL pages reach it over the ASCII port: it keeps a downloaded project (the rules, their
// details and the IP table, each as the bytes the pages send) and the logic status, and answers
// them back. It runs no logic: while it runs ("$01VP"), each downloaded rule stays at its inputs.
using System;
using System.Collections.Generic;
using System.Text;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the logic status ("$01VD"): 0 disabled (a fresh module), 0xFF enabled (program mode), 0x11
        // invalid project, 0x66 running; "#01VD55" ends a download: the module takes the project
        // and is enabled
        public byte GclStatus = 0;
        // "#01VC": a rule's bytes after its index and length byte, by rule index
        public readonly Dictionary<int, byte[]> GclRules = new Dictionary<int, byte[]>();
        // "#01VN": a rule detail's bytes after the rule and detail index, by rule x 256 + detail
        public readonly Dictionary<int, byte[]> GclRuleDetails = new Dictionary<int, byte[]>();
        // "#01Va": an IP table entry, by index
        public readonly Dictionary<int, byte[]> GclIPs = new Dictionary<int, byte[]>();
        // "$01VP": a running rule's change count, counted up as a DI it reads changes (by rule
        // index), and the DI states it read at the last progress read
        public readonly Dictionary<int, byte> GclChangeCounts = new Dictionary<int, byte>();
        private readonly Dictionary<int, int> m_gclDiStates = new Dictionary<int, int>();

        private const int GCL_DETAIL_LENGTH = 27;

        // A rule not downloaded: three inputs and three outputs doing nothing, in the bytes that
        // follow the length byte (an ADAM-5000/TCP rule has the slots and module names too).
        private byte[] EmptyGclRule()
        {
            bool b5000 = ModuleName.StartsWith("5000");
            byte[] byRule = new byte[b5000 ? 49 : 28];
            byRule[4] = 3;
            byRule[b5000 ? 26 : 17] = 3;
            return byRule;
        }

        /// <summary>
        /// The reply to a GCL command ("#01V?" sets, "$01V?" reads), or null for another command: a
        /// moving average's "$01VCi" or "$01VCinnnn" (Answer518E) has a hex digit where a
        /// rule read has its index byte (0-31).
        /// </summary>
        private byte[] AnswerGcl(byte[] i_byData)
        {
            string szAddr = Address.ToString("X02");
            if (i_byData.Length < 6 || (i_byData[0] != '#' && i_byData[0] != '$') || i_byData[3] != 'V'
                || Encoding.ASCII.GetString(i_byData, 1, 2) != szAddr || "DSCNaP".IndexOf((char)i_byData[4]) < 0
                || (i_byData[0] == '$' && i_byData[4] == 'C' && Uri.IsHexDigit((char)i_byData[5])))
                return null;
            bool bSet = i_byData[0] == '#';
            // the body: after "#01Vx", without the closing carriage return
            byte[] byBody = new byte[i_byData.Length - 6];
            Array.Copy(i_byData, 5, byBody, 0, byBody.Length);
            List<byte> byReply = new List<byte>(Encoding.ASCII.GetBytes(">" + szAddr));
            lock (GclRules)
            {
                switch ((char)i_byData[4])
                {
                    case 'D':
                        if (bSet)
                        {
                            byte byStatus = Convert.ToByte(Encoding.ASCII.GetString(byBody), 16);
                            GclStatus = byStatus == 0x55 ? (byte)0xFF : byStatus;
                        }
                        else
                            byReply.AddRange(Encoding.ASCII.GetBytes(GclStatus.ToString("X02")));
                        break;
                    case 'P':
                        // the progress of each rule: a status byte (bit 7 down: the three inputs,
                        // the condition, the three outputs) and its change count; a running rule
                        // that was downloaded reads its inputs in use, and (not on a 5000/TCP) its
                        // count goes up once as a DI input of it (the channel's coil) changes
                        bool b5000 = ModuleName.StartsWith("5000");
                        byReply.Add((byte)(b5000 ? 32 : 16));
                        for (int i = 0; i < (b5000 ? 32 : 16); i++)
                        {
                            byte byProgress = 0, byCount;
                            int iDi = 0, iDiOld;
                            byte[] byRule;
                            if (GclStatus == 0x66 && GclRules.TryGetValue(i, out byRule))
                                for (int j = 0; j < byRule[4]; j++)
                                {
                                    if (byRule[b5000 ? 8 + j * 5 : 5 + j * 2] != 0)
                                        byProgress |= (byte)(0x80 >> j);
                                    if (!b5000 && byRule[5 + j * 2] == 1 && Coils[byRule[6 + j * 2]])
                                        iDi |= 1 << j;
                                }
                            GclChangeCounts.TryGetValue(i, out byCount);
                            if (m_gclDiStates.TryGetValue(i, out iDiOld) && iDiOld != iDi)
                                GclChangeCounts[i] = ++byCount;
                            m_gclDiStates[i] = iDi;
                            byReply.Add(byProgress);
                            byReply.Add(byCount);
                        }
                        break;
                    case 'S':
                        // the download starts: the module takes the program mode
                        GclStatus = 0xFF;
                        break;
                    case 'C':
                        if (bSet)
                            GclRules[byBody[0]] = Take(byBody, 2, byBody.Length - 2);
                        else
                        {
                            byte[] byRule;
                            if (!GclRules.TryGetValue(byBody[0], out byRule))
                                byRule = EmptyGclRule();
                            byReply.Add((byte)byRule.Length);
                            byReply.AddRange(byRule);
                        }
                        break;
                    case 'N':
                        if (bSet)
                            GclRuleDetails[byBody[0] * 256 + byBody[1]] = Take(byBody, 2, byBody.Length - 2);
                        else
                        {
                            byte[] byDetail;
                            if (!GclRuleDetails.TryGetValue(byBody[0] * 256 + byBody[1], out byDetail))
                                byDetail = new byte[GCL_DETAIL_LENGTH];
                            byReply.AddRange(byDetail);
                        }
                        break;
                    case 'a':
                        if (bSet)
                            GclIPs[byBody[0]] = Take(byBody, 1, 4);
                        else
                        {
                            byte[] byIP;
                            byReply.AddRange(GclIPs.TryGetValue(byBody[0], out byIP) ? byIP : new byte[4]);
                        }
                        break;
                }
            }
            byReply.Add((byte)'\r');
            return byReply.ToArray();
        }

        private static byte[] Take(byte[] i_byData, int i_iOffset, int i_iLength)
        {
            byte[] byPart = new byte[i_iLength];
            Array.Copy(i_byData, i_iOffset, byPart, 0, i_iLength);
            return byPart;
        }
    }
}
