// Stand-in for an ADAM Ethernet I/O module (a device that is not on this machine): the ADAM ASCII
// commands that come on a Modbus/TCP connection (as the group diagnosis asks a module's name over
// its TCP connection), answered as over UDP, and an APAX-5070's slot command frames
// (EthernetModule.ApaxSlotCommand.cs).
using System.Collections.Generic;
using System.Net.Sockets;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // Answers the ASCII commands that come before the next Modbus/TCP frame; false when the
        // connection ends first.
        private bool AnswerAsciiOnTcp(TcpClient i_client)
        {
            byte[] byOne = new byte[1];
            while (i_client.Client.Receive(byOne, 1, SocketFlags.Peek) == 1)
            {
                if (AnswerSlotCommandOnTcp(i_client))
                {
                    if (!WaitData(i_client))
                        return false;
                    continue;
                }
                if ("$#%@~".IndexOf((char)byOne[0]) < 0)
                    return true;
                List<byte> command = new List<byte>();
                do
                {
                    if (i_client.Client.Receive(byOne) != 1)
                        return false;
                    command.Add(byOne[0]);
                } while (byOne[0] != '\r');
                byte[] byReply = AnswerAscii(command.ToArray());
                if (byReply != null)
                    i_client.Client.Send(byReply);
                if (!WaitData(i_client))
                    return false;
            }
            return false;
        }
    }
}
