/*
 * Turns the non-default property values of a properties object into entity references that start
 * at a given key. The two shorter overloads forward to the full one with null delegates. The full
 * overload replaces a null check with a default-check on the property bag, and a null filter with
 * one that accepts every definition.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.Common.Helpers
{
	public static class PropertyReferences
	{
		public static IEnumerable<EntityReference> GetReferences<TSource>(KBModel model, EntityKey fromKey, TSource properties)
			where TSource : PropertiesObject
		{
			return GetReferences(model, fromKey, properties, null, null);
		}

		public static IEnumerable<EntityReference> GetReferences<TSource>(KBModel model, EntityKey fromKey, TSource properties,
			Func<TSource, Property, bool> isPropertyDefault)
			where TSource : PropertiesObject
		{
			return GetReferences(model, fromKey, properties, isPropertyDefault, null);
		}

		private static bool IsPropertyDefault<TSource>(TSource obj, Property prop)
			where TSource : PropertiesObject
		{
			return obj.IsPropertyDefault(prop.Name);
		}

		private static bool AcceptAnyProperty<TSource>(PropDefinition pd)
			where TSource : PropertiesObject
		{
			return true;
		}

		/// <summary>
		/// This is an iterator, so nothing runs, not even the null substitutions, until the result
		/// is enumerated, and each enumeration walks the definitions again.
		/// </summary>
		public static IEnumerable<EntityReference> GetReferences<TSource>(KBModel model, EntityKey fromKey, TSource properties,
			Func<TSource, Property, bool> isPropertyDefault, Func<PropDefinition, bool> filter)
			where TSource : PropertiesObject
		{
			if (isPropertyDefault == null)
			{
				isPropertyDefault = IsPropertyDefault;
			}
			if (filter == null)
			{
				filter = AcceptAnyProperty<TSource>;
			}
			foreach (PropDefinition pd in properties.PropertyDefinitions)
			{
				if (!filter(pd))
				{
					continue;
				}
				Property prop = properties.GetProperty(pd.Name);
				// Properties still at their default contribute nothing, and neither do null values
				// or properties with no reference type.
				if (!isPropertyDefault(properties, prop))
				{
					object val = prop.Value;
					ReferenceType refType;
					if (val != null &&
						ReferenceTypeHelper.Instance.TryGetPropertyReferenceType(prop, out refType))
					{
						// One EntityReference is yielded per target returned for the value, each
						// carrying the given model and the property's reference type.
						foreach (EntityReferenceTo to in ReferenceTypeHelper.Instance.GetCommonReferencesTo(fromKey, val))
						{
							// The reference goes from the object (or element) whose properties they are, in its model.
							EntityReference reference = new EntityReference(model, fromKey, to.To, to.LinkType, to.LinkTypeInfo, refType);
							yield return reference;
						}
					}
				}
			}
		}
	}
}
