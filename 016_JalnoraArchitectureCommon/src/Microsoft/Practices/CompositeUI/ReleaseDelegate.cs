using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// The Release method code for a stage.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// Indicates that the stage is not read locked.
    /// </exception>
    internal delegate void ReleaseMethod();
}
