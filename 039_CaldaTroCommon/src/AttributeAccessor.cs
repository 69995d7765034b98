/*
 * Finds attributes in the current model by their trimmed name. When creation is allowed, it
 * creates a missing attribute with the default data type. Each created attribute is remembered
 * through a weak reference, so later requests for the same name, ignoring case, get the same
 * object back.
 */
using System.Collections.Generic;
using Jalnora.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common
{
	public class AttributeAccessor
	{
		private readonly bool m_CanCreate;
		private List<WeakReference<Attribute>> m_CreatedAttributes;

		public AttributeAccessor(bool canCreate)
		{
			m_CanCreate = canCreate;
			m_CreatedAttributes = new List<WeakReference<Attribute>>();
		}

		public Attribute Get(string name)
		{
			return Get(name, null);
		}

		/// <summary>
		/// A null canCreate falls back to the value given to the constructor.
		/// </summary>
		public Attribute Get(string name, bool? canCreate)
		{
			name = name.Trim();
			Attribute result = Attribute.Get(UIServices.KB.CurrentModel, name);
			if (!canCreate.HasValue)
			{
				canCreate = m_CanCreate;
			}
			if (result == null && (bool)canCreate)
			{
				// Prunes the cache first, keeping only entries whose Target is still set, belongs
				// to the current model and is still in INSERT mode.
				RemoveUnneededAttributesFromCache();
				foreach (WeakReference<Attribute> wr in m_CreatedAttributes)
				{
					Attribute a = wr.Target;
					if (a != null && string.Compare(a.Name, name, System.StringComparison.InvariantCultureIgnoreCase) == 0)
					{
						result = a;
						return result;
					}
				}
				result = Attribute.Create(UIServices.KB.CurrentModel);
				result.Name = name;
				DataType.SetDefault(result);
				m_CreatedAttributes.Add(new WeakReference<Attribute>(result));
			}
			return result;
		}

		private void RemoveUnneededAttributesFromCache()
		{
			System.Collections.Generic.List<WeakReference<Attribute>> createdAttributes = new List<WeakReference<Attribute>>();
			foreach (WeakReference<Attribute> wr in m_CreatedAttributes)
			{
				Attribute a = wr.Target;
				if (a != null && a.Model == UIServices.KB.CurrentModel && a.Mode == Mode.INSERT)
				{
					createdAttributes.Add(wr);
				}
			}
			m_CreatedAttributes = createdAttributes;
		}
	}
}
