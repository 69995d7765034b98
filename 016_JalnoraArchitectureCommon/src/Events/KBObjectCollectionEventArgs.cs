/*
 * Event data for an operation on several objects of one model, given either as objects or as
 * entity keys.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
  public class KBObjectCollectionEventArgs : KBEventArgs
  {
    private readonly KBModel m_Model;
    private readonly KBObjectCollection m_KBObjects;
    private readonly IEnumerable<EntityKey> m_Keys;
  
    public KBObjectCollectionEventArgs(KBModel model, IEnumerable<KBObject> objects)
      : base(model.KB)
    {
      m_Model = model;
      // Copies the sequence into a new collection; Keys stays null.
      m_KBObjects = new KBObjectCollection(objects);
    }

    public KBObjectCollectionEventArgs(KBModel model, IEnumerable<EntityKey> keys)
      : base(model.KB)
    {
      m_Model = model;
      // Keys only, so Objects stays null; handlers must check which of the two is set.
      m_Keys = keys;
    }
    public KBObjectCollectionEventArgs(KBModel model, KBObjectCollection objects)
      : base(model.KB)
    {
      m_Model = model;
      // Stores the caller's collection itself rather than a copy.
      m_KBObjects = objects;
    }

    public KBModel Model
    {
      get { return m_Model; }
    }

    public KBObjectCollection Objects
    {
      get { return m_KBObjects; }
    }

    public IEnumerable<EntityKey> Keys
    {
      get { return m_Keys; }
    }
  }
}
