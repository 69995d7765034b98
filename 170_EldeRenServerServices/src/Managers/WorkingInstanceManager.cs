/*
 * Keeps per-client work sessions keyed by a client Guid in one static dictionary, which is also
 * the lock for every method. Each session holds an output listener plus active and cancel flags.
 * Callers register a session, poll its captured output, mark it inactive, and the next poll
 * returns the remaining messages, detaches the listener and drops the entry. Cancellation is only
 * a flag that other code reads.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using EldeRen.Server.Contracts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;

namespace EldeRen.Server.Services.Managers
{
    internal class WorkingInstanceManager
    {
        /// <summary>
        /// Shared by all clients, so flag writes and message draining for different clients wait on
        /// each other.
        /// </summary>
        static Dictionary<Guid, StateHelper> m_WorkingInstances = new Dictionary<Guid, StateHelper>();

        public static void AddWorkingInstance(Guid client)
        {
            if (client == Guid.Empty)
            {
                throw new Exception("Invalid client");
            }

            lock (m_WorkingInstances)
            {
                // Output is cleared right after the listener is attached, so a new session starts
                // without earlier output; a Guid that is already registered makes Dictionary.Add
                // throw.
                ServerOutputListener listener = new ServerOutputListener();
                CommonServices.Output.AddListener(listener);
                CommonServices.Output.Clear();

                m_WorkingInstances.Add(client, new StateHelper(listener));
            }
        }
        public static void SetInactiveInstance(Guid client)
        {
            lock (m_WorkingInstances)
            {
                if (m_WorkingInstances.ContainsKey(client))
                {
                    m_WorkingInstances[client].Active = false;
                }
            }
        }
        /// <summary>
        /// For an unknown client this returns an empty list with active set to true. For an active
        /// session the messages are copied out and cleared, so each is returned once; for an
        /// inactive one the leftovers are returned and the session is removed. Example: after
        /// SetInactiveInstance, the next call returns the rest with active false, and any later
        /// call returns nothing with active true.
        /// </summary>
        public static List<ServerMessage> GetInstanceMessages(Guid client, out bool active)
        {
            lock (m_WorkingInstances)
            {
                active = true;
                List<ServerMessage> messages = new List<ServerMessage>();
                if (m_WorkingInstances.ContainsKey(client))
                {
                    active = m_WorkingInstances[client].Active;
                    if (m_WorkingInstances[client].Active)
                    {
                        messages.AddRange(m_WorkingInstances[client].Listener.Messages);
                        m_WorkingInstances[client].Listener.Messages.Clear();
                    }
                    else
                    {
                        messages.AddRange(m_WorkingInstances[client].Listener.Messages);
                        CommonServices.Output.RemoveListener(m_WorkingInstances[client].Listener);
                        m_WorkingInstances.Remove(client);
                    }
                }
                return messages;
            }
        }

        /// <summary>
        /// Unlike the other lookups, an unknown client throws here instead of being ignored.
        /// </summary>
        public static void CancelOperation(Guid client)
        {
            lock (m_WorkingInstances)
            {
                if (m_WorkingInstances.ContainsKey(client))
                {
                    TraceManager.Debug(string.Format("Canceling instance:{0}", client));
                    m_WorkingInstances[client].Cancel = true;
                }
                else
                {
                    throw new GxException("Client instance not found");
                }

            }
        }

        /// <summary>
        /// Also false once a poll has removed the session.
        /// </summary>
        public static bool IsOperationCancelled(Guid clientInstance)
        {
            lock (m_WorkingInstances)
            {
                if (m_WorkingInstances.ContainsKey(clientInstance))
                {
                    return m_WorkingInstances[clientInstance].Cancel;
                }
                return false;
            }
            
        }
        /// <summary>
        /// An inactive session still counts until a poll removes it.
        /// </summary>
        public static bool IsInstanceWorking(Guid instance)
        {
            lock (m_WorkingInstances)
            {
                return m_WorkingInstances.ContainsKey(instance);
            }
        }
    }
}
