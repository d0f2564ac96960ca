/*
 * Shows a modal progress dialog while a background thread transfers a logic project to or from a
 * device over the AdamSocket, using ASCII command frames. The Load handler starts the timer and
 * one worker thread, ProjectUpload or ProjectDownload. Each worker calls the Get or Set helpers in
 * a fixed order: rules, then per-rule details, then IP entries, with extra start and status steps
 * when downloading. The worker reports progress through delegates that marshal onto the UI thread.
 * It records its outcome in m_Succeed and EndThread, which the timer polls to close the dialog.
 */
using Advantech.Adam;
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Borderless-control dialog with no control box, so it can only be closed by the timer once
    /// the worker finishes.
    /// </summary>
    public class FormGCL_Download : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        
        
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// True when project data is read from the device into m_Rules and m_byIPs, false when
        /// those arrays are written to the device.
        /// </summary>
        private bool m_bIsUpload;
        /// <summary>
        /// Holds the same array reference the caller passed, so values read by an upload land
        /// directly in the caller's rules.
        /// </summary>
        private RuleClass[] m_Rules;
        /// <summary>
        /// One 4-byte IP entry per slot, indexed by the slot number sent to the device; upload
        /// replaces each element with a newly allocated array.
        /// </summary>
        private byte[][] m_byIPs;
        /// <summary>
        /// Set to true by the worker as its final step and polled by timer1_Tick on the UI thread;
        /// m_Succeed is always written just before it.
        /// </summary>
        private bool EndThread;
        private bool m_Succeed;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Every command frame goes through this socket, one request followed by one receive, so
        /// calls must not overlap.
        /// </summary>
        private AdamSocket adamUDP;

        /// <summary>
        /// These three delegate fields are created once in the constructor and called from the
        /// worker thread; each target re-invokes itself on the UI thread when needed.
        /// </summary>
        private delegate void SetProgressBarMaximumCallback(int iMax);
        private SetProgressBarMaximumCallback SetProgressBarMaximumUpdate;

        private delegate void labPercentCallback(int iVal);
        private labPercentCallback UpdateLabPercent;

        private delegate void progressBarCallback(int iVal);
        private progressBarCallback UpdateProgressBar;
        
        /// <summary>
        /// The ref parameters are only read, so the dialog shares the caller's socket and arrays
        /// rather than copies; the title and label are chosen from the upload flag.
        /// </summary>
        public FormGCL_Download(bool i_bIsUpload, ref AdamSocket i_adamUDP, ref RuleClass[] i_Rules, ref byte[][] i_byIPs)
        {
            InitializeComponent();
            // The callbacks must exist before Load starts the worker, because the worker calls
            // them immediately.
            SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate);
            UpdateProgressBar = new progressBarCallback(progressBarUpdate);
            UpdateLabPercent = new labPercentCallback(labPercentUpdate);

            m_bIsUpload = i_bIsUpload;
            adamUDP = i_adamUDP;
            m_Rules = i_Rules;
            m_byIPs = i_byIPs;
            EndThread = false;
            m_Succeed = false;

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
        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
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
            // FormGCL_Download
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(424, 89);
            this.ControlBox = false;
            this.Controls.Add(this.labelPercent);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGCL_Download";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download GCL Project";
            this.Load += new System.EventHandler(this.FormGCL_Download_Load);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Sends a write frame such as "#01VD55\r" for status 0x55, where the status byte is
        /// written as two hex digits after the fixed address 01. Returns true only if a reply
        /// arrives that is longer than two bytes and starts with '&gt;'.
        /// </summary>
        private bool SetLogicStatus(Byte i_byStatus)
        {
            int ibuf;

            ibuf = 1;
            string szPacketSndData = "#" + ibuf.ToString("X2") + "VD" + i_byStatus.ToString("X2") + "\r";
            byte[] uchSend = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
            if (adamUDP.Send(uchSend, uchSend.Length) == true)
            {
                byte[] uchmsg;
                int stlength;
                uchmsg = new byte[1200];
                if (adamUDP.Receive(uchmsg, out stlength) && stlength > 2 && uchmsg[0] == '>')
                {
                    return true;
                }
                // After a failed or rejected reply the thread pauses 100 ms before reporting
                // failure; the caller does not retry.
                System.Threading.Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Sends the read frame "$01VD\r" and parses the status from the two ASCII hex characters
        /// at reply offsets 3 and 4, so a reply "&gt;0155" yields 0x55. At least five bytes are
        /// required.
        /// </summary>
        private bool GetLogicStatus(out Byte o_byStatus)
        {
            o_byStatus = 0;
            int iAddr = 1;
            string szPacketSndData = "$" + iAddr.ToString("X2") + "VD" + "\r";
            byte[] byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
            if (adamUDP.Send(byCmd, byCmd.Length) == true)
            {
                var byRecv = new byte[1200];
                if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 4 && byRecv[0] == '>')
                {
                    byte[] ss = new byte[2];
                    ss[0] = byRecv[3];
                    ss[1] = byRecv[4];
                    // Convert.ToByte with base 16 throws FormatException if those two characters
                    // are not hex digits; this method has no try block, so the exception reaches
                    // the caller.
                    var byStatus = Convert.ToByte(Encoding.ASCII.GetString(ss, 0, ss.Length), 16);
                    o_byStatus = byStatus;
                    return true;
                }
                System.Threading.Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Writes one rule as a binary frame: "#01VC", rule index, a length byte of 28, then the
        /// body and a closing carriage return. Any input type, output type, logic type or condition
        /// type outside the accepted sets is replaced before sending. Those replacements modify the
        /// caller's arrays, so the caller's rule data changes too.
        /// </summary>
        private bool SetLogicRule(Byte i_byIdxRule, UInt32 i_iTimeUnit,
            Byte[] i_byInputType,
            Byte[] i_byInputIdxCh,
            Byte i_byLogicType,
            Byte i_byConditionType,
            UInt32 i_iConditionParameter,
            Byte[] i_byOutputType,
            UInt32[] i_iOutputMbAddr,
            Byte i_byReverseDigitalVal
            )
        {
            // Inputs are sent as type/channel pairs and outputs as type/address pairs, so each
            // pair of arrays must have the same length or nothing is sent.
            if (i_byInputType.Length != i_byInputIdxCh.Length
                || i_byOutputType.Length != i_iOutputMbAddr.Length)
                return false;
            int i;
            for (i = 0; i < i_byInputType.Length; i++)
            {
                // Accepted input types are 0 to 4 and 6 to 11; for example a type of 5 is sent as
                // 0.
                if (i_byInputType[i] != 4
                && i_byInputType[i] != 0
                && i_byInputType[i] != 2
                && i_byInputType[i] != 1
                && i_byInputType[i] != 8
                && i_byInputType[i] != 3
                && i_byInputType[i] != 6
                && i_byInputType[i] != 7
                && i_byInputType[i] != 9
                && i_byInputType[i] != 10
                && i_byInputType[i] != 11)
                    i_byInputType[i] = 0;
            }
            for (i = 0; i < i_byOutputType.Length; i++)
            {
                // Accepted output types are 0 to 8; anything larger is sent as 0.
                if (i_byOutputType[i] != 2
                && i_byOutputType[i] != 0
                && i_byOutputType[i] != 3
                && i_byOutputType[i] != 1
                && i_byOutputType[i] != 4
                && i_byOutputType[i] != 5
                && i_byOutputType[i] != 7
                && i_byOutputType[i] != 6
                && i_byOutputType[i] != 8)
                    i_byOutputType[i] = 0;

            }

            // Logic types other than 0, 1, 4 and 5 become 0, and condition types other than 1 and
            // 5 become 1.
            switch (i_byLogicType)
            {
                case 0:
                case 1:
                case 4:
                case 5:
                    break;
                default:
                    i_byLogicType = 0;
                    break;
            }
            switch (i_byConditionType)
            {
                case 1:
                case 5:
                    break;
                default:
                    i_byConditionType = 1;
                    break;
            }

            int iPos = 0;
            Byte byDataLen;
            // Convert.ToByte throws OverflowException for a count above 255, and this method does
            // not catch it.
            Byte byInputCount = Convert.ToByte(i_byInputType.Length);
            Byte byOutputCount = Convert.ToByte(i_byOutputType.Length);

            // The 30-byte body fits exactly three inputs and three outputs. With 3 inputs, the
            // pairs occupy offsets 12 to 17 after the 5-byte prefix, the logic type is at 18, the
            // condition at 19, and the parameter at 20 to 23. The output count is at 24, the
            // outputs at 25 to 33, the reverse flag at 34 and '\r' at 35. With fewer entries, the
            // unused bytes before the carriage return stay zero.
            int iDataLen = 30;
            byDataLen = Convert.ToByte(iDataLen - 2);
            int iAddr = 1;
            string szPacketSndData = "#" + iAddr.ToString("X2") + "VC";
            var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
            byte[] byPacket = new byte[byCmd.Length + iDataLen + 1];

            Array.Copy(byCmd, 0, byPacket, 0, byCmd.Length);
            iPos = byCmd.Length;

            byPacket[iPos] = i_byIdxRule;
            // The pre-increment idiom leaves iPos on the byte just written, so each following
            // field starts with ++iPos.
            byPacket[++iPos] = byDataLen;

            //Time unit
            byPacket[++iPos] = (Byte)((i_iTimeUnit & 0xff000000) >> 24);
            byPacket[++iPos] = (Byte)((i_iTimeUnit & 0xff0000) >> 16);
            byPacket[++iPos] = (Byte)((i_iTimeUnit & 0xff00) >> 8);
            byPacket[++iPos] = (Byte)((i_iTimeUnit & 0xff) >> 0);

            //Input type
            byPacket[++iPos] = byInputCount;
            for (i = 0; i < byInputCount; i++)
            {
                // The loop writes relative to iPos without moving it; iPos then jumps over all
                // pairs in one step so it again points at the last written byte.
                byPacket[iPos + 1 + i * 2] = i_byInputType[i];
                byPacket[iPos + 1 + i * 2 + 1] = i_byInputIdxCh[i];
            }
            iPos += 2 * byInputCount;

            //Logic type
            byPacket[++iPos] = i_byLogicType;
            byPacket[++iPos] = i_byConditionType;
            byPacket[++iPos] = (Byte)((i_iConditionParameter & 0xff000000) >> 24);
            byPacket[++iPos] = (Byte)((i_iConditionParameter & 0xff0000) >> 16);
            byPacket[++iPos] = (Byte)((i_iConditionParameter & 0xff00) >> 8);
            byPacket[++iPos] = (Byte)((i_iConditionParameter & 0xff) >> 0);
            byPacket[++iPos] = byOutputCount;
            for (i = 0; i < byOutputCount; i++)
            {
                byPacket[iPos + 1 + i * 3] = i_byOutputType[i];
                // Only the low 16 bits of each output address are sent.
                byPacket[iPos + 1 + i * 3 + 1] = (Byte)((i_iOutputMbAddr[i] & 0xff00) >> 8);
                byPacket[iPos + 1 + i * 3 + 2] = (Byte)((i_iOutputMbAddr[i] & 0xff) >> 0);
            }
            iPos += 3 * byOutputCount;
            byPacket[++iPos] = i_byReverseDigitalVal;
            //returned
            byPacket[byPacket.Length - 1] = (byte)'\r';
            if (adamUDP.Send(byPacket, byPacket.Length) == true)
            {
                byte[] byRecv = new byte[1200];
                int iRecvLen;
                if (adamUDP.Receive(byRecv, out iRecvLen) && iRecvLen > 2 && byRecv[0] == '>')
                {
                    return true;
                }
                System.Threading.Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Reads one rule with "$01VC", rule index and '\r', then decodes the reply in the same
        /// field order SetLogicRule writes. The outputs are preset to zero and three-element
        /// arrays, so a failed read still leaves usable defaults. Those defaults are then written
        /// into the caller's rule slots.
        /// </summary>
        private bool GetLogicRule(Byte i_byIdxRule, out UInt32 o_iTimeUnit,
            out Byte[] o_byInputType,
            out Byte[] o_byInputIdxCh,
            out Byte o_byLogicType,
            out Byte o_byConditionType,
            out UInt32 o_iConditionParameter,
            out Byte[] o_byOutputType,
            out UInt32[] o_iOutputMbAddr,
            out Byte o_byReverseDigitalVal
            )
        {
            o_iTimeUnit = 0;
            o_byInputType = new Byte[3] { 0, 0, 0 };
            o_byInputIdxCh = new Byte[3] { 0, 0, 0 };
            o_byLogicType = 0;
            o_byConditionType = 0;
            o_iConditionParameter = 0;
            o_byOutputType = new Byte[3] { 0, 0, 0 };
            o_iOutputMbAddr = new UInt32[3] { 0, 0, 0 };
            o_byReverseDigitalVal = 0;
            try
            {
                Byte byInputCount;
                Byte byOutputCount;
                int i;
                int iDataLen = 1;
                int iAddr = 1;
                string szPacketSndData = "$" + iAddr.ToString("X2") + "VC";
                var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
                byte[] byPacket = new byte[byCmd.Length + iDataLen + 1];
                Array.Copy(byCmd, 0, byPacket, 0, byCmd.Length);

                byPacket[byCmd.Length] = i_byIdxRule;
                //returned
                byPacket[byPacket.Length - 1] = (byte)'\r';
                if (adamUDP.Send(byPacket, byPacket.Length) == true)
                {
                    byte[] byRecv = new byte[1200];
                    // A reply must exceed 31 bytes and start with '>'; the byte at offset 3 must
                    // equal the total length minus 5, so a 36-byte reply needs 31 there.
                    if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 31 && byRecv[0] == '>')
                    {
                        int tLen = 3;
                        if (byRecv[tLen] == iRecvLen - 5)
                        {
                            // The four big-endian bytes at offsets 4 to 7 are reversed before
                            // BitConverter so that, on a little-endian host, 00 00 01 F4 reads as
                            // 500.
                            o_iTimeUnit = BitConverter.ToUInt32(new byte[4] { byRecv[tLen + 4], byRecv[tLen + 3], byRecv[tLen + 2], byRecv[tLen + 1] }, 0);
                            tLen += 4;


                            // The counts come from the reply, so arrays are resized to whatever
                            // the device reports; an index past the received data throws and is
                            // turned into false by the catch.
                            byInputCount = byRecv[++tLen];
                            o_byInputType = new Byte[byInputCount];
                            o_byInputIdxCh = new Byte[byInputCount];

                            for (i = 0; i < byInputCount; i++)
                            {
                                o_byInputType[i] = byRecv[tLen + 1 + i * 2];
                                o_byInputIdxCh[i] = byRecv[tLen + 1 + i * 2 + 1];
                            }
                            tLen += 2 * byInputCount;


                            o_byLogicType = byRecv[++tLen];
                            o_byConditionType = byRecv[++tLen];
                            o_iConditionParameter = BitConverter.ToUInt32(new byte[4] { byRecv[tLen + 4], byRecv[tLen + 3], byRecv[tLen + 2], byRecv[tLen + 1] }, 0);
                            tLen += 4;


                            byOutputCount = byRecv[++tLen];
                            o_byOutputType = new Byte[byOutputCount];
                            o_iOutputMbAddr = new UInt32[byOutputCount];

                            for (i = 0; i < byOutputCount; i++)
                            {
                                o_byOutputType[i] = byRecv[tLen + 1 + i * 3];
                                // Each output address is rebuilt from two bytes, high byte first,
                                // matching the 16 bits SetLogicRule sends.
                                o_iOutputMbAddr[i] = (UInt32)byRecv[tLen + 1 + i * 3 + 1] << 8;
                                o_iOutputMbAddr[i] = o_iOutputMbAddr[i] | (UInt32)byRecv[tLen + 1 + i * 3 + 2];
                            }
                            tLen += 3 * byOutputCount;

                            o_byReverseDigitalVal = byRecv[++tLen];

                            return true;
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                // Any exception while parsing, including reading past the buffer, is reported as a
                // plain failure.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes one detail entry (rule index, I/O index) as "#01VN" followed by a 29-byte body
        /// and '\r', 35 bytes in all. The body holds two scalings, the operation and post-operation
        /// types, the operation parameters, an IP slot index, the output value, the scaling result,
        /// and two-byte target ID and range. All 32-bit fields are sent most significant byte
        /// first.
        /// </summary>
        private bool SetLogicRuleDetails(Byte i_byIdxRule, Byte i_byIdxIO,
            UInt32[] i_iScalings,
            Byte i_byOperationType,
            Byte i_byPostOperationType,
            UInt32 i_iOperationParameters,
            Byte i_byIdxIP,
            UInt32 i_iOutputVal,
            UInt32 i_iScalingResult,
            Byte[] i_byTargetID,
            Byte[] i_byTargetRange
            )
        {
            try
            {
                // Exactly two scalings are required; the target arrays are not checked, so a short
                // one throws inside the try and yields false.
                if (i_iScalings.Length != 2)
                    return false;
                int iPos = 0;

                int iDataLen = 29;
                int iAddr = 1;
                string szPacketSndData = "#" + iAddr.ToString("X2") + "VN";
                var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
                byte[] byPacket = new byte[byCmd.Length + iDataLen + 1];

                Array.Copy(byCmd, 0, byPacket, 0, byCmd.Length);
                iPos = byCmd.Length;

                byPacket[iPos] = i_byIdxRule; ++iPos;
                byPacket[iPos] = i_byIdxIO; ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[0] >> 24)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[0] >> 16)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[0] >> 8)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[0] >> 0)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[1] >> 24)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[1] >> 16)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[1] >> 8)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalings[1] >> 0)); ++iPos;
                byPacket[iPos] = i_byOperationType; ++iPos;
                byPacket[iPos] = i_byPostOperationType; ++iPos;
                byPacket[iPos] = ((byte)(i_iOperationParameters >> 24)); ++iPos;
                byPacket[iPos] = ((byte)(i_iOperationParameters >> 16)); ++iPos;
                byPacket[iPos] = ((byte)(i_iOperationParameters >> 8)); ++iPos;
                byPacket[iPos] = ((byte)(i_iOperationParameters >> 0)); ++iPos;
                byPacket[iPos] = i_byIdxIP; ++iPos;
                byPacket[iPos] = ((byte)(i_iOutputVal >> 24)); ++iPos;
                byPacket[iPos] = ((byte)(i_iOutputVal >> 16)); ++iPos;
                byPacket[iPos] = ((byte)(i_iOutputVal >> 8)); ++iPos;
                byPacket[iPos] = ((byte)(i_iOutputVal >> 0)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalingResult >> 24)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalingResult >> 16)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalingResult >> 8)); ++iPos;
                byPacket[iPos] = ((byte)(i_iScalingResult >> 0)); ++iPos;
                byPacket[iPos] = i_byTargetID[0]; ++iPos;
                byPacket[iPos] = i_byTargetID[1]; ++iPos;
                byPacket[iPos] = i_byTargetRange[0]; ++iPos;
                byPacket[iPos] = i_byTargetRange[1]; ++iPos;
                //returned
                byPacket[byPacket.Length - 1] = (byte)'\r';
                if (adamUDP.Send(byPacket, byPacket.Length) == true)
                {
                    byte[] byRecv = new byte[1200];
                    if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 2 && byRecv[0] == '>')
                    {
                        return true;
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
        /// Reads one detail entry with "$01VN", rule index, I/O index and '\r'. The reply fields
        /// are decoded from offset 3 in the order SetLogicRuleDetails writes them. The outputs are
        /// pre-zeroed so every out value is set even when false is returned.
        /// </summary>
        private bool GetLogicRuleDetails(Byte i_byIdxRule, Byte i_byIdxIO,
            out UInt32[] o_iScalings,
            out Byte o_byOperationType,
            out Byte o_byPostOperationType,
            out UInt32 o_iOperationParameters,
            out Byte o_byIdxIP,
            out UInt32 o_iOutputVal,
            out UInt32 o_iScalingResult,
            out Byte[] o_byTargetID,
            out Byte[] o_byTargetRange
            )
        {
            o_iScalings = new UInt32[2] { 0, 0 };
            o_byOperationType = 0;
            o_byPostOperationType = 0;
            o_iOperationParameters = 0;
            o_byIdxIP = 0;
            o_iOutputVal = 0;
            o_iScalingResult = 0;
            o_byTargetID = new Byte[2] { 0, 0 };
            o_byTargetRange = new Byte[2] { 0, 0 };
            try
            {
                int iPos = 0, i;

                int iDataLen = 2;
                int iAddr = 1;
                string szPacketSndData = "$" + iAddr.ToString("X2") + "VN";
                var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
                byte[] byPacket = new byte[byCmd.Length + iDataLen + 1];
                Array.Copy(byCmd, 0, byPacket, 0, byCmd.Length);
                byPacket[byCmd.Length] = i_byIdxRule;
                byPacket[byCmd.Length + 1] = i_byIdxIO;
                //returned
                byPacket[byPacket.Length - 1] = (byte)'\r';
                if (adamUDP.Send(byPacket, byPacket.Length) == true)
                {
                    byte[] byRecv = new byte[1200];
                    // The last field ends at offset 29, so the reply must be at least 30 bytes
                    // long.
                    if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 29 && byRecv[0] == '>')
                    {
                        iPos = 3;
                        o_iScalings = new UInt32[2];
                        o_byTargetID = new Byte[2];
                        o_byTargetRange = new Byte[2];


                        for (i = 0; i < o_iScalings.Length; i++)
                        {
                            // Each scaling is assembled from four big-endian bytes; the first
                            // occupies offsets 3 to 6 and the second 7 to 10.
                            o_iScalings[i] = (UInt32)(byRecv[iPos + i * 4] << 24);
                            o_iScalings[i] = o_iScalings[i] | (UInt32)(byRecv[iPos + i * 4 + 1] << 16);
                            o_iScalings[i] = o_iScalings[i] | (UInt32)(byRecv[iPos + i * 4 + 2] << 8);
                            o_iScalings[i] = o_iScalings[i] | (UInt32)(byRecv[iPos + i * 4 + 3]);
                        }
                        // Moving iPos from 3 to 10 makes it point at the last scaling byte, so the
                        // pre-increments continue at offset 11 with the operation type.
                        iPos += 7;

                        o_byOperationType = byRecv[++iPos];
                        o_byPostOperationType = byRecv[++iPos];
                        o_iOperationParameters = (UInt32)(byRecv[++iPos] << 24);
                        o_iOperationParameters = o_iOperationParameters | (UInt32)(byRecv[++iPos] << 16);
                        o_iOperationParameters = o_iOperationParameters | (UInt32)(byRecv[++iPos] << 8);
                        o_iOperationParameters = o_iOperationParameters | (UInt32)(byRecv[++iPos]);
                        o_byIdxIP = byRecv[++iPos];
                        o_iOutputVal = (UInt32)(byRecv[++iPos] << 24);
                        o_iOutputVal = o_iOutputVal | (UInt32)(byRecv[++iPos] << 16);
                        o_iOutputVal = o_iOutputVal | (UInt32)(byRecv[++iPos] << 8);
                        o_iOutputVal = o_iOutputVal | (UInt32)(byRecv[++iPos]);
                        o_iScalingResult = (UInt32)(byRecv[++iPos] << 24);
                        o_iScalingResult = o_iScalingResult | (UInt32)(byRecv[++iPos] << 16);
                        o_iScalingResult = o_iScalingResult | (UInt32)(byRecv[++iPos] << 8);
                        o_iScalingResult = o_iScalingResult | (UInt32)(byRecv[++iPos]);
                        o_byTargetID[0] = byRecv[++iPos];
                        o_byTargetID[1] = byRecv[++iPos];
                        o_byTargetRange[0] = byRecv[++iPos];
                        // The target range ends at offset 29, the last byte the length check
                        // guarantees.
                        o_byTargetRange[1] = byRecv[++iPos];
                        return true;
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
        /// Stores a 4-byte IP in slot i_byIdxIP with the 11-byte frame "#01Va", slot, four address
        /// bytes and '\r'; any other address length is rejected before sending.
        /// </summary>
        private bool SetLogicIP(Byte i_byIdxIP, Byte[] i_byIP)
        {
            try
            {
                if (i_byIP.Length != 4)
                    return false;
                int iDataLen = 5;
                int iAddr = 1;
                string szPacketSndData = "#" + iAddr.ToString("X2") + "Va";
                var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
                byte[] byPacket = new byte[byCmd.Length + iDataLen + 1];

                Array.Copy(byCmd, 0, byPacket, 0, byCmd.Length);

                byPacket[byCmd.Length] = i_byIdxIP;
                byPacket[byCmd.Length + 1] = i_byIP[0];
                byPacket[byCmd.Length + 2] = i_byIP[1];
                byPacket[byCmd.Length + 3] = i_byIP[2];
                byPacket[byCmd.Length + 4] = i_byIP[3];
                //returned
                byPacket[byPacket.Length - 1] = (byte)'\r';
                if (adamUDP.Send(byPacket, byPacket.Length) == true)
                {
                    byte[] byRecv = new byte[1200];
                    if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 2 && byRecv[0] == '>')
                    {
                        return true;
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
        /// Reads IP slot i_byIdxIP with "$01Va", slot and '\r'. The address is taken from reply
        /// offsets 3 to 6, so at least seven bytes are needed. On failure the out value stays
        /// 0.0.0.0.
        /// </summary>
        private bool GetLogicIP(Byte i_byIdxIP, out Byte[] o_byIP)
        {
            o_byIP = new Byte[4] { 0, 0, 0, 0 };
            int i;

            int iDataLen = 1;
            int iAddr = 1;
            try
            {
                string szPacketSndData = "$" + iAddr.ToString("X2") + "Va";
                var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列

                byte[] byPacket = new byte[byCmd.Length + iDataLen + 1];
                Array.Copy(byCmd, 0, byPacket, 0, byCmd.Length);
                byPacket[byCmd.Length] = i_byIdxIP;
                //returned
                byPacket[byPacket.Length - 1] = (byte)'\r';
                if (adamUDP.Send(byPacket, byPacket.Length) == true)
                {
                    byte[] byRecv = new byte[1200];
                    if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 6 && byRecv[0] == '>')
                    {
                        o_byIP = new Byte[4];
                        for (i = 0; i < o_byIP.Length; i++)
                        {
                            o_byIP[i] = byRecv[3 + i];
                        }
                        return true;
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
        /// Sends the fixed frame "#01VSFFFF\r"; ProjectDownload issues it before any rule is
        /// written and treats a missing '&gt;' reply as failure of the whole download.
        /// </summary>
        private bool StartDownloadLogicRules()
        {
            try
            {
                int iAddr = 1;
                string szPacketSndData = "#" + iAddr.ToString("X2") + "VSFFFF" + "\r";
                var byCmd = Encoding.ASCII.GetBytes(szPacketSndData); //取得字串的編碼，並依據編碼把字串轉換為位元陣列
                if (adamUDP.Send(byCmd, byCmd.Length) == true)
                {
                    byte[] byRecv = new byte[1200];
                    if (adamUDP.Receive(byRecv, out int iRecvLen) && iRecvLen > 2 && byRecv[0] == '>')
                    {
                        return true;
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
        /// The timer starts polling before the worker starts, so completion is noticed on the next
        /// tick after EndThread is set. The thread is a foreground thread and is not joined.
        /// </summary>
        private void FormGCL_Download_Load(object sender, System.EventArgs e)
        {
            System.Threading.Thread myThread;

            timer1.Enabled = true;
            if (m_bIsUpload)
                myThread = new System.Threading.Thread(new System.Threading.ThreadStart(ProjectUpload));
            else
                myThread = new System.Threading.Thread(new System.Threading.ThreadStart(ProjectDownload));

            myThread.Start();

        }

        /// <summary>
        /// Runs on the worker thread and fills the shared arrays in three phases: rule headers,
        /// then every detail of every rule, then IP slots. The first failed read stops all later
        /// phases. Items read before the failure stay in the arrays.
        /// </summary>
        private void ProjectUpload()
        {
            // Step count is rules plus rules times the first rule's detail count plus IP slots;
            // for example 3 rules of 4 details and 2 slots gives 3 + 12 + 2 = 17. This reads
            // m_Rules[0], so at least one rule is needed, and every rule is counted as having as
            // many details as the first.
            int i_Times = m_Rules.Length + m_Rules.Length * m_Rules[0].ruleDetails.Length + m_byIPs.Length;
            SetProgressBarMaximumUpdate(i_Times);
            bool bcheck = true;
            int i_CurPos = 0;
            int i, j;

            for (i = 0; i < m_Rules.Length; i++)
            {
                // The out arguments write straight into the rule's fields, replacing its arrays
                // with ones sized from the device reply.
                if (GetLogicRule(Convert.ToByte(i), out m_Rules[i].iTimeUnit, out m_Rules[i].byInputType, out m_Rules[i].byInputIdxCh, out m_Rules[i].byLogicType, out m_Rules[i].byConditionType, out m_Rules[i].iConditionParameter, out m_Rules[i].byOutputType, out m_Rules[i].iOutputMbAddr, out m_Rules[i].byReverseDigitalVal) == false)
                {
                    bcheck = false;
                    break;
                }
                UpdateProgressBar(++i_CurPos);
                UpdateLabPercent(i_CurPos);
            }

            if (bcheck)
            {
                for (i = 0; i < m_Rules.Length; i++)
                {
                    for (j = 0; j < m_Rules[i].ruleDetails.Length; j++)
                    {
                        if (GetLogicRuleDetails(Convert.ToByte(i), Convert.ToByte(j), out m_Rules[i].ruleDetails[j].iScalings, out m_Rules[i].ruleDetails[j].byOperationType, out m_Rules[i].ruleDetails[j].byPostOperationType, out m_Rules[i].ruleDetails[j].iOperationParameters, out m_Rules[i].ruleDetails[j].byIdxIP, out m_Rules[i].ruleDetails[j].iOutputVal, out m_Rules[i].ruleDetails[j].iScalingResult, out m_Rules[i].ruleDetails[j].byTargetID, out m_Rules[i].ruleDetails[j].byTargetRange) == false)
                        {
                            bcheck = false;
                            break;
                        }
                        UpdateProgressBar(++i_CurPos);
                        UpdateLabPercent(i_CurPos);
                    }
                    if (!bcheck)
                        break;
                }
            }

            if (bcheck)
            {
                for (i = 0; i < m_byIPs.Length; i++)
                {
                    if (GetLogicIP(Convert.ToByte(i), out m_byIPs[i]) == false)
                    {
                        bcheck = false;
                        break;
                    }
                    UpdateProgressBar(++i_CurPos);
                    UpdateLabPercent(i_CurPos);
                }
            }

            m_Succeed = bcheck;
            // EndThread is set last so the timer never sees completion before m_Succeed holds the
            // final result.
            EndThread = true;
        }

        /// <summary>
        /// Runs on the worker thread and writes the project to the device. It sends the start
        /// command, then each rule header, then each detail, then each IP slot, then status 0x55.
        /// The step total has two more than upload, for the start and status frames.
        /// </summary>
        private void ProjectDownload()
        {
            int i_Times = m_Rules.Length + m_Rules.Length * m_Rules[0].ruleDetails.Length + m_byIPs.Length + 2;
            SetProgressBarMaximumUpdate(i_Times);

            bool bcheck = true;
            int i_CurPos = 0;
            int i, j;

            if (StartDownloadLogicRules() == false)
            {
                bcheck = false;
            }
            // The start step is counted even when it fails, so the bar moves one step before the
            // failure is reported.
            UpdateProgressBar(++i_CurPos);
            UpdateLabPercent(i_CurPos);

            if (bcheck)
            {
                for (i = 0; i < m_Rules.Length; i++)
                {
                    if (SetLogicRule(Convert.ToByte(i), m_Rules[i].iTimeUnit, m_Rules[i].byInputType, m_Rules[i].byInputIdxCh, m_Rules[i].byLogicType, m_Rules[i].byConditionType, m_Rules[i].iConditionParameter, m_Rules[i].byOutputType, m_Rules[i].iOutputMbAddr, m_Rules[i].byReverseDigitalVal) == false)
                    {
                        bcheck = false;
                        break;
                    }
                    UpdateProgressBar(++i_CurPos);
                    UpdateLabPercent(i_CurPos);
                }
            }

            // After any failure, the first detail call clears bcheck again through its own failure
            // or breaks out, and the IP and status phases are skipped.
            for (i = 0; i < m_Rules.Length; i++)
            {
                for (j = 0; j < m_Rules[i].ruleDetails.Length; j++)
                {
                    if (SetLogicRuleDetails(Convert.ToByte(i), Convert.ToByte(j), m_Rules[i].ruleDetails[j].iScalings, m_Rules[i].ruleDetails[j].byOperationType, m_Rules[i].ruleDetails[j].byPostOperationType, m_Rules[i].ruleDetails[j].iOperationParameters, m_Rules[i].ruleDetails[j].byIdxIP, m_Rules[i].ruleDetails[j].iOutputVal, m_Rules[i].ruleDetails[j].iScalingResult, m_Rules[i].ruleDetails[j].byTargetID, m_Rules[i].ruleDetails[j].byTargetRange) == false)
                    {
                        bcheck = false;
                        break;
                    }
                    UpdateProgressBar(++i_CurPos);
                    UpdateLabPercent(i_CurPos);
                }
                if (!bcheck)
                    break;
            }

            if (bcheck)
            {
                for (i = 0; i < m_byIPs.Length; i++)
                {
                    if (SetLogicIP(Convert.ToByte(i), m_byIPs[i]) == false)
                    {
                        bcheck = false;
                        break;
                    }
                    UpdateProgressBar(++i_CurPos);
                    UpdateLabPercent(i_CurPos);
                }
            }

            if (bcheck)
            {
                // The status write is the last step and only runs when everything before it
                // succeeded.
                if (SetLogicStatus(0x55) == false)
                {
                    bcheck = false;
                }
                UpdateProgressBar(++i_CurPos);
                UpdateLabPercent(i_CurPos);
            }
            m_Succeed = bcheck;
            EndThread = true;
        }

        /// <summary>
        /// Runs on the UI thread. It disables the timer while checking and re-enables it until the
        /// worker signals completion. On success it closes with DialogResult.OK and shows no
        /// message. On failure it shows an error box first and then closes with DialogResult.No.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (EndThread)
            {
                string szOut;
                if (m_Succeed)
                {
                    if (m_bIsUpload)
                    {
                        szOut = "Upload successfully!\n";
                    }
                    else
                    {
                        szOut = "Download successfully!\n";
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    if (m_bIsUpload)
                    {
                        szOut = "Upload failed!\nPlease check network traffic and upload the project again.";
                    }
                    else
                    {
                        szOut = "Download failed!\n";
                    }
                    MessageBox.Show(szOut, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    DialogResult = System.Windows.Forms.DialogResult.No;
                }
                Close();
            }
            else
                timer1.Enabled = true;
        }

        /// <summary>
        /// Invoke blocks the worker until the UI thread has reset the bar, so the maximum is in
        /// place before the first progress value arrives.
        /// </summary>
        void SetProgressBarMaximum_ThreadUpdate(int iMax)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.Invoke(new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate), new object[] { iMax });
            }
            else
            {
                this.labelPercent.Text = "0%";
                // Value is reset to 0 before Maximum changes, so an old value can never exceed a
                // smaller new maximum.
                this.progressBar1.Value = 0;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = iMax;
            }
        }

        void progressBarUpdate(int iVal)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.Invoke(new progressBarCallback(progressBarUpdate), new object[] { iVal });
            }
            else
            {
                // Values above the maximum are clamped, because ProgressBar throws when Value is
                // set outside Minimum to Maximum.
                if (iVal > this.progressBar1.Maximum)
                    this.progressBar1.Value = this.progressBar1.Maximum;
                else
                    this.progressBar1.Value = iVal;
            }
        }

        void labPercentUpdate(int iVal)
        {
            if (this.labelPercent.InvokeRequired)
            {
                this.labelPercent.Invoke(new labPercentCallback(labPercentUpdate), new object[] { iVal });
            }
            else
            {
                // The percentage is the step over the bar maximum; for example step 5 of 17 shows
                // "29.41 %". Update forces an immediate repaint of the label.
                float fVal = ((float)iVal * 100) / ((float)this.progressBar1.Maximum);
                this.labelPercent.Text = fVal.ToString("#0.00") + " %";
                this.labelPercent.Update();
            }
        }

    }
}
