using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.Common.Helpers
{
	/// <summary>
	/// Tells which references a property value declares, and of which type.
	/// </summary>
	public class ReferenceTypeHelper
	{
		public static readonly ReferenceTypeHelper Instance = new ReferenceTypeHelper();

		protected ReferenceTypeHelper()
		{
		}

		/// <summary>
		/// The reference type a property declares: the DeclareReferences of its
		/// <see cref="KBObjectReferenceSettingsAttribute"/>, otherwise Hard for values that
		/// point to entities. False when the property declares none.
		/// </summary>
		public virtual bool TryGetPropertyReferenceType(Property prop, out ReferenceType refType)
		{
			refType = ReferenceType.None;
			if (prop == null)
				return false;

			PropDefinition definition = prop.Definition;
			Attribute[] attributes = definition != null ? definition.Attributes : null;
			KBObjectReferenceSettingsAttribute settings = attributes == null ? null
				: attributes.OfType<KBObjectReferenceSettingsAttribute>().FirstOrDefault();
			if (settings != null)
			{
				refType = settings.DeclareReferences;
				return refType != ReferenceType.Void && refType != ReferenceType.None;
			}

			object value = prop.Value;
			if (value is EntityKey || value is IHasEntityReferences || value is KBObject)
			{
				refType = ReferenceType.Hard;
				return true;
			}
			if (value is IEnumerable && !(value is string))
			{
				foreach (object item in (IEnumerable)value)
				{
					if (item is EntityKey || item is IHasEntityReferences || item is KBObject)
					{
						refType = ReferenceType.Hard;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The references a property value declares: entity keys, objects, values that
		/// list their own references, and collections of them.
		/// </summary>
		public virtual IEnumerable<EntityReferenceTo> GetCommonReferencesTo(EntityKey fromKey, object value)
		{
			if (value == null)
				yield break;

			if (value is IHasEntityReferences hasReferences)
			{
				IEnumerable<EntityReferenceTo> references = hasReferences.GetReferences(null);
				if (references != null)
				{
					foreach (EntityReferenceTo to in references)
						if (to != null && to.To != null && to.To != fromKey)
							yield return to;
				}
			}
			else if (value is EntityKey key)
			{
				if (!EntityKey.IsNullOrEmpty(key) && key != fromKey)
					yield return new EntityReferenceTo(key, LinkType.UsedObject, ReferenceType.Hard);
			}
			else if (value is KBObject kbObject)
			{
				if (kbObject.Key != null && kbObject.Key != fromKey)
					yield return new EntityReferenceTo(kbObject.Key, LinkType.UsedObject, ReferenceType.Hard);
			}
			else if (value is IEnumerable && !(value is string))
			{
				foreach (object item in (IEnumerable)value)
					foreach (EntityReferenceTo to in GetCommonReferencesTo(fromKey, item))
						yield return to;
			}
		}
	}
}
