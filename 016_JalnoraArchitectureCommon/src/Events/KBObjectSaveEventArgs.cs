/*
 * Object event data that also records which kind of save, as a KBObject.SaveType, is taking place.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectSaveEventArgs : KBObjectEventArgs
  {
    private readonly KBObject.SaveType m_SaveType;

    public KBObjectSaveEventArgs(KBObject kbObject, KBObject.SaveType saveType)
      : base(kbObject)
    {
      m_SaveType = saveType;
    }

    public KBObject.SaveType SaveType
    {
      get { return m_SaveType; }
    }
  }

}
