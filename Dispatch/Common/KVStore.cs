using System;
using System.Collections.Generic;
using System.IO;
using Dispatch.Properties;

namespace Dispatch.Common
{
  /// <summary>
  /// Key/value settings. PermInstance is kept in a file (Load, Save); TransInstance lives only as
  /// long as the plug-in runs.
  /// </summary>
  internal class KVStore
  {
    #region Fields.
    private static readonly object StoreLock = new object();
    private readonly Dictionary<string, string> _values;
    #endregion

    #region Constructor.

    private KVStore(Dictionary<string, string> values)
    {
      _values = values;
    }

    static KVStore()
    {
      PermInstance = new KVStore(new Dictionary<string, string>());
      TransInstance = new KVStore(new Dictionary<string, string>());
    }
    #endregion

    #region Properties.

    public static KVStore PermInstance { get; private set; }

    public static KVStore TransInstance { get; private set; }

    /// <summary>
    /// The file of the permanent store, in the user's local application data.
    /// </summary>
    public static string StorePath => Path.Combine(
      Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dispatch", Resources._PersistentDataStore);
    #endregion

    #region Methods.

    /// <summary>
    /// Reads the permanent store from its file; with no file it starts empty.
    /// </summary>
    public static void Load()
    {
      lock (StoreLock)
      {
        PermInstance = new KVStore(File.Exists(StorePath)
          ? Utils.Deserialize<Dictionary<string, string>>(File.ReadAllText(StorePath))
          : new Dictionary<string, string>());
      }
    }

    public static void Save()
    {
      lock (StoreLock)
      {
        Directory.CreateDirectory(Path.GetDirectoryName(StorePath));
        File.WriteAllText(StorePath, Utils.Serialize(PermInstance._values));
      }
    }

    public void AddOrUpdate(string key, string value)
    {
      lock (StoreLock)
      {
        _values[key] = value;
      }
    }

    /// <summary>
    /// Sets the value only when the key has none (or an empty one).
    /// </summary>
    public void AddIfKeyEmpty(string key, string value)
    {
      lock (StoreLock)
      {
        if (string.IsNullOrEmpty(Get(key)))
        {
          _values[key] = value;
        }
      }
    }

    /// <summary>
    /// The value, or null when the key is not there.
    /// </summary>
    public string Get(string key)
    {
      lock (StoreLock)
      {
        string value;
        return _values.TryGetValue(key, out value) ? value : null;
      }
    }
    #endregion
  }
}
