using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dispatch.Common
{
  /// <summary>
  /// Turns [Serializable] objects into text and back, for the settings store.
  /// </summary>
  internal static class Utils
  {
    /// <summary>
    /// The object in binary serialization, as a Base64 string.
    /// </summary>
    public static string Serialize<T>(T obj)
    {
      using (var stream = new MemoryStream())
      {
        new BinaryFormatter().Serialize(stream, obj);
        return Convert.ToBase64String(stream.ToArray());
      }
    }

    public static T Deserialize<T>(string str)
    {
      using (var stream = new MemoryStream(Convert.FromBase64String(str)))
      {
        return (T)new BinaryFormatter().Deserialize(stream);
      }
    }
  }
}
