// Stand-in for the outside OPC .NET API, namespace OpcCom: server discovery (ServerEnumerator). OPC
// servers are COM servers on Windows, which this machine can't have: here the servers are plain
// in-memory ones (LocalDaServer: items with values in a browse tree; LocalAeServer: areas, sources
// and conditions), published under a URL on this machine and listed by ServerEnumerator.
using System;
using System.Collections.Generic;
using Opc;
using Opc.Da;

namespace OpcCom
{
    /// <summary>Lists the hosts and the servers published on this machine.</summary>
    public class ServerEnumerator : IDiscovery
    {
        private static readonly Dictionary<string, KeyValuePair<string, object>> s_servers = new Dictionary<string, KeyValuePair<string, object>>();

        /// <summary>Makes an in-memory server known under a URL, as installing a server registers it.</summary>
        public static void Publish(string i_url, string i_name, object i_server)
        {
            if (!(i_server is LocalDaServer) && !(i_server is LocalAeServer))
                throw new ArgumentException("Not a server.", "i_server");
            lock (s_servers)
                s_servers[i_url] = new KeyValuePair<string, object>(i_name, i_server);
        }

        public static void Withdraw(string i_url)
        {
            lock (s_servers)
                s_servers.Remove(i_url);
        }

        internal static object Find(string i_url)
        {
            lock (s_servers)
            {
                KeyValuePair<string, object> entry;
                return s_servers.TryGetValue(i_url, out entry) ? entry.Value : null;
            }
        }

        /// <summary>This machine is the only host of the network here.</summary>
        public string[] EnumerateHosts()
        {
            // Only this machine is listed here, while the OPC .NET API asks the network for its
            // hosts.
            return new string[] { Environment.MachineName };
        }

