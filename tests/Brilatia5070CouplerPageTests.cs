using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.BrilatiaForm;
using Advantech.ValvaVia;
using AdamEthernetModule;
using Xunit;

namespace AdamNET.Tests
{
    public class Brilatia5070CouplerPageTests
    {
        // Starts the coupler stand-in at i_szIP holding i_szEni as its ENI file, searches it from the
        // program's start and hands the main window, its tree and the coupler's node to i_check; the
        // coupler's system, which the program keeps by address and uses again, is given the ESI files
        // the program reads beside itself (Application.StartupPath), here as copied beside the tests.
        private static void OnSearchedCoupler(string i_szIP, string i_szEni, string[] i_szArgs, System.Action<FormMain, TreeView, TreeNode> i_check)
        {
            string eniPath = Path.Combine(Path.GetTempPath(), "Brilatia5070CouplerPageTests_" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(eniPath, i_szEni);
            EthernetModule coupler = EthernetModule.FromArgs(new[] { "--ip", i_szIP, "--type", "BRILATIA-5070",
                "--firmware", "v1.3.4_70.1.001", "--subdevice", "0=0", "--ftp-port", "21", "--file", "ENI.xml=" + eniPath }.Concat(i_szArgs).ToArray());
            coupler.Start();
            System.Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", i_szIP);
            FormMain main = new FormMain();
            try
            {
                main.Show();
                TreeView tree = FormMainTests.Field<TreeView>(main, "treeView1");
                tree.SelectedNode = tree.Nodes[1];
                FormMainTests.Call(main, "SearchFunction");
                TreeNode node = tree.Nodes[1].Nodes.Cast<TreeNode>().SelectMany(a => a.Nodes.Cast<TreeNode>()).Single();
                ECatSys ecatSys = new ECatSys(AdamType.Brilatia5070);
                ecatSys.AppendEsiFolder(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "EtherCatESI"));
                Assert.True(ecatSys.Connect(i_szIP, new[] { 1000, 1000, 1000 }));
                typeof(FormMain).GetField("m_ecatSysList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, new List<ECatSys> { ecatSys });
                i_check(main, tree, node);
            }
            finally
            {
                main.Dispose();
                System.Environment.SetEnvironmentVariable("ADAM_SEARCH_IP", null);
                coupler.Stop();
                File.Delete(eniPath);
            }
        }

        // From the program's start: the search lists the coupler with its image (61), its node
        // opens the coupler page with the sub-devices of the ENI file the coupler holds, described
        // by the ESI files beside the program, the alarm tab shows the coupler's alarm states and
        // the Setting tab its Fail Safe Value and Host Idle Timeout groups with the coupler's safety
        // value watchdog (off, timeout 1) and host idle timeout (0).
        [Fact]
        public void SearchedCouplerOpensItsPageWithTheSubDevicesOfItsEniItsAlarmStatesAndItsTimeouts()
        {
            OnSearchedCoupler("127.0.17.23", EthercatToolTests.EniXml, new[] { "--description", "BRILATIA-5000", "--alarm", "01" }, (main, tree, node) =>
            {
                Assert.Equal(61, node.ImageIndex);
                tree.SelectedNode = node;
                Application.DoEvents();

                FormBrilatia5070 form = Assert.IsType<FormBrilatia5070>(FormMainTests.Field<Form>(main, "m_frmActive"));
                ListView modules = form.Controls.Find("listViewDescription", true).Cast<ListView>().First();
                Assert.Equal("(G1)(S1)", modules.Items[0].Text);
                Assert.Equal("BRILATIA-5051", modules.Items[0].SubItems[1].Text);
                TabControl tabs = (TabControl)form.Controls.Find("tabControlMain", true)[0];
                tabs.SelectedTab = (TabPage)form.Controls.Find("tabAlarm", true)[0];
                Application.DoEvents();
                DataGridView alarms = FormMainTests.Field<DataGridView>(FormMainTests.Field<Advantech.BrilatiaForm.ConfigPages.Alarm.AlarmView>(form, "m_alarmView"), "gridAlarm");
                // the tab's timer reads the states once a second
                for (int i = 0; i < 30 && (string)alarms[7, 1].Value != "Alarm"; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Equal(new[] { "Normal", "Alarm" }, new[] { alarms[7, 0].Value, alarms[7, 1].Value });

                tabs.SelectedTab = (TabPage)form.Controls.Find("tabSetting", true)[0];
                Application.DoEvents();
                Assert.True(form.Controls.Find("gbxFsvSetting", true)[0].Visible);
                Assert.True(form.Controls.Find("gpxHostIdleTimeout", true)[0].Visible);
                Assert.False(((CheckBox)form.Controls.Find("chbxEnableFsv", true)[0]).Checked);
                Assert.Equal(new[] { "1", "0" }, new[] { form.Controls.Find("txtFsvTimeout", true)[0].Text, form.Controls.Find("txtHostIdleTimeout", true)[0].Text });
            });
        }

        // From the program's start a thermocouple module (BRILATIA-5018, described by an ESI file the
        // program ships) shows its type in the coupler's tree, takes its values' bytes in the
        // EtherNet/IP flexible map and opens its AI page, where a CJC offset of 2.5 set on channel 1
        // (25 tenths) is read back from the coupler.
        [Fact]
        public void SearchedCouplersThermocoupleModuleOpensItsAiPageWhichSetsItsCjcOffset()
        {
            OnSearchedCoupler("127.0.17.85", EthercatToolTests.EniXml.Replace("20561", "20504"), new string[0], (main, tree, node) =>
            {
                tree.SelectedNode = node;
                Application.DoEvents();
                TreeNode module = node.Nodes[0].Nodes[0];
                Assert.Equal("BRILATIA-5018(S1)", module.Text);
                // the EtherNet/IP flexible map's AI Status group takes the module's two values, 4 bytes
                Advantech.BrilatiaForm.ConfigPages.EtheretIpFlexibleMode flexible = new Advantech.BrilatiaForm.ConfigPages.EtheretIpFlexibleMode(FormMainTests.Field<List<ECatSys>>(main, "m_ecatSysList")[0]);
                flexible.RefreshStartAddress();
                List<FmCatalog> inputs;
                flexible.GetDeviceViewCatalogList(Advantech.BrilatiaForm.ConfigPages.EthernetIpDirection.Input, out inputs);
                Assert.Equal(4u, inputs.Single(c => c.catalogName == "AI Status").totalDataSize);
                tree.SelectedNode = module;
                Application.DoEvents();

                FormBrilatia5070IOModule form = Assert.IsType<FormBrilatia5070IOModule>(FormMainTests.Field<Form>(main, "m_frmActive"));
                Assert.Equal("Ai", ((TabControl)form.Controls.Find("tabControlMain", true)[0]).TabPages[1].Text);
                object page = FormMainTests.Field<Dictionary<string, TabBrilatiaPageBase>>(form, "m_BrilatiaPageBaseMap")["Ai"];
                object[] args = { 1, 25, 0 };
                Assert.Contains("Set CJC offset done!", AdamTCPLocalPageTests.Answer(() => Assert.True((bool)page.GetType().GetMethod("ApplyCjcCalibrationSetting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, args))));
                Assert.Equal(25, args[2]);
            });
        }
    }
}
