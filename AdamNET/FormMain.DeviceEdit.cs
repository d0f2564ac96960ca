/*
 * Maps module-name strings to the library's Adam4000, Adam5000 and Adam6000 type enums, and
 * handles the tree context-menu actions that edit, delete, reorder or diagnose a device. Device
 * records live in the DataSet dsUserDfd, with one table per folder. A table's name is the text of
 * the folder node, and a row's index is the index of its child node under that folder. Each
 * editing method reads and writes the row and the tree node together so that this pairing holds,
 * then sets m_bDataSetChanged. The menu click handlers only forward to these methods, which all
 * act on treeView1.SelectedNode.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Advantech.Common;
using Advantech.AdamForm;
using Advantech.BrilatiaForm;
using Advantech.ApaxForm;
using Advantech.Adam;
using Advantech.Adam5550;
using Advantech.OpcUa;
using Advantech.Wise;

namespace AdamNET
{
    /// <summary>
    /// Summary description for FormMain.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the model code as the text before the first "(" and matches it exactly and
        /// case-sensitively. For "4017P(...)", p is 5, so szModule is "4017P" and the result is
        /// Adam4017P. "4017+" and "4019+" map to the same values as their P forms. A null name
        /// throws NullReferenceException.
        /// </summary>
        protected Adam4000Type GetAdam4000Type( string i_szName )
        {
            // p > 0 rejects both a missing "(" (-1) and a leading "(" (0), since either leaves no
            // model prefix to match.
            int p = i_szName.IndexOf("(");
            if (p > 0)
            {
                string szModule = i_szName.Substring(0, p);
                switch (szModule)
                {
                    case "4011":
                        return Adam4000Type.Adam4011;
                    case "4011D":
                        return Adam4000Type.Adam4011D;
                    case "4012":
                        return Adam4000Type.Adam4012;
                    case "4013":
                        return Adam4000Type.Adam4013;
                    case "4015":
                        return Adam4000Type.Adam4015;
                    case "4015T":
                        return Adam4000Type.Adam4015T;
                    case "4016":
                        return Adam4000Type.Adam4016;
                    case "4017":
                        return Adam4000Type.Adam4017;
                    case "4017P":
                    case "4017+":
                        return Adam4000Type.Adam4017P;
                    case "4018":
                        return Adam4000Type.Adam4018;
                    case "4018P":
                        return Adam4000Type.Adam4018P;
                    case "4018M":
                        return Adam4000Type.Adam4018M;
                    case "4019":
                        return Adam4000Type.Adam4019;
                    case "4019P":
                    case "4019+":
                        return Adam4000Type.Adam4019P;
                    case "4021":
                        return Adam4000Type.Adam4021;
                    case "4022T":
                        return Adam4000Type.Adam4022T;
                    case "4024":
                        return Adam4000Type.Adam4024;
                    case "4050":
                        return Adam4000Type.Adam4050;
                    case "4051":
                        return Adam4000Type.Adam4051;
                    case "4052":
                        return Adam4000Type.Adam4052;
                    case "4053":
                        return Adam4000Type.Adam4053;
                    case "4055":
                        return Adam4000Type.Adam4055;
                    case "4056S":
                        return Adam4000Type.Adam4056S;
                    case "4056SO":
                        return Adam4000Type.Adam4056SO;
                    case "4060":
                        return Adam4000Type.Adam4060;
                    case "4068":
                        return Adam4000Type.Adam4068;
                    case "4069":
                        return Adam4000Type.Adam4069;
                    case "4062":
                        return Adam4000Type.Adam4062;
                    case "4064":
                        return Adam4000Type.Adam4064;
                    case "4080":
                        return Adam4000Type.Adam4080;
                    case "4080D":
                        return Adam4000Type.Adam4080D;
                    case "4115":
                        return Adam4000Type.Adam4115;
                    case "4117":
                        return Adam4000Type.Adam4117;
                    case "4118":
                        return Adam4000Type.Adam4118;
                    case "4150":
                        return Adam4000Type.Adam4150;
                    case "4168":
                        return Adam4000Type.Adam4168;
                    case "4521":
                        return Adam4000Type.Adam4521;
                    default:
                        // The literal 0 converts implicitly to any enum, so callers get the enum's
                        // zero value both for an unknown model and for a name without a usable
                        // "(".
                        return 0;
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Works like GetAdam4000Type but splits on the two-character marker "(S", so "5017H(S3)"
        /// gives p = 5 and "5017H". A name containing "(" that is not followed by "S" returns 0.
        /// Unlike the 4000 lookup, the P models also accept an "ADAM-" prefixed form before the
        /// marker.
        /// </summary>
        protected Adam5000Type GetAdam5000Type( string i_szName )
        {
            int p = i_szName.IndexOf("(S");
            if (p > 0)
            {
                string szModule = i_szName.Substring(0, p);
                switch (szModule)
                {
                    case "5013":
                        return Adam5000Type.Adam5013;
                    case "5017":
                        return Adam5000Type.Adam5017;
                    case "5017H":
                        return Adam5000Type.Adam5017H;
                    case "5017UH":
                        return Adam5000Type.Adam5017UH;
                    case "5018":
                        return Adam5000Type.Adam5018;
                    case "5017+":
                    case "5017P":
                    case "ADAM-5017P":
                        return Adam5000Type.Adam5017P;
                    case "5018+":
                    case "5018P":
                    case "ADAM-5018P":
                        return Adam5000Type.Adam5018P;
                    case "5024":
                        return Adam5000Type.Adam5024;
                    case "5050":
                        return Adam5000Type.Adam5050;
                    case "5051":
                        return Adam5000Type.Adam5051;
                    case "5052":
                        return Adam5000Type.Adam5052;
                    case "5053":
                        return Adam5000Type.Adam5053;
                    case "5055":
                        return Adam5000Type.Adam5055;
                    case "5056":
                        return Adam5000Type.Adam5056;
                    case "5060":
                        return Adam5000Type.Adam5060;
                    case "5068":
                        return Adam5000Type.Adam5068;
                    case "5069":
                        return Adam5000Type.Adam5069;
                    case "5080":
                        return Adam5000Type.Adam5080;
                    case "5081":
                        return Adam5000Type.Adam5081;
                    default:
                        return 0;
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Matches the whole string exactly, with no splitting or trimming. For example,
        /// "ADAM-4017+" gives Adam4017P, while "ADAM-4017 " or "adam-4017" gives 0. Its accepted
        /// set differs from GetAdam4000Type's: it adds the + and P forms of 4018 and leaves out
        /// 4062, 4064 and 4521.
        /// </summary>
        protected Adam4000Type Get4000ModuleType_Group( string i_szName )
        {
            switch (i_szName)
            {
                case "ADAM-4011":
                    return Adam4000Type.Adam4011;
                case "ADAM-4011D":
                    return Adam4000Type.Adam4011D;
                case "ADAM-4012":
                    return Adam4000Type.Adam4012;
                case "ADAM-4013":
                    return Adam4000Type.Adam4013;
                case "ADAM-4015":
                    return Adam4000Type.Adam4015;
                case "ADAM-4015T":
                    return Adam4000Type.Adam4015T;
                case "ADAM-4016":
                    return Adam4000Type.Adam4016;
                case "ADAM-4017":
                    return Adam4000Type.Adam4017;
                case "ADAM-4017+":
                case "ADAM-4017P":
                    return Adam4000Type.Adam4017P;
                case "ADAM-4018":
                    return Adam4000Type.Adam4018;
                case "ADAM-4018+":
                case "ADAM-4018P":
                    return Adam4000Type.Adam4018P;
                case "ADAM-4018M":
                    return Adam4000Type.Adam4018M;
                case "ADAM-4019":
                    return Adam4000Type.Adam4019;
                case "ADAM-4019+":
                case "ADAM-4019P":
                    return Adam4000Type.Adam4019P;
                case "ADAM-4021":
                    return Adam4000Type.Adam4021;
                case "ADAM-4022T":
                    return Adam4000Type.Adam4022T;
                case "ADAM-4024":
                    return Adam4000Type.Adam4024;
                case "ADAM-4050":
                    return Adam4000Type.Adam4050;
                case "ADAM-4051":
                    return Adam4000Type.Adam4051;
                case "ADAM-4052":
                    return Adam4000Type.Adam4052;
                case "ADAM-4053":
                    return Adam4000Type.Adam4053;
                case "ADAM-4055":
                    return Adam4000Type.Adam4055;
                case "ADAM-4056S":
                    return Adam4000Type.Adam4056S;
                case "ADAM-4056SO":
                    return Adam4000Type.Adam4056SO;
                case "ADAM-4060":
                    return Adam4000Type.Adam4060;
                case "ADAM-4068":
                    return Adam4000Type.Adam4068;
                case "ADAM-4069":
                    return Adam4000Type.Adam4069;
                case "ADAM-4080":
                    return Adam4000Type.Adam4080;
                case "ADAM-4080D":
                    return Adam4000Type.Adam4080D;
                case "ADAM-4115":
                    return Adam4000Type.Adam4115;
                case "ADAM-4117":
                    return Adam4000Type.Adam4117;
                case "ADAM-4118":
                    return Adam4000Type.Adam4118;
                case "ADAM-4150":
                    return Adam4000Type.Adam4150;
                case "ADAM-4168":
                    return Adam4000Type.Adam4168;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Exact whole-string match, as in Get4000ModuleType_Group. The W variants are separate
        /// enum values, so "ADAM-6050W" does not fall back to Adam6050.
        /// </summary>
        protected Adam6000Type Get6000ModuleType_Group( string i_szName )
        {
            switch (i_szName)
            {
                case "ADAM-6015":
                    return Adam6000Type.Adam6015;
                case "ADAM-6017":
                    return Adam6000Type.Adam6017;
                case "ADAM-6018":
                    return Adam6000Type.Adam6018;
                case "ADAM-6018P":
                    return Adam6000Type.Adam6018P;
                case "ADAM-6022":
                    return Adam6000Type.Adam6022;
                case "ADAM-6024":
                    return Adam6000Type.Adam6024;
                case "ADAM-6024D":
                    return Adam6000Type.Adam6024D;
                case "ADAM-6050":
                    return Adam6000Type.Adam6050;
                case "ADAM-6051":
                    return Adam6000Type.Adam6051;
                case "ADAM-6052":
                    return Adam6000Type.Adam6052;
                case "ADAM-6055":
                    return Adam6000Type.Adam6055;
                case "ADAM-6060":
                    return Adam6000Type.Adam6060;
                case "ADAM-6066":
                    return Adam6000Type.Adam6066;
                case "ADAM-6050W":
                    return Adam6000Type.Adam6050W;
                case "ADAM-6051W":
                    return Adam6000Type.Adam6051W;
                case "ADAM-6060W":
                    return Adam6000Type.Adam6060W;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Drops everything up to and including the first "ADAM-". "ADAM-6017" has the marker at
        /// index 0, so the substring starts at 5 and gives "6017". Any text before the marker is
        /// dropped too. A name without the marker is returned unchanged.
        /// </summary>
        private string ChangeUnknownNameForTree( string strName )
        {
            if (strName.IndexOf("ADAM-") != -1)
                return strName.Substring(strName.IndexOf("ADAM-") + 5);
            return strName;
        }

        /// <summary>
        /// Parses the Timeout0 to Timeout3 columns, which ModifyTheDevice stores as strings, into
        /// the first four slots of the caller's array, filling it in place. The array needs at
        /// least four elements or an IndexOutOfRangeException is thrown. A DBNull cell becomes "",
        /// and Convert.ToInt32("") throws FormatException, as does any non-numeric text.
        /// </summary>
        private void GetNETsetting( DataRow i_Row, ref int[] i_Timeout )
        {
            i_Timeout[0] = Convert.ToInt32(i_Row["Timeout0"].ToString());
            i_Timeout[1] = Convert.ToInt32(i_Row["Timeout1"].ToString());
            i_Timeout[2] = Convert.ToInt32(i_Row["Timeout2"].ToString());
            i_Timeout[3] = Convert.ToInt32(i_Row["Timeout3"].ToString());
        }

        private void modifyTheDeviceToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ModifyTheDevice();
        }

        private void deleteTheDeviceToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DeleteTheDevice();
        }

        /// <summary>
        /// Both sort handlers pass the selected node. SortTheDeviceUpDown returns without changes
        /// when that node is already first (moving up) or last (moving down).
        /// </summary>
        private void sortUpToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SortTheDeviceUpDown(treeView1.SelectedNode, true);
        }

        private void sortDownToolStripMenuItem_Click( object sender, EventArgs e )
        {
            SortTheDeviceUpDown(treeView1.SelectedNode, false);
        }

        private void diagnoseToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DiagnoseTheDevice();
        }

        /// <summary>
        /// Finds the row by folder table name (parent node text) and row index (node index), so the
        /// selected node must be a device node with a folder parent. A top-level node has a null
        /// Parent and throws. The row is handed to the modal dialog. Only when the dialog reports
        /// bAddDevice does the method copy every field back into that row and restyle the node.
        /// </summary>
        private void ModifyTheDevice()
        {
            DataRow row = dsUserDfd.Tables[treeView1.SelectedNode.Parent.Text].Rows[treeView1.SelectedNode.Index];
            FormNewDeviceAdam nd = new FormNewDeviceAdam(ref row);
            nd.ShowDialog();

            bool bAddDevice = nd.bAddDevice;
            // The folder and index are read after the modal dialog closes, while the same node is
            // still selected, so they address the row that was passed in.
            string szPervious_Folder = treeView1.SelectedNode.Parent.Text;
            int t = treeView1.SelectedNode.Index;
            if (bAddDevice == true)
            {
                AdamType adamtype = nd.m_AdamType;
                string szTitle = nd.m_Title;
                string szType = nd.m_ModuleType;
                string szIP = nd.m_IP;
                string szPassword = nd.m_Password;
                string szProtocol = nd.m_Protocol;
                int timeout0 = nd.m_Timeout0;
                int timeout1 = nd.m_Timeout1;
                int timeout2 = nd.m_Timeout2;
                int timeout3 = nd.m_Timeout3;
                int comport = nd.m_ComPort;
                int adr = nd.m_Address;
                int atype = nd.m_AccountType;
                Baudrate baudrate = nd.m_Baudrate;
                Parity parity = nd.m_Parity;
                Databits databits = nd.m_Databits;
                Stopbits stopbits = nd.m_Stopbits;

                // Every value is stored as text, and enums are stored by name through ToString.
                // GetNETsetting later parses the timeout columns back with Convert.ToInt32.
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["AdamType"] = adamtype.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Title"] = szTitle.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["ModuleType"] = szType.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["IP"] = szIP.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Timeout0"] = timeout0.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Timeout1"] = timeout1.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Timeout2"] = timeout2.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Timeout3"] = timeout3.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Password"] = szPassword.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["ComPort"] = comport.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Address"] = adr.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Baudrate"] = baudrate.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Parity"] = parity.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Databits"] = databits.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Stopbits"] = stopbits.ToString();
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Protocol"] = szProtocol.ToString();
                // Each accepted edit overwrites Buffer with this fixed marker, so any earlier
                // content of that column is lost.
                dsUserDfd.Tables[szPervious_Folder].Rows[t]["Buffer"] = "BUFFnull";
                // The DataRow string indexer throws ArgumentException for a missing column. The
                // empty catch lets tables without an AccountType column still take the edit. Every
                // other column above is required and would abort the update.
                try
                {
                    dsUserDfd.Tables[szPervious_Folder].Rows[t]["AccountType"] = atype.ToString();
                }
                catch { }


                if (adamtype == AdamType.Adam4000)
                {
                    string szTreeText = "COM" + comport.ToString() + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    // The protocol is compared exactly and case-sensitively. Any value other than
                    // "MODBUS" or "ADVANTECH-CS", including empty, uses the last icon pair. Serial
                    // families get different normal and selected images, while most network
                    // families use one image for both.
                    if (szProtocol == "MODBUS")
                    {
                        treeView1.SelectedNode.ImageIndex = 15;
                        treeView1.SelectedNode.SelectedImageIndex = 16;
                    }
                    else if (szProtocol == "ADVANTECH-CS")
                    {
                        treeView1.SelectedNode.ImageIndex = 13;
                        treeView1.SelectedNode.SelectedImageIndex = 14;
                    }
                    else
                    {
                        treeView1.SelectedNode.ImageIndex = 11;
                        treeView1.SelectedNode.SelectedImageIndex = 12;
                    }
                }

                else if (adamtype == AdamType.Adam5000)
                {
                    string szTreeText = "COM" + comport.ToString() + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    if (szProtocol == "MODBUS")
                    {
                        treeView1.SelectedNode.ImageIndex = 21;
                        treeView1.SelectedNode.SelectedImageIndex = 22;
                    }
                    else if (szProtocol == "ADVANTECH-CS")
                    {
                        treeView1.SelectedNode.ImageIndex = 19;
                        treeView1.SelectedNode.SelectedImageIndex = 20;
                    }
                    else
                    {
                        treeView1.SelectedNode.ImageIndex = 17;
                        treeView1.SelectedNode.SelectedImageIndex = 18;
                    }
                }
                else if (adamtype == AdamType.Adam6000 || adamtype == AdamType.Adam6700 || adamtype == AdamType.Adam6500)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 53;
                    treeView1.SelectedNode.SelectedImageIndex = 53;
                }
                else if (adamtype == AdamType.Adam6200)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 50;
                    treeView1.SelectedNode.SelectedImageIndex = 51;
                }
                else if (adamtype == AdamType.Adam5000TCP || adamtype == AdamType.Adam5630)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 52;
                    treeView1.SelectedNode.SelectedImageIndex = 52;
                }
                else if (adamtype == AdamType.Adam5070)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 54;
                    treeView1.SelectedNode.SelectedImageIndex = 54;
                }
                else if (adamtype == AdamType.Adam4000TCP)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 57;
                    treeView1.SelectedNode.SelectedImageIndex = 57;
                }
                else if (adamtype == AdamType.Apax6000 || adamtype == AdamType.Apax6500)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 58;
                    treeView1.SelectedNode.SelectedImageIndex = 58;
                }
                else if (adamtype == AdamType.Adam6600)
                {
                    string szTreeText = szIP + "-[" + szTitle + "]";
                    treeView1.SelectedNode.Text = szTreeText;
                    treeView1.SelectedNode.ImageIndex = 59;
                    treeView1.SelectedNode.SelectedImageIndex = 59;
                }
                // The dialog is disposed only in this accepted branch, after all its fields have
                // been read.
                nd.Dispose();
                nd = null;
                this.Update();
                // Marks the DataSet as having unsaved edits. This is set only when the dialog's
                // result was applied.
                m_bDataSetChanged = true;
            }
        }

        /// <summary>
        /// After a Yes confirmation, the method removes the row and the node at the same index and
        /// moves the selection to a neighbour. The selection prefers the previous sibling, then the
        /// next one, then the folder. Deleting index 2 of 5 selects index 1, and deleting a
        /// folder's only device selects the folder.
        /// </summary>
        private void DeleteTheDevice()
        {
            if (MessageBox.Show("Delete the device '" + treeView1.SelectedNode.Text + "'?",
                "Delete Device", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                TreeNode ntSelect;
                TreeNode OldSelect = treeView1.SelectedNode;
                // The new selection is picked before removal, because PrevNode, NextNode and
                // Parent can no longer be read from a node once it leaves the tree.
                if (treeView1.SelectedNode.PrevNode != null)
                    ntSelect = treeView1.SelectedNode.PrevNode;
                else if (treeView1.SelectedNode.NextNode != null)
                    ntSelect = treeView1.SelectedNode.NextNode;
                else
                    ntSelect = treeView1.SelectedNode.Parent;

                // Remove the rows
                dsUserDfd.Tables[treeView1.SelectedNode.Parent.Text].Rows.RemoveAt(OldSelect.Index);

                // Modify the treeview
                treeView1.BeginUpdate();
                // Row removal comes first because it reads the table name through the selected
                // node's Parent and the index from OldSelect. Both need the node to still be in
                // the tree.
                OldSelect.Remove();
                // Setting the selection inside BeginUpdate/EndUpdate changes the selection while
                // redrawing is held off until EndUpdate.
                treeView1.SelectedNode = ntSelect;
                treeView1.EndUpdate();
                m_bDataSetChanged = true;
            }
        }

        /// <summary>
        /// Moves a device one position by removing it from both the table and the folder node at
        /// index t, then inserting copies at t-1 or t+1. Because the same index is used for both
        /// collections, row and node order stay aligned. Moving down from t = 2 removes index 2, so
        /// the old index 3 shifts to 2, and inserting at 3 places the device after it.
        /// </summary>
        private void SortTheDeviceUpDown( TreeNode i_Node, bool bMoveUp )
        {
            TreeNode ptNodePrevious, ptNodeMoved, ptParId;
            string strFolderOld;
            ptParId = i_Node.Parent;
            strFolderOld = i_Node.Parent.Text;
            int t = i_Node.Index;
            // The PrevNode/NextNode check keeps m within 0..Count after removal. It returns before
            // anything is changed.
            if ((bMoveUp && i_Node.PrevNode == null) || (!bMoveUp && i_Node.NextNode == null))
                return;
            // Copy the current node
            ptNodeMoved = (TreeNode)(i_Node.Clone());
            int m, n;
            // NewRow gives a detached row with the table's schema, which InsertAt requires. The
            // original row leaves the collection at RemoveAt, so its values are copied into the
            // new row by column ordinal first.
            DataRow currow = dsUserDfd.Tables[strFolderOld].NewRow();
            for (n = 0; n < dsUserDfd.Tables[strFolderOld].Columns.Count; n++)
            {
                currow[n] = dsUserDfd.Tables[strFolderOld].Rows[t][n];
            }

            treeView1.BeginUpdate();
            // remove the Selected Row
            dsUserDfd.Tables[strFolderOld].Rows.RemoveAt(t);
            // The row and the node are removed at the same index so the two collections keep
            // matching positions before the insert.
            ptParId.Nodes.RemoveAt(t);

            // MoveUp or MoveDown?
            if (bMoveUp == true)
                m = t - 1;
            else
                m = t + 1;

            //Move Action
            dsUserDfd.Tables[strFolderOld].Rows.InsertAt(currow, m);
            // The clone takes the original node's place, so references to i_Node held elsewhere
            // point to a node that is no longer in the tree.
            ptParId.Nodes.Insert(m, ptNodeMoved);
            treeView1.EndUpdate();
            // Selecting by position after EndUpdate picks up the inserted clone. i_Node itself
            // cannot be selected, because it was removed from the tree.
            treeView1.SelectedNode = ptParId.Nodes[m];
            m_bDataSetChanged = true;
        }
    }
}
