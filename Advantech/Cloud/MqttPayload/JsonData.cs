/*
 * Holds one boolean, v, which a JSON serializer with default settings reads and writes under the
 * key v.
 */
namespace Advantech.Cloud.MqttPayload
{
    public class JsonData
    {
        public bool v { get; set; }
    }
}
