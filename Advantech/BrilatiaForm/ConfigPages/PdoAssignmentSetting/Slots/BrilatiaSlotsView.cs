/*
 * Lets the user assign a module to each slot. A grid lists the slots bound to a SlotInfo list, and
 * a tree in panelModules lists the module classes and modules offered for the current slot.
 * InitModuleTable has to run before InitSlotTable, because binding the slots selects the first
 * row, and that refreshes the tree through the model InitModuleTable creates. Insert and remove
 * write straight into the SlotInfo objects. Apply passes that same edited list to ApplyClickEvent
 * and closes the form.
 */
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;




namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots
{
    public partial class BrilatiaSlotsView : Form, IBrilatiaSlotsView
    {
        /// <summary>
        /// These strings also serve as data property names. The grid reads Module and ModuleIdent
        /// from SlotInfo, and the tree reads ModuleIdent and Description from each node, so
        /// renaming a constant changes the property that is looked up.
        /// </summary>
        const string columnTitleSlotName = "Slot";
        const string columnTitleModule = "Module";
        const string columnTitleModuleIdent = "ModuleIdent";
        const string columnTitleDescription = "Description";




        private TreeViewAdv m_treeViewModuleTable;
        private TreeModel m_treeModelModuleTable;
        /// <summary>
        /// The list bound in InitSlotTable. Grid row indexes are used directly as indexes into it,
        /// which works because rows cannot be sorted or added by the user.
        /// </summary>
        private List<SlotInfo> m_slotInfos;

        /// <summary>
        /// Handlers receive the slot list, including the module changes made in this form.
        /// </summary>
        public delegate void EventHandler_ApplyClick(List<SlotInfo> slotInfos);

        public event EventHandler_ApplyClick ApplyClickEvent;

        public BrilatiaSlotsView(string title, string warning)
        {
            this.InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;
            this.Text = title;
            this.labelWarning.Text = warning;
        }




        //====================================
        #region { Event Handler }
        private void dgvSlotInfo_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when no row is current, for example with an empty list, and in
            // that case the tree is left as it is.
            if (dgvSlotInfo.CurrentRow != null)
            {
                RefreshModuleTable();
            }
        }

        #endregion}
        //====================================




        //====================================
        #region { Public Method }
        public void InitModuleTable()
        {
            // The null check means repeated calls don't add a second tree view to the panel.
            if (m_treeViewModuleTable == null)
            {
                this.InitTreeViewModuleTable(out m_treeModelModuleTable, out m_treeViewModuleTable);
                panelModules.Controls.Add(m_treeViewModuleTable);
            }
        }


        /// <summary>
        /// Builds four fixed columns, binds the slot list and makes the first row current, which
        /// fills the module tree.
        /// </summary>
        public void InitSlotTable(List<SlotInfo> slotInfos)
        {
            // Turned off so that only the four columns built below appear, not one column for each
            // public SlotInfo property.
            this.dgvSlotInfo.AutoGenerateColumns = false;
            dgvSlotInfo.AllowUserToAddRows = false;
            dgvSlotInfo.RowHeadersVisible = false;
            dgvSlotInfo.AllowUserToResizeRows = false;
            dgvSlotInfo.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 8F);

            // Shows each slot's DeviceImage. The empty header keeps this 20-pixel column
            // icon-only.
            DataGridViewImageColumn deviceIconColumn = new DataGridViewImageColumn
            {
                Name = "Icon",
                HeaderText = "",
                DataPropertyName = "DeviceImage",
                Width = 20,
                SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            this.dgvSlotInfo.Columns.Add(deviceIconColumn);



            DataGridViewTextBoxColumn textBoxColumnSlotName = new DataGridViewTextBoxColumn
            {
                Name = columnTitleSlotName,
                HeaderText = columnTitleSlotName,
                DataPropertyName = "SlotName",
                Width = 150,
                SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            this.dgvSlotInfo.Columns.Add(textBoxColumnSlotName);




            DataGridViewTextBoxColumn textBoxColumnModule = new DataGridViewTextBoxColumn
            {
                Name = columnTitleModule,
                HeaderText = columnTitleModule,
                DataPropertyName = columnTitleModule,
                Width = 130,
                SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            this.dgvSlotInfo.Columns.Add(textBoxColumnModule);




            DataGridViewTextBoxColumn textBoxColumnModuleIdent = new DataGridViewTextBoxColumn
            {
                Name = columnTitleModuleIdent,
                HeaderText = columnTitleModuleIdent,
                DataPropertyName = columnTitleModuleIdent,
                Width = 80,
                SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            this.dgvSlotInfo.Columns.Add(textBoxColumnModuleIdent);




            this.dgvSlotInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;

            m_slotInfos = slotInfos;
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = slotInfos;
            this.dgvSlotInfo.DataSource = bindingSource;

            // Attached only after DataSource is set, so selection changes raised during binding
            // don't reach RefreshModuleTable. The CurrentCell assignment below then triggers it
            // for the first row.
            this.dgvSlotInfo.SelectionChanged += new System.EventHandler(this.dgvSlotInfo_SelectionChanged);
            if (dgvSlotInfo.Rows.Count > 0)
                this.dgvSlotInfo.CurrentCell = dgvSlotInfo.Rows[0].Cells[0];
        }


        public void RefreshSlotTable(List<SlotInfo> slotInfos)
        {
            // Binds the given list directly in place of the BindingSource. m_slotInfos still
            // refers to the list passed to InitSlotTable, and row indexes are read against that
            // list.
            this.dgvSlotInfo.DataSource = slotInfos;
        }




        #endregion}
        //====================================




        private void InitTreeViewModuleTable(out TreeModel treeModelModuleTable, out TreeViewAdv treeViewModuleTable)
        {
            // The model holds the nodes and the view draws them. The view fills panelModules and
            // is returned through the out parameters so InitModuleTable can store both.
            treeModelModuleTable = new TreeModel();
            treeViewModuleTable = new TreeViewAdv();




            treeViewModuleTable.Dock = DockStyle.Fill;
            treeViewModuleTable.Model = treeModelModuleTable;
            treeViewModuleTable.Font = new System.Drawing.Font("Arial", 8F);




            //Adding columns to the tree-view
            TreeColumn columnIcon = new TreeColumn("", 60);
            treeViewModuleTable.Columns.Add(columnIcon);




            TreeColumn columnModuleName = new TreeColumn(columnTitleModule, 155);
            treeViewModuleTable.Columns.Add(columnModuleName);




            TreeColumn columnModuleIdent = new TreeColumn(columnTitleModuleIdent, 70);
            treeViewModuleTable.Columns.Add(columnModuleIdent);




            TreeColumn columnDescripion = new TreeColumn(columnTitleDescription, 160);
            treeViewModuleTable.Columns.Add(columnDescripion);





            //Adding controls to columns
            NodeIcon iconControl = new NodeIcon();
            // Each node control reads the named property from the node object. Column ties it to
            // the column added in that position above, so column order and these indexes must stay
            // in step.
            iconControl.DataPropertyName = "ModuleIcon";
            iconControl.Column = 0;
            treeViewModuleTable.NodeControls.Add(iconControl);

            NodeTextBox nameControl = new NodeTextBox();
            nameControl.DataPropertyName = "ModuleName";
            nameControl.Column = 1;
            treeViewModuleTable.NodeControls.Add(nameControl);

            NodeTextBox masterIdentControl = new NodeTextBox();
            masterIdentControl.DataPropertyName = columnTitleModuleIdent;
            masterIdentControl.Column = 2;
            treeViewModuleTable.NodeControls.Add(masterIdentControl);

            NodeTextBox descriptionControl = new NodeTextBox();
            descriptionControl.DataPropertyName = columnTitleDescription;
            descriptionControl.Column = 3;
            treeViewModuleTable.NodeControls.Add(descriptionControl);




            treeViewModuleTable.UseColumns = true;
            treeViewModuleTable.FullRowSelect = true;
            treeViewModuleTable.KeepNodesExpanded = true;

            // Tree selection decides whether the insert button is enabled.
            treeViewModuleTable.SelectionChanged += new System.EventHandler(this.treeViewModuleTable_SelectionChanged);
        }








        /// <summary>
        /// Only a node without children enables insert. In the two-level tree built by
        /// RefreshModuleTable, that is a module under a class; a class with an empty module list is
        /// also childless and enables it too.
        /// </summary>
        private void treeViewModuleTable_SelectionChanged(object sender, EventArgs e)
        {
            btnInsertModule.Enabled = false;
            if (m_treeViewModuleTable.SelectedNode != null)
            {
                TreeNodeAdv node = m_treeViewModuleTable.SelectedNode;

                if (node != null)
                {
                    if (node.Children.Count == 0)
                    {
                        //It's Product/Module hierarchy and a leaf
                        btnInsertModule.Enabled = true;
                    }
                    else
                    {
                        btnInsertModule.Enabled = false;
                    }
                }
            }
        }





        public void showMessageBox(string message)
        { 
        }




        private void btnApply_Click(object sender, EventArgs e)
        {
            // Subscribers get m_slotInfos itself, the same objects that insert and remove edited.
            if (ApplyClickEvent != null)
            {
                ApplyClickEvent(m_slotInfos);
            }

            // Both handlers are detached before Close. Removing with a new delegate works because
            // delegates compare by target and method. m_treeViewModuleTable is used here without a
            // null check, so InitModuleTable must have run.
            m_treeViewModuleTable.SelectionChanged -= new System.EventHandler(this.treeViewModuleTable_SelectionChanged);
            dgvSlotInfo.SelectionChanged -= new System.EventHandler(this.dgvSlotInfo_SelectionChanged);
            this.Close();
        }




        /// <summary>
        /// Copies the selected module's name and ident into the current slot, and the setters raise
        /// PropertyChanged for the bound grid. The button is enabled only while a leaf is selected,
        /// so SelectedNode is expected to be set here.
        /// </summary>
        private void btnInsertModule_Click(object sender, EventArgs e)
        {
            if (dgvSlotInfo.CurrentRow != null)
            {
                int ri = dgvSlotInfo.CurrentRow.Index;


                // Tag holds the ModuleNode model object that RefreshModuleTable added.
                ModuleNode moduleNodeSel = (ModuleNode)m_treeViewModuleTable.SelectedNode.Tag;
                m_slotInfos[ri].Module = moduleNodeSel.ModuleName;
                m_slotInfos[ri].ModuleIdent = moduleNodeSel.ModuleIdent;
            }
        }



        private void btnRemoveModule_Click(object sender, EventArgs e)
        {
            if (dgvSlotInfo.CurrentRow != null)
            {
                int ri = dgvSlotInfo.CurrentRow.Index;
                // Empty strings, not null, mark a slot with no module. The setters notify only
                // when the value actually changes, so clearing an empty slot raises nothing.
                m_slotInfos[ri].Module = "";
                m_slotInfos[ri].ModuleIdent = "";

            }
        }



        private void RefreshModuleTable()
        {
            int ri = dgvSlotInfo.CurrentRow.Index;
            SlotInfo info = m_slotInfos[ri];

            // With no catalogue the tree is cleared and left empty.
            m_treeModelModuleTable.Nodes.Clear();
            if (info.ModuleClassInfo != null)
            {

                // Drawing is suspended while all nodes are added and resumed after the loop.
                m_treeViewModuleTable.BeginUpdate();


                foreach (ModuleClassInfo item in info.ModuleClassInfo)
                {
                    ModuleNode masterNode = new ModuleNode(item.ClassName);

                    // One bitmap is decoded per class from its image bytes and shared by the class
                    // node and all of its module nodes.
                    Bitmap bm = new Bitmap(new MemoryStream(item.Image));
                    masterNode.ModuleIcon = bm;

                    foreach (ModuleInfo slotInfo in item.ModuleInfos)
                    {
                        ModuleNode slotNode = new ModuleNode(slotInfo.ModuleName);
                        slotNode.ModuleIdent = slotInfo.ModuleIdent;
                        slotNode.Description = slotInfo.Description;
                        slotNode.ModuleIcon = bm;
                        masterNode.Nodes.Add(slotNode);
                    }

                    m_treeModelModuleTable.Nodes.Add(masterNode);
                }

                m_treeViewModuleTable.EndUpdate();

                // Opens every class node, so all modules are visible at once.
                m_treeViewModuleTable.ExpandAll();
            }
        }
    }
}
