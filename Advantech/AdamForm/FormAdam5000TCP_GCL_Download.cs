/*
 * Runs a modal progress dialog that copies a logic-rule project between the caller's arrays and a
 * device over an AdamSocket, in either direction. The constructor keeps references to the caller's
 * socket, rule array and IP table. The Load handler then starts a polling timer and one worker
 * thread, which runs either ProjectUpload or ProjectDownload. The worker walks rules, rule details
 * and IP slots through the Get* or Set* request methods; each sends one frame with an ASCII head
 * and a carriage return at the end, and treats a reply starting with '>' as success. Progress
 * reaches the UI through delegates that marshal onto the control thread, and the worker finishes
 * by setting m_Succeed and then EndThread, which timer1_Tick checks before reporting the result
 * and closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Modal progress dialog; the worker thread reads from, or fills in place, the socket, rule
    /// array and IP table that the caller passes in.
    /// </summary>
    public class FormAdam5000TCP_GCL_Download : System.Windows.Forms.Form
    {
        #region delegate definitions
        /// <summary>
        /// Each delegate wraps a UI update method that re-invokes itself onto the control's thread,
        /// so the worker thread can call them directly.
        /// </summary>
        private delegate void SetProgressBarMaximumCallback(int iMax);
        private delegate void labPercentCallback(int iVal);
        private delegate void progressBarCallback(int iVal);
        #endregion

        // Required designer variable.
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        #region class fields
        private const int NUM_RULE = 16;
        /// <summary>
        /// Default length of the input, output and slot arrays in GetLogicRule until the reply's
        /// counts replace them, and the entry count the fixed 51-byte rule body in SetLogicRule is
        /// sized for.
        /// </summary>
        private const int iNumRuleDetails = 3;
        private bool m_bIsUpload;
        /// <summary>
        /// Same array object the caller passed: upload overwrites its entries' fields and download
        /// reads them. Both transfers index entries 0 to 31, so it must hold at least 32 rules,
        /// each with a non-null ruleDetails array.
        /// </summary>
        private Adam5000TCP_RuleClass[] m_Rules;
        /// <summary>
        /// One four-byte address per IP slot. Its length sets how many slots are transferred, and
        /// upload replaces each inner array with the one read back.
        /// </summary>
        private byte[][] m_byIPs;
        private System.Windows.Forms.Timer timer1;
        private AdamSocket adamUDP;
        /// <summary>
        /// Written by the worker thread as its last action and polled by timer1_Tick; m_Succeed is
        /// assigned just before it, so the timer sees the final result.
        /// </summary>
        private bool EndThread;
        private bool m_Succeed;
        private SetProgressBarMaximumCallback SetProgressBarMaximumUpdate;
        private progressBarCallback UpdateProgressBar;
        private labPercentCallback UpdateLabPercent;
        #endregion

        #region class constructor
        public FormAdam5000TCP_GCL_Download(bool i_bIsUpload, ref AdamSocket i_adamUDP, ref Adam5000TCP_RuleClass[] i_Rules, ref byte[][] i_byIPs)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate);
            UpdateProgressBar = new progressBarCallback(progressBarUpdate);
            UpdateLabPercent = new labPercentCallback(labPercentUpdate);

            m_bIsUpload = i_bIsUpload;

            adamUDP = i_adamUDP;
            m_Rules = i_Rules;
            m_byIPs = i_byIPs;
            EndThread = false;
            m_Succeed = false;

            // The direction flag only picks the captions here; the Load handler checks it again to
            // choose which worker runs.
            if (m_bIsUpload)
            {
                label1.Text = "Uploading...";
                this.Text = "Upload GCL Project";
            }
            else
            {
                label1.Text = "Downloading...";
                this.Text = "Download GCL Project";
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        ///    Required method for Designer support - do not modify
        ///    the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPercent = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelPercent
            // 
            this.labelPercent.Location = new System.Drawing.Point(368, 43);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(56, 23);
            this.labelPercent.TabIndex = 3;
            this.labelPercent.Tag = "";
            this.labelPercent.Text = "0 %";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(24, 43);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(336, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 23);
            this.label1.TabIndex = 3;
            this.label1.Tag = "";
            this.label1.Text = "Downloading...";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam5000TCP_GCL_Download
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(424, 89);
            this.ControlBox = false;
            this.Controls.Add(this.labelPercent);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdam5000TCP_GCL_Download";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download GCL Project";
            this.Load += new System.EventHandler(this.FormAdam5000TCP_GCL_Download_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region class methods
        #region download/upload methods
        /// <summary>
        /// Sends '#01VD' followed by the status as two hex digits and a carriage return, so 0x55
        /// becomes "#01VD55\r". Success needs a reply longer than two bytes that starts with
        /// '&gt;'; any other outcome waits 100 ms and returns false without retrying.
        /// </summary>
        bool SetLogicStatus(byte i_byStatus)
        {
            // Fixed device address 1, formatted as two upper-case hex digits ("01"); every command
            // builder below uses the same address.
            int i = 1;
            string cmd = "#" + i.ToString("X02") + "VD"
                + i_byStatus.ToString("X02") + "\r";
            byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);
            if (adamUDP.Send(byCmd, byCmd.Length))
            {
                byte[] byRecv = new byte[1200];
                int iRecvSize;
                if (adamUDP.Receive(byRecv, out iRecvSize)
                    && iRecvSize > 2 && byRecv[0] == '>')
                    return true;
                else
                    System.Threading.Thread.Sleep(100);
            }

            return false;
        }

        /// <summary>
        /// Queries with "$01VD\r" and decodes reply characters 3 and 4 as a two-digit hex number,
        /// so '5','5' gives 0x55. o_byStatus stays 0 on failure, and non-hex characters there make
        /// Convert.ToByte throw a FormatException out of this method.
        /// </summary>
        bool GetLogicStatus(out byte o_byStatus)
        {
            o_byStatus = 0;
            int i = 1;
            string cmd = "$" + i.ToString("X02") + "VD" + "\r";
            byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);
            if (adamUDP.Send(byCmd, byCmd.Length))
            {
                byte[] byRecv = new byte[1200];
                int iRecvSize;
                if (adamUDP.Receive(byRecv, out iRecvSize)
                    && iRecvSize > 4 && byRecv[0] == '>')
                {
                    byte[] byStatus = new byte[2];
                    byStatus[0] = byRecv[3];
                    byStatus[1] = byRecv[4];
                    byte sum = System.Convert.ToByte(System.Text.Encoding.ASCII.GetString(byStatus, 0, byStatus.Length), 16);
                    o_byStatus = sum;
                    return true;
                }
                else
                    System.Threading.Thread.Sleep(100);
            }

            return false;
        }

        bool SetLogicRule(byte i_byIdxRule, uint i_iTimeUnit,
            byte[] i_byInputSlot, uint[] i_iInputModuleName, byte[] i_byInputType, byte[] i_byInputIdxCh,
            byte i_byLogicType, byte i_byConditionType,
            byte[] i_byOutputSlot, uint[] i_iOutputModuleName, uint i_iConditionParameter, byte[] i_byOutputType, uint[] i_iOutputMbAddr,
            byte i_byReverseDigitalVal, byte[] i_byRemoteMsgSourceSlot)
        {
            // Only these four pairs of arrays are compared; a length mismatch fails before
            // anything is built or sent.
            if (i_byInputSlot.Length != i_iInputModuleName.Length
                || i_byOutputSlot.Length != i_iOutputModuleName.Length
                || i_byInputType.Length != i_byInputIdxCh.Length
                || i_byOutputType.Length != i_iOutputMbAddr.Length)
                return false;

            int i = 0;
            // Arrays are passed by reference, so unknown input types are rewritten to 0 in the
            // caller's own array. Accepted values are 0–4 and 6–11, so 5 or 12 becomes 0.
            for (; i < i_byInputType.Length; i++)
            {
                if (i_byInputType[i] != 4 && i_byInputType[i] != 0 && i_byInputType[i] != 2
                            && i_byInputType[i] != 1 && i_byInputType[i] != 8 && i_byInputType[i] != 3
                            && i_byInputType[i] != 6 && i_byInputType[i] != 7 && i_byInputType[i] != 9
                            && i_byInputType[i] != 10 && i_byInputType[i] != 11)
                {
                    i_byInputType[i] = 0;
                }
            }
            // Output types outside 0–8 are likewise reset to 0 in place.
            for (i = 0; i < i_byOutputType.Length; i++)
            {
                if (i_byOutputType[i] != 2 && i_byOutputType[i] != 0
                            && i_byOutputType[i] != 3 && i_byOutputType[i] != 1
                            && i_byOutputType[i] != 4 && i_byOutputType[i] != 5
                            && i_byOutputType[i] != 7 && i_byOutputType[i] != 6 && i_byOutputType[i] != 8)
                {
                    i_byOutputType[i] = 0;
                }
            }

            // Logic types other than 0, 1, 4 and 5 fall back to 0; this changes only the local
            // parameter.
            switch (i_byLogicType)
            {
                case 0:
                case 4:
                case 1:
                case 5:
                    break;
                default:
                    i_byLogicType = 0;
                    break;
            }

            // Condition types other than 1 and 5 fall back to 1.
            switch (i_byConditionType)
            {
                case 1:
                case 5:
                    break;
                default:
                    i_byConditionType = 1;
                    break;
            }

            int iCmdSize = 0;
            byte byInputDataSize = System.Convert.ToByte(i_byInputType.Length);
            byte byOutputDataSize = System.Convert.ToByte(i_byOutputType.Length);

            // The fixed body assumes three inputs and three outputs: 1 rule index + 1 size + 4
            // time unit + 1 input count + 3×5 inputs + 1 logic + 1 condition + 4 parameter + 1
            // output count + 3×6 outputs + 1 reverse + 3 source slots = 51. With fewer entries the
            // tail stays zero-filled.
            int iBodySize = 51;
            // The size byte leaves out the rule index and the size byte itself, so 51 - 2 = 49 is
            // sent.
            byte byBodySize = System.Convert.ToByte(iBodySize - 2);

            int i_iCmd = 1;
            string cmd = "#" + i_iCmd.ToString("X02") + "VC"; // cmd head
            byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);

            // With the five-character "#01VC" head the frame is 5 + 51 + 1 = 57 bytes.
            byte[] byCmdByte = new byte[byCmd.Length + iBodySize + 1];// cmd byte + cmd body + cmd delimiter
            System.Array.Copy(byCmd, 0, byCmdByte, 0, byCmd.Length);
            iCmdSize = byCmd.Length;

            // The rule index is stored without an increment; every later field uses pre-increment,
            // so iCmdSize holds the index of the last byte written.
            byCmdByte[iCmdSize] = i_byIdxRule;
            byCmdByte[++iCmdSize] = byBodySize;
            // Big-endian: 1000 (0x000003E8) becomes 00 00 03 E8.
            byCmdByte[++iCmdSize] = (byte)(i_iTimeUnit >> 24);
            byCmdByte[++iCmdSize] = (byte)(i_iTimeUnit >> 16);
            byCmdByte[++iCmdSize] = (byte)(i_iTimeUnit >> 8);
            byCmdByte[++iCmdSize] = (byte)(i_iTimeUnit);

            byCmdByte[++iCmdSize] = byInputDataSize;
            for (i = 0; i < byInputDataSize; i++)
            {
                // i * 4 + i is 5i, so each input takes five bytes starting one past the count
                // byte; input 1 starts at count + 6.
                byCmdByte[iCmdSize + 1 + i * 4 + i] = i_byInputSlot[i]; // slot
                byCmdByte[iCmdSize + 1 + i * 4 + i + 1] = (byte)(i_iInputModuleName[i] >> 8); // module name first byte
                byCmdByte[iCmdSize + 1 + i * 4 + i + 2] = (byte)(i_iInputModuleName[i]); // module name second byte
                byCmdByte[iCmdSize + 1 + i * 4 + i + 3] = i_byInputType[i]; // type
                byCmdByte[iCmdSize + 1 + i * 4 + i + 4] = i_byInputIdxCh[i]; // ch
            }
            // Moves iCmdSize onto the last input byte so the next pre-increment lands on the logic
            // type. With zero inputs it stays on the count byte.
            iCmdSize += 5 * byInputDataSize;

            byCmdByte[++iCmdSize] = i_byLogicType;
            byCmdByte[++iCmdSize] = i_byConditionType;
            byCmdByte[++iCmdSize] = (byte)(i_iConditionParameter >> 24);
            byCmdByte[++iCmdSize] = (byte)(i_iConditionParameter >> 16);
            byCmdByte[++iCmdSize] = (byte)(i_iConditionParameter >> 8);
            byCmdByte[++iCmdSize] = (byte)(i_iConditionParameter);

            byCmdByte[++iCmdSize] = byOutputDataSize;
            for (i = 0; i < byOutputDataSize; i++)
            {
                // i * 5 + i is 6i, so each output occupies six consecutive bytes after the count
                // byte.
                byCmdByte[iCmdSize + 1 + i * 5 + i] = i_byOutputSlot[i]; // slot
                byCmdByte[iCmdSize + 1 + i * 5 + i + 1] = (byte)(i_iOutputModuleName[i] >> 8); // first byte of module name
                byCmdByte[iCmdSize + 1 + i * 5 + i + 2] = (byte)(i_iOutputModuleName[i]); // second byte of module name
                byCmdByte[iCmdSize + 1 + i * 5 + i + 3] = i_byOutputType[i]; // type
                byCmdByte[iCmdSize + 1 + i * 5 + i + 4] = (byte)(i_iOutputMbAddr[i] >> 8); // first byte of module addr
                byCmdByte[iCmdSize + 1 + i * 5 + i + 5] = (byte)(i_iOutputMbAddr[i]); // second byte of module addr
            }
            // Lands on the last output byte, ready for the reverse-value pre-increment.
            iCmdSize += 6 * byOutputDataSize;

            byCmdByte[++iCmdSize] = i_byReverseDigitalVal; // Reverse logic value of digital output channel.
            // One remote source slot per output follows the reverse byte, so
            // i_byRemoteMsgSourceSlot needs at least as many entries as there are outputs.
            for (i = 0; i < byOutputDataSize; i++)
                byCmdByte[++iCmdSize] = i_byRemoteMsgSourceSlot[i]; // slot

            // The CR terminator goes in the fixed last position, however many body bytes were
            // filled.
            byCmdByte[byCmdByte.Length - 1] = 13;// cmd delimiter

            // The reply's content is not parsed; only its leading '>' and a length over two bytes
            // count.
            if (adamUDP.Send(byCmdByte, byCmdByte.Length))
            {
                byte[] byRecv = new byte[1200];
                int iRecv;
                if (adamUDP.Receive(byRecv, out iRecv)
                    && iRecv > 2 && byRecv[0] == '>')
                    return true;
                else
                    System.Threading.Thread.Sleep(100);

            }

            return false;
        }

        /// <summary>
        /// Requests one rule with "$01VC", the rule index byte and CR (7 bytes), then parses the
        /// binary reply in the field order SetLogicRule writes. Outputs start as three-element zero
        /// arrays, and arrays sized from the reply's counts replace them; on failure the defaults
        /// remain.
        /// </summary>
        bool GetLogicRule(byte i_byIdxRule,
            out uint o_iTimeUnit, out byte[] o_byInputSlot, out uint[] o_iInputModuleName, out byte[] o_byInputType, out byte[] o_byInputIdxCh,
            out byte o_byLogicType, out byte o_byConditionType,
            out byte[] o_byOutputSlot, out uint[] o_iOutputModuleName, out uint o_iConditionParameter, out byte[] o_byOutputType, out uint[] o_iOutputMbAddr,
            out byte o_byReverseDigitalVal, out byte[] o_byRemoteMsgSourceSlot)
        {
            o_iTimeUnit = 0;
            o_byInputSlot = new byte[iNumRuleDetails];
            o_iInputModuleName = new uint[iNumRuleDetails];
            o_byInputType = new byte[iNumRuleDetails];
            o_byInputIdxCh = new byte[iNumRuleDetails];
            o_byLogicType = 0;
            o_byConditionType = 0;
            o_byOutputSlot = new byte[iNumRuleDetails];
            o_iOutputModuleName = new uint[iNumRuleDetails];
            o_iConditionParameter = 0;
            o_byOutputType = new byte[iNumRuleDetails];
            o_iOutputMbAddr = new uint[iNumRuleDetails];
            o_byRemoteMsgSourceSlot = new byte[iNumRuleDetails];
            o_byReverseDigitalVal = 0;

            // Index errors from a short or malformed reply are caught here and reported as false.
            try
            {
                int iRecvBody = 0;

                byte byInputDataSize, byOutputDataSize;
                int i;

                int iBuffIdx = 1;
                int i_iCmd = 1;
                string cmd = "$" + i_iCmd.ToString("X02") + "VC"; // cmd head
                byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);

                byte[] byCmdByte = new byte[byCmd.Length + iBuffIdx + 1];	//cmd byte + cmd body + cmd delimiter
                System.Array.Copy(byCmd, 0, byCmdByte, 0, byCmd.Length);
                byCmdByte[byCmd.Length] = i_byIdxRule;
                byCmdByte[byCmdByte.Length - 1] = 13;

                if (adamUDP.Send(byCmdByte, byCmdByte.Length))
                {
                    byte[] byRecv = new byte[1200];
                    int iRecv;
                    if (adamUDP.Receive(byRecv, out iRecv)
                        && iRecv > 31 && byRecv[0] == '>')
                    {
                        iRecvBody = 3;
                        // Byte 3 is the body length and must equal the received size minus 5, so a
                        // 56-byte reply must carry 51. A mismatch falls through to the 100 ms
                        // pause and false.
                        if (byRecv[iRecvBody] == (iRecv - 5))
                        {
                            // Bytes 4–7 are reversed before BitConverter, so on a little-endian
                            // host the value reads back big-endian, matching SetLogicRule's order.
                            o_iTimeUnit = System.BitConverter.ToUInt32(new byte[] { byRecv[iRecvBody + 4], byRecv[iRecvBody + 3], byRecv[iRecvBody + 2], byRecv[iRecvBody + 1] }, 0);
                            // Leaves iRecvBody on byte 7, the last time-unit byte, so the
                            // pre-increment reads the input count from byte 8.
                            iRecvBody += 4;

                            byInputDataSize = byRecv[++iRecvBody];
                            o_byInputSlot = new byte[byInputDataSize];
                            o_iInputModuleName = new uint[byInputDataSize];
                            o_byInputType = new byte[byInputDataSize];
                            o_byInputIdxCh = new byte[byInputDataSize];

                            for (i = 0; i < byInputDataSize; i++)
                            {
                                o_byInputSlot[i] = byRecv[iRecvBody + 1 + i * 4 + i]; // slot

                                o_iInputModuleName[i] = System.Convert.ToUInt32(byRecv[iRecvBody + 1 + i * 4 + i + 1] << 8); // first byte of module name
                                o_iInputModuleName[i] |= System.Convert.ToUInt32(byRecv[iRecvBody + 1 + i * 4 + i + 2]); // second byte of module name

                                o_byInputType[i] = byRecv[iRecvBody + 1 + i * 4 + i + 3]; // type
                                o_byInputIdxCh[i] = byRecv[iRecvBody + 1 + i * 4 + i + 4]; // ch
                            }
                            // Skips five bytes per input, landing on the last input byte before
                            // the logic type.
                            iRecvBody += 5 * byInputDataSize;

                            o_byLogicType = byRecv[++iRecvBody]; // AND/OR/XOR

                            o_byConditionType = byRecv[++iRecvBody]; // True/False

                            // Same byte reversal as the time unit, for the 4-byte condition
                            // parameter.
                            o_iConditionParameter = System.BitConverter.ToUInt32(new byte[] { byRecv[iRecvBody + 4], byRecv[iRecvBody + 3], byRecv[iRecvBody + 2], byRecv[iRecvBody + 1] }, 0);
                            iRecvBody += 4;

                            byOutputDataSize = byRecv[++iRecvBody];
                            o_byOutputSlot = new byte[byOutputDataSize];
                            o_iOutputModuleName = new uint[byOutputDataSize];
                            o_byOutputType = new byte[byOutputDataSize];
                            o_iOutputMbAddr = new uint[byOutputDataSize];

                            for (i = 0; i < byOutputDataSize; i++)
                            {
                                o_byOutputSlot[i] = byRecv[iRecvBody + 1 + i * 5 + i]; // slot

                                o_iOutputModuleName[i] = System.Convert.ToUInt32(byRecv[iRecvBody + 1 + i * 5 + i + 1] << 8); // first byte of module name
                                o_iOutputModuleName[i] |= System.Convert.ToUInt32(byRecv[iRecvBody + 1 + i * 5 + i + 2]); // second byte of module name

                                o_byOutputType[i] = byRecv[iRecvBody + 1 + i * 5 + i + 3]; // type

                                o_iOutputMbAddr[i] = System.Convert.ToUInt32(byRecv[iRecvBody + 1 + i * 5 + i + 4] << 8); // first byte of ch
                                o_iOutputMbAddr[i] |= System.Convert.ToUInt32(byRecv[iRecvBody + 1 + i * 5 + i + 5]); // second byte of ch
                            }
                            // Skips six bytes per output, landing on the last output byte before
                            // the reverse value.
                            iRecvBody += 6 * byOutputDataSize;

                            o_byReverseDigitalVal = byRecv[++iRecvBody]; // Reverse logic value of digital output channel.

                            // Source slots go into the three-element default array, indexed by
                            // output number.
                            for (i = 0; i < byOutputDataSize; i++)
                                o_byRemoteMsgSourceSlot[i] = byRecv[++iRecvBody];

                            return true;
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Writes one detail entry, addressed by rule index and detail index, with "#01VN" and a
        /// fixed 29-byte body; every 32-bit value is big-endian. Scalings must hold exactly two
        /// values, and the target ID and range arrays at least two bytes each.
        /// </summary>
        bool SetLogicRuleDetails(byte i_byIdxRule, byte i_byIdxIO,
             uint[] i_iScalings, byte i_byOperationType, byte i_byPostOperationType, uint i_iOperationParameters,
             byte i_byIdxIP, uint i_iOutputVal, uint i_iScalingResult, byte[] i_byTargetID, byte[] i_byTargetRange)
        {
            try
            {
                if (i_iScalings.Length != 2)
                    return false;

                int iCmdSize = 0;

                // ex: 2 * 4 + 9 + 2 * 4 + 2 * 2 = 29
                int iBodySize = 29;

                // The 9 in the size comment above counts rule index, detail index, operation type,
                // post-operation type, the 4-byte operation parameter and the IP index. The frame
                // is 5 + 29 + 1 = 35 bytes.
                int i_iCmd = 1;
                string cmd = "#" + i_iCmd.ToString("X02") + "VN"; // cmd head
                byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);

                byte[] byCmdByte = new byte[byCmd.Length + iBodySize + 1];// cmd byte + cmd body + cmd delimiter
                System.Array.Copy(byCmd, 0, byCmdByte, 0, byCmd.Length);
                iCmdSize = byCmd.Length;
                byCmdByte[iCmdSize] = i_byIdxRule;
                byCmdByte[++iCmdSize] = i_byIdxIO;

                byCmdByte[++iCmdSize] = (byte)(i_iScalings[0] >> 24);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[0] >> 16);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[0] >> 8);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[0]);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[1] >> 24);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[1] >> 16);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[1] >> 8);
                byCmdByte[++iCmdSize] = (byte)(i_iScalings[1]);

                byCmdByte[++iCmdSize] = i_byOperationType;
                byCmdByte[++iCmdSize] = i_byPostOperationType;
                byCmdByte[++iCmdSize] = (byte)(i_iOperationParameters >> 24);
                byCmdByte[++iCmdSize] = (byte)(i_iOperationParameters >> 16);
                byCmdByte[++iCmdSize] = (byte)(i_iOperationParameters >> 8);
                byCmdByte[++iCmdSize] = (byte)(i_iOperationParameters);

                byCmdByte[++iCmdSize] = i_byIdxIP;

                byCmdByte[++iCmdSize] = (byte)(i_iOutputVal >> 24);
                byCmdByte[++iCmdSize] = (byte)(i_iOutputVal >> 16);
                byCmdByte[++iCmdSize] = (byte)(i_iOutputVal >> 8);
                byCmdByte[++iCmdSize] = (byte)(i_iOutputVal);

                byCmdByte[++iCmdSize] = (byte)(i_iScalingResult >> 24);
                byCmdByte[++iCmdSize] = (byte)(i_iScalingResult >> 16);
                byCmdByte[++iCmdSize] = (byte)(i_iScalingResult >> 8);
                byCmdByte[++iCmdSize] = (byte)(i_iScalingResult);

                byCmdByte[++iCmdSize] = i_byTargetID[0];
                byCmdByte[++iCmdSize] = i_byTargetID[1];

                byCmdByte[++iCmdSize] = i_byTargetRange[0];
                byCmdByte[++iCmdSize] = i_byTargetRange[1];

                byCmdByte[byCmdByte.Length - 1] = 13;// cmd delimiter

                if (adamUDP.Send(byCmdByte, byCmdByte.Length))
                {
                    byte[] byRecv = new byte[1200];
                    int iRecv;
                    if (adamUDP.Receive(byRecv, out iRecv)
                        && iRecv > 2 && byRecv[0] == '>')
                        return true;
                    else
                        System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                // A null array, or a target array shorter than two elements, throws above and is
                // returned as false here.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Requests with "$01VN", rule index, detail index and CR. The fixed reply layout is:
        /// scalings 3–10, operation 11, post-operation 12, parameters 13–16, IP index 17, output
        /// value 18–21, scaling result 22–25, target ID 26–27, target range 28–29. The last field
        /// sits at index 29, so the reply must exceed 29 bytes.
        /// </summary>
        private bool GetLogicRuleDetails(byte i_byIdxRule, byte i_byIdxIO,
            out uint[] o_iScalings, out byte o_byOperationType, out byte o_byPostOperationType, out uint o_iOperationParameters,
            out byte o_byIdxIP, out uint o_iOutputVal, out uint o_iScalingResult, out byte[] o_byTargetID, out byte[] o_byTargetRange)
        {
            o_iScalings = new uint[2];
            o_byOperationType = 0;
            o_byPostOperationType = 0;
            o_iOperationParameters = 0;
            o_byIdxIP = 0;
            o_iOutputVal = 0;
            o_iScalingResult = 0;
            o_byTargetID = new byte[2];
            o_byTargetRange = new byte[2];

            try
            {
                int iRecvBody = 0;

                int iBuffIdx = 2;
                int i;

                int i_iCmd = 1;
                string cmd = "$" + i_iCmd.ToString("X02") + "VN"; // cmd head
                byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);

                byte[] byCmdByte = new byte[byCmd.Length + iBuffIdx + 1]; // cmd byte + cmd body + cmd delimiter
                System.Array.Copy(byCmd, 0, byCmdByte, 0, byCmd.Length);
                byCmdByte[byCmd.Length] = i_byIdxRule;
                byCmdByte[byCmd.Length + 1] = i_byIdxIO;
                byCmdByte[byCmdByte.Length - 1] = 13;

                if (adamUDP.Send(byCmdByte, byCmdByte.Length))
                {
                    byte[] byRecv = new byte[1200];
                    int iRecv;
                    if (adamUDP.Receive(byRecv, out iRecv)
                        && iRecv > 29 && byRecv[0] == '>')
                    {
                        iRecvBody = 3;

                        o_iScalings = new uint[2];
                        o_byTargetID = new byte[2];
                        o_byTargetRange = new byte[2];
                        // Each scaling is four big-endian bytes: scaling 0 at 3–6, scaling 1 at
                        // 7–10.
                        for (i = 0; i < o_iScalings.Length; i++)
                        {
                            o_iScalings[i] = System.Convert.ToUInt32(byRecv[iRecvBody + i * 4] << 24); // magnitude
                            o_iScalings[i] |= System.Convert.ToUInt32(byRecv[iRecvBody + i * 4 + 1] << 16); // first byte of magnitude
                            o_iScalings[i] |= System.Convert.ToUInt32(byRecv[iRecvBody + i * 4 + 2] << 8); // second byte of magnitude
                            o_iScalings[i] |= System.Convert.ToUInt32(byRecv[iRecvBody + i * 4 + 3]); // third byte of magnitude
                        }
                        // 3 + 7 = 10, the last scaling byte, so the next pre-increment reads the
                        // operation type at byte 11.
                        iRecvBody += 7;

                        o_byOperationType = byRecv[++iRecvBody];

                        o_byPostOperationType = byRecv[++iRecvBody];

                        o_iOperationParameters = System.Convert.ToUInt32(byRecv[++iRecvBody] << 24);
                        o_iOperationParameters |= System.Convert.ToUInt32(byRecv[++iRecvBody] << 16);
                        o_iOperationParameters |= System.Convert.ToUInt32(byRecv[++iRecvBody] << 8);
                        o_iOperationParameters |= System.Convert.ToUInt32(byRecv[++iRecvBody]);

                        o_byIdxIP = byRecv[++iRecvBody];

                        o_iOutputVal = System.Convert.ToUInt32(byRecv[++iRecvBody] << 24);
                        o_iOutputVal |= System.Convert.ToUInt32(byRecv[++iRecvBody] << 16);
                        o_iOutputVal |= System.Convert.ToUInt32(byRecv[++iRecvBody] << 8);
                        o_iOutputVal |= System.Convert.ToUInt32(byRecv[++iRecvBody]);

                        o_iScalingResult = System.Convert.ToUInt32(byRecv[++iRecvBody] << 24);
                        o_iScalingResult |= System.Convert.ToUInt32(byRecv[++iRecvBody] << 16);
                        o_iScalingResult |= System.Convert.ToUInt32(byRecv[++iRecvBody] << 8);
                        o_iScalingResult |= System.Convert.ToUInt32(byRecv[++iRecvBody]);

                        o_byTargetID[0] = byRecv[++iRecvBody];

                        o_byTargetID[1] = byRecv[++iRecvBody];

                        o_byTargetRange[0] = byRecv[++iRecvBody];

                        o_byTargetRange[1] = byRecv[++iRecvBody];

                        return true;
                    }
                    else
                        System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Sends "#01Va", the IP slot index, the four address bytes as raw binary and CR, 11 bytes
        /// in all. An array that is not exactly four bytes long is refused before sending.
        /// </summary>
        bool SetLogicIP(byte i_byIdxIP, byte[] i_byIP)
        {
            try
            {
                if (i_byIP.Length != 4)
                    return false;

                int iCmdSize = 0;

                // ex: 4 + 1 = 5
                int iBodySize = 5;

                int i_iCmd = 1;
                string cmd = "#" + i_iCmd.ToString("X02") + "Va"; // cmd head
                byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);

                byte[] byCmdByte = new byte[byCmd.Length + iBodySize + 1];// cmd byte + cmd body + cmd delimiter
                System.Array.Copy(byCmd, 0, byCmdByte, 0, byCmd.Length);
                iCmdSize = byCmd.Length;

                byCmdByte[iCmdSize] = i_byIdxIP;
                byCmdByte[iCmdSize + 1] = i_byIP[0];
                byCmdByte[iCmdSize + 2] = i_byIP[1];
                byCmdByte[iCmdSize + 3] = i_byIP[2];
                byCmdByte[iCmdSize + 4] = i_byIP[3];

                byCmdByte[byCmdByte.Length - 1] = 13;// cmd delimiter

                if (adamUDP.Send(byCmdByte, byCmdByte.Length))
                {
                    byte[] byRecv = new byte[1200];
                    int iRecv;
                    if (adamUDP.Receive(byRecv, out iRecv)
                        && iRecv > 2 && byRecv[0] == '>')
                        return true;
                    else
                        System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Requests an IP slot with "$01Va", the index and CR. The reply must exceed six bytes so
        /// that bytes 3–6, copied as the address, are present; on failure o_byIP is a zeroed
        /// four-byte array.
        /// </summary>
        bool GetLogicIP(byte i_byIdxIP, out byte[] o_byIP)
        {
            o_byIP = new byte[4];

            int iBuffIdx = 1;
            int i;

            int i_iCmd = 1;
            try
            {
                string cmd = "$" + i_iCmd.ToString("X02") + "Va"; // cmd head
                byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);

                byte[] byCmdByte = new byte[byCmd.Length + iBuffIdx + 1];// cmd byte + cmd body + cmd delimiter
                System.Array.Copy(byCmd, 0, byCmdByte, 0, byCmd.Length);
                byCmdByte[byCmd.Length] = i_byIdxIP;// only one ip
                byCmdByte[byCmdByte.Length - 1] = 13;

                if (adamUDP.Send(byCmdByte, byCmdByte.Length))
                {
                    byte[] byRecv = new byte[1200];
                    int iRecv;
                    if (adamUDP.Receive(byRecv, out iRecv)
                        && iRecv > 6 && byRecv[0] == '>')
                    {
                        o_byIP = new byte[4];
                        for (i = 0; i < o_byIP.Length; i++)
                            o_byIP[i] = byRecv[3 + i];

                        return true;
                    }
                    else
                        System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Sends "#01VSFFFF\r" to begin a download, then waits 1.5 s after sending before it reads
        /// the reply, so this step blocks the worker for at least that long.
        /// </summary>
        bool StartDownloadLogicRules()
        {
            try
            {
                int i = 1;
                string cmd = "#" + i.ToString("X02") + "VSFFFF" + "\r";
                byte[] byCmd = System.Text.Encoding.ASCII.GetBytes(cmd);
                if (adamUDP.Send(byCmd, byCmd.Length))
                {
                    Thread.Sleep(1500); // This card would spend time restart. Wait sometime.

                    byte[] byRecv = new byte[1200];
                    int iRecvSize;
                    if (adamUDP.Receive(byRecv, out iRecvSize)
                        && iRecvSize > 2 && byRecv[0] == '>')
                        return true;
                    else
                        System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// The timer starts before the worker, so completion is polled from the UI thread. A Thread
        /// created this way is a foreground thread, so the process does not exit until the transfer
        /// method returns.
        /// </summary>
        void FormAdam5000TCP_GCL_Download_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;

            Thread threadProjectDownload;
            if (m_bIsUpload)
                threadProjectDownload = new Thread(new ThreadStart(ProjectUpload));
            else
                threadProjectDownload = new Thread(new ThreadStart(ProjectDownload));

            threadProjectDownload.Start();
        }

        /// <summary>
        /// Reads back all 32 rules, then every detail of each rule, then each IP slot, writing the
        /// results straight into the caller's shared arrays. The first failure stops every later
        /// stage, and progress advances by one per successful request.
        /// </summary>
        private void ProjectUpload()
        {
            // The total assumes every rule has as many details as rule 0; 3 details and 4 IP slots
            // give 32 + 96 + 4 = 132 steps. progressBarUpdate clamps any overshoot.
            int iTotalSteps = 32 + 32 * m_Rules[0].ruleDetails.Length + m_byIPs.Length;
            SetProgressBarMaximumUpdate.Invoke(iTotalSteps);
            int iCurrentStep = 0;

            int i, j;
            bool bRet = true;

            for (i = 0; i < 32; i++)
            {
                // The out arguments are the fields of m_Rules[i] themselves, so a failed read
                // leaves that rule holding the defaults or partly parsed values.
                if (!GetLogicRule((byte)i, out m_Rules[i].iTimeUnit, out m_Rules[i].byInputSlot, out m_Rules[i].iInputModuleName, out m_Rules[i].byInputType, out m_Rules[i].byInputIdxCh, out m_Rules[i].byLogicType, out m_Rules[i].byConditionType, out m_Rules[i].byOutputSlot, out m_Rules[i].iOutputModuleName, out m_Rules[i].iConditionParameter, out m_Rules[i].byOutputType, out m_Rules[i].iOutputMbAddr, out m_Rules[i].byReverseDigitalVal, out m_Rules[i].byRemoteMsgSourceSlot))
                {
                    bRet = false;
                    break;
                }

                UpdateProgressBar.Invoke(++iCurrentStep);
                UpdateLabPercent.Invoke(iCurrentStep);
            }

            if (bRet)
                for (i = 0; i < 32; i++)
                {
                    for (j = 0; j < m_Rules[i].ruleDetails.Length; j++)
                    {
                        if (!GetLogicRuleDetails((byte)i, (byte)j, out m_Rules[i].ruleDetails[j].iScalings, out m_Rules[i].ruleDetails[j].byOperationType, out m_Rules[i].ruleDetails[j].byPostOperationType, out m_Rules[i].ruleDetails[j].iOperationParameters, out m_Rules[i].ruleDetails[j].byIdxIP, out m_Rules[i].ruleDetails[j].iOutputVal, out m_Rules[i].ruleDetails[j].iScalingResult, out m_Rules[i].ruleDetails[j].byTargetID, out m_Rules[i].ruleDetails[j].byTargetRange))
                        {
                            bRet = false;
                            break;
                        }

                        UpdateProgressBar.Invoke(++iCurrentStep);
                        UpdateLabPercent.Invoke(iCurrentStep);
                    }

                    if (!bRet)
                        break;
                }

            if (bRet)
            {
                for (i = 0; i < m_byIPs.Length; i++)
                {
                    // Each out write replaces an inner array of the shared m_byIPs with a new
                    // four-byte array.
                    if (!GetLogicIP((byte)i, out m_byIPs[i]))
                    {
                        bRet = false;
                        break;
                    }

                    UpdateProgressBar.Invoke(++iCurrentStep);
                    UpdateLabPercent.Invoke(iCurrentStep);
                }
            }

            // The result is stored before EndThread so the polling timer reads the final value.
            m_Succeed = bRet;
            EndThread = true;
        }

        /// <summary>
        /// Sends the start command, then all 32 rules, their details, the IP slots and finally
        /// logic status 0x55, advancing progress after each step.
        /// </summary>
        private void ProjectDownload()
        {
            // With 3 details per rule and 4 IP slots this gives 32 + 96 + 4 + 2 = 134 steps.
            int iTotalSteps = 32 + 32 * m_Rules[0].ruleDetails.Length + m_byIPs.Length + 2; // 2 is for start GCL download and set logic start.
            SetProgressBarMaximumUpdate.Invoke(iTotalSteps);
            int iCurrentStep = 0;

            int i, j;
            bool bRet = true;

            // The start step counts toward progress even when it fails.
            if (!StartDownloadLogicRules())
            {
                bRet = false;
            }

            UpdateProgressBar.Invoke(++iCurrentStep);
            UpdateLabPercent.Invoke(iCurrentStep);

            // Rules go out only if the start command was acknowledged; the first rejected rule
            // stops the loop.
            if (bRet)
                for (i = 0; i < 32; i++)
                {
                    if (!SetLogicRule((byte)i, m_Rules[i].iTimeUnit, m_Rules[i].byInputSlot, m_Rules[i].iInputModuleName, m_Rules[i].byInputType, m_Rules[i].byInputIdxCh, m_Rules[i].byLogicType, m_Rules[i].byConditionType, m_Rules[i].byOutputSlot, m_Rules[i].iOutputModuleName, m_Rules[i].iConditionParameter, m_Rules[i].byOutputType, m_Rules[i].iOutputMbAddr, m_Rules[i].byReverseDigitalVal, m_Rules[i].byRemoteMsgSourceSlot))
                    {
                        bRet = false;
                        break;
                    }

                    UpdateProgressBar.Invoke(++iCurrentStep);
                    UpdateLabPercent.Invoke(iCurrentStep);
                }

            // Each rule's details are written in index order. A failure breaks the inner loop, and
            // the check after it leaves the outer loop.
            for (i = 0; i < 32; i++)
            {
                for (j = 0; j < m_Rules[i].ruleDetails.Length; j++)
                {
                    if (!SetLogicRuleDetails((byte)i, (byte)j, m_Rules[i].ruleDetails[j].iScalings, m_Rules[i].ruleDetails[j].byOperationType, m_Rules[i].ruleDetails[j].byPostOperationType, m_Rules[i].ruleDetails[j].iOperationParameters, m_Rules[i].ruleDetails[j].byIdxIP, m_Rules[i].ruleDetails[j].iOutputVal, m_Rules[i].ruleDetails[j].iScalingResult, m_Rules[i].ruleDetails[j].byTargetID, m_Rules[i].ruleDetails[j].byTargetRange))
                    {
                        bRet = false;
                        break;
                    }

                    UpdateProgressBar.Invoke(++iCurrentStep);
                    UpdateLabPercent.Invoke(iCurrentStep);
                }

                if (!bRet)
                    break;
            }

            // IP slots are written only when every earlier stage has kept bRet true.
            if (bRet)
                for (i = 0; i < m_byIPs.Length; i++)
                {
                    if (!SetLogicIP((byte)i, m_byIPs[i]))
                    {
                        bRet = false;
                        break;
                    }

                    UpdateProgressBar.Invoke(++iCurrentStep);
                    UpdateLabPercent.Invoke(iCurrentStep);
                }

            if (bRet)
            {
                // The status write runs last, and its step is counted whether or not the device
                // accepts it.
                if (!SetLogicStatus(0x55))
                {
                    bRet = false;
                }

                UpdateProgressBar.Invoke(++iCurrentStep);
                UpdateLabPercent.Invoke(iCurrentStep);
            }

            m_Succeed = bRet;
            EndThread = true;
        }

        /// <summary>
        /// Polls the worker's flag on each tick. The timer is disabled first, so no tick fires
        /// while the message box is open, and it is re-enabled only while the worker is still
        /// running.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (EndThread)
            {
                String sMsg;
                if (m_Succeed)
                {
                    if (m_bIsUpload)
                        sMsg = "Upload successfully!\n";
                    else
                        sMsg = "Download successfully!\n";

                    // Success closes silently with OK; failure shows an error box and closes with
                    // No, so ShowDialog's return value tells the caller the outcome.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    if (m_bIsUpload)
                        sMsg = "Upload failed!\nPlease check network traffic and upload the project again.";
                    else
                        sMsg = "Download failed!\n";

                    MessageBox.Show(sMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    this.DialogResult = DialogResult.No;
                }

                this.Close();
            }
            else
                timer1.Enabled = true;
        }

        /// <summary>
        /// Called from the worker. Off the UI thread it re-invokes itself through Control.Invoke,
        /// which is synchronous, so the worker waits until the bar is reset.
        /// </summary>
        private void SetProgressBarMaximum_ThreadUpdate(int iMax)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.Invoke(new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate), new object[] { iMax });
                return;
            }

            labelPercent.Text = "0%";
            // Value is zeroed before the new range is applied, so the bar starts empty.
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = iMax;
        }

        private void progressBarUpdate(int iVal)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.Invoke(new progressBarCallback(progressBarUpdate), new object[] { iVal });
                return;
            }

            // ProgressBar.Value throws outside its range, so larger steps are clamped; step 140
            // with Maximum 132 shows a full bar.
            if (iVal <= progressBar1.Maximum)
                this.progressBar1.Value = iVal;
            else
                this.progressBar1.Value = progressBar1.Maximum;
        }

        private void labPercentUpdate(int iVal)
        {
            if (this.labelPercent.InvokeRequired)
            {
                this.labelPercent.Invoke(new labPercentCallback(labPercentUpdate), new object[] { iVal });
                return;
            }

            // Percentage with two decimals: step 33 of 132 shows "25.00 %". Maximum is read after
            // the marshal, on the UI thread.
            float fPercent = (float)(iVal * 100) / (float)progressBar1.Maximum;
            this.labelPercent.Text = fPercent.ToString("#0.00") + " %";
            // Update forces the label to repaint at once instead of waiting for the next paint
            // message.
            this.labelPercent.Update();
        }
        #endregion
    }
}
