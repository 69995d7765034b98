using System;

namespace Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes
{
    using Jalnora.Architecture.Common.Objects;

    /// <summary>
    /// An <see cref="IObjectNodeFactory"/> interface defines a creator to create a <see cref="ObjectNode"/> from a <see cref="KBObject"/>.
    /// </summary>
    /// <typeparam name="TKBObject">The type of the Object parameter passed to the CreateNode function of the factory.</typeparam>
    /// <typeparam name="TNode">The type of the object that this creator returns.</typeparam>
    public interface IObjectNodeFactory<TKBObject, TNode>
        where TKBObject : KBObject
        where TNode : ObjectNode
    {
        /// <summary>
        /// Both type parameters are constrained, so a factory only pairs KBObject-derived types
        /// with ObjectNode-derived types.
        /// </summary>
        TNode CreateNode(TKBObject kbObject);
    }
}
