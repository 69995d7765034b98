/*
 * Event data for one object, held by model and entity key through weak-reference wrappers. When
 * the object and its Guid are not supplied, they are resolved on first read.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectEventArgs : KBEventArgs
  {
    private KBObjectWeakReference m_Object;
    private readonly Jalnora.Common.WeakReference<KBModel> m_Model;
    private readonly EntityKey m_ObjectKey;
    private Guid? m_Guid;

    public KBObjectEventArgs(KBObject obj)
      : this(obj.Model, obj.Key)
    {
      // Built from an object, the args keep that object and its Guid, so neither has to be looked
      // up later.
      m_Object = new KBObjectWeakReference(obj);
      m_Guid = obj.Guid;
    }
    public KBObjectEventArgs(KBModel model, EntityKey objKey)
      : base(model.KB)
    {
      m_Model = new Jalnora.Common.WeakReference<KBModel>(model);
      m_ObjectKey = objKey;
    }

    public EntityKey Key
    {
      get { return m_ObjectKey; }
    }

    public KBModel Model
    {
      get { return m_Model.Target; }
    }

    public KBObject KBObject
    {
      get
      {
        // Built from a key only, the first read resolves the object through the model and key, and
        // later reads reuse the same wrapper.
        if (m_Object == null)
          m_Object = new KBObjectWeakReference(Model, m_ObjectKey);
        return m_Object.Instance;
      }
    }

    public Guid Guid
    {
      get
      {
        if (!m_Guid.HasValue)
          m_Guid = KBObject.Guid;
        return (Guid) m_Guid;
      }
    }
  }
}
