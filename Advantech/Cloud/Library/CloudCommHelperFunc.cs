/*
 * Declares an empty class with no members or behaviour.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace Advantech.Cloud.Library
{
    class CloudCommHelperFunc
    {
    }
}
