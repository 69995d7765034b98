/*
 * Tracks which objects take part in event-broker publishing and subscribing for one named
 * WorkItem, and defines the argument types passed with knowledge-base events. EventsService keys
 * each participant by its type name plus a per-object number and holds it only through a weak
 * reference. Under one lock it calls EventInspector to register or unregister the participant on
 * the service's WorkItem. ScopedParticipation pairs Participate with a disposable token whose
 * Dispose calls Revoke, and RevokeAll releases every live participant before emptying the table.
 * The static Events property exposes one global instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Jalnora.Architecture.Common.Templates.Definition;

namespace Jalnora.Architecture.Common.Events
{
    public class EventsService
    {
        #region Non-public

        /// <summary>
        /// Maps each key built by GetKey to a weak reference, so being listed here does not keep an
        /// object alive; the dictionary is also the lock object for every method that reads or
        /// changes it.
        /// </summary>
        private readonly Dictionary<string, WeakReference> m_Items = new Dictionary<string, WeakReference>();
        private readonly WorkItem m_WorkItem;
        private readonly Type m_PublicationAttributeType;

        /// <summary>
        /// Internal, so only this assembly creates instances; the global one passes
        /// EventPublicationAttribute as the attribute type handed to EventInspector and null as the
        /// event argument type.
        /// </summary>
        internal EventsService(string name, Type publicationAttributeType, Type eventArgumentType)
        {
            // The delegate calls the virtual MatchEventArgument, so a derived class's override is
            // what runs when the WorkItem invokes it, even though the delegate is built in the
            // base constructor.
            m_WorkItem = new WorkItem(name, eventArgumentType, delegate(EventArgs args) { return MatchEventArgument(args); });
            m_PublicationAttributeType = publicationAttributeType;
        }

        /// <summary>
        /// The base version accepts every event argument; a derived service overrides it to return
        /// false for arguments it rejects.
        /// </summary>
        protected virtual bool MatchEventArgument(EventArgs args)
        {
            return true;
        }

        #endregion

        public static EventsService Events
        {
            get { return s_Events; }
        }

        private WorkItem WorkItem
        {
            get { return m_WorkItem; }
        }

        public bool EventsSuspended
        {
            get;
            set;
        }

        private static readonly ConditionalWeakTable<object, object> s_Ids = new ConditionalWeakTable<object, object>();
        private static int s_NextId;

        /// <summary>
        /// The first object seen gets number 1, so an object of type A.B keys as "A.B::1", and
        /// later objects get 2, 3 and so on from the Interlocked counter; the weak table compares
        /// by reference, so objects that override Equals still get separate numbers.
        /// </summary>
        private static string GetKey(object item)
        {
            // The key is the type's full name plus a number that each object keeps while it lives,
            // so two live objects with equal hash codes still take part apart.
            return item.GetType().FullName + @"::" + s_Ids.GetValue(item, o => Interlocked.Increment(ref s_NextId));
        }

        /// <summary>
        /// Returns true after passing the item to EventInspector.Register when no live entry exists
        /// for its key, and returns false without registering when it already takes part, so
        /// repeated calls never register it twice; a null item throws in GetKey.
        /// </summary>
        public bool Participate(Object item)
        {
            lock (m_Items)
            {
                string key = GetKey(item);

                WeakReference r;
                // An entry whose target was collected counts as absent and is overwritten.
                if (!m_Items.TryGetValue(key, out r) || !r.IsAlive)
                {
                    EventInspector.Register(item, this.WorkItem, m_PublicationAttributeType);
                    m_Items[key] = new WeakReference(item);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns false when the key is missing or the stored target is a different object, so
        /// revoking twice or revoking an unregistered object does nothing; otherwise it unregisters
        /// the item and drops its entry.
        /// </summary>
        public bool Revoke(object item)
        {
            lock (m_Items)
            {
                string key = GetKey(item);

                WeakReference r;
                if (m_Items.TryGetValue(key, out r) && object.ReferenceEquals(r.Target, item))
                {
                    EventInspector.Unregister(item, this.WorkItem, m_PublicationAttributeType);
                    m_Items.Remove(key);
                    return true;
                }

                return false; 
            }
        }

        /// <summary>
        /// Runs with the lock already held while Revoke takes the same lock again, which C# lock
        /// allows on the same thread.
        /// </summary>
        internal void RevokeAll()
        {
            lock (m_Items)
            {
                if (m_Items.Count > 0)
                {
                    // Revoke removes entries from m_Items, so the loop walks a copy; enumerating
                    // the dictionary itself while it changes would throw.
                    List<WeakReference> items = new List<WeakReference>(m_Items.Values);

                    foreach (WeakReference v in items)
                    {
                        // Target is read once into a local so a collection between the null check
                        // and the call cannot pass null to Revoke.
                        object target = v.Target;
                        if (target != null)
                            Revoke(target);
                    }
                }

                // Also revokes the service itself in case it was registered as a participant; if
                // it was not, Revoke just returns false.
                Revoke(this);
                // Clearing afterwards also drops entries whose targets were already collected and
                // were therefore skipped by the loop.
                m_Items.Clear();
            }
        }

        #region IEventsService Membres

        /// <summary>
        /// Returns null instead of a token when the item already takes part, so only the first
        /// scope owns the registration; a using block accepts the null and then disposes nothing.
        /// </summary>
        public IParticipation ScopedParticipation(object item)
        {
            if (!this.Participate(item))
                return null;

            return new ScopedParticipationToken(this, item);
        }

        #endregion

        #region ScopedParticipation

        private class ScopedParticipationToken : IParticipation, IDisposable
        {
            readonly EventsService m_Service;
            object m_Item;

            public ScopedParticipationToken(EventsService service, object item)
            {
                m_Service = service;
                m_Item = item;
            }

            #region IParticipation Membres

            /// <summary>
            /// Clearing the item after revoking makes a second Dispose do nothing.
            /// </summary>
            public void Dispose()
            {
                if (m_Item != null)
                {
                    m_Service.Revoke(m_Item);
                    m_Item = null;
                }
            }

            #endregion
        }

        #endregion

        private static EventsService s_Events = new EventsService("Global", typeof(EventPublicationAttribute), null);
    }

    public class InternalKBOpenedEventArgs : KBEventArgs
    {
        public InternalKBOpenedEventArgs(KnowledgeBase kb, bool justCreated) : base(kb)
        {
        	JustCreated = justCreated;
        }
        
        public bool JustCreated { get; private set; }
    }

    public class KBCreateEventArgs : KBEventArgs
    {
        /// <summary>
        /// The properties read through this connection info each time they are accessed, so a null
        /// connectionInfo fails only when one of them is read.
        /// </summary>
        readonly KBConnectionInfo m_ConnectionInfo;
        
        public KBCreateEventArgs(KnowledgeBase kb, KBConnectionInfo connectionInfo) : base(kb)
		{
            m_ConnectionInfo = connectionInfo;
        }
        
        public bool IsServerOperation
        {
            get { return m_ConnectionInfo.GXserverData.FromBcp; } 
        }

        public string ConversionData
        {
            get {return m_ConnectionInfo.KbConversions;}
        }
    }
    
    public class KBBuildingEventArgs : KBEventArgs
    {
    	public KBBuildingEventArgs(KnowledgeBase kb, KbTemplate template) : base(kb)
    	{
    		this.Template = template;
    	}
    	
    	public KbTemplate Template
    	{
    		get; set;
    	}
    }

    public class KBEnvironmentEventArgs : KBEventArgs
    {
        readonly Jalnora.Common.WeakReference<KBModel> m_DesignModel;
        readonly Jalnora.Common.WeakReference<KBModel> m_TargetModel;

        /// <summary>
        /// design must not be null, because its KB is passed to the base constructor before any
        /// field is set.
        /// </summary>
        public KBEnvironmentEventArgs(KBModel design, KBModel target) : base(design.KB)
        {
            m_DesignModel = new Jalnora.Common.WeakReference<KBModel>(design);
            m_TargetModel = new Jalnora.Common.WeakReference<KBModel>(target);
        }

        public KBModel DesignModel
        {
            get { return m_DesignModel.Target; }
        }
        
        public KBModel TargetModel
        {
            get { return m_TargetModel.Target; }
        }
    }   
    
    public class KBCancelEventArgs : KBEventArgs
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string m_CancelMessage = string.Empty;
        
        public KBCancelEventArgs(KnowledgeBase kb) : base(kb)
		{
            this.Cancel = false;
        }
        
        /// <summary>
        /// Chains to the one-argument constructor, which sets Cancel to false, and then overwrites
        /// it with the given value.
        /// </summary>
        public KBCancelEventArgs(KnowledgeBase kb, bool cancel): this(kb)
		{
            this.Cancel = cancel;
        }

        public bool Cancel
		{
        	get; set;
		}
        
        public string CancelMessage
        {
            get { return m_CancelMessage; }
            set { m_CancelMessage = value; }
        }
    }
    
    public class KBMissingTypeEventArgs : KBEventArgs
    {
    	public IEntityDescriptor Type
    	{
    		get; set;
    	}
    	
        public KBMissingTypeEventArgs(KnowledgeBase kb, IEntityDescriptor type) : base(kb)
		{
        	Type = type;
            // Defaults to true; a handler can set it to false.
            WarnMissingType = true;
        }
        
        public bool WarnMissingType
        {
            get; set;
        }
    }
}
