// Part of the serial module stand-in (a device that is not on this machine): the firmware
// download of the RS-485 group configuration, in the library's commands (Advantech.Adam's
// GroupConfigRS485): "$AADL" and the size starts it, "$AADP", the packet number and the bytes in
// hex carry the image, "$AADE" and the bytes' 32-bit sum ends it. The image taken is kept.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AdamSerialModule
{
    public partial class SerialModule
    {
        /// <summary>The last image the download ended with a matching sum; null before.</summary>
        public byte[] DownloadedImage;
        private List<byte> m_image;
        private int m_iImageSize, m_iNextPacket;

        /// <summary>The reply to a download command's body ("DL...", "DP...", "DE..."); null when the body is no download command.</summary>
        private string AnswerDownload(string i_szAddr, string i_szBody)
        {
            if (i_szBody.Length < 6 || i_szBody[0] != 'D' || "LPE".IndexOf(i_szBody[1]) < 0)
                return null;
            string szFail = "?" + i_szAddr, szDone = "!" + i_szAddr;
            string szData = i_szBody.Substring(2);
            switch (i_szBody[1])
            {
                case 'L':
                    m_image = new List<byte>();
                    m_iNextPacket = 0;
                    return int.TryParse(szData, NumberStyles.HexNumber, null, out m_iImageSize) ? szDone : szFail;
                case 'P':
                    int iPacket;
                    if (m_image == null || !int.TryParse(szData.Substring(0, 4), NumberStyles.HexNumber, null, out iPacket) || iPacket != m_iNextPacket)
                        return szFail;
                    for (int i = 4; i + 1 < szData.Length; i += 2)
                        m_image.Add(byte.Parse(szData.Substring(i, 2), NumberStyles.HexNumber));
                    m_iNextPacket++;
                    return szDone;
                default:
                    uint uiSum = 0, uiGiven;
                    if (m_image == null || !uint.TryParse(szData, NumberStyles.HexNumber, null, out uiGiven))
                        return szFail;
                    foreach (byte by in m_image)
                        uiSum += by;
                    if (m_image.Count != m_iImageSize || uiSum != uiGiven)
                        return szFail;
                    DownloadedImage = m_image.ToArray();
                    m_image = null;
                    return szDone;
            }
        }
    }
}
