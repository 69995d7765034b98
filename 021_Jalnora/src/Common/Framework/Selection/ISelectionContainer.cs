using System;
using System.Collections;

namespace Jalnora.Common.Framework.Selection
{
    /// <summary>
    /// ISelectionContainer is an interface that an object implements 
    /// to support SelectionContext Navigation
    /// </summary>
    public interface ISelectionContainer
    {
        int Count { get; }
        object SelectedObject { get; }
        ICollection SelectedObjects { get; }
        /// <summary>
        /// ObjectsToSave is separate from the current selection.
        /// </summary>
        ICollection ObjectsToSave { get; }
        bool KeepSelection { get; }
        event EventHandler SelectionChanged;
        object Context { get; }
    }

    /// <summary>
    /// ISelectionContainerInfo is an interface that allows you to write generic code that detects 
    /// whether or not a specific type is SelectionContext Enable, or Navigatable
    /// </summary>
    public interface ISelectionContainerInfo
    {
        /// <summary>
        /// Reports whether the given type supports selection context.
        /// </summary>
        bool Support(Type type);
    }
}
