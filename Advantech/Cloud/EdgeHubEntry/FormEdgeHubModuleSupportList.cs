/*
 * Keeps a static table of supported models, each keyed by a two-byte id and carrying two minimum
 * firmware versions. Static helpers scan the table for a device id, format the matching minimum as
 * a hex version string and pass it, with the module's firmware string, to an external comparison.
 * The form shows the same table in a grid. Lookups go through the list in order, compare only the
 * first two id bytes, and take the first match.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace Advantech.Cloud.EdgeHubEntry
{
    public partial class FormEdgeHubModuleSupportList : Form
    {
        /// <summary>
        /// Shared, mutable and static, so any change to it is seen by the lookup helpers and by the
        /// grid of each later form. Every Id needs at least two bytes and every firmware array
        /// three, because the lookups and the formatting index them directly.
        /// </summary>
        public static List<ModelInfo> modelInfos = new List<ModelInfo>()
        {
            new ModelInfo() { 
                Name = "ADAM-6017-D",
                Id = new byte[] { 0x60, 0x17 },
                FwWithAllFeatures = new byte[] { 0x06, 0x14, 0x03 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x14, 0x01 },
            },
            new ModelInfo() {
                Name = "ADAM-6018P-D",
                Id = new byte[] { 0x60, 0x18 },
                FwWithAllFeatures = new byte[] { 0x06, 0x04, 0x03 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x04, 0x01 },
            },
            new ModelInfo() {
                Name = "ADAM-6024-D",
                Id = new byte[] { 0x60, 0x24 },
                FwWithAllFeatures = new byte[] { 0x06, 0x04, 0x01 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x04, 0x00 },
            },
            new ModelInfo() {
                Name = "ADAM-6050-D",
                Id = new byte[] { 0x60, 0x50 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6051-D",
                Id = new byte[] { 0x60, 0x51 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6052-D",
                Id = new byte[] { 0x60, 0x52 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6060-D",
                Id = new byte[] { 0x60, 0x60 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6066-D",
                Id = new byte[] { 0x60, 0x66 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6217-B",
                Id = new byte[] { 0x62, 0x17 },
                FwWithAllFeatures = new byte[] { 0x06, 0x14, 0x03 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x14, 0x01 },
            },
            new ModelInfo() {
                Name = "ADAM-6224-B",
                Id = new byte[] { 0x62, 0x24 },
                FwWithAllFeatures = new byte[] { 0x06, 0x04, 0x01 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x04, 0x00 },
            },
            new ModelInfo() {
                Name = "ADAM-6250-B",
                Id = new byte[] { 0x62, 0x50 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6251-B",
                Id = new byte[] { 0x62, 0x51 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6256-B",
                Id = new byte[] { 0x62, 0x56 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6260-B",
                Id = new byte[] { 0x62, 0x60 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
            new ModelInfo() {
                Name = "ADAM-6266-B",
                Id = new byte[] { 0x62, 0x66 },
                FwWithAllFeatures = new byte[] { 0x06, 0x15, 0x07 },
                FwWithLimitedFeatures = new byte[] { 0x06, 0x15, 0x02 },
            },
        };

        /// <summary>
        /// One table entry: a display name, the id bytes matched against a device, and three-byte
        /// minimum firmware versions for full and for limited features.
        /// </summary>
        public class ModelInfo
        {
            public string Name { get; set; }
            public byte[] Id { get; set; }
            public byte[] FwWithAllFeatures { get; set; }
            public byte[] FwWithLimitedFeatures { get; set; }
        }

        /// <summary>
        /// Linear scan that returns the first entry whose first two id bytes match, or null. A
        /// deviceId shorter than two bytes throws IndexOutOfRangeException, and any bytes past the
        /// second are ignored.
        /// </summary>
        static ModelInfo GetModelInfo(byte[] deviceId)
        {
            foreach (ModelInfo modelInfo in modelInfos)
            {
                if (modelInfo.Id[0] == deviceId[0] && modelInfo.Id[1] == deviceId[1])
                {
                    return modelInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// True when any entry matches the first two bytes of deviceId.
        /// </summary>
        public static bool IsModelSupported(byte[] deviceId)
        {
            return GetModelInfo(deviceId) != null;
        }

        /// <summary>
        /// Runs the same scan as GetModelInfo inline. On a match it builds the limited-feature
        /// minimum string, hands it with fwVerOfModule to ChkFwDetailVersionSupport and returns
        /// that result. An unknown id returns false with minSupportedVer left empty.
        /// </summary>
        public static bool IsFwVerSupportLimitedFeature(byte[] deviceId, string fwVerOfModule, out string minSupportedVer)
        {
            bool isSupported = false;
            minSupportedVer = "";
            foreach (ModelInfo modelInfo in modelInfos)
            {
                if (modelInfo.Id[0] == deviceId[0] && modelInfo.Id[1] == deviceId[1])
                {
                    // The major byte is printed as bare hex and the next two as two-digit hex, so
                    // bytes 0x06, 0x0A, 0x02 give "6.0A B02", with no leading V.
                    minSupportedVer = string.Format("{0:X}.{1:X2} B{2:X2}",
                        modelInfo.FwWithLimitedFeatures[0],
                        modelInfo.FwWithLimitedFeatures[1],
                        modelInfo.FwWithLimitedFeatures[2]
                        );
                    isSupported = Advantech.AdamForm.UtClass.ChkFwDetailVersionSupport(fwVerOfModule, minSupportedVer);
                    break;
                }
            }
            return isSupported;
        }

        /// <summary>
        /// Same as the limited-feature check, but it formats and compares against the all-features
        /// minimum of the matching entry.
        /// </summary>
        public static bool IsFwVerSupportAllFeatures(byte[] deviceId, string fwVerOfModule, out string minSupportedVer)
        {
            bool isSupported = false;
            minSupportedVer = "";
            foreach (ModelInfo modelInfo in modelInfos)
            {
                if (modelInfo.Id[0] == deviceId[0] && modelInfo.Id[1] == deviceId[1])
                {
                    minSupportedVer = string.Format("{0:X}.{1:X2} B{2:X2}",
                        modelInfo.FwWithAllFeatures[0],
                        modelInfo.FwWithAllFeatures[1],
                        modelInfo.FwWithAllFeatures[2]
                        );
                    isSupported = Advantech.AdamForm.UtClass.ChkFwDetailVersionSupport(fwVerOfModule, minSupportedVer);
                    break;
                }
            }
            return isSupported;
        }

        /// <summary>
        /// Centers the form on screen and fills the grid from the shared table when the form is
        /// built.
        /// </summary>
        public FormEdgeHubModuleSupportList()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            RefreshSupportedModelList(this.dgvSupportedModule, modelInfos);
        }

        /// <summary>
        /// Clears the grid, then adds one row per entry: a zero-based index, the name and the
        /// limited-feature minimum with a leading "V" (bytes 0x06, 0x0A, 0x02 show as "V6.0A B02").
        /// The all-features minimum is not shown.
        /// </summary>
        private void RefreshSupportedModelList(DataGridView dgvSupportedModule, List<ModelInfo> lstModelInfo)
        {
            dgvSupportedModule.Rows.Clear();
            int index = 0;
            foreach (var modelInfo in lstModelInfo)
            {
                // The post-increment gives the first row index 0, the second 1, and so on.
                dgvSupportedModule.Rows.Add(new object[] { index++, modelInfo.Name,
                    string.Format("V{0:X}.{1:X2} B{2:X2}", 
                        modelInfo.FwWithLimitedFeatures[0],
                        modelInfo.FwWithLimitedFeatures[1],
                        modelInfo.FwWithLimitedFeatures[2]
                        )
                });
            }

        }
    }
}
