using System.Data;
using System.Windows.Forms;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The configuration file that the device page saves and loads through a module's I/O page
    /// (FormAdamTCPLocal's Save/Load configuration): a data set named "CFG_" and the model, with
    /// the page's table of settings, as Save_5000Tcp writes its own.
    /// </summary>
    internal static class PageConfigFile
    {
        public static void Save(IWin32Window i_owner, string i_szModel, DataTable i_table)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "xml files (*.xml)|*.xml", RestoreDirectory = true, FileName = "CFG_" + i_szModel };
            if (dialog.ShowDialog(i_owner) != DialogResult.OK)
                return;
            DataSet dataSet = new DataSet("CFG_" + i_szModel);
            dataSet.Tables.Add(i_table);
            ClassBasicFcn.SaveXmlDataset(dialog.FileName, ref dataSet);
        }

        /// <summary>The table of a configuration file of this model, or null.</summary>
        public static DataTable Load(IWin32Window i_owner, string i_szModel, string i_szTable)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "xml files (*.xml)|*.xml", RestoreDirectory = true };
            if (dialog.ShowDialog(i_owner) != DialogResult.OK)
                return null;
            DataSet dataSet;
            if (!ClassBasicFcn.GetXmlDataset(dialog.FileName, out dataSet) || dataSet.DataSetName != "CFG_" + i_szModel || dataSet.Tables[i_szTable] == null)
            {
                MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + i_szModel, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            return dataSet.Tables[i_szTable];
        }
    }
}
