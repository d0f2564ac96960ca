// Stand-in for the outside OPC .NET API, namespace Opc: the common types Advantech.OPC.Client calls (server
// base class, specification, item identifier, result codes, discovery and browse-position
// interfaces). Written from Advantech.OPC.Client's callers; the server side is OpcCom.ServerEnumerator's in-memory list.
using System;

namespace Opc
{
    /// <summary>An OPC specification a server implements (data access, alarms and events).</summary>
    public class Specification
    {
        public static readonly Specification COM_DA_20 = new Specification("COM_DA_20", "Data Access 2.0");
        public static readonly Specification COM_AE_10 = new Specification("COM_AE_10", "Alarms and Events 1.0");

        public Specification(string i_id, string i_description)
        {
            ID = i_id;
            Description = i_description;
        }

        public string ID { get; private set; }
        public string Description { get; private set; }

        public override bool Equals(object obj)
        {
            Specification other = obj as Specification;
            return other != null && other.ID == ID;
        }

        public override int GetHashCode() { return ID.GetHashCode(); }

        public static bool operator ==(Specification a, Specification b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(Specification a, Specification b) { return !(a == b); }

        public override string ToString() { return Description; }
    }

    /// <summary>Credentials for a remote host; the in-memory servers need none.</summary>
    public class ConnectData
    {
        public ConnectData(System.Net.NetworkCredential i_credentials)
        {
            Credentials = i_credentials;
        }

        public System.Net.NetworkCredential Credentials { get; private set; }
    }

    /// <summary>Names an item in a server's address space.</summary>
    public class ItemIdentifier
    {
        public ItemIdentifier() { }

        public ItemIdentifier(string i_itemPath, string i_itemName)
        {
            ItemPath = i_itemPath;
            ItemName = i_itemName;
        }

        public ItemIdentifier(ItemIdentifier i_item)
        {
            if (i_item == null)
                return;
            ItemPath = i_item.ItemPath;
            ItemName = i_item.ItemName;
            ClientHandle = i_item.ClientHandle;
            ServerHandle = i_item.ServerHandle;
        }

        public string ItemPath { get; set; }
        public string ItemName { get; set; }
        public object ClientHandle { get; set; }
        public object ServerHandle { get; set; }
    }

    /// <summary>The outcome of one operation on one item.</summary>
    public struct ResultID
    {
        public static readonly ResultID S_OK = new ResultID("S_OK");
        public static readonly ResultID E_FAIL = new ResultID("E_FAIL");
        public static readonly ResultID E_UNKNOWN_ITEM_NAME = new ResultID("E_UNKNOWN_ITEM_NAME");
        public static readonly ResultID E_BADTYPE = new ResultID("E_BADTYPE");

        private readonly string m_name;

        public ResultID(string i_name) { m_name = i_name; }

        public string Name { get { return m_name; } }

        public bool Succeeded() { return m_name != null && m_name.StartsWith("S_"); }

        public override string ToString() { return m_name; }
    }

    /// <summary>Where a paged browse goes on; disposed when the browse ends.</summary>
    public interface IBrowsePosition : IDisposable
    {
    }

    /// <summary>Finds the hosts and the servers on a host.</summary>
    public interface IDiscovery : IDisposable
    {
        string[] EnumerateHosts();
        Server[] GetAvailableServers(Specification i_specification, string i_host, ConnectData i_connectData);
    }

    /// <summary>
    /// A client's connection to one server, named by its URL. Connect finds the server among those
    /// OpcCom.ServerEnumerator lists.
    /// </summary>
    public abstract class Server : IDisposable
    {
        private object m_host;

        protected Server(string i_url, string i_name)
        {
            Url = i_url;
            Name = i_name;
        }

        public string Url { get; private set; }
        public string Name { get; private set; }
        public bool IsConnected { get { return m_host != null; } }

        /// <summary>The server side this client is connected to.</summary>
        protected object Host
        {
            get
            {
                if (m_host == null)
                    throw new InvalidOperationException("The server is not connected.");
                return m_host;
            }
        }

        public virtual void Connect(ConnectData i_connectData)
        {
            if (m_host != null)
                throw new InvalidOperationException("The server is already connected.");
            object host = OpcCom.ServerEnumerator.Find(Url);
            if (host == null || !Accepts(host))
                throw new InvalidOperationException("Server not found: " + Url);
            m_host = host;
        }

        public virtual void Disconnect()
        {
            if (m_host == null)
                throw new InvalidOperationException("The server is not connected.");
            m_host = null;
        }

        /// <summary>A new, unconnected connection to the same server.</summary>
        public abstract Server Duplicate();

        /// <summary>Whether the server side found under the URL speaks this client's specification.</summary>
        protected abstract bool Accepts(object i_host);

        public virtual void Dispose()
        {
            if (m_host != null)
                Disconnect();
        }

        public override string ToString() { return Name; }
    }
}
