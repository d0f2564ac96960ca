// Stand-in for the outside OPC .NET API, namespace Opc.Da (Data Access): the client side Advantech.OPC.Client
// calls - items, values with quality, browsing, subscriptions that report data changes. Written
// from Advantech.OPC.Client's callers; the server side is the in-memory OpcCom.LocalDaServer.
using System;
using System.Collections.Generic;

namespace Opc.Da
{
    public enum qualityBits
    {
        bad = 0x00,
        badConfigurationError = 0x04,
        badNotConnected = 0x08,
        badDeviceFailure = 0x0C,
        badSensorFailure = 0x10,
        badLastKnownValue = 0x14,
        badCommFailure = 0x18,
        badOutOfService = 0x1C,
        badWaitingForInitialData = 0x20,
        uncertain = 0x40,
        uncertainLastUsableValue = 0x44,
        uncertainSensorNotAccurate = 0x50,
        uncertainEUExceeded = 0x54,
        uncertainSubNormal = 0x58,
        good = 0xC0,
        goodLocalOverride = 0xD8
    }

    public enum limitBits
    {
        none = 0x0,
        low = 0x1,
        high = 0x2,
        constant = 0x3
    }

    public struct Quality
    {
        public static readonly Quality Good = new Quality(qualityBits.good);
        public static readonly Quality Bad = new Quality(qualityBits.bad);

        public Quality(qualityBits i_quality)
        {
            QualityBits = i_quality;
            LimitBits = limitBits.none;
        }

        public qualityBits QualityBits { get; set; }
        public limitBits LimitBits { get; set; }

        public override string ToString() { return QualityBits.ToString(); }
    }

    /// <summary>Which fields of a state or an item a Modify call changes.</summary>
    public static class StateMask
    {
        public const int Name = 0x01;
        public const int ClientHandle = 0x02;
        public const int Active = 0x08;
        public const int UpdateRate = 0x10;
        public const int KeepAlive = 0x20;
        public const int Deadband = 0x40;
        public const int All = 0xFFFF;
    }

    public class Item : ItemIdentifier
    {
        public Item() { }

        public Item(ItemIdentifier i_item) : base(i_item)
        {
            Item item = i_item as Item;
            if (item != null)
            {
                Active = item.Active;
                ActiveSpecified = item.ActiveSpecified;
            }
        }

        public bool Active { get; set; }
        public bool ActiveSpecified { get; set; }
    }

    public class ItemResult : Item
    {
        public ItemResult(Item i_item, ResultID i_result) : base(i_item)
        {
            ResultID = i_result;
        }

        public ResultID ResultID { get; set; }
    }

    public class ItemValue : ItemIdentifier
    {
        public ItemValue() { }

        public ItemValue(ItemIdentifier i_item) : base(i_item) { }

