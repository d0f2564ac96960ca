// Stand-in for the outside OPC .NET API, namespace Opc.Ae (Alarms and Events): the client side
// Advantech.OPC.Client calls - browsing areas and sources, condition names, event subscriptions.
// Written from Advantech.OPC.Client's callers; the server side is the in-memory OpcCom.LocalAeServer.
using System;
using System.Collections.Generic;

namespace Opc.Ae
{
    public enum BrowseType
    {
        AREA,
        SOURCE
    }

    public class BrowseElement
    {
        public string Name { get; set; }
        public string QualifiedName { get; set; }
        public BrowseType NodeType { get; set; }
    }

    /// <summary>An event category.</summary>
    public class Category
    {
        public string ID { get; set; }
    }

    public class SubscriptionState
    {
        public object ClientHandle { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public int BufferTime { get; set; }
        public int KeepAlive { get; set; }
        public int MaxSize { get; set; }

        public SubscriptionState Clone() { return (SubscriptionState)MemberwiseClone(); }
    }

    /// <summary>An event subscription on an alarms and events server.</summary>
    public class Subscription : IDisposable
    {
        internal Subscription(Server i_server, SubscriptionState i_state)
        {
            Server = i_server;
            State = i_state;
        }

        public Server Server { get; private set; }
        public SubscriptionState State { get; private set; }
        public string Name { get { return State.Name; } }

        public void Dispose() { Server.Subscriptions.Remove(this); }
    }

    /// <summary>The rest of a browse that gave more elements than asked for.</summary>
    internal class BrowsePosition : IBrowsePosition
    {
        public BrowseElement[] Rest;

        public void Dispose() { Rest = null; }
    }

    /// <summary>A client's connection to an alarms and events server.</summary>
    public class Server : Opc.Server
    {
        private readonly List<Subscription> m_subscriptions = new List<Subscription>();

        public Server(string i_url, string i_name) : base(i_url, i_name) { }

        private OpcCom.LocalAeServer Space { get { return (OpcCom.LocalAeServer)Host; } }

        public List<Subscription> Subscriptions { get { return m_subscriptions; } }

        protected override bool Accepts(object i_host) { return i_host is OpcCom.LocalAeServer; }

        public override Opc.Server Duplicate() { return new Server(Url, Name); }

        public override void Disconnect()
        {
            m_subscriptions.Clear();
            base.Disconnect();
        }

        /// <summary>The areas or sources below an area (null: the root), at most i_maxElements (0: all) at a time.</summary>
        public BrowseElement[] Browse(string i_areaID, BrowseType i_browseType, string i_browseFilter, int i_maxElements, out IBrowsePosition o_position)
        {
            BrowseElement[] elements = Space.Browse(i_areaID, i_browseType);
            if (!string.IsNullOrEmpty(i_browseFilter))
                elements = Array.FindAll(elements, element => element.Name.Contains(i_browseFilter));
            o_position = new BrowsePosition { Rest = elements };
            return BrowseNext(i_maxElements, ref o_position);
        }

        public BrowseElement[] BrowseNext(int i_maxElements, ref IBrowsePosition io_position)
        {
            BrowsePosition position = (BrowsePosition)io_position;
            BrowseElement[] rest = position.Rest;
            if (i_maxElements <= 0 || rest.Length <= i_maxElements)
            {
                io_position = null;
                return rest;
            }
            BrowseElement[] page = new BrowseElement[i_maxElements];
            Array.Copy(rest, page, i_maxElements);
            position.Rest = new BrowseElement[rest.Length - i_maxElements];
            Array.Copy(rest, i_maxElements, position.Rest, 0, position.Rest.Length);
            return page;
        }

        public string[] QueryConditionNames(string i_sourceOrCategory)
        {
            return Space.QueryConditionNames(i_sourceOrCategory);
        }

        public string[] QuerySubConditionNames(string i_conditionName)
        {
            return Space.QuerySubConditionNames(i_conditionName);
        }

        public Subscription CreateSubscription(SubscriptionState i_state)
        {
            // checks the connection
            object space = Space;
            Subscription subscription = new Subscription(this, i_state.Clone());
            m_subscriptions.Add(subscription);
            return subscription;
        }
    }
}
