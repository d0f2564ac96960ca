/*
 * Turns a JSON string into an object of whatever type the caller names, using JavaScriptSerializer
 * with no extra handling.
 */
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;

namespace Advantech.WISE.VCOM
{
    public class AdvantechUtility
    {
        public static T ParserJsonToObj<T>(string jsonifyString)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            T obj = js.Deserialize<T>(jsonifyString);

            return obj;
        }
    }
}
