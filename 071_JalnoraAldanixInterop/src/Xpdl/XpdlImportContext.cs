/*
 * Collects lookup tables from XPDL id strings to EntityKey or Guid values, compared without regard
 * to letter case. Role and process maps last for the whole import. Swim lane, flow node,
 * transition and artifact maps are emptied whenever CurrentProcessId is set, so they must be
 * filled after the process is selected. References to other processes are grouped under the
 * current process id and read back through GetProcessReferences, while activity sets wait in a
 * queue.
 */
using System;
using System.Collections.Generic;
using Jalnora.Aldanix.Common;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Types;
using CaldaTro.Common.Layout;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.Interop.Xpdl
{
   /// <summary>
   /// Maintains the appropiated map of elements to be used while importing the XPDL.
   /// </summary>
   internal class XpdlImportContext
   {
      /// <summary>
      /// With this comparer, ids that differ only in case, such as "P1" and "p1", share one entry.
      /// </summary>
      private readonly Dictionary<string, EntityKey> m_RolesMap = new Dictionary<string, EntityKey>(StringComparer.InvariantCultureIgnoreCase);
      private readonly Dictionary<string, EntityKey> m_ProcessesMap = new Dictionary<string, EntityKey>(StringComparer.InvariantCultureIgnoreCase);
      /// <summary>
      /// Keyed by the owning process id; each entry pairs an activity Guid with the id of the
      /// process it references, in the order added.
      /// </summary>
      private readonly Dictionary<string, IList<KeyValuePair<Guid, string>>> m_ReferencedProcessesMap = new Dictionary<string, IList<KeyValuePair<Guid, string>>>(StringComparer.InvariantCultureIgnoreCase);
      private readonly Dictionary<string, Guid> m_SwimLanesMap = new Dictionary<string, Guid>(StringComparer.InvariantCultureIgnoreCase);
      private readonly Dictionary<string, Guid> m_FlowNodesMap = new Dictionary<string, Guid>(StringComparer.InvariantCultureIgnoreCase);
      private readonly Dictionary<string, Guid> m_ArtifactsMap = new Dictionary<string, Guid>(StringComparer.InvariantCultureIgnoreCase);
      private readonly Dictionary<string, Guid> m_TransitionsMap = new Dictionary<string, Guid>(StringComparer.InvariantCultureIgnoreCase);
      private string m_CurrentProcessId;
      /// <summary>
      /// Pending activity sets as id and Guid pairs, handed out first-in first-out; setting the
      /// current process does not clear it.
      /// </summary>
      private readonly Queue<KeyValuePair<string, Guid>> m_ActivitySetsQueue = new Queue<KeyValuePair<string, Guid>>();

      public IDictionary<string, EntityKey> RolesMap
      { get { return m_RolesMap; } }
      public IDictionary<string, EntityKey> ProcessesMap
      { get { return m_ProcessesMap; } }
      public string CurrentProcessId
      {
         get { return m_CurrentProcessId; }
         // Any assignment, even of the same id or null, empties the four per-process maps.
         set
         {
            m_CurrentProcessId = value;
            m_SwimLanesMap.Clear();
            m_FlowNodesMap.Clear();
            m_TransitionsMap.Clear();
            m_ArtifactsMap.Clear();
         }
      }
      public IDictionary<string, Guid> SwimLanesMap
      { get { return m_SwimLanesMap; } }
      public IDictionary<string, Guid> FlowNodesMap
      { get { return m_FlowNodesMap; } }
      public IDictionary<string, Guid> ArtifactsMap
      { get { return m_ArtifactsMap; } }
      public IDictionary<string, Guid> TransitionsMap
      { get { return m_TransitionsMap; } }
      public Queue<KeyValuePair<string, Guid>> ActivitySetsQueue
      { get { return m_ActivitySetsQueue; } }

      public void AddReferencedProcess(Guid activityId, string processId)
      {
         // With no current process, the reference is dropped without notice, so CurrentProcessId
         // must be set first.
         if (m_CurrentProcessId != null)
         {
             IList<KeyValuePair<Guid, string>> refernces;
             // Creates the list on the first reference for this process; later calls append to it,
             // duplicates included.
             if(!m_ReferencedProcessesMap.TryGetValue(m_CurrentProcessId, out refernces))
             {
                 refernces = new List<KeyValuePair<Guid, string>>();
                 m_ReferencedProcessesMap[m_CurrentProcessId]= refernces;
             }
             refernces.Add(new KeyValuePair<Guid, string>(activityId, processId));
         }
      }
      /// <summary>
      /// Iterator: the lookup runs only when enumeration starts, and an unknown id yields an empty
      /// sequence.
      /// </summary>
      public IEnumerable<KeyValuePair<Guid, string>> GetProcessReferences(string id)
      {
         IList<KeyValuePair<Guid, string>> processReferences;
         if(m_ReferencedProcessesMap.TryGetValue(id, out processReferences))
         {
             foreach(KeyValuePair<Guid, string> reference in processReferences)
             {
                yield return reference;
             }
         }
      }
   }
}
