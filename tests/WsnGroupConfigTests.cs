using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.WsnForm;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>
    /// WSN Group Configuration, wireless settings: an entry that is not a number marks its cell
    /// and keeps Apply off until every cell holds a number again.
    /// </summary>
    public class WsnGroupConfigTests
    {
        private static void Edit(DataGridView i_grid, int i_iColumn, string i_szText)
        {
            i_grid.CurrentCell = i_grid[i_iColumn, 0];
            i_grid.BeginEdit(false);
            i_grid.EditingControl.Text = i_szText;
            i_grid.EndEdit();
        }

        [Fact]
        public void TextThatIsNoNumberKeepsApplyOff()
        {
            AdamCom adamCom = new AdamCom(43);
            TreeView tree = new TreeView();
            ArrayList devices = new ArrayList { new Adam2000Config { wShortAddr = 0x1234, wMBSlaveID = 2, wWirelessCh = 11 } };
            using (FormWsnGroupConfig form = new FormWsnGroupConfig(ref adamCom, ref tree, ref devices, 1, true))
            {
                form.Show();
                ((RadioButton)form.Controls.Find("rdoBtnWirelessSetting", true)[0]).Checked = true;
                DataGridView grid = (DataGridView)form.Controls.Find("dgViewModuleList", true)[0];
                Button apply = (Button)form.Controls.Find("btnApply", true)[0];
                Assert.Equal(1, grid.Rows.Count);

                Edit(grid, 7, "eleven");
                Assert.Equal(Color.Tomato, grid[7, 0].Style.BackColor);
                Assert.False(apply.Enabled);

                Edit(grid, 7, "15");
                Assert.Equal(Color.White, grid[7, 0].Style.BackColor);
                Assert.True(apply.Enabled);
            }
        }
    }
}