        public Opc.Server[] GetAvailableServers(Specification i_specification, string i_host, ConnectData i_connectData)
        {
            List<Opc.Server> servers = new List<Opc.Server>();
            // Any other host gives an empty list here, while the OPC API asks the server
            // enumerator on that host over DCOM.
            if (i_host != null && !string.Equals(i_host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                && i_host != "localhost" && i_host != "127.0.0.1")
                return servers.ToArray();
            lock (s_servers)
            {
                foreach (KeyValuePair<string, KeyValuePair<string, object>> entry in s_servers)
                {
                    // Only DA 2.0 and AE 1.0 are matched, and every published data access server
                    // counts as a DA 2.0 one. Any other specification gives an empty list here,
                    // while the OPC API also lists servers of other specifications, such as DA
                    // 3.0.
                    if (i_specification == Specification.COM_DA_20 && entry.Value.Value is LocalDaServer)
                        servers.Add(new Opc.Da.Server(entry.Key, entry.Value.Key));
                    else if (i_specification == Specification.COM_AE_10 && entry.Value.Value is LocalAeServer)
                        servers.Add(new Opc.Ae.Server(entry.Key, entry.Value.Key));
                }
            }
            return servers.ToArray();
        }

        /// <summary>
        /// Nothing is released here because no COM enumerator is ever opened, while the OPC API
        /// releases the enumerator it connected to.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>
    /// An in-memory data access server: items with values, named by dotted IDs ("Device1.AI0") that
    /// form its browse tree. Every write tells the connected subscriptions which items changed.
    /// </summary>
    public class LocalDaServer
    {
        private class Value
        {
            public object Data;
            public DateTime Timestamp;
            public Quality Quality;
        }

        private readonly Dictionary<string, Value> m_items = new Dictionary<string, Value>();
        private readonly object m_lock = new object();

        internal event Action<string[]> ValuesChanged;

        /// <summary>Adds an item with its first value.</summary>
        public void Add(string i_itemName, object i_value)
        {
            lock (m_lock)
                m_items[i_itemName] = new Value { Data = i_value, Timestamp = DateTime.Now, Quality = Quality.Good };
        }

        public bool Contains(string i_itemName)
        {
            lock (m_lock)
                return i_itemName != null && m_items.ContainsKey(i_itemName);
        }

        /// <summary>The children of a branch (null: the root), branches first.</summary>
        public BrowseElement[] Browse(string i_branch)
        {
            string prefix = string.IsNullOrEmpty(i_branch) ? "" : i_branch + ".";
            SortedDictionary<string, BrowseElement> branches = new SortedDictionary<string, BrowseElement>();
            SortedDictionary<string, BrowseElement> leaves = new SortedDictionary<string, BrowseElement>();
            lock (m_lock)
            {
                foreach (string name in m_items.Keys)
                {
                    if (!name.StartsWith(prefix) || name.Length == prefix.Length)
                        continue;
                    int dot = name.IndexOf('.', prefix.Length);
                    if (dot < 0)
                        leaves[name] = new BrowseElement { Name = name.Substring(prefix.Length), ItemName = name, IsItem = true };
                    else if (!branches.ContainsKey(name.Substring(0, dot)))
                        branches[name.Substring(0, dot)] = new BrowseElement { Name = name.Substring(prefix.Length, dot - prefix.Length), ItemName = name.Substring(0, dot), HasChildren = true };
                }
            }
            List<BrowseElement> elements = new List<BrowseElement>(branches.Values);
            elements.AddRange(leaves.Values);
            return elements.ToArray();
        }

        public ItemValueResult[] Read(ItemIdentifier[] i_items)
        {
            ItemValueResult[] results = new ItemValueResult[i_items.Length];
            lock (m_lock)
            {
                for (int i = 0; i < i_items.Length; i++)
                {
                    results[i] = new ItemValueResult(i_items[i]);
                    Value value;
                    if (i_items[i].ItemName != null && m_items.TryGetValue(i_items[i].ItemName, out value))
                    {
                        results[i].Value = value.Data;
                        results[i].Timestamp = value.Timestamp;
                        results[i].Quality = value.Quality;
                        results[i].ResultID = ResultID.S_OK;
                    }
                    else
                    {
                        results[i].Quality = Quality.Bad;
                        results[i].ResultID = ResultID.E_UNKNOWN_ITEM_NAME;
                    }
                }
            }
            return results;
        }

        /// <summary>Writes values, each converted to the type its item holds.</summary>
        public ItemResult[] Write(ItemValue[] i_values)
        {
            ItemResult[] results = new ItemResult[i_values.Length];
            List<string> changed = new List<string>();
            lock (m_lock)
            {
                for (int i = 0; i < i_values.Length; i++)
                {
                    Item item = new Item(i_values[i]);
                    Value value;
                    if (i_values[i].ItemName == null || !m_items.TryGetValue(i_values[i].ItemName, out value))
                    {
                        results[i] = new ItemResult(item, ResultID.E_UNKNOWN_ITEM_NAME);
                        continue;
                    }
                    try
                    {
                        value.Data = (value.Data == null || i_values[i].Value == null) ? i_values[i].Value
                            : Convert.ChangeType(i_values[i].Value, value.Data.GetType(), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (Exception excep)
                    {
                        if (!(excep is FormatException || excep is InvalidCastException || excep is OverflowException))
                            throw;
                        results[i] = new ItemResult(item, ResultID.E_BADTYPE);
                        continue;
                    }
                    value.Timestamp = DateTime.Now;
                    value.Quality = Quality.Good;
                    changed.Add(i_values[i].ItemName);
                    results[i] = new ItemResult(item, ResultID.S_OK);
                }
            }
            Action<string[]> handler = ValuesChanged;
            if (handler != null && changed.Count > 0)
                handler(changed.ToArray());
            return results;
        }

        /// <summary>Sets one item's value, as the device behind the server does.</summary>
        public ResultID Write(string i_itemName, object i_value)
        {
            return Write(new ItemValue[] { new ItemValue(new ItemIdentifier(null, i_itemName)) { Value = i_value } })[0].ResultID;
        }
    }

    /// <summary>
    /// An in-memory alarms and events server: a tree of areas (dotted names) holding sources, and the
    /// condition names of each source with their sub-conditions.
    /// </summary>
    public class LocalAeServer
    {
        private readonly SortedDictionary<string, List<string>> m_sources = new SortedDictionary<string, List<string>>();
        private readonly Dictionary<string, string[]> m_conditions = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string[]> m_subConditions = new Dictionary<string, string[]>();

        /// <summary>Adds a source to an area (its dotted name makes the area tree) with its conditions.</summary>
        public void AddSource(string i_area, string i_source, params string[] i_conditions)
        {
            List<string> sources;
            if (!m_sources.TryGetValue(i_area, out sources))
                m_sources[i_area] = sources = new List<string>();
            sources.Add(i_area + "." + i_source);
            m_conditions[i_area + "." + i_source] = i_conditions;
        }

        public void AddSubConditions(string i_condition, params string[] i_subConditions)
        {
            m_subConditions[i_condition] = i_subConditions;
        }

        internal Opc.Ae.BrowseElement[] Browse(string i_area, Opc.Ae.BrowseType i_type)
        {
            List<Opc.Ae.BrowseElement> elements = new List<Opc.Ae.BrowseElement>();
            string prefix = string.IsNullOrEmpty(i_area) ? "" : i_area + ".";
            if (i_type == Opc.Ae.BrowseType.SOURCE)
            {
                List<string> sources;
                if (i_area != null && m_sources.TryGetValue(i_area, out sources))
                    foreach (string source in sources)
                        elements.Add(new Opc.Ae.BrowseElement { Name = source.Substring(prefix.Length), QualifiedName = source, NodeType = i_type });
                return elements.ToArray();
            }
            List<string> seen = new List<string>();
            foreach (string area in m_sources.Keys)
            {
                if (!area.StartsWith(prefix) || area.Length == prefix.Length)
                    continue;
                int dot = area.IndexOf('.', prefix.Length);
                string child = dot < 0 ? area : area.Substring(0, dot);
                if (seen.Contains(child))
                    continue;
                seen.Add(child);
                elements.Add(new Opc.Ae.BrowseElement { Name = child.Substring(prefix.Length), QualifiedName = child, NodeType = i_type });
            }
            return elements.ToArray();
        }

        internal string[] QueryConditionNames(string i_source)
        {
            string[] names;
            return m_conditions.TryGetValue(i_source, out names) ? names : new string[0];
        }

        internal string[] QuerySubConditionNames(string i_condition)
        {
            string[] names;
            return m_subConditions.TryGetValue(i_condition, out names) ? names : new string[0];
        }
    }
}