        public object Value { get; set; }
        public Quality Quality { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public class ItemValueResult : ItemValue
    {
        public ItemValueResult(ItemIdentifier i_item) : base(i_item) { }

        public ResultID ResultID { get; set; }
    }

    public class BrowseElement
    {
        public string Name { get; set; }
        public string ItemName { get; set; }
        public string ItemPath { get; set; }
        public bool IsItem { get; set; }
        public bool HasChildren { get; set; }
    }

    /// <summary>Browse options; the in-memory server returns every child at once.</summary>
    public class BrowseFilters
    {
    }

    public class BrowsePosition : IBrowsePosition
    {
        public void Dispose() { }
    }

    public class SubscriptionState
    {
        public object ClientHandle { get; set; }
        public object ServerHandle { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public int UpdateRate { get; set; }
        public int KeepAlive { get; set; }
        public float Deadband { get; set; }
        public string Locale { get; set; }

        public SubscriptionState Clone() { return (SubscriptionState)MemberwiseClone(); }
    }

    public delegate void DataChangedEventHandler(object subscriptionHandle, object requestHandle, ItemValueResult[] values);

    /// <summary>A client's connection to a data access server.</summary>
    public class Server : Opc.Server
    {
        private readonly List<Subscription> m_subscriptions = new List<Subscription>();
        private int m_count;

        public Server(string i_url, string i_name) : base(i_url, i_name) { }

        internal OpcCom.LocalDaServer Space { get { return (OpcCom.LocalDaServer)Host; } }

        protected override bool Accepts(object i_host) { return i_host is OpcCom.LocalDaServer; }

        public override Opc.Server Duplicate() { return new Server(Url, Name); }

        public override void Disconnect()
        {
            foreach (Subscription subscription in m_subscriptions.ToArray())
                CancelSubscription(subscription);
            base.Disconnect();
        }

        public ItemValueResult[] Read(Item[] i_items)
        {
            return Space.Read(i_items);
        }

        public ItemResult[] Write(ItemValue[] i_values)
        {
            return Space.Write(i_values);
        }

        public BrowseElement[] Browse(ItemIdentifier i_itemID, BrowseFilters i_filters, out BrowsePosition o_position)
        {
            o_position = null;
            // The filters are ignored here. In the OPC .NET API they are passed to the server,
            // which applies the element name filter, the item or branch filter and the maximum
            // number of elements.
            return Space.Browse(i_itemID == null ? null : i_itemID.ItemName);
        }

        public Subscription CreateSubscription(SubscriptionState i_state)
        {
            SubscriptionState state = (i_state ?? new SubscriptionState()).Clone();
            state.ServerHandle = ++m_count;
            // the server names a group the client left unnamed
            if (string.IsNullOrEmpty(state.Name))
                state.Name = "Group" + m_count;
            Subscription subscription = new Subscription(this, state);
            m_subscriptions.Add(subscription);
            return subscription;
        }

        public void CancelSubscription(Subscription i_subscription)
        {
            if (i_subscription == null)
                throw new ArgumentNullException("i_subscription");
            if (!m_subscriptions.Remove(i_subscription))
                throw new InvalidOperationException("The subscription does not belong to this server.");
            i_subscription.Dispose();
        }
    }

    /// <summary>
    /// A group of items on a data access server. DataChanged reports the new values of its items
    /// whenever the server's values change while the group, and the item, are active and enabled.
    /// </summary>
    public class Subscription : IDisposable
    {
        private readonly Server m_server;
        private SubscriptionState m_state;
        private readonly List<Item> m_items = new List<Item>();
        private bool m_enabled = true;
        private bool m_disposed;
        private int m_count;

        public event DataChangedEventHandler DataChanged;

        internal Subscription(Server i_server, SubscriptionState i_state)
        {
            m_server = i_server;
            m_state = i_state;
            m_server.Space.ValuesChanged += OnValuesChanged;
        }

        public Server Server { get { return m_server; } }
        public string Name { get { return m_state.Name; } }
        public bool Active { get { return m_state.Active; } }
        public bool Enabled { get { return m_enabled; } }
        public SubscriptionState State { get { return m_state.Clone(); } }
        public Item[] Items { get { return m_items.ToArray(); } }

        public void SetEnabled(bool i_enabled) { m_enabled = i_enabled; }

        public SubscriptionState ModifyState(int i_masks, SubscriptionState i_state)
        {
            if ((i_masks & StateMask.Name) != 0) m_state.Name = i_state.Name;
            if ((i_masks & StateMask.ClientHandle) != 0) m_state.ClientHandle = i_state.ClientHandle;
            if ((i_masks & StateMask.Active) != 0) m_state.Active = i_state.Active;
            // UpdateRate, KeepAlive and Deadband are stored and returned, but nothing in this stub
            // acts on them. An OPC DA server reports changes at most once per update rate, applies
            // the percent deadband to analog items and sends keep-alive callbacks when nothing
            // changes.
            if ((i_masks & StateMask.UpdateRate) != 0) m_state.UpdateRate = i_state.UpdateRate;
            if ((i_masks & StateMask.KeepAlive) != 0) m_state.KeepAlive = i_state.KeepAlive;
            if ((i_masks & StateMask.Deadband) != 0) m_state.Deadband = i_state.Deadband;
            return State;
        }

        public ItemResult[] AddItems(Item[] i_items)
        {
            List<ItemResult> results = new List<ItemResult>();
            foreach (Item item in i_items)
            {
                if (!m_server.Space.Contains(item.ItemName))
                {
                    results.Add(new ItemResult(item, ResultID.E_UNKNOWN_ITEM_NAME));
                    continue;
                }
                Item added = new Item(item);
                added.ServerHandle = ++m_count;
                if (!item.ActiveSpecified)
                    added.Active = true;
                m_items.Add(added);
                results.Add(new ItemResult(added, ResultID.S_OK));
            }
            return results.ToArray();
        }

        public ItemResult[] ModifyItems(int i_masks, Item[] i_items)
        {
            List<ItemResult> results = new List<ItemResult>();
            foreach (Item item in i_items)
            {
                Item held = Find(item);
                if (held == null)
                {
                    results.Add(new ItemResult(item, ResultID.E_UNKNOWN_ITEM_NAME));
                    continue;
                }
                if ((i_masks & StateMask.Active) != 0 && item.ActiveSpecified)
                    held.Active = item.Active;
                if ((i_masks & StateMask.ClientHandle) != 0)
                    held.ClientHandle = item.ClientHandle;
                results.Add(new ItemResult(held, ResultID.S_OK));
            }
            return results.ToArray();
        }

        public IdentifiedResult[] RemoveItems(ItemIdentifier[] i_items)
        {
            List<IdentifiedResult> results = new List<IdentifiedResult>();
            foreach (ItemIdentifier item in i_items)
            {
                Item held = Find(item);
                if (held != null)
                    m_items.Remove(held);
                results.Add(new IdentifiedResult(item, held != null ? ResultID.S_OK : ResultID.E_UNKNOWN_ITEM_NAME));
            }
            return results.ToArray();
        }

        public ItemValueResult[] Read(Item[] i_items)
        {
            return m_server.Space.Read(i_items);
        }

        public ItemResult[] Write(ItemValue[] i_values)
        {
            return m_server.Space.Write(i_values);
        }

        public void Dispose()
        {
            if (m_disposed)
                return;
            m_disposed = true;
            m_server.Space.ValuesChanged -= OnValuesChanged;
        }

        private Item Find(ItemIdentifier i_item)
        {
            foreach (Item held in m_items)
            {
                if (i_item.ServerHandle != null ? Equals(held.ServerHandle, i_item.ServerHandle) : held.ItemName == i_item.ItemName)
                    return held;
            }
            return null;
        }

        private void OnValuesChanged(string[] i_itemNames)
        {
            DataChangedEventHandler handler = DataChanged;
            if (handler == null || !m_state.Active || !m_enabled)
                return;
            // Every change is reported at once, on the thread that raised ValuesChanged. No update
            // rate or deadband filtering is applied, unlike an OPC DA server.
            List<Item> changed = m_items.FindAll(item => item.Active && Array.IndexOf(i_itemNames, item.ItemName) >= 0);
            if (changed.Count > 0)
                handler(m_state.ClientHandle, null, m_server.Space.Read(changed.ToArray()));
        }
    }

    /// <summary>The result of an operation on an item that returns no value.</summary>
    public class IdentifiedResult : ItemIdentifier
    {
        public IdentifiedResult(ItemIdentifier i_item, ResultID i_result) : base(i_item)
        {
            ResultID = i_result;
        }

        public ResultID ResultID { get; set; }
    }
}
