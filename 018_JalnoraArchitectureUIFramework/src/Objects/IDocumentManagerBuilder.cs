using System;

using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    /// <summary>
    /// Defines a fabric to create a new document manager object based upon
    /// a unique identifier without providing direct access to the implementer.
    /// </summary>
    public interface IDocumentManagerBuilder
    {
        /// <summary>
        /// Returns a document manager service. Id is the identifier this builder is selected by.
        /// </summary>
        IDocumentManagerService Create();
        Guid Id { get; }
    }
}
