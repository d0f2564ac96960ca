using System;
using System.Windows.Forms;
using Advantech.Adam5550;
using Xunit;

namespace AdamNET.Tests
{
    public class Adam5550Tests
    {
        // Closes the message box that a click opens, so the click returns; returns its caption.
        private static string ClickAndAnswer(Button i_btn)
        {
            string szShown = null;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType().Name.Contains("MessageBox"))
                    {
                        szShown = frm.Text;
                        timer.Stop();
                        frm.Close();
                        return;
                    }
                }
            };
            timer.Start();
            i_btn.PerformClick();
            timer.Stop();
            timer.Dispose();
            return szShown;
        }

        private static T Find<T>(Form i_form, string i_szName) where T : Control
        {
            return (T)i_form.Controls.Find(i_szName, true)[0];
        }

        [Fact]
        public void ModuleOrderOf5091IsKeptInTheControllersRegistryAndReadBack()
        {
            using (FormAdamModuleOrder5091 form = new FormAdamModuleOrder5091("ADAM-5550"))
            {
                form.Show();
                Find<ComboBox>(form, "cmbMod0").SelectedIndex = 7;
                Find<ComboBox>(form, "cmbMod1").SelectedIndex = 7;
                Find<ComboBox>(form, "cmbMod2").SelectedIndex = 2;
                // two modules in one slot: refused, nothing stored
                Assert.Equal("Error", ClickAndAnswer(Find<Button>(form, "btnApply")));

                Find<ComboBox>(form, "cmbMod1").SelectedIndex = 1;
                Find<CheckBox>(form, "chbFix").Checked = true;
                Assert.Equal("Information", ClickAndAnswer(Find<Button>(form, "btnApply")));
            }
            using (FormAdamModuleOrder5091 form = new FormAdamModuleOrder5091("ADAM-5550"))
            {
                Assert.Equal("Slot 7", Find<ComboBox>(form, "cmbMod0").Text);
                Assert.Equal(1, Find<ComboBox>(form, "cmbMod1").SelectedIndex);
                Assert.Equal(2, Find<ComboBox>(form, "cmbMod2").SelectedIndex);
                Assert.True(Find<CheckBox>(form, "chbFix").Checked);
            }
        }
    }
}
