/*
 * Holds a reference to a knowledge-base object that does not keep it or its model alive. It
 * records the key, name and version at construction so the object can be loaded again after
 * collection. Instance gives the live object when it still exists, and otherwise reloads it from
 * the model while the model itself is still alive.
 */
using Jalnora.Udm.Framework;
using Jalnora.Common;

namespace Jalnora.Architecture.Common.Objects
{
	public class KBObjectWeakReference
	{
		readonly WeakReference<KBModel> m_Model;
		WeakReference<KBObject> m_ObjectReference;
		/// <summary>
		/// The version current at construction, used only when the object can no longer be found by
		/// key alone.
		/// </summary>
		readonly int m_VersionId;

		public KBObjectWeakReference(KBObject kbObj)
		{
			this.Key = kbObj.Key;
			this.Name = kbObj.Name;
			this.m_Model = new WeakReference<KBModel>(kbObj.Model);
			this.m_ObjectReference = new WeakReference<KBObject>(kbObj);
			this.m_VersionId = kbObj.VersionId;
		}

		public KBObjectWeakReference(KBModel model, EntityKey key)
			: this(model.Objects.Get(key)) { }

		public EntityKey Key { get; private set; }

		public KBModel Model { get { return this.m_Model.Target; } }

		public string Name
		{
			get;
			private set;
		}

		/// <summary>
		/// Returns null when the object and its model have both been collected, since there is then
		/// no model to load the object from.
		/// </summary>
		public KBObject Instance
		{
			get
			{
				KBObject result = this.m_ObjectReference.Target;

				if (result == null)
				{
					KBModel model = this.Model;
					if (model == null)
						return null;

					result = model.Objects.Get(this.Key);

					if (result == null)
						result = model.Objects.GetVersion(this.Key, this.m_VersionId);

					if (result != null)
						this.m_ObjectReference = new WeakReference<KBObject>(result);
				}

				if (result != null)
					this.Name = result.Name;

				return result;
			}
		}
	}
}
