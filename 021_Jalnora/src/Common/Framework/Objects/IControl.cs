/*
 * A node in a tree of named controls, each with a property object, a parent and children.
 */
using System.Collections.Generic;

namespace Jalnora.Common.Framework.Objects
{
    public interface IControl
    {
        string ControlName{get;}
        object PropertyObject{get;}
        IControl Parent{get;}
        IEnumerable<IControl> Children { get; }
    }
}
