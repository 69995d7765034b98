/*
 * Declares the contract for a breakpoint store addressed by entity key, part Guid and line number,
 * with lookup, removal by line or by whole part, bulk enable and disable, and events raised when
 * breakpoints are added, removed, change state or the data changes.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;

namespace Jalnora.Debugx.Common.Breakpoints
{
    public interface IBreakpointCollention
    {
        void Add(EntityKey obj, Breakpoint brk);
        IEnumerable<Breakpoint> All { get; }
        event BreakpointCollention.BreakpointAddedHandler BreakpointAdded;
        event BreakpointCollention.BreakpointRemovedHandler BreakpointRemoved;
        event BreakpointCollention.BreakpointStateChangedHandler BreakpointStateChange;
        bool Contains(EntityKey obj, Guid part, int line);
        event EventHandler DataChanged;
        void DisableAll();
        void EnableAll();
        Breakpoint Get(EntityKey obj, Guid part, int line);
        void Remove(Breakpoint bp);
        void RemoveAt(EntityKey obj, Guid part, int line);
        void RemoveAt(EntityKey obj, Guid part);
        IEnumerable<Breakpoint> this[EntityKey obj, Guid part] { get; }
        IEnumerable<Breakpoint> this[EntityKey obj] { get; }
    }
}
