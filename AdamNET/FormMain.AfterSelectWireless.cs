/*
 * Handlers that run when a node in treeView1 is selected: each one works out its target from the
 * node's title text and from the Tag values of the node and its ancestors, opens a link to the
 * hardware, builds the matching detail form and passes it to SetActiveForm. Wireless handlers read
 * a hexadecimal id from a title such as "Name(1Ah)", open a COM port through a new AdamCom stored
 * in m_adamCom, and configure that port from the comSet entry at the port's index. Local APAX and
 * ADAM-5550 handlers replace adamCtl with a new AdamControl and add child nodes for occupied
 * slots, and later handlers read those nodes' Tags back. The TCP handler uses m_adamModbusSocket
 * for one connection and then sets it to null. Slow steps run beside a ThreadFormWait on a worker
 * thread, which is told to close with SetStopFlag.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Linq;

using Advantech.Adam;
using Advantech.ApaxForm;
using Advantech.AdamForm;
using Advantech.Adam5550;
using Advantech.WsnForm;

using Advantech.IOUserCtl;

namespace AdamNET
{
	public partial class FormMain : System.Windows.Forms.Form
	{
        //
        // --- Group Module : Coordinator , Router, End Device --- Start
        //
        /// <summary>
        /// AdamCoordinator(2000) - Source Of WSN Coordinator
        /// </summary>
        private void AfterSelect_WirelessCoordinator(TreeNode selectedNode)
        {
            string[] _sParsingTitle1 = null;
            string[] _sParsingTitle2 = null;
            int _iCoordinatorSlaveId_ = 0;


            // Title parsing, traced for a title "Name(*1Ah)": splitting on '(' gives "*1Ah)",
            // splitting that on ')' gives "*1Ah", and splitting on 'h' gives "*1A". The title must
            // contain '(' followed by at least two hex digits, or the indexing and Substring calls
            // below throw.
            _sParsingTitle1 = selectedNode.Text.Split('(');
            _sParsingTitle2 = _sParsingTitle1[1].Split(')');
            _sParsingTitle1 = _sParsingTitle2[0].Split('h');
            // A leading '*' sets initial mode and the hex digits follow the star. For "*1A" the id
            // is Convert.ToInt32("1A", 16) = 26. For "1A" the id is the same 26 and the flag is
            // cleared. Only two characters are read, so "1A5" also gives 26. The flag is a field,
            // so it stays set after this method returns.
            if (string.Compare(_sParsingTitle1[0].Substring(0, 1), "*") == 0)
            {
                _iCoordinatorSlaveId_ = Convert.ToInt32(_sParsingTitle1[0].Substring(1, 2), 16);
                m_bWsnUnderInitialMode = true;                
            }
            else
            {
                _iCoordinatorSlaveId_ = Convert.ToInt32(_sParsingTitle1[0].Substring(0, 2), 16);
                m_bWsnUnderInitialMode = false;
            }

            // The parent node's Tag holds the COM port number used to build the new AdamCom, which
            // replaces whatever m_adamCom held before.
            m_adamCom = new AdamCom(Convert.ToInt32(selectedNode.Parent.Tag));
            if (m_adamCom.OpenComPort())
            {
                // comSet is indexed by the port number the AdamCom reports, so it needs an entry
                // for that port. Its Timeout, line settings and ScanInterval drive every later
                // call in this method.
                int _iPortNum_ = m_adamCom.GetPortNum();

                m_adamCom.SetComPortTimeout(100, comSet[_iPortNum_].Timeout, 0, comSet[_iPortNum_].Timeout, 0);
                m_adamCom.SetComPortState(comSet[_iPortNum_].Baudrate,
                                         comSet[_iPortNum_].Databits,
                                         comSet[_iPortNum_].Parity,
                                         comSet[_iPortNum_].Stopbits,
                                         Advantech.Common.FlowControl.None);

                {
                    #region clear coordinator list 
                    // Emptied first so nothing from an earlier coordinator remains when the list
                    // is passed by ref to RefreshEndDeviceNode below.
                    CoorList.Clear();
                    #endregion

                    #region show waiting form
                    // The wait window runs InvockFormWait on its own thread and stays up while the
                    // UI thread blocks on serial traffic. Each branch of the if/else below raises
                    // SetStopFlag(true) to close it.
                    ThreadFormWait _tFrm_ = new ThreadFormWait("Waiting", "Waiting refresh Coordinator information", 0, true);
                    System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(_tFrm_.InvockFormWait));
                    _thrFrmWait.Start();
                    #endregion

                    // The form receives the status strip, the tree and the port by reference. It
                    // also gets the port node's Tag, the parsed slave id and the initial-mode
                    // flag. The Tag is read through treeView1.SelectedNode, so selectedNode is
                    // expected to be the tree's current selection, and the Tag must hold a boxed
                    // int for the cast.
                    frmAdamCoordinator = new FormAdamCoordinator(
                        ref statusStripMain,
                        comSet[_iPortNum_].ScanInterval,
                        ref treeView1, (int)treeView1.SelectedNode.Parent.Tag,
                        _iCoordinatorSlaveId_, m_bWsnUnderInitialMode, ref m_adamCom
                        );

                    // These fields record, past this call, that a coordinator was loaded and its
                    // slave id (26 in the example above).
                    m_bLeftMouseClickOnCoordinator = true;
                    m_iCoordinatorSlaveId_Auto = _iCoordinatorSlaveId_;

                    // configuration status
                    Adam2000Config cfg = new Adam2000Config();
                    // GetCoordinator fills cfg over the serial link. If it fails, the form built
                    // above is never activated and only an error box appears.
                    if (m_adamCom.Adam2000(_iCoordinatorSlaveId_).GetCoordinator(ref cfg))
                    {
                        if((cfg.w430DevType & 0x8000)               // under firmware updating mode
                            == 0x8000)
                        {
                            // With bit 0x8000 set, folder insertion, node refresh and the conflict
                            // check are all skipped. The form is activated with only
                            // MSP430UnderBootloderMode set to true.
                            frmAdamCoordinator.MSP430UnderBootloderMode = true;

                            // close form wait
                            _tFrm_.SetStopFlag(true);

                            // The 50 ms pause after raising the stop flag lets the wait thread act
                            // on it before SetActiveForm runs.
                            System.Threading.Thread.Sleep(50);
                            
                            // re-load coordinator form
                            SetActiveForm(frmAdamCoordinator);

                        }
                        else
                        {
                            frmAdamCoordinator.MSP430UnderBootloderMode = false;

                            // Normal mode. The folder and node are inserted first. End devices are
                            // then refreshed, then routers, and each refresh runs only if the step
                            // before it succeeded. CheckSlaveIdConflict and activation happen only
                            // after both refreshes succeed.
                            frmAdamCoordinator.InsertAdam2kFolderAndNode();

                            // CoordinatorId is passed as lowercase hex with no padding, so 26
                            // becomes "1a".
                            if (frmAdamCoordinator.RefreshEndDeviceNode(Convert.ToString(frmAdamCoordinator.CoordinatorId, 16), ref CoorList))
                            {
                                if (frmAdamCoordinator.RefreshRouterNode(Convert.ToString(frmAdamCoordinator.CoordinatorId, 16)))
                                {
                                    frmAdamCoordinator.CheckSlaveIdConflict();

                                    // close form wait
                                    _tFrm_.SetStopFlag(true);

                                    // Same 50 ms pause as on the bootloader path, between stopping
                                    // the wait form and activating the coordinator form.
                                    System.Threading.Thread.Sleep(50);

                                    // re-load coordinator form
                                    SetActiveForm(frmAdamCoordinator);
                                }
                                else
                                {
                                    // close form wait
                                    _tFrm_.SetStopFlag(true);

                                    // After a failed router refresh the wait form is stopped but
                                    // the coordinator form is not activated. The end device nodes
                                    // refreshed just before stay as they are.
                                    MessageBox.Show("Refresh Router information error, please retry load Coordinator again.\nIf mode change, please re-search coordinator.",
                                        "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else
                            {
                                // close form wait
                                _tFrm_.SetStopFlag(true);

                                // A failed end device refresh is handled the same way, and the
                                // router refresh is never attempted.
                                MessageBox.Show("Refresh End Device information error, please retry load Coordinator again.\nIf mode change, please re-search coordinator.",
                                    "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        // close form wait
                        _tFrm_.SetStopFlag(true);

                        // frmAdamCoordinator has already been constructed at this point but is
                        // left inactive.
                        MessageBox.Show("Failed to read data from Coordinator.\nPlease try later.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // No wait form was started on this path, so there is nothing to stop.
                MessageBox.Show("Failed to open COM port!\nPlease make sure Coordinator is connected to PC.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// AdamGroupModule(2000) - Source Of WSN End Device Folder
        /// </summary>
        private void AfterSelect_WirelessEndDeviceFolder(TreeNode selectedNode)
        {
            string[] _sParsingTitle1 = null;
            string[] _sParsingTitle2 = null;

            // The coordinator id comes from the parent node's title. For "Name(*1Ah)" the '*'
            // branch splits on '*' to get "1Ah)" and then on 'h' to get "1A". Without the star,
            // "1Ah)" splits on 'h' to the same "1A". Unlike the coordinator handler, all
            // characters before the 'h' are kept, and the id stays a string.
            _sParsingTitle1 = selectedNode.Parent.Text.Split('(');
            if (string.Compare(_sParsingTitle1[1].Substring(0, 1), "*") == 0)
            {
                _sParsingTitle1 = selectedNode.Parent.Text.Split('*');
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
            }
            else
            {
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');             
            }

            // Declared before the port is opened, so the check at the end can tell whether a wait
            // form was ever started.
            ThreadFormWait                      _objFrmWait = null;

            // The port node sits two levels above the folder, with the coordinator in between. Its
            // Tag gives the COM port number.
            m_adamCom = new AdamCom(Convert.ToInt32(treeView1.SelectedNode.Parent.Parent.Tag));

            if (m_adamCom.OpenComPort())
            {
                int     _iPortNum_ = m_adamCom.GetPortNum();

                m_adamCom.SetComPortTimeout(100, comSet[_iPortNum_].Timeout, 0, comSet[_iPortNum_].Timeout, 0);
                m_adamCom.SetComPortState(comSet[_iPortNum_].Baudrate,
                                         comSet[_iPortNum_].Databits,
                                         comSet[_iPortNum_].Parity,
                                         comSet[_iPortNum_].Stopbits,
                                         Advantech.Common.FlowControl.None);

                #region show form wait
                _objFrmWait = new ThreadFormWait("Waiting", "Waiting refresh End Device information", 0, true);
                System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(_objFrmWait.InvockFormWait));
                _thrFrmWait.Start();
                #endregion

                #region GroupModule : End Device
                // The literal "End Device" selects which group the form lists, and the hex id
                // string selects the coordinator. The router folder handler builds the same form
                // with "Router".
                frmGroupModule          = new FormGroupModule(ref this.statusStripMain,
                                                             comSet[_iPortNum_].ScanInterval,
                                                             ref treeView1, "End Device", _sParsingTitle2[0],
                                                             ref m_adamCom);
                SetActiveForm(frmGroupModule);
                #endregion
            }
            else
            {
                MessageBox.Show("Failed to open COM port!\nPlease make sure Coordinator is connected to PC.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The wait form is stopped only after SetActiveForm returns, so it stays visible while
            // the group form loads. On the port-failure path _objFrmWait is still null.
            if (_objFrmWait != null)
            {
                _objFrmWait.SetStopFlag(true);
            }
        }

        /// <summary>
        /// AdamGroupModule(2000) - Source Of WSN End Device
        /// </summary>
        private void AfterSelect_WirelessEndDeviceModule(TreeNode selectedNode)
        {
            string[]    _sParsingTitle1 = null;
            string[]    _sParsingTitle2 = null;
            bool        _bIsEndDevice = false;


            // The module's own title is parsed as in the folder handler, and the '*' marker is
            // kept in _bIsEndDevice. For "Name(*1Ah)" the id is "1A" and the flag is true.
            _sParsingTitle1 = selectedNode.Text.Split('(');
            if (string.Compare(_sParsingTitle1[1].Substring(0, 1), "*") == 0)
            {
                _sParsingTitle1 = selectedNode.Text.Split('*');
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
                _bIsEndDevice = true;
            }
            else
            {
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
                _bIsEndDevice = false;
            }

            // The port node is three levels up: folder, then coordinator, then port. The
            // coordinator node's Tag, two levels up, is given to the form through a direct (int)
            // cast, so it must hold a boxed int.
            m_adamCom = new AdamCom(Convert.ToInt32(treeView1.SelectedNode.Parent.Parent.Parent.Tag));
            if (m_adamCom.OpenComPort())
            {
                int _iPortNum_ = m_adamCom.GetPortNum();

                m_adamCom.SetComPortTimeout(100, comSet[_iPortNum_].Timeout, 0, comSet[_iPortNum_].Timeout, 0);
                m_adamCom.SetComPortState(comSet[_iPortNum_].Baudrate,
                                         comSet[_iPortNum_].Databits,
                                         comSet[_iPortNum_].Parity,
                                         comSet[_iPortNum_].Stopbits,
                                         Advantech.Common.FlowControl.None);

                #region show form wait
                ThreadFormWait _tFrm_ = new ThreadFormWait("Waiting", "Waiting refresh End Device information", 0, true);
                System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(_tFrm_.InvockFormWait));
                _thrFrmWait.Start();
                #endregion

                frmAdamEndDevice = new FormAdamEndDevice(ref this.statusStripMain,
                                                         comSet[_iPortNum_].ScanInterval,
                                                         ref treeView1, (int)treeView1.SelectedNode.Parent.Parent.Tag, _sParsingTitle2[0],
                                                         ref m_adamCom, _bIsEndDevice);
                // InitialBeforeFormShow reads the device before anything is displayed, and only on
                // success is the form activated.
                if (frmAdamEndDevice.InitialBeforeFormShow())
                {
                    SetActiveForm(frmAdamEndDevice);

                    _tFrm_.SetStopFlag(true);
                }
                else
                {
                    _tFrm_.SetStopFlag(true);

                    // On failure the method polls every 50 ms until the wait thread has ended, so
                    // the wait window is gone before the error box opens.
                    while (_thrFrmWait.IsAlive)
                    {
                        System.Threading.Thread.Sleep(50);
                    }

                    MessageBox.Show("Failed to read information from End Device.\nPlease make sure Coordinator is connected to PC and try again later.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                _tFrm_.SetStopFlag(true);
            }
            else
            {
                MessageBox.Show("Failed to open COM port!\nPlease make sure Coordinator is connected to PC.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }            
        }

        /// <summary>
        /// AdamGroupModule(2000) - Source Of WSN Router Folder
        /// </summary>
        private void AfterSelect_WirelessRouterFolder(TreeNode selectedNode)
        {            
            string[]                            _sParsingTitle1 = null;
            string[]                            _sParsingTitle2 = null;

            // Same coordinator-id parsing as the end device folder handler, read from the parent
            // node's title.
            _sParsingTitle1 = selectedNode.Parent.Text.Split('(');
            if (string.Compare(_sParsingTitle1[1].Substring(0, 1), "*") == 0)
            {
                _sParsingTitle1 = selectedNode.Parent.Text.Split('*');
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
            }
            else
            {
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
            }

            ThreadFormWait                      _objFrmWait = null;

            m_adamCom = new AdamCom(Convert.ToInt32(treeView1.SelectedNode.Parent.Parent.Tag));
            if (m_adamCom.OpenComPort())
            {
                #region show form wait
                // Unlike the other wireless handlers, the wait form starts right after the port
                // opens, before the timeouts and line settings are applied.
                _objFrmWait = new ThreadFormWait("Waiting", "Waiting refresh Router information", 0, true);
                System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(_objFrmWait.InvockFormWait));
                _thrFrmWait.Start();
                #endregion

                int _iPortNum_ = m_adamCom.GetPortNum();

                // The first timeout argument here is the configured Timeout, where the sibling
                // handlers pass 100.
                m_adamCom.SetComPortTimeout(comSet[_iPortNum_].Timeout, comSet[_iPortNum_].Timeout, 
                                            0, comSet[_iPortNum_].Timeout, 0);
                m_adamCom.SetComPortState(comSet[_iPortNum_].Baudrate,
                                         comSet[_iPortNum_].Databits,
                                         comSet[_iPortNum_].Parity,
                                         comSet[_iPortNum_].Stopbits,
                                         Advantech.Common.FlowControl.None);
                {

                    #region GroupModule :Router
                    // The same group form as for end devices, with "Router" as the group name and
                    // the parsed hex id of the parent coordinator.
                    frmGroupModule          = new FormGroupModule(ref this.statusStripMain,
                                                                  comSet[_iPortNum_].ScanInterval,
                                                                  ref treeView1, "Router", _sParsingTitle2[0],
                                                                  ref m_adamCom);
                    SetActiveForm(frmGroupModule);
                    #endregion
                }
            }
            else
            {
                MessageBox.Show("Failed to open COM port!\nPlease make sure Coordinator is connected to PC.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // As in the end device folder handler, the wait form closes only after the router
            // group form is active. _objFrmWait stays null if the port failed to open.
            if (_objFrmWait != null)
            {
                _objFrmWait.SetStopFlag(true);
            }
        }

        /// <summary>
        /// FormAdamEndDevice(2000) - Source Of WSN Router
        /// </summary>
        private void AfterSelect_WirelessRouterModule(TreeNode selectedNode)
        {
            string[]    _sParsingTitle1 = null;
            string[]    _sParsingTitle2 = null;
            bool        _bIsEndDevice = false;


            // Same parsing as the end device module. For "Name(3Fh)" the id is "3F" and
            // _bIsEndDevice stays false, while a '*' right after '(' sets it to true.
            _sParsingTitle1 = selectedNode.Text.Split('(');
            if (string.Compare(_sParsingTitle1[1].Substring(0, 1), "*") == 0)
            {
                _sParsingTitle1 = selectedNode.Text.Split('*');
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
                _bIsEndDevice = true;
            }
            else
            {
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
                _bIsEndDevice = false;
            }

            // The port node's Tag, three levels up, opens the COM port. The coordinator node's
            // Tag, two levels up, goes to the form.
            m_adamCom = new AdamCom(Convert.ToInt32(treeView1.SelectedNode.Parent.Parent.Parent.Tag));
            if (m_adamCom.OpenComPort())
            {
                int         _iPortNum_ = m_adamCom.GetPortNum();

                m_adamCom.SetComPortTimeout(100, comSet[_iPortNum_].Timeout, 0, comSet[_iPortNum_].Timeout, 0);
                m_adamCom.SetComPortState(comSet[_iPortNum_].Baudrate,
                                         comSet[_iPortNum_].Databits,
                                         comSet[_iPortNum_].Parity,
                                         comSet[_iPortNum_].Stopbits,
                                         Advantech.Common.FlowControl.None);

                #region show form wait
                ThreadFormWait _tFrm_ = new ThreadFormWait("Waiting", "Waiting refresh Router information", 0, true);
                System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(_tFrm_.InvockFormWait));
                _thrFrmWait.Start();
                #endregion
                
                // Routers are shown with FormAdamEndDevice too, built with the same arguments as
                // in the end device module handler. Only the wait and error texts differ.
                frmAdamEndDevice = new FormAdamEndDevice(ref this.statusStripMain,
                                                        comSet[_iPortNum_].ScanInterval,
                                                        ref treeView1, (int)treeView1.SelectedNode.Parent.Parent.Tag, _sParsingTitle2[0],
                                                        ref m_adamCom, _bIsEndDevice);

                if (frmAdamEndDevice.InitialBeforeFormShow())
                {
                    SetActiveForm(frmAdamEndDevice);
                    _tFrm_.SetStopFlag(true);
                }
                else
                {
                    _tFrm_.SetStopFlag(true);

                    // As in the end device module handler, wait until the wait thread has finished
                    // before showing the error.
                    while (_thrFrmWait.IsAlive)
                    {
                        System.Threading.Thread.Sleep(50);
                    }

                    MessageBox.Show("Failed to read information from Router.\nPlease make sure Coordinator is connected to PC and try again later.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }                
            }
            else
            {
                MessageBox.Show("Failed to open COM port!\nPlease make sure Coordinator is connected to PC.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// FormAdamEndDevice(2000) - Source Of WSN Topology
        /// </summary>
        private void AfterSelect_WirelessTopology(TreeNode selectedNode)
        {
            string[]    _sParsingTitle1;
            string[]    _sParsingTitle2;
            bool        _bIsEndDevice = false;

            // The coordinator id comes from the parent node's title with the usual parsing, and
            // the '*' flag is passed to FormAdamTopology.
            _sParsingTitle1 = selectedNode.Parent.Text.Split('(');
            if (string.Compare(_sParsingTitle1[1].Substring(0, 1), "*") == 0)
            {
                _sParsingTitle1 = selectedNode.Parent.Text.Split('*');
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
                _bIsEndDevice = true;
            }
            else
            {
                _sParsingTitle2 = _sParsingTitle1[1].Split('h');
            }            


            // The port node is two levels up. The coordinator node's own Tag is passed to the form
            // with an (int) cast.
            m_adamCom = new AdamCom(Convert.ToInt32(treeView1.SelectedNode.Parent.Parent.Tag));
            if (m_adamCom.OpenComPort())
            {
                int         _iPortNum_ = m_adamCom.GetPortNum();

                m_adamCom.SetComPortTimeout(100, comSet[_iPortNum_].Timeout, 0, comSet[_iPortNum_].Timeout, 0);
                m_adamCom.SetComPortState(comSet[_iPortNum_].Baudrate,
                                         comSet[_iPortNum_].Databits,
                                         comSet[_iPortNum_].Parity,
                                         comSet[_iPortNum_].Stopbits,
                                         Advantech.Common.FlowControl.None);

                frmAdamTopology = new FormAdamTopology(ref statusStripMain, (int)treeView1.SelectedNode.Parent.Tag, _sParsingTitle2[0],
                                                        ref m_adamCom, _bIsEndDevice);

                // The topology form is activated before any nodes are added, and the wait form
                // opens after that. The form is therefore on screen while the three Add calls
                // below fill it.
                SetActiveForm(frmAdamTopology);

                #region show form waits
                ThreadFormWait _tFrm_ = new ThreadFormWait("Waiting", "Waiting refresh information of all modules.", 0, true);
                System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(_tFrm_.InvockFormWait));
                _thrFrmWait.Start();
                #endregion


                // Order matters: coordinator first, then routers, then end devices. Each later
                // step runs only if the one before it returned true.
                frmAdamTopology.AddCoordinatorNode(_sParsingTitle2[0]);

                if (frmAdamTopology.AddRouterNode())
                {
                    // configure global variable about node status
                    if (frmAdamTopology.AddEndDeviceNode(_sParsingTitle2[0]))
                    {                            
                        // LineRelationUpdate runs with the coordinator id before RedrawAllLines.
                        // Both run only once all three kinds of node have been added.
                        frmAdamTopology.LineRelationUpdate(_sParsingTitle2[0]);
                        frmAdamTopology.RedrawAllLines();

                        _tFrm_.SetStopFlag(true);
                    }
                    else
                    {
                        _tFrm_.SetStopFlag(true);

                        // On a failed end device read, the coordinator and router nodes already
                        // added stay in the form. Only the wait form is closed and a message is
                        // shown.
                        MessageBox.Show("Read End Device data error, please retry load topology again.",
                            "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    _tFrm_.SetStopFlag(true);
                    // A failed router read also skips the end device step and all line drawing.
                    MessageBox.Show("Read Router data error, please retry load topology again.",
                        "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("Failed to open COM port!\nPlease make sure Coordinator is connected to PC.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        //
        // --- Group Module : Coordinator , Router, End Device --- End
        //



		//
		// ---   Local Apax  ---  Start
		//
        private void AfterSelect_LocalApaxDevice(TreeNode e)
		{
            int                         i;
            string[]                    slotInfo;
            uint                        reqVer = 0x147;                                                                 // For support SYS_GetVersion() version V1.47
            string                      patchVer = "V1.47";
            string                      patchURL = "http://downloads.vendor.example/apax-driver";
            // Filled by SYS_GetVersion. It is compared numerically with reqVer and also shown as
            // text.
            uint                        _uiRetPatchVer = 0;
            string                      _sAPAXIOLIB_Ver = "";
			string                      tempStr = "";

            // A new AdamControl for the local APAX-5000 replaces the adamCtl field, which the slot
            // handler and the forms built below also use.
            adamCtl = new AdamControl(AdamType.Apax5000);

            try
            {
                // get current version
                if (adamCtl.Configuration().SYS_GetVersion(out _uiRetPatchVer))
                {
                    // The number is formatted with "X00000000", and a dot is inserted before the
                    // last two characters, so text ending in "147" reads as "1.47". Text shorter
                    // than three characters is shown unchanged.
                    tempStr = _uiRetPatchVer.ToString( "X00000000" );

                    if(tempStr.Length >= 3 )
                    {
                        _sAPAXIOLIB_Ver = tempStr.Insert((tempStr.Length - 2), ".");
                    }
                    else
                    {
                        _sAPAXIOLIB_Ver = tempStr;
                    }

                    // Items[2] of the status strip shows the library version. A
                    // SYS_SetDspChannelFlag failure below overwrites the same item.
                    statusStripMain.Items[2].Text = " APAX-IOLIB Version:" + _sAPAXIOLIB_Ver + ".";

                    // Any value below reqVer (0x147) brings up the recommendation, but loading
                    // continues afterwards.
                    if (_uiRetPatchVer < reqVer)
                    {
                        MessageBox.Show("We strongly recommend you to update APAX IO Library to " + patchVer + " (or greater than this version), current version is V" + _sAPAXIOLIB_Ver +
                                        ".\nYou can download latest version APAX-Driver from\n" + patchURL,
                                        "", MessageBoxButtons.OK );
                    }
                }
                else
                {
                    MessageBox.Show("Please make sure latest APAX-Driver has been installed.",
                                    "", MessageBoxButtons.OK );
                    // Without a readable version the device is never opened.
                    return;
                }

				// open device
                if (adamCtl.OpenDevice())
                {
                    // Unlike the wireless handlers, this ThreadFormWait is created with 4000 and
                    // false, and no reference to it is kept, so this method never calls
                    // SetStopFlag on it.
                    System.Threading.Thread _thrFrmWait = new System.Threading.Thread(new System.Threading.ThreadStart(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", 4000, false).InvockFormWait));
                    _thrFrmWait.Start();

                    if (!adamCtl.Configuration().SYS_SetDspChannelFlag(false))             // Slot8~15 more channel, slot17~24
                    {
                        // This failure is only reported on the status strip, and slot listing goes
                        // on.
                        statusStripMain.Items[2].Text = "SYS_SetDspChannelFlag(false) Failed! ";
                    }

                    treeView1.BeginUpdate();
                    // Old slot nodes are removed before the new list is read, so a failed
                    // GetSlotInfo leaves the device node with no children.
                    e.Nodes.Clear();
                    e.ExpandAll();
                    treeView1.EndUpdate();

                    if (adamCtl.Configuration().GetSlotInfo(out slotInfo))
                    {
                        treeView1.BeginUpdate();
                        // Each non-empty entry becomes a child titled with that entry plus its
                        // index, so index 3 gives a title ending in "(S3)". Its Tag is the index
                        // as a byte, which AfterSelect_LocalApaxSlot reads back as the slot
                        // number. Skipped entries leave gaps in the indices.
                        for (i = 0; i < slotInfo.Length; i++)
                        {
                            if (slotInfo[i].Length > 0)
                            {
                                // Check which slot is not empty
                                TreeNode tn = new TreeNode(slotInfo[i] + "(S" + i.ToString() + ")");
                                tn.Tag = (byte)i;
                                tn.ImageIndex = 35;
                                tn.SelectedImageIndex = 36;
                                e.Nodes.Add(tn);
                            }
                        }
                        e.ExpandAll();
                        treeView1.EndUpdate();

						// FormApax5000 receives the scan time array, the control and
						// m_dsInfoLocalSys by reference, the same objects the slot form receives.
						frmApax5000 = new FormApax5000( ref statusStripMain, ref m_ScanTime_LocalSys, ref adamCtl, ref m_dsInfoLocalSys );
						SetActiveForm( frmApax5000 );
                    }
                    else
                    {
                        MessageBox.Show("Get slot information failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }    
                }
            }
            catch
            {
                // Any exception from version reading, opening or slot listing lands here with one
                // generic message.
                MessageBox.Show("Open local driver failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        /// <summary>
        /// Local Apax slot button click
        /// </summary>
        private void AfterSelect_LocalApaxSlot(TreeNode e)
        {
            // The Tag is the byte stored by AfterSelect_LocalApaxDevice, and Convert.ToInt32 turns
            // it back into an int.
            int         slotNo = Convert.ToInt32(e.Tag);        // slot no on e.Tag
            // Each slot selection opens a fresh AdamControl and stores it in the shared adamCtl
            // field.
            adamCtl = new AdamControl(AdamType.Apax5000);

            try
            {
                // The slot form uses only m_ScanTime_LocalSys[0], and it is activated only if
                // RefreshConfiguration(true) succeeds.
                if (adamCtl.OpenDevice())
                {
                    // constructor
                    frmApaxIOModule = new FormApaxIOModule(ref statusStripMain, m_ScanTime_LocalSys[0], ref adamCtl, (byte)slotNo, ref m_dsInfoLocalSys);

                    // refresh configuration on it-self.              
                    if (frmApaxIOModule.RefreshConfiguration(true))
                    {
                        SetActiveForm(frmApaxIOModule);
                    }
                    else
                    {
                        MessageBox.Show("Get module information failed!\nPlease check the module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Clearing the field leaves no reference to a slot form whose
                        // configuration could not be read.
                        frmApaxIOModule = null;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Open local driver failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		// 
		// ---   Local Apax  ---  End
		//  




		// 
		// ---   Local Adam  ---  Start
		//  
        private void AfterSelect_LocalAdamDevice(TreeNode e)
        {
            int             i;            
            string[]        slotInfo;

            // Children are cleared before the driver is opened, so a failed open leaves the device
            // node empty.
            e.Nodes.Clear();

            // local Adam
            adamCtl = new AdamControl(AdamType.Adam5550);

            try
            {
                if (adamCtl.OpenDevice())
                {
                    if (adamCtl.Configuration().GetSlotInfo(out slotInfo))
                    {
                        treeView1.BeginUpdate();    // 讓Treeview先不要更新
                        // Same slot listing as the APAX handler, but the Tag is the plain int
                        // index rather than a byte. Only this node is expanded, not all its
                        // descendants.
                        for (i = 0; i < slotInfo.Length; i++)
                        {
							if (slotInfo[i].Length > 0)
							{
                                // Check which slot is not empty
                                TreeNode tn = new TreeNode(slotInfo[i] + "(S" + i.ToString() + ")");
                                tn.ImageIndex   = 23;
                                tn.SelectedImageIndex = 24;
                                tn.Tag = i;
                                e.Nodes.Add(tn);
							}
                        }
                        e.Expand();
                        treeView1.EndUpdate();   // 讓Treeview來打開更新開關

                        // The form receives the scan time array and adamCtl by reference. It is
                        // activated only after the slot nodes have been added.
                        frmAdam5550 = new FormAdam5550(ref this.statusStripMain, 
                                                       ref m_ScanTime_LocalSys,
                                                       ref this.adamCtl);
                        this.SetActiveForm(frmAdam5550);
                    }
                    else
                    {
                        MessageBox.Show("Get slot information failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                        
                    }                   
                }
                else
                {
                    // A false return from OpenDevice and an exception both show the same message.
                    MessageBox.Show("Open local driver failed!", "Error");
                }
            }
            catch
            {
                MessageBox.Show("Open local driver failed!", "Error");
            }
        }

        private void AfterSelect_LocalAdamSlot(TreeNode e)
        {
            // slotNo is the int index the device handler stored in the slot node's Tag. i is used
            // only as the 5081 channel count.
            int             i, 
                            slotNo = Convert.ToInt32(e.Tag);

            adamCtl = new AdamControl(AdamType.Adam5550);

            ////////////////////
            // profile form 
            ////////////////////

            try
            {
                if (adamCtl.OpenDevice())
                {
                    // clear previous node
                    e.Nodes.Clear();

                    // GetAdam5000Type maps the slot node's title, such as an entry followed by
                    // "(S2)", to a model type. That type picks the form below and is also passed
                    // into it.
                    Adam5000Type modelType = GetAdam5000Type(e.Text);
                    switch (modelType)
                    {
                        // 5017
                        case Adam5000Type.Adam5013:
                        // Models that share a case share one form class. The model type is passed
                        // along so a single class serves the whole group.
                        case Adam5000Type.Adam5017:
                        case Adam5000Type.Adam5018:
                            // form profile
                            frmAdam5013_17_18_A5550 = new Advantech.Adam5550.FormAdam5013_17_18_A5550(ref this.statusStripMain,
                                                                                                       ref this.adamCtl,
                                                                                                       slotNo,
                                                                                                       modelType,
                                                                                                       m_ScanTime_LocalSys[0]);
                            SetActiveForm(frmAdam5013_17_18_A5550);
                            break;
                        case Adam5000Type.Adam5017H:
                        case Adam5000Type.Adam5017UH:
                        case Adam5000Type.Adam5017P:
                        case Adam5000Type.Adam5018P:
                            // form profile
                            frmAdam5017H_17UH_18P_A5550 = new Advantech.Adam5550.FormAdam5017H_17UH_18P_A5550(ref this.statusStripMain,
                                                                                                              ref this.adamCtl,
                                                                                                              slotNo,
                                                                                                              modelType,
                                                                                                              m_ScanTime_LocalSys[0]);
                            SetActiveForm(frmAdam5017H_17UH_18P_A5550);
                            break;
                        // 5024
                        case Adam5000Type.Adam5024:
                            // form profile
                            frmAdam5024_A5550 = new FormAdam5024_A5550(ref this.statusStripMain,
                                                                       ref this.adamCtl,
                                                                       slotNo,
                                                                       modelType,
                                                                       m_ScanTime_LocalSys[0]);
                            SetActiveForm(frmAdam5024_A5550);
                            break;
                        // DIO
                        case Adam5000Type.Adam5050:
                        case Adam5000Type.Adam5051:
                        case Adam5000Type.Adam5052:
                        case Adam5000Type.Adam5055:
                        case Adam5000Type.Adam5056:
                        case Adam5000Type.Adam5060:
                        case Adam5000Type.Adam5068:
                        case Adam5000Type.Adam5069:
                            // form profile
                            frmAdam50XXDIO_A5550 = new FormAdam50XXDIO_A5550(ref this.statusStripMain,
                                                                             ref this.adamCtl,
                                                                             slotNo,
                                                                             modelType,
                                                                             m_ScanTime_LocalSys[0]);
                            SetActiveForm(frmAdam50XXDIO_A5550);
                            break;
                        // 5081
                        case Adam5000Type.Adam5081:
                            {
                                // Four DO child nodes are created with Tags of 100 plus the
                                // channel, from 100 to 103. AfterSelect_LocalAdamChannel acts only
                                // on Tags of 100 or more and subtracts 100, so DO-2 with Tag 102
                                // maps to channel 2.
                                i = 4;

                                treeView1.BeginUpdate();    // 讓Treeview先不要更新
                                for (int j = 0; j < i; j++)
                                {
                                    TreeNode tn = new TreeNode("DO-" + j.ToString());
                                    tn.ImageIndex = 25;
                                    tn.SelectedImageIndex = 26;
                                    tn.Tag = j + 100;
                                    e.Nodes.Add(tn);
                                }
                                treeView1.EndUpdate();

                                // profile form 5081
                                frmAdam5081_A5550 = new FormAdam5081_A5550(ref this.statusStripMain,
                                                                           ref this.adamCtl,
                                                                           slotNo,
                                                                           modelType,
                                                                           m_ScanTime_LocalSys[0]);
                                SetActiveForm(frmAdam5081_A5550);
                            }
                            break;
                        default:
                            // Models not listed get no form, and because children were cleared
                            // above, the slot node is left with none.
                            MessageBox.Show("Unknow Module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("Open local driver failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }    

            }
            catch
            {
                MessageBox.Show("Open local driver failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }     
        }

        private void AfterSelect_LocalAdamChannel(TreeNode e)
        {
            // The parent slot node's Tag is the slot number. This node's Tag is 100 plus the DO
            // channel.
            int             adamSlotNo = Convert.ToInt32(e.Parent.Tag),
                            doChannel;
            doChannel = Convert.ToInt32(e.Tag);

            adamCtl = new AdamControl(AdamType.Adam5550);


            //////////////////////
            // profile form DIO
            //////////////////////    

            try
            {
                if (adamCtl.OpenDevice())
                {
                    // The model comes from the parent slot's title. Only Adam5081 has a case, so
                    // for any other model nothing opens.
                    Adam5000Type adamModelType = GetAdam5000Type(e.Parent.Text);
                    switch (adamModelType)
                    {
                         // dio
                        case Adam5000Type.Adam5081:
                            // profile form 5081
                            {
                                // Tags below 100 are ignored. For Tag 103 the alarm form opens on
                                // channel 3 of the slot.
                                if (Convert.ToInt32(e.Tag) >= 100)
                                {

                                    frmDOAlarmSetting = new FormDOAlarmSetting(ref this.statusStripMain,
                                                                               ref this.adamCtl,
                                                                               adamSlotNo,
                                                                               doChannel - 100,
                                                                               adamModelType,
                                                                               m_ScanTime_LocalSys[0]);
                                    SetActiveForm(frmDOAlarmSetting);
                                }
                            }
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("Open local driver failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }   
            }
            catch
            {
                MessageBox.Show("Open local driver failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the device held in adamCtl and clears the field. A null adamCtl does nothing. An
        /// exception from CloseDevice is shown in a message box instead of propagating.
        /// </summary>
        private void ReleaseLocalAdamResource()
        {
            try
            {
                if (adamCtl != null)
                {
                    // close the com port
                    adamCtl.CloseDevice();
                    // Reached only if CloseDevice returned normally. If it throws, the field keeps
                    // its value.
                    adamCtl = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReleaseLocalAdamResource() failed!\n" + ex.Message, "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
		//
		// ---   Local Adam  ---  End
		//







		//
		// ---   TCP Adam  ---  Start
		//
        private void AfterSelect_APAX5070Device(string szIP, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther)
        {
            // TempSlot starts null and sDspFW starts empty. They stay that way on every path that
            // does not list slots, and some of those paths still pass them to FormApax5070.
            string[] TempSlot = null;
            string sDspFW = "";
            AdamInformation _adamInfo = null;

            // The entry at iIndex must be an AdamInformation, or the cast throws.
            _adamInfo = (AdamInformation)(i_adamList[iIndex]);

            selectedNode.Nodes.Clear();

            // ModuleStatus[0] and [1] pick the path. A 0/0 pair may try a live Modbus connection,
            // 0/1 builds the form without connecting, and any other pair only clears the node's
            // children.
            if (_adamInfo.ModuleStatus[0] == 0 && _adamInfo.ModuleStatus[1] == 0)
            {
                // When the parent's image index is 9, no connection is tried and the form is built
                // without slot data.
                if (selectedNode.Parent.ImageIndex != 9)
                {
                    // Port 502 is the standard Modbus/TCP port. m_adamModbusSocket must be set by
                    // the caller, and every branch under the 0/0 status sets it to null
                    // afterwards, so each call needs a new socket.
                    if (m_adamModbusSocket.Connect(szIP, System.Net.Sockets.ProtocolType.Tcp, 502) == true)
                    {
                        // get slot information
                        if (m_adamModbusSocket.RefreshIOInfo())
                        {
                            #region Wait for slot information refresh finish
                            // After RefreshIOInfo succeeds, a modal FormWait created with 1500
                            // blocks the UI thread until it closes. Only then are slot names read.
                            Advantech.AdamForm.FormWait _frmWait = new Advantech.AdamForm.FormWait("Waiting", "Waiting refresh IO modules information", 1500);
                            _frmWait.ShowDialog();
                            _frmWait.Dispose();
                            #endregion

                            m_adamModbusSocket.Configuration().GetSlotInfo(out TempSlot);
                            treeView1.BeginUpdate();
                            // Here null entries are skipped, where the local handlers skip empty
                            // strings. Each slot node's Tag is the byte index, as with the local
                            // APAX slot nodes.
                            for (int i = 0; i < TempSlot.Length; i++)
                            {
                                if (TempSlot[i] != null)
                                {
                                    TreeNode tn = new TreeNode(TempSlot[i] + "(S" + i.ToString() + ")");
                                    tn.Tag = (byte)i;
                                    tn.ImageIndex = 35;
                                    tn.SelectedImageIndex = 36;
                                    selectedNode.Nodes.Add(tn);
                                }
                            }
                            selectedNode.ExpandAll();
                            treeView1.EndUpdate();

                            // The DSP firmware version is read only when RefreshIOInfo succeeded.
                            // Otherwise sDspFW stays empty.
                            m_adamModbusSocket.GetDSPFWVer(ref sDspFW);

                        }
                        // The connection is closed before the form is built. The form gets the
                        // slot array and firmware text, not the socket.
                        m_adamModbusSocket.Disconnect();
                        m_adamModbusSocket = null;


                        frmApax5070 = new FormApax5070(sDspFW, ref statusStripMain, ref _adamInfo, 
                            ref selectedNode, ref TempSlot, ref treeView1);

                        // When bShowOther is false, the network tab's buttons are disabled after
                        // construction and before activation.
                        if (!bShowOther)
                        {
                            // disable slot inforamtion
                            frmApax5070.DisableButtonsOnNetworkTab();
                        }

                        SetActiveForm(frmApax5070);
                    }
                    else
                    {
                        // LastError is read before Disconnect, so the message shows the code from
                        // the failed connect.
                        MessageBox.Show("Connection error ( Err : " + m_adamModbusSocket.LastError.ToString() + " ). Please check the network setting.", "Error");
                        m_adamModbusSocket.Disconnect();
                        m_adamModbusSocket = null;
                        frmApax5070 = new FormApax5070(ref statusStripMain, ref _adamInfo, ref selectedNode, ref treeView1);
                        // The fallback form gets no slot array, and ModuleSlotInfo is also set to
                        // null.
                        frmApax5070.ModuleSlotInfo = null;
                        SetActiveForm(frmApax5070);
                    }
                }
                else
                {

                    // No connection is attempted on this path, but the socket field is still
                    // cleared, as in the other 0/0 branches.
                    m_adamModbusSocket = null;
                    frmApax5070 = new FormApax5070(ref statusStripMain, ref _adamInfo, ref selectedNode, ref treeView1);
                    frmApax5070.ModuleSlotInfo = null;
                    SetActiveForm(frmApax5070);
                }

            } // end with good status
            else if (_adamInfo.ModuleStatus[0] == 0 && _adamInfo.ModuleStatus[1] == 1)
            {
                // With status 0/1 the form is built without any network access, using the empty
                // firmware text and the null slot array.
                frmApax5070 = new FormApax5070(sDspFW, ref statusStripMain, ref _adamInfo, ref selectedNode, ref TempSlot, ref treeView1);
                frmApax5070.ModuleSlotInfo = null;
                SetActiveForm(frmApax5070);
            }
        }
        //
        // ---   TCP Adam  ---  End
        //
    }
}
