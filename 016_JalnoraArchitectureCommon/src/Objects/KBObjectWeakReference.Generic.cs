/*
 * Wraps the base weak reference for one object type, built from an instance or from a model lookup
 * by type GUID and id.
 */
namespace Jalnora.Architecture.Common.Objects
{
	using Jalnora.Udm.Framework;

	public class KBObjectWeakReference<TKBObject> : KBObjectWeakReference
		where TKBObject : KBObject
	{
		public KBObjectWeakReference(TKBObject kbObj) :
			base(kbObj)
		{ }

		public KBObjectWeakReference(KBModel model, int id) :
			base(model.Objects.Get(typeof(TKBObject).GUID, id))
		{ }

		public new TKBObject Instance
		{
			// The as cast yields null instead of throwing when the object is not a TKBObject.
			get { return base.Instance as TKBObject; }
		}
	}
}
