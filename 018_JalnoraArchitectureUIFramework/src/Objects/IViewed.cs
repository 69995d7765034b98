/*
 * Exposes the data a view works with as an untyped object.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
    public interface IViewed
    {
        Object GetData();
    }
}
