/*
 * Object event data whose IsReadOnly flag starts false; handlers set it to report the read-only
 * state.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectReadOnlyEventArgs : KBObjectEventArgs
  {
    public bool IsReadOnly { get; set; }

    public KBObjectReadOnlyEventArgs(KBObject obj)
      : base(obj)
    {
    }
  }
}
