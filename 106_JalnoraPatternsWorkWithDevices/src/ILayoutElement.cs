/*
 * Describes a recursive element: a string Id and child ILayoutElement Items.
 */
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices
{
   internal interface ILayoutElement
   {
      string Id { get; }
      IEnumerable<ILayoutElement> Items { get; }
   }
}
