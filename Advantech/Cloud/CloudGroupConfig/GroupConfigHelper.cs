/*
 * Declares an internal class with only an empty parameterless constructor and no state.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using Advantech.Adam;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Advantech.Cloud.CloudGroupConfig
{
    internal class GroupConfigHelper
    {
        public GroupConfigHelper()
        {

        }
    }
}
