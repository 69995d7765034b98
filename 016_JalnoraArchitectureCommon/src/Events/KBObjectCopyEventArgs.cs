/*
 * Event data pairing the source and destination of a copy; the knowledge base is taken from the
 * source object.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectCopyEventArgs : KBEventArgs
  {
    private readonly KBObject m_Source;
    private readonly KBObject m_Destination;

    public KBObjectCopyEventArgs(KBObject source, KBObject destination)
      : base(source.KB)
    {
      m_Source = source;
      m_Destination = destination;
    }

    public KBObject Source
    {
      get { return m_Source; }
    }

    public KBObject Destination
    {
      get { return m_Destination; }
    }
  }
}
