/*
 * Works out, for each slot, the Modbus start and end addresses and builds the line segments of the
 * logic diagram from the current picture box positions. GetModbusAddr calls ReadModAddr once per
 * slot and turns each size code into an end address. InitialGCLLine fills the shared ptLS and ptLE
 * arrays, which are paired by index, and moves the three not-gate boxes onto the ends of the input
 * lines.
 */
using System;
using System.Drawing;
using Advantech.Adam;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    public partial class FormAdam5000TCP_GCL : Form
    {
        /// <summary>
        /// Returns false as soon as ReadModAddr fails for any slot, leaving later entries at their
        /// default of zero. An empty slot name, or a size code of 0 or above 7, gives a start and
        /// end of 0.
        /// </summary>
        private bool GetModbusAddr(ref String[] szSlots, out int[] iStartAddr, out int[] iEndAddr)
        {
            int i;
            int iModbusAddr = 0;
            int iModbusSize = 0;

            iStartAddr = new int[szSlots.Length];
            iEndAddr = new int[szSlots.Length];

            for (i = 0; i < szSlots.Length; i++)
            {
                if (ReadModAddr(i, ref iModbusAddr, ref iModbusSize))
                {
                    if (szSlots[i].Length > 0)
                    {
                        iStartAddr[i] = iModbusAddr;
                        // A size code n from 1 to 7 covers 2^(n-1) addresses, so the end is start
                        // + 2^(n-1) - 1. For example, size 4 with start 10 gives an end of 17,
                        // which is eight addresses.
                        if (iModbusSize == 0)
                        {
                            iStartAddr[i] = 0;
                            iEndAddr[i] = 0;
                        }
                        else if (iModbusSize == 1)
                        {
                            iEndAddr[i] = iStartAddr[i];
                        }
                        else if (iModbusSize == 2)
                        {
                            iEndAddr[i] = iStartAddr[i] + 1;
                        }
                        else if (iModbusSize == 3)
                        {
                            iEndAddr[i] = iStartAddr[i] + 3;
                        }
                        else if (iModbusSize == 4)
                        {
                            iEndAddr[i] = iStartAddr[i] + 7;
                        }
                        else if (iModbusSize == 5)
                        {
                            iEndAddr[i] = iStartAddr[i] + 15;
                        }
                        else if (iModbusSize == 6)
                        {
                            iEndAddr[i] = iStartAddr[i] + 31;
                        }
                        else if (iModbusSize == 7)
                        {
                            iEndAddr[i] = iStartAddr[i] + 63;
                        }
                        else
                        {
                            iStartAddr[i] = 0;
                            iEndAddr[i] = 0;
                        }
                    }
                    else
                    {
                        iStartAddr[i] = 0;
                        iEndAddr[i] = 0;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        private void InitialGCLLine()
        {
            // This centers the logic box vertically on input 2. It must run before the segments
            // are built, because they read pBoxLogic.Top.
            pBoxLogic.Top = pBoxInput2.Top + pBoxInput2.Height / 2 - pBoxLogic.Height / 2;
            pBoxCondition.Top = pBoxCondition.Top + pBoxCondition.Height / 2 - pBoxCondition.Height / 2;

            ptLS = new PointF[12];
            ptLE = new PointF[12];

            // Input 1's line runs right to 5 px past SLight1, then down to a quarter of the logic
            // box's height, then right to the logic box's left edge.
            ptLS[0] = new PointF(pBoxInput1.Right, pBoxInput1.Top + pBoxInput1.Height / 2);
            ptLE[0] = new PointF(pBoxSLight1.Right + 5, pBoxInput1.Top + pBoxInput1.Height / 2);

            ptLS[1] = new PointF(ptLE[0].X, ptLE[0].Y);
            ptLE[1] = new PointF(ptLE[0].X, pBoxLogic.Top + pBoxLogic.Height / 4);

            ptLS[2] = new PointF(ptLE[1].X, ptLE[1].Y);
            ptLE[2] = new PointF(pBoxLogic.Left, ptLE[1].Y);

            // The not box sits just left of the segment end and is centered on it. Placing it
            // needs ptLE[2] to be computed first.
            pBoxNot1.Top = (int)ptLE[2].Y - pBoxNot1.Height / 2;
            pBoxNot1.Left = (int)ptLE[2].X - pBoxNot1.Width;

            // Input 2 goes straight to the middle of the logic box's left side. Segments 7 and 8
            // reuse that y, so the output path stays level.
            ptLS[3] = new PointF(pBoxInput2.Right, pBoxInput2.Top + pBoxInput2.Height / 2);
            ptLE[3] = new PointF(pBoxLogic.Left, pBoxLogic.Top + pBoxLogic.Height / 2);

            pBoxNot2.Top = (int)ptLE[3].Y - pBoxNot2.Height / 2;
            pBoxNot2.Left = (int)ptLE[3].X - pBoxNot2.Width;

            // This mirrors input 1, ending at three quarters of the logic box's height.
            ptLS[4] = new PointF(pBoxInput3.Right, pBoxInput3.Top + pBoxInput3.Height / 2);
            ptLE[4] = new PointF(pBoxSLight3.Right + 5, pBoxInput3.Top + pBoxInput3.Height / 2);

            ptLS[5] = new PointF(ptLE[4].X, ptLE[4].Y);
            ptLE[5] = new PointF(ptLE[4].X, pBoxLogic.Bottom - pBoxLogic.Height / 4);

            ptLS[6] = new PointF(ptLE[5].X, ptLE[5].Y);
            ptLE[6] = new PointF(pBoxLogic.Left, ptLE[5].Y);

            pBoxNot3.Top = (int)ptLE[6].Y - pBoxNot3.Height / 2;
            pBoxNot3.Left = (int)ptLE[6].X - pBoxNot3.Width;

            ptLS[7] = new PointF(pBoxLogic.Right, ptLE[3].Y);
            ptLE[7] = new PointF(pBoxCondition.Left, ptLE[3].Y);

            ptLS[8] = new PointF(ptLE[7].X, ptLE[7].Y);
            ptLE[8] = new PointF(pBoxOutput2.Left, ptLE[7].Y);

            // This is a vertical bus 5 px left of SLight6, running from SLight5's center to
            // SLight7's center. Segments 10 and 11 branch from its two ends to outputs 1 and 3.
            ptLS[9] = new PointF(pBoxSLight6.Left - 5, pBoxSLight5.Top + pBoxSLight5.Height / 2);
            ptLE[9] = new PointF(pBoxSLight6.Left - 5, pBoxSLight7.Top + pBoxSLight7.Height / 2);
            ptLS[10] = new PointF(ptLS[9].X, ptLS[9].Y);
            ptLE[10] = new PointF(pBoxOutput1.Left, ptLS[9].Y);
            ptLS[11] = new PointF(ptLE[9].X, ptLE[9].Y);
            ptLE[11] = new PointF(pBoxOutput3.Left, ptLE[9].Y);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        ///清除任何使用中的資源。
        /// </summary>
        /// <param name = "disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true, and only if it
            // exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
