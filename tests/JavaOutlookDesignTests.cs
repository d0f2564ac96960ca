/*
 * Drives the ADAM-6000 web page designer through its private click handlers, as a user would, and
 * checks the HTML it writes back. Click reaches a handler by reflection. Each OnDialog call pairs
 * the click that opens an editor dialog with a callback that fills in and confirms that dialog.
 * The final OK click comes before GetModifiedHTML reads the page.
 */
using System.Reflection;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Xunit;

namespace AdamNET.Tests
{
    /// <summary>AdamForm's web page designer, made as the ADAM-6000 page makes it from the module's page.</summary>
    public class JavaOutlookDesignTests
    {
        private static void Click(Form i_form, string i_szHandler)
        {
            // GetMethod returns null for a misspelled handler name, so such a test fails with a
            // NullReferenceException rather than doing nothing; the sender passed to the handler
            // is null.
            i_form.GetType().GetMethod(i_szHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(i_form, new object[] { null, System.EventArgs.Empty });
        }

        [Fact]
        public void EditedTitleAndButtonTextsAreWrittenIntoThePage()
        {
            // Each PARAM line uses the same spacing around the equals signs that the assertions
            // below search for, so only the VALUE text is expected to change.
            string szHtml = "<HTML>\n<PARAM NAME = \"WEBTitle\" VALUE = \"Old\">\n<PARAM NAME = \"DIOn0\" VALUE = \"ON\">\n<PARAM NAME = \"DIOff0\" VALUE = \"OFF\">\n</HTML>\n";
            using (FormJavaOutlookDesign form = new FormJavaOutlookDesign(Adam6000Type.Adam6050W, szHtml))
            {
                form.Show();
                GclPageTests.OnDialog<FormJavaTitleEdit>(() => Click(form, "labWebTitle_Click"), dlg =>
                {
                    dlg.Controls.Find("txtTitle", true)[0].Text = "Tank";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                GclPageTests.OnDialog<FormJavaBtnEdit>(() => Click(form, "btDI0_Click"), dlg =>
                {
                    dlg.Controls.Find("txtOn", true)[0].Text = "Run";
                    dlg.Controls.Find("txtOff", true)[0].Text = "Stop";
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                Click(form, "btnOK_Click");

                string szOut = form.GetModifiedHTML();
                Assert.Contains("<PARAM NAME = \"WEBTitle\" VALUE = \"Tank\">", szOut);
                Assert.Contains("<PARAM NAME = \"DIOn0\" VALUE = \"Run\">", szOut);
                Assert.Contains("<PARAM NAME = \"DIOff0\" VALUE = \"Stop\">", szOut);
            }
        }
    }
}
