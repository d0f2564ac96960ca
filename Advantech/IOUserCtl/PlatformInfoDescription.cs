/*
 * A tabbed control that shows module descriptions on one page and supported modules on another.
 * The constructor gives the description list the "Switch ID" header set, and callers can replace
 * it with SetColumnsOfDescriptionListView. Each setter replaces a list's rows wholesale and then
 * re-fits its columns. Switching to the support tab re-fits that list's columns again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public partial class PlatformInfoDescription : UserControl
    {
        readonly string[] DescriptionColumnNames = { "Index", "Module", "Description"};
        readonly string[] DescriptionColumnNames_Adam5000 = { "Slot", "Module", "Description" };
        readonly string[] DescriptionColumnNames_Apax5000 = { "Switch ID", "Module", "Description" };
        readonly string[] SupportColumnNames = { "Support Modules", "Description" };

        public PlatformInfoDescription()
        {
            InitializeComponent();

            ClassBasicFcn.SetListViewColumns(ref listViewDescription, DescriptionColumnNames_Apax5000);
            ClassBasicFcn.SetListViewColumns(ref listViewSupportModules, SupportColumnNames);
        }

        public void SetColumnsOfDescriptionListView(string[] columns)
        {
            ClassBasicFcn.SetListViewColumns(ref listViewDescription, columns);
        }

        /// <summary>
        /// A null array leaves the current rows untouched, while an empty array clears them.
        /// </summary>
        public void SetDescriptionListView(ListViewItem[] lvItems)
        {
            if (lvItems == null) { return; }

            // BeginUpdate and EndUpdate bracket the clear and refill so the list repaints once
            // rather than once per added item.
            this.listViewDescription.BeginUpdate();
            this.listViewDescription.Items.Clear();
            for (int i = 0; i < lvItems.Length; i++)
            {
                this.listViewDescription.Items.Add(lvItems[i]);
            }
            this.listViewDescription.EndUpdate();
            // Runs after EndUpdate so the column widths are computed from the final set of rows.
            ClassBasicFcn.AdjustListViewColumns(ref listViewDescription);
        }

        public void SetSupportModuleListView(ListViewItem[] lvItems)
        {
            if (lvItems == null) { return; }

            this.listViewSupportModules.BeginUpdate();
            this.listViewSupportModules.Items.Clear();
            for (int i = 0; i < lvItems.Length; i++)
            {
                this.listViewSupportModules.Items.Add(lvItems[i]);
            }
            this.listViewSupportModules.EndUpdate();
            ClassBasicFcn.AdjustListViewColumns(ref listViewSupportModules);
        }

        public void RemoveDescription()
        {
            // Removes the page from the tab control, and nothing here adds it back.
            this.tabControlMain.Controls.Remove(this.tpDescription);
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTab == tpSupportModules)
            {
                ClassBasicFcn.AdjustListViewColumns(ref listViewSupportModules);
            }
        }
    }
}
