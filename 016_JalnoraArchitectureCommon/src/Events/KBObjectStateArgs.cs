/*
 * Event data that collects up to four corner overlay icons, each with a Guid key, plus a read-only
 * flag and extra tooltip lines for displaying an object.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectStateArgs : EventArgs
  {
    public IKBObject KBObject { get; private set; }
    public Icon NorthWest { get; private set; }
    public Guid NorthWestKey { get; private set; }
    public Icon NorthEast { get; private set; }
    public Guid NorthEastKey { get; private set; }
    public Icon SouthWest { get; private set; }
    public Guid SouthWestKey { get; private set; }
    public Icon SouthEast { get; private set; }
    public Guid SouthEastKey { get; private set; }
    public bool ReadOnly { get; set; }
    public IList<string> TooltipsAppend { get; set; }

    public KBObjectStateArgs(IKBObject ikbobject)
    {
      KBObject = ikbobject;
      // Starts as an empty list, so handlers can append without a null check.
      TooltipsAppend = new List<string>();
    }

    public void SetNorthWestIcon(Guid iconKey, Icon icon)
    {
      NorthWest = icon;
      NorthWestKey = iconKey;
    }

    public void SetNorthEastIcon(Guid iconKey, Icon icon)
    {
      NorthEast = icon;
      NorthEastKey = iconKey;
    }

    public void SetSouthWestIcon(Guid iconKey, Icon icon)
    {
      SouthWest = icon;
      SouthWestKey = iconKey;
    }

    public void SetSouthEastIcon(Guid iconKey, Icon icon)
    {
      SouthEast = icon;
      SouthEastKey = iconKey;
    }

    public bool HasOverlays()
    {
      // Only the keys are checked. An overlay set with Guid.Empty as its key does not count, while
      // a non-empty key with a null icon does.
      return NorthWestKey != Guid.Empty ||
             NorthEastKey != Guid.Empty ||
             SouthWestKey != Guid.Empty ||
             SouthEastKey != Guid.Empty;
    }
  }
}
