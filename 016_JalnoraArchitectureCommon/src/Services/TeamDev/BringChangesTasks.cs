/*
 * Defines the items carried through a bring-changes operation and the event argument that hands
 * such a task to listeners. ReceiveChangesBaseItem holds an object's identity, type, name,
 * description, mode and modification time, plus its reference and dependency lists.
 * TeamDevUpdateItem adds a status read from an IExportItem, and TeamDevMergeItem adds only its own
 * constructors. Every value is set once through constructors with private setters, though the
 * lists themselves stay mutable.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Tracing;
using System.ComponentModel;

namespace Jalnora.Architecture.Common.Services.TeamDev
{
    public class BringChangesTaskEventArgs : EventArgs
    {
        public BringChangesTaskEventArgs(ITeamDevClientBringChanges task)
        {
            Task = task;
        }

        public ITeamDevClientBringChanges Task { get; private set; }
    }

    public class ReceiveChangesBaseItem
    {
        /// <summary>
        /// Short form that passes nulls for the three lists, which the full constructor replaces
        /// with empty lists.
        /// </summary>
        public ReceiveChangesBaseItem(Guid objectGuid, Guid type, string name,
            string description, Mode mode, DateTime modifiedOn) : this(objectGuid, type, name, description, mode, modifiedOn, null, null, null) 
        {
        }

        public ReceiveChangesBaseItem(Guid objectGuid, Guid type, string name,
            string description, Mode mode, DateTime modifiedOn, List<Guid> objectReferencesFrom,
            List<Guid> objectReferencesTo, List<KeyValuePair<string, string>> dependencies)
        {
            Type = type;
            Name = name;
            Description = description;
            Mode = mode;
            ModifiedOn = modifiedOn;
            ObjectGuid = objectGuid;
            // Null lists become empty ones, so IsReferencedBy, ReferencesTo and Dependencies are
            // never null after construction and callers can enumerate them without checks; note
            // that objectReferencesFrom feeds IsReferencedBy and objectReferencesTo feeds
            // ReferencesTo.
            IsReferencedBy = objectReferencesFrom ?? new List<Guid>();
            ReferencesTo = objectReferencesTo ?? new List<Guid>();
            Dependencies = dependencies ?? new List<KeyValuePair<string, string>>();
        }

        public Guid ObjectGuid { get; private set; }
        public Guid Type { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public Mode Mode { get; private set; }
        public DateTime ModifiedOn { get; private set; }
        public List<Guid> IsReferencedBy { get; private set; }
        public List<Guid> ReferencesTo { get; private set; }
        public List<KeyValuePair<string, string>> Dependencies { get; private set; }        
    }

    public class TeamDevUpdateItem : ReceiveChangesBaseItem
    {
        /// <summary>
        /// May be null; the Status getter handles that case instead of the constructor rejecting
        /// it.
        /// </summary>
        private IExportItem m_ExportItem;                

        public TeamDevUpdateItem(IExportItem item,
            Guid objectGuid, Guid type, string name,
            string description, Mode mode, DateTime modifiedOn, List<Guid> objectReferencesFrom,
            List<Guid> objectReferencesTo, List<KeyValuePair<string, string>> dependencies)
            : base(objectGuid, type, name, description, mode, modifiedOn, objectReferencesFrom, 
                        objectReferencesTo, dependencies)
        {
            m_ExportItem = item;
        }
        
        public KBObjectStatus Status
        {
            get
            {
                // A null export item yields KBObjectStatus.Unknown with a debug trace instead of
                // throwing, and each such read writes the trace again.
                if (m_ExportItem != null)
                {
                    return m_ExportItem.Status;
                }
                else
                {
                    TraceManager.Debug("Export Item of teamdevupdateitem is null");
                    return KBObjectStatus.Unknown;
                }
            }
        }        
    }

    public class TeamDevMergeItem : ReceiveChangesBaseItem 
    {
        /// <summary>
        /// Chains to its own full constructor with null lists, so the empty-list defaults come from
        /// the base constructor.
        /// </summary>
        public TeamDevMergeItem(Guid objectGuid, Guid type, string name,
            string description, Mode mode, DateTime modifiedOn) : this(objectGuid, type, name, description, mode, modifiedOn, 
                                                                        null, null, null)
        {
        }

        public TeamDevMergeItem(Guid objectGuid, Guid type, string name,
            string description, Mode mode, DateTime modifiedOn, List<Guid> objectReferencesFrom,
            List<Guid> objectReferencesTo, List<KeyValuePair<string, string>> dependencies)
            : base(objectGuid, type, name, description, mode, modifiedOn, objectReferencesFrom,
                        objectReferencesTo, dependencies)
        {            
        }
    }
}
