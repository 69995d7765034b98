using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    //Interface that declares the method that returns all the document managers and associated object types.
    public interface IDocumentManagerServiceProvider
    {
        /// <summary>
        /// Returns the object type and manager pairs this provider supplies.
        /// </summary>
        IEnumerable<IDocumentManagerMap> GetDocumentManagers();
    }
}
