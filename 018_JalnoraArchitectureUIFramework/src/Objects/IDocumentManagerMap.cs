using System;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    //Interface that provides a map between an object type and a document manager service
    public interface IDocumentManagerMap
    {
        /// <summary>
        /// Pairs an object type Guid with its document manager.
        /// </summary>
        Guid                      ObjectType { get; }
        IDocumentManagerService   Manager { get; }
    }
}
