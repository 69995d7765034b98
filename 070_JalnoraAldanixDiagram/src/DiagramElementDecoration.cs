/*
 * Declares an abstract, serializable base for diagram element decorations that adds no members
 * beyond two constructors, both deferring to GraphicalElement.
 */
using System;
using System.Runtime.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Types;
using CaldaTro.Common;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram
{
  [Serializable]
  public abstract class DiagramElementDecoration : GraphicalElement
  {
    public DiagramElementDecoration()
    {
    }

    /// <summary>
    /// Deserialization constructor: hands the stored data straight to the GraphicalElement
    /// constructor, since this class declares no fields of its own to restore.
    /// </summary>
    public DiagramElementDecoration(SerializationInfo information, StreamingContext context)
      : base(information, context)
    {
    }
  }
}
