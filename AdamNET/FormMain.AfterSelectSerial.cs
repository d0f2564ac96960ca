/*
 * Handles a selection in the device tree for modules reached over a serial port by picking a
 * configuration form from the module type and protocol and passing it to SetActiveForm. Every
 * device and slot handler first clears the selected node's children. Some types then refill it
 * with channel or slot nodes between BeginUpdate and EndUpdate before the form is built. Every
 * form takes m_adamCom and the status strip by ref, and the 4000-series forms also take the tree,
 * so they all share one port connection, including timeouts that some handlers change. Child nodes
 * carry integer Tags: the plain index for inputs and 5000-series counters, 100 plus the index for
 * digital outputs, and 200 plus the index for 4000-series counters.
 * AfterSelect_ADAM5000ChannelASCII tests these ranges to choose between alarm forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;
using Advantech.AdamForm;
using System.Text;

namespace AdamNET
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dispatches a 4000-series module driven by ASCII commands to its form from a4type, where
		/// several types share one form class. The new form is stored in the FormMain field for
		/// that class, replacing the reference held there, and is then passed to SetActiveForm.
		/// </summary>
		private void AfterSelect_ADAM4000DeviceASCII(Adam4000Type a4type, TreeNode selectedNode, int iPort, int iAddr, int iScanInterval)
		{
            // Clearing first means a reselected node rebuilds its children instead of getting
            // duplicates; most cases add none back, so the node ends up empty.
            selectedNode.Nodes.Clear();
            switch (a4type) 
            {
                case Adam4000Type.ADAM4011:
                case Adam4000Type.iADAM4011:                    
                case Adam4000Type.ADAM4012:                    
                case Adam4000Type.ADAM4013:   
                    
                    // Each constructor gets the status strip, tree and m_adamCom by ref, so the
                    // form works on the same instances FormMain holds; a4type is passed so the
                    // grouped types can be told apart by the form.
                    frmAdam4011_12_13 = new FormAdam4011_12_13(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4011_12_13);
                    break;

                case Adam4000Type.ADAM4015:  
                case Adam4000Type.iADAM4015:
                    
                    frmAdam4015_15T = new FormAdam4015_15T(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4015_15T);
                    break;

                case Adam4000Type.ADAM4016:       

                    frmAdam4016 = new FormAdam4016(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4016);
                    break;

                case Adam4000Type.ADAM4017:
                case Adam4000Type.ADAM4018:                    

                    frmAdam4017_18 = new FormAdam4017_18(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4017_18);
                    break;

                case Adam4000Type.iADAM4017:      
                case Adam4000Type.iADAM4018: 
                    
                    frmAdam4017P_18P = new FormAdam4017P_18P(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4017P_18P);
                    break;

                case Adam4000Type.ADAM4018M:       
                    
                    frmAdam4018M = new FormAdam4018M(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4018M);
                    break;

                case Adam4000Type.ADAM4019:       
                    
                    frmAdam4019 = new FormAdam4019(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4019);
                    break;

                case Adam4000Type.iADAM4019: 
                    
                    frmAdam4019P = new FormAdam4019P(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4019P);
                    break;

                case Adam4000Type.ADAM4021:       
                    
                    frmAdam4021 = new FormAdam4021(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4021);
                    break;

                case Adam4000Type.iADAM4022: 
                                        
                    frmAdam4022T = new FormAdam4022T(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4022T);
                    break;

                case Adam4000Type.ADAM4024:

                    frmAdam4024 = new FormAdam4024(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4024);
                    break;

                // These digital I/O types share FormAdam40XXDIO and get no child nodes; only
                // iADAM4150 and iADAM4168 below add per-channel nodes before opening the same
                // form.
                case Adam4000Type.ADAM4050:       
				case Adam4000Type.ADAM4051:    
				case Adam4000Type.ADAM4052:    
				case Adam4000Type.ADAM4053:        
                case Adam4000Type.ADAM4055:        
                case Adam4000Type.ADAM4056SO:        
                case Adam4000Type.ADAM4056SC:
                case Adam4000Type.ADAM4060:        
                case Adam4000Type.ADAM4068:        
                case Adam4000Type.ADAM4069:        
                case Adam4000Type.ADAM4050I:        
                case Adam4000Type.ADAM4052I:

                    frmAdam40XXDIO = new FormAdam40XXDIO(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam40XXDIO);
                    break;

                case Adam4000Type.ADAM4080:   

                    frmAdam4080 = new FormAdam4080(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4080);
                    break;

                case Adam4000Type.ADAM4080D:   

                    frmAdam4080D = new FormAdam4080D(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4080D);
                    break;

                // For these two types the DI, DO and counter nodes are built from the library's
                // per-type channel totals, so a type that reports zero for a kind simply skips
                // that loop.
                case Adam4000Type.iADAM4150:  
                case Adam4000Type.iADAM4168:

				    //// Add DI channel 
                    treeView1.BeginUpdate();
                    // i and iTcount are declared inside this case, but a switch block is one
                    // scope, so the iADAM4117 case below reuses them by plain assignment; moving
                    // or deleting this case would break that case's compile.
                    int i;
                    int iTcount = Advantech.Adam.DigitalInput.GetChannelTotal(a4type);
                    for (i = 0; i < iTcount; i++) 
                    {
                        // Input nodes use the bare index as Tag, so DI-3 gets Tag 3.
                        TreeNode tNodeT = new TreeNode("DI-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    //// Add DO channel 
                    iTcount = Advantech.Adam.DigitalOutput.GetChannelTotal(a4type);
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("DO-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        // Outputs are offset by 100 so their Tags stay apart from input Tags while
                        // a type has fewer than 100 inputs; DO-2 gets Tag 102.
                        tNodeT.Tag = (100+i);
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    //// Add Counter channel 
                    iTcount = Advantech.Adam.Counter.GetChannelTotal(a4type);
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("Cnt-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        // Counters are offset by 200, so Cnt-1 gets Tag 201; these offsets line up
                        // with the 100 and 200 bounds tested in AfterSelect_ADAM5000ChannelASCII.
                        tNodeT.Tag = (200+i);
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    // EndUpdate balances the BeginUpdate above; without it the tree would not
                    // redraw the new nodes.
                    treeView1.EndUpdate();

                    frmAdam40XXDIO = new FormAdam40XXDIO(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
				    //// Dock to main form
					SetActiveForm(frmAdam40XXDIO);
					break;

                case Adam4000Type.iADAM4115:

                    frmAdam4115 = new FormAdam4115(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4115);
                    break;

                // iTcount is read before the firmware check and is used only when that check
                // passes.
                case Adam4000Type.iADAM4117:

                    //// Add AI channel 
                    iTcount = Advantech.Adam.AnalogInput.GetChannelTotal(a4type);
                    treeView1.BeginUpdate();

                    // Ask module firmware version (only iADAM-4117-G  firmware ver. >= 2.01 support)
                    if (UtClass.ChkFwSup(ref m_adamCom, iAddr, 2.01f) == 1)
                    {
                        // Reached only when ChkFwSup returns exactly 1; for any other result the
                        // node stays empty, but the timeout change and the form below still
                        // happen.
                        for (i = 0; i < iTcount; i++)
                        {
                            TreeNode tNodeT = new TreeNode("Ch-" + i.ToString());
                            tNodeT.ImageIndex = 25;
                            tNodeT.SelectedImageIndex = 26;
                            tNodeT.Tag = i;
                            selectedNode.Nodes.Add(tNodeT);
                        }
                    }
                    // EndUpdate runs whether or not nodes were added, so the update block is
                    // always closed.
                    treeView1.EndUpdate();

                    //// Setting the time out of COM port for performance
                    m_adamCom.SetComPortTimeout(2000, 2000, 0, 2000, 0);

                    // The 2000 timeouts set just above are not restored in this method, so they
                    // remain on the shared m_adamCom for this form and for later use of the port.
                    frmAdam4017P_18P = new FormAdam4017P_18P(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4017P_18P);
                    break;

                // iADAM4118 opens the same form as iADAM4117 but without channel nodes or the
                // timeout change, so it runs with whatever timeouts m_adamCom already holds.
                case Adam4000Type.iADAM4118:

                    frmAdam4017P_18P = new FormAdam4017P_18P(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4017P_18P);
                    break;

                case Adam4000Type.iADAM4521:       
                    
                    frmAdam4521 = new FormAdam4521(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4521);
                    break;
				
				// Types without a case are matched on the node's display text by substring: text
				// containing 40XX, 41XX or 5XX anywhere opens the generic form.
				default:
                    //// Process the unknow modules  
                    if ((selectedNode.Text.IndexOf("40XX") != -1) 
                        || (selectedNode.Text.IndexOf("41XX") != -1) 
                        || (selectedNode.Text.IndexOf("5XX") != -1))
                    {

                        // This constructor takes no type or scan interval, only the shared objects
                        // and the address.
                        frmAdam41XX_DL = new FormAdam41XX_DL(ref statusStripMain, ref treeView1, ref m_adamCom, iAddr);
                        //// Dock to main form
                        SetActiveForm(frmAdam41XX_DL);
                    }
                    else if (selectedNode.Text.StartsWith("0000HB"))
                    {
                        // Text starting with 0000HB opens the ADAM4024 form with ADAM4024 passed
                        // as the type, whatever a4type was, and ModuleName is then overwritten
                        // before activation.
                        frmAdam4024 = new FormAdam4024(ref statusStripMain, ref treeView1, ref m_adamCom, iAddr, Adam4000Type.ADAM4024, iScanInterval);
                        //// Dock to main form
                        frmAdam4024.ModuleName = "0000HB";
                        SetActiveForm(frmAdam4024);
                    }
                    else 
					{
						// Any other text gets only a message; the node has already been cleared
						// and no form field changes.
						MessageBox.Show("The module is not supported!.","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
					break;
			}
		}

		/// <summary>
		/// Modbus counterpart of the ASCII handler: the same type-to-form dispatch, but every form
		/// is a Mod class that also takes iBaudrate. Its case list differs from the ASCII one, and
		/// its default shows no message.
		/// </summary>
		private void AfterSelect_ADAM4000DeviceMODBUS(Adam4000Type a4type, TreeNode selectedNode, int iPort, int iAddr, int iScanInterval, int iBaudrate)
		{
            selectedNode.Nodes.Clear();
			switch(a4type)
			{                
                case Adam4000Type.ADAM4015:
                case Adam4000Type.iADAM4015:

                    frmAdam4015_15TMod = new FormAdam4015_15TMod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4015_15TMod);
                    break;
                
                // iADAM4019 shares the 4017/4018 Modbus form here, whereas the ASCII path gives it
                // FormAdam4019P.
                case Adam4000Type.iADAM4017: 
                case Adam4000Type.iADAM4018: 
                case Adam4000Type.iADAM4019: 
                                        
                    frmAdam4017P_18P_19PMod = new FormAdam4017P_18P_19PMod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4017P_18P_19PMod);
                    break;

                case Adam4000Type.iADAM4022: 
                                        
                    frmAdam4022TMod = new FormAdam4022TMod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4022TMod);
                    break;

                case Adam4000Type.ADAM4024:

                    frmAdam4024Mod = new FormAdam4024Mod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4024Mod);
                    break;

				case Adam4000Type.ADAM4050:       
				case Adam4000Type.ADAM4051:    
                case Adam4000Type.ADAM4053:        
                case Adam4000Type.ADAM4055:        
                case Adam4000Type.ADAM4056SO:        
                case Adam4000Type.ADAM4056SC:        
                case Adam4000Type.ADAM4060:        
                case Adam4000Type.ADAM4068:        
                case Adam4000Type.ADAM4069:
                case Adam4000Type.ADAM4050I:
                case Adam4000Type.ADAM4052I:

                    frmAdam40XXDIOMod = new FormAdam40XXDIOMod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam40XXDIOMod);
                    break;

                case Adam4000Type.ADAM4080:

                    frmAdam4080Mod = new FormAdam4080Mod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4080Mod);
                    break;

                // Same DI, DO and counter node layout and Tag offsets as in the ASCII handler, so
                // the channel Tags mean the same under either protocol.
                case Adam4000Type.iADAM4150:
                case Adam4000Type.iADAM4168:

                    //// Add DI channel
                    treeView1.BeginUpdate();
                    // As in the ASCII handler, these locals are scoped to the whole switch block,
                    // though no later case here uses them.
                    int i;
                    int iTcount = Advantech.Adam.DigitalInput.GetChannelTotal(a4type);
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("DI-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    //// Add DO channel 
                    iTcount = Advantech.Adam.DigitalOutput.GetChannelTotal(a4type);
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("DO-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = (100+i);
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    //// Add Counter channel 
                    iTcount = Advantech.Adam.Counter.GetChannelTotal(a4type);
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("Cnt-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = (200+i);
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    treeView1.EndUpdate();	

                    frmAdam40XXDIOMod = new FormAdam40XXDIOMod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    SetActiveForm(frmAdam40XXDIOMod);
					break;

                case Adam4000Type.iADAM4115:

                    frmAdam4115Mod = new FormAdam4115Mod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4115Mod);
                    break;

                // Both types open the shared analog Modbus form; unlike the ASCII path there is no
                // firmware check, no channel nodes and no timeout change.
                case Adam4000Type.iADAM4117:
                case Adam4000Type.iADAM4118:

                    frmAdam4017P_18P_19PMod = new FormAdam4017P_18P_19PMod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4017P_18P_19PMod);
                    break;

                case Adam4000Type.ADAM4021:

                    frmAdam4021Mod = new FormAdam4021Mod(ref statusStripMain,ref treeView1, ref m_adamCom, iAddr, a4type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam4021Mod);
                    break;				

				default:
                    // Only the 0000HB text match is handled; other unmatched types, including
                    // 40XX, 41XX and 5XX names that the ASCII handler accepts, leave the node
                    // empty with no form and no message.
                    if (selectedNode.Text.StartsWith("0000HB"))
                    {
                        frmAdam4024Mod = new FormAdam4024Mod(ref statusStripMain, ref treeView1, ref m_adamCom, iAddr, Adam4000Type.ADAM4024, iBaudrate, iScanInterval);
                        //// Dock to main form
                        frmAdam4024Mod.ModuleName = "0000HB";
                        SetActiveForm(frmAdam4024Mod);
                    }
                    break;
			}
		}

		/// <summary>
		/// Only ADAM518 opens a form; every other Adam500Type just leaves the node cleared.
		/// </summary>
		private void AfterSelect_ADAM500DeviceMODBUS(Adam500Type a500type, TreeNode selectedNode, int iPort, int iAddr, int iScanInterval, int iBaudrate)
		{
            selectedNode.Nodes.Clear();
            switch(a500type)
			{ 
                case Adam500Type.ADAM518:

                    frmAdam518Mod = new FormAdam518Mod(ref statusStripMain, ref treeView1, ref m_adamCom, iAddr, a500type, iBaudrate, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAdam518Mod);
                    break;

                default:
                    break;
			}

		}

		/// <summary>
		/// Builds one child node per occupied slot of a 5000-series base from GetSlotInfo, then
		/// opens the base-level form; the base type is inferred from how many slot entries come
		/// back.
		/// </summary>
		private void AfterSelect_ADAM5000DeviceASCII(TreeNode selectedNode, int iAddr)
		{		
            selectedNode.Nodes.Clear();
			string[] strRet;
			// On failure strRet is not read; only an error box appears and the node stays cleared.
			if (m_adamCom.Configuration(iAddr).GetSlotInfo(out strRet))
			{
			    treeView1.BeginUpdate();               
                for (int i = 0; i < strRet.Length; i++)
                {
				    // Empty strings mark slots to skip, and Tags keep the real slot index across
				    // gaps, so filled slots 0 and 2 give Tags 0 and 2.
				    if (strRet[i].Length > 0)
				    {
                        //// Replace AI/AO/DI/DO to the specify names
                        if ((strRet[i] == "5000AI") || (strRet[i] == "5000AO") || (strRet[i] == "5000DI") || (strRet[i] == "5000DO"))
                        {
                            // For the generic names, the slot's name is fetched from the module
                            // into the same array entry and then passed through
                            // ChangeUnknownNameForTree before it becomes node text.
                            m_adamCom.AnalogInput(iAddr).GetUnknownModuleName(i, out strRet[i]);
                            strRet[i] = ChangeUnknownNameForTree(strRet[i]);
                        }
                        // Node text is the name plus its slot, so 5017 in slot 1 becomes 5017(S1)
                        // with Tag 1.
                        TreeNode tNodeT = new TreeNode(strRet[i] + "(S" + i.ToString() + ")"); 
                        tNodeT.ImageIndex = 23;
                        tNodeT.SelectedImageIndex = 24;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT); 
				    }
                }
                // Expanding inside the update block makes the new slot nodes visible when
                // EndUpdate redraws the tree.
                selectedNode.Expand();
                treeView1.EndUpdate();

                Advantech.Adam.Adam5000Type type;
                // Only the entry count decides the base type: exactly 4 entries means ADAM5000 and
                // any other count means ADAM5000TCPLUS.
                if (strRet.Length == 4)
                    type = Advantech.Adam.Adam5000Type.ADAM5000;
                else
                    type = Advantech.Adam.Adam5000Type.ADAM5000TCPLUS;

                // The last argument is false on every ASCII path in this file and true on every
                // Modbus path, for FormAdam5000 and for each slot form.
                frmAdam5000 = new FormAdam5000(ref statusStripMain,ref m_adamCom, iAddr, type, false);
				//// Dock to main form
                SetActiveForm(frmAdam5000);
			}
			else
			{
				MessageBox.Show("Get slot information failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);				
			}
		}

		/// <summary>
		/// Modbus version of the slot scan: slot type codes are read from registers and mapped to
		/// names here, some names are read back as text, and the base type comes from a
		/// product-name read instead of the slot count. Port timeouts are shortened for these reads
		/// and restored at the end of the success path.
		/// </summary>
		private void AfterSelect_ADAM5000DeviceMODBUS(TreeNode selectedNode, int iAddr)
		{		
            selectedNode.Nodes.Clear();
			byte[] bvtemp, bvReg, bvRegT;
			// Stays empty if the product-name read below fails, which then selects ADAM5000TCPLUS.
			string strProductName = "";
			// Each element of bvtemp is treated as one slot's type code, so the array length sets
			// how many slots are examined.
			if (m_adamCom.Modbus(iAddr).ReadHoldingRegs(10005, 4, out bvtemp))
			{
                //// Set Modbus timeout to 1.2 sec for get unknown module name  
                int iReceiveTimeout, iSendTimeout, iRTSDelayOff, iWaitForDSR, iFrameTimeout;
                // The current timeouts are saved first so the same values can be put back after
                // the form is open.
                m_adamCom.GetComPortTimeout(out iReceiveTimeout, out iSendTimeout, out iRTSDelayOff, out iWaitForDSR, out iFrameTimeout);
                // These shorter timeouts stay in force until the restore at the end, so the name
                // reads, the product-name read, form construction and SetActiveForm all run under
                // them; the failure branch never changes the timeouts.
                m_adamCom.SetComPortTimeout(1200,1200,0,1200,0);
			    string[] strRet = new string[bvtemp.Length];
			    for (int i = 0; i < bvtemp.Length; i++)
			    {
                    // Listed codes map to fixed name strings, code 56 reads the name from the
                    // module, and any unlisted code gives an empty string so that slot gets no
                    // node.
                    switch (bvtemp[i])
                    {
                        case 4:
                            strRet[i] = "5017";
                            break;
                        case 5:
                            strRet[i] = "5018";
                            break;
                        case 56:
                            // Each slot's name block starts 4 registers after the previous one, so
                            // slot 0 reads from 10001 and slot 2 from 10009.
                            if (m_adamCom.Modbus(iAddr).ReadAdvantechRegs(10001 + (4 * i), 4, out bvReg))
                            {
					            // The bytes are decoded as ASCII and cut at the first carriage
					            // return; unlike the ASCII handler, this name is not passed
					            // through ChangeUnknownNameForTree.
					            strRet[i] = Encoding.ASCII.GetString(bvReg);
                                if (strRet[i].IndexOf("\r") != -1)
                                    strRet[i] = strRet[i].Substring(0, strRet[i].IndexOf("\r"));
                            }
                            else
                                strRet[i] = "";
					        break;
                        case 24:
                            strRet[i] = "5024";
                            break;
                        case 16:
                            strRet[i] = "5050";
                            break;
                        case 17:
                            strRet[i] = "5051";
                            break;
                        case 21:
                            strRet[i] = "5055";
                            break;
                        case 18:
                            strRet[i] = "5056";
                            break;
                        case 19:
                            strRet[i] = "5068";
                            break;
                        case 105:
                            strRet[i] = "5069";
                            break;
                        case 20:
                            strRet[i] = "5060";
                            break;
                        case 15:
                            strRet[i] = "5052";
                            break;
                        case 12:
                            strRet[i] = "5017H";
                            break;
                        case 6:
                            strRet[i] = "5080";
                            break;
                        case 129:
                            strRet[i] = "5081";
                            break;
                        case 9:
                            strRet[i] = "5013";
                            break;
                        case 23:
                            strRet[i] = "5017UH";
                            break;
                        default:
                            strRet[i] = "";
                            break;
                    }
			    }
			    // Same node layout as the ASCII handler: only non-empty names, text such as
			    // 5018(S3), and a Tag equal to the slot index.
			    treeView1.BeginUpdate();
                for (int i = 0; i < strRet.Length; i++)
                {
				    if (strRet[i].Length > 0)
				    {
                        TreeNode tNodeT = new TreeNode(strRet[i] + "(S" + i.ToString() + ")"); 
                        tNodeT.ImageIndex = 23;
                        tNodeT.SelectedImageIndex = 24;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT); 
				    }
                }
                selectedNode.Expand();
                treeView1.EndUpdate();

                if (m_adamCom.Modbus(iAddr).ReadHoldingRegs(10001, 2, out bvRegT))
                {
                    // Each of the two bytes is written as two-digit uppercase hex and joined, so
                    // bytes 0x12 and 0x0A give 120A.
                    strProductName = ((int)bvRegT[0]).ToString("X02") + ((int)bvRegT[1]).ToString("X02");
                }

                Advantech.Adam.Adam5000Type type;
                // Only an exact match with this literal selects ADAM5000; a different value or a
                // failed read selects ADAM5000TCPLUS.
                if(strProductName == "5485")
                    type = Advantech.Adam.Adam5000Type.ADAM5000;
                else
                    type = Advantech.Adam.Adam5000Type.ADAM5000TCPLUS;

                // true here matches the other Modbus paths, while the ASCII handler passes false.
                frmAdam5000 = new FormAdam5000(ref statusStripMain, ref m_adamCom, iAddr, type, true);

				//// Dock to main form
                SetActiveForm(frmAdam5000);
                // Puts back the saved timeouts; this runs only on the success path, after the form
                // is active.
                m_adamCom.SetComPortTimeout(iReceiveTimeout,iSendTimeout,iRTSDelayOff,iWaitForDSR,iFrameTimeout);

            }
            else
			{
				MessageBox.Show("Get slot information failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);				
			}
		}

		/// <summary>
		/// Handles a selected slot under a 5000-series base when ASCII commands are used. Analog
		/// and counter slot types get channel nodes before their form opens, while digital and 5024
		/// slots get only a form. Each form receives both iAddr and iSlot.
		/// </summary>
		private void AfterSelect_ADAM5000SlotASCII(Advantech.Adam.Adam5000Type a5type, TreeNode selectedNode, int iAddr, int iSlot, int iScanInterval)
		{
            selectedNode.Nodes.Clear();
			switch(a5type)
			{
                case Adam5000Type.ADAM5013:
                case Adam5000Type.ADAM5017:
                case Adam5000Type.ADAM5018: 

                    //// Add AI channel 
                    int i;
                    int iTcount = Advantech.Adam.AnalogInput.GetChannelTotal(a5type);
                    treeView1.BeginUpdate();
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("Ch-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    treeView1.EndUpdate();
                    
                    // false marks the ASCII path, as it does for every slot form in this method.
                    frmAdam5013_17_18 = new FormAdam5013_17_18(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                    //// Dock to main form
                    SetActiveForm(frmAdam5013_17_18);
                    break;

                case Adam5000Type.iADAM5017H:
                case Adam5000Type.iADAM5017UH:

                    //// Add AI channel 
                    iTcount = Advantech.Adam.AnalogInput.GetChannelTotal(a5type);
                    treeView1.BeginUpdate();
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("Ch-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    treeView1.EndUpdate();

                    frmAdam5017H_17UH_18P = new FormAdam5017H_17UH_18P(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                    //// Dock to main form
                    SetActiveForm(frmAdam5017H_17UH_18P);
                    break;

                case Adam5000Type.ADAM5024:

                    frmAdam5024 = new FormAdam5024(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                    //// Dock to main form
                    SetActiveForm(frmAdam5024);
                    break;

                case Adam5000Type.ADAM5050:    
				case Adam5000Type.ADAM5051: 
				case Adam5000Type.ADAM5052:   
				case Adam5000Type.ADAM5053:      
				case Adam5000Type.ADAM5055:      
                case Adam5000Type.ADAM5056:     
                case Adam5000Type.ADAM5060:      
                case Adam5000Type.ADAM5068:      
				case Adam5000Type.ADAM5069:      
                        
                    frmAdam50XXDIO = new FormAdam50XXDIO(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                    //// Dock to main form
                    SetActiveForm(frmAdam50XXDIO);
                    break;

                // 5080 counters use Ch- text and plain-index Tags rather than the 200 offset used
                // for 4000-series counters, so they fall below 100 in the channel handler.
                case Adam5000Type.ADAM5080:          

                    //// Add Counter channel 
                    iTcount = Advantech.Adam.Counter.GetChannelTotal(a5type);
                    treeView1.BeginUpdate();
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("Ch-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    treeView1.EndUpdate();

                    frmAdam5080 = new FormAdam5080(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                    //// Dock to main form
                    SetActiveForm(frmAdam5080);
                    break;

                // The library total is replaced once the address mode is read: true gives 4
                // counter channels and false gives 8.
                case Adam5000Type.ADAM5081:          
                    
                    iTcount = Advantech.Adam.Counter.GetChannelTotal(a5type);
                    bool ba5081addrmode;

                    // If the mode cannot be read, control reaches the outer break with no nodes
                    // and no form, leaving the slot node empty.
                    if (m_adamCom.Configuration(iAddr).GetModbusAddressMode(out ba5081addrmode))
                    {
                        if (ba5081addrmode)
                            iTcount = 4;
                        else
                            iTcount = 8;
                        
                        treeView1.BeginUpdate();
                        for (i = 0; i < iTcount; i++) 
                        {
                            TreeNode tNodeT = new TreeNode("Ch-" + i.ToString());
                            tNodeT.ImageIndex = 25;
                            tNodeT.SelectedImageIndex = 26;
                            tNodeT.Tag = i;
                            selectedNode.Nodes.Add(tNodeT);
                        }

                        //// Add DO channel 
                        iTcount = 4;
                        // DO nodes are always four, tagged 100 to 103, which
                        // AfterSelect_ADAM5000ChannelASCII routes to the DO alarm form.
                        for (i = 0; i < iTcount; i++) 
                        {
                            TreeNode tNodeT = new TreeNode("DO-" + i.ToString());
                            tNodeT.ImageIndex = 25;
                            tNodeT.SelectedImageIndex = 26;
                            tNodeT.Tag = (100+i);
                            selectedNode.Nodes.Add(tNodeT);
                        }
                        
                        treeView1.EndUpdate();
                        
                        frmAdam5081 = new FormAdam5081(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                        //// Dock to main form
                        SetActiveForm(frmAdam5081);
                        // This break leaves the switch once the form is shown; the break after the
                        // if serves only the failed-read path.
                        break;
                    }
                    break;

                // These analog types use the library channel total directly, with no mode check.
                case Adam5000Type.iADAM5018P: 
                case Adam5000Type.iADAM5017: 
                            
                    //// Add AI channel 
                    iTcount = Advantech.Adam.AnalogInput.GetChannelTotal(a5type);
                    treeView1.BeginUpdate();
                    for (i = 0; i < iTcount; i++) 
                    {
                        TreeNode tNodeT = new TreeNode("Ch-" + i.ToString());
                        tNodeT.ImageIndex = 25;
                        tNodeT.SelectedImageIndex = 26;
                        tNodeT.Tag = i;
                        selectedNode.Nodes.Add(tNodeT);
                    }
                    treeView1.EndUpdate();

                    frmAdam5000AI = new FormAdam5000AI(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, false);
                    //// Dock to main form
                    SetActiveForm(frmAdam5000AI);
                    break;
				
                default:
                    break;
			}
		}

		/// <summary>
		/// Modbus counterpart for slots: the same type-to-form choice with true as the last
		/// argument, but no channel nodes are added, so the slot node stays empty after the clear.
		/// </summary>
		private void AfterSelect_ADAM5000SlotMODBUS(Advantech.Adam.Adam5000Type a5type, TreeNode selectedNode, int iAddr, int iSlot, int iScanInterval)
		{
            selectedNode.Nodes.Clear();
			switch(a5type)
			{
                case Adam5000Type.ADAM5013:
                case Adam5000Type.ADAM5017:
                case Adam5000Type.ADAM5018: 

                    frmAdam5013_17_18 = new FormAdam5013_17_18(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);
                    //// Dock to main form
                    SetActiveForm(frmAdam5013_17_18);
                    break;

                case Adam5000Type.iADAM5017H:
                case Adam5000Type.iADAM5017UH:

                    frmAdam5017H_17UH_18P = new FormAdam5017H_17UH_18P(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);
                    //// Dock to main form
                    SetActiveForm(frmAdam5017H_17UH_18P);
                    break;

                case Adam5000Type.ADAM5024:

                    frmAdam5024 = new FormAdam5024(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);
                    //// Dock to main form
                    SetActiveForm(frmAdam5024);
                    break;

                case Adam5000Type.ADAM5050:    
				case Adam5000Type.ADAM5051: 
				case Adam5000Type.ADAM5052:   
				case Adam5000Type.ADAM5053:      
				case Adam5000Type.ADAM5055:      
                case Adam5000Type.ADAM5056:     
                case Adam5000Type.ADAM5060:      
                case Adam5000Type.ADAM5068:      
				case Adam5000Type.ADAM5069:
                                 
                    frmAdam50XXDIO = new FormAdam50XXDIO(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);
                    //// Dock to main form
                    SetActiveForm(frmAdam50XXDIO);
                    break;

                case Adam5000Type.ADAM5080:

                    frmAdam5080 = new FormAdam5080(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);
                    //// Dock to main form
                    SetActiveForm(frmAdam5080);
                    break;

                case Adam5000Type.ADAM5081:

                    // ADAM5081 opens directly here, without the address-mode read that the ASCII
                    // path needs to size its nodes.
                    frmAdam5081 = new FormAdam5081(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);
                    //// Dock to main form
                    SetActiveForm(frmAdam5081);
                    break;

                case Adam5000Type.iADAM5018P:
                case Adam5000Type.iADAM5017:

                    frmAdam5000AI = new FormAdam5000AI(ref statusStripMain,ref m_adamCom, iAddr, iSlot, a5type, iScanInterval, true);

                    //// Dock to main form
                    SetActiveForm(frmAdam5000AI);
                    break;

                default:
                    break;
			}
		}

        /// <summary>
        /// Opens an alarm form for one channel of a slot and leaves the tree alone, so the
        /// channel's sibling nodes are kept. The ranges it tests match the Tags given to channel
        /// nodes above.
        /// </summary>
        private void AfterSelect_ADAM5000ChannelASCII(Advantech.Adam.Adam5000Type a5type, int iAddr, int iSlot, int iCh, int iScanInterval)
		{
			switch(a5type)
			{
                // For these analog and counter slot types, iCh is passed to the form unchanged
                // whatever its value.
                case Adam5000Type.ADAM5013:
                case Adam5000Type.ADAM5017:
                case Adam5000Type.iADAM5017H:
                case Adam5000Type.iADAM5017UH:
                case Adam5000Type.ADAM5018: 
                case Adam5000Type.iADAM5018P: 
                case Adam5000Type.iADAM5017: 
                case Adam5000Type.ADAM5080:

                    frmAlarmSetting = new FormAlarmSetting(ref statusStripMain,ref m_adamCom, iAddr, iSlot, iCh, a5type, iScanInterval);
                    //// Dock to main form
                    SetActiveForm(frmAlarmSetting);
                    break;

                case Adam5000Type.ADAM5081:

                    // Values below 100 or at 200 and above go to the channel alarm form; 100 to
                    // 199 are DO channels, and subtracting 100 recovers their index, so 102 opens
                    // FormDOAlarmSetting for DO 2.
                    if ((iCh < 100) || (iCh >= 200))
                    {
                        frmAlarmSetting = new FormAlarmSetting(ref statusStripMain,ref m_adamCom, iAddr, iSlot, iCh, a5type, iScanInterval);
                        //// Dock to main form
                        SetActiveForm(frmAlarmSetting);
                    }
                    else
                    {
                        frmDOAlarmSetting = new FormDOAlarmSetting(ref statusStripMain,ref m_adamCom, iAddr, iSlot, (iCh-100), a5type, iScanInterval);
                        //// Dock to main form
                        SetActiveForm(frmDOAlarmSetting);
                    }
                        
                    break;

				// Other types, including the digital and 5024 slot types, open nothing for a
				// channel selection.
				default:
                    break;
			}
		}

	}
}
