/*
 * Finds the object whose values an attribute's property bag inherits for a given property. The
 * attribute name must be found first, and the property asked for decides which sources are tried.
 * Those sources are the supertype, an attribute referenced through VarBasedOn, the domain from
 * DomainKey, or the domain or attribute named by ExoItemBasedOn. Keyed lookups go through
 * ParentResolverHelper's cache, and GetParent drops a result equal to the bag's own owner. A
 * single shared instance is exposed through Instance.
 */
using System;
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class AttParentResolver : IParentResolver
	{
		/// <summary>
		/// The private constructor together with this field makes Instance the only instance of the
		/// class.
		/// </summary>
		private static readonly AttParentResolver m_Instance = new AttParentResolver();

		private AttParentResolver()
		{
		}

		public static AttParentResolver Instance
		{
			get { return m_Instance; }
		}

		/// <summary>
		/// Returns true as soon as SuperTypeKey holds an EntityKey, without checking what the
		/// lookup produced. The caller therefore returns that result and tries no other source.
		/// </summary>
		internal static bool TryGetSupertype(IPropertyBag properties, string propNameFor, out CaldaTro.Common.Objects.Attribute gxSupertype)
		{
			gxSupertype = null;
			EntityKey supertypeKey = properties.GetPropertyValue("SuperTypeKey") as EntityKey;

			if (supertypeKey != null)
			{
				gxSupertype = ParentResolverHelper.GetCachedValueObject<CaldaTro.Common.Objects.Attribute>(properties, supertypeKey, "supertype");
				return true;
			}
			return false;
		}

		/// <summary>
		/// The name comes from the bag itself as a KBObject, else from a PropertyManager's KBObject
		/// owner. Failing both, it reads the Name property and falls back to IntName.
		/// </summary>
		private static string GetAttributeName(IPropertyBag properties)
		{
			KBObject attributeObj;

			attributeObj = properties as KBObject;
			if (attributeObj != null)
				return attributeObj.Name;

			PropertyManager manager;

			manager = properties as PropertyManager;
			if (manager != null)
			{
				attributeObj = manager.Owner as KBObject;
				if (attributeObj != null)
					return attributeObj.Name;
				else
					return (manager.GetPropertyValue<string>("Name") ?? manager.GetPropertyValue<string>("IntName"));
			}
			return properties.GetPropertyValue<string>("Name") ?? properties.GetPropertyValue<string>("IntName");
		}

		public object GetParent(IPropertyBag properties, string propNameFor)
		{
			 object parent = GetParentAttribute(properties, propNameFor);
			 // An attribute is never reported as its own parent: when the manager's owner equals
			 // the resolved object, null is returned.
			 if ((properties is PropertyManager) && ((PropertyManager)properties).Owner.Equals(parent))
				 return null;

			 return parent;
		}

		private static object GetParentAttribute(IPropertyBag properties, string propNameFor)
		{
			string attributeName;
			Domain gxDomain;
			EntityKey domainKey;
			
			attributeName = GetAttributeName(properties);
			// Without a name nothing is inherited, whatever property is asked for.
			if (string.IsNullOrEmpty(attributeName))
				return null;

			// Requests for SuperTypeKey or IS_SUBTYPE never resolve a parent, so these two values
			// are always read from the attribute itself.
			if (propNameFor == "SuperTypeKey" || propNameFor == "IS_SUBTYPE")
				return null;

			CaldaTro.Common.Objects.Attribute gxSupertype;
			// The four control properties skip the supertype and go straight on to the based-on
			// and domain checks below.
			if (propNameFor != "EditAutocomplete" && propNameFor != "ControlRestrictedBy" && propNameFor != "ControlWhere" && propNameFor != "InputType" && TryGetSupertype(properties, propNameFor, out gxSupertype))
				return gxSupertype;

			// When VarBasedOn, DomainKey or idBasedOn itself is asked for, no based-on source is
			// consulted and the result is null.
			if (propNameFor != "VarBasedOn" && propNameFor != "DomainKey" && propNameFor != "idBasedOn")
			{
				AttributeVariableReference varBasedOn;

				varBasedOn = properties.GetPropertyValue<AttributeVariableReference>("VarBasedOn");
				// A VarBasedOn that refers to an attribute takes precedence over any domain key.
				if (varBasedOn != null && varBasedOn.IsAttribute)
					return varBasedOn.TypedObject;

				domainKey = properties.GetPropertyValue("DomainKey") as EntityKey;
				// A missing key or a key with Id 0 counts as no domain, and ExoItemBasedOn is
				// tried instead.
				if (domainKey != null && domainKey.Id != 0)
				{
					gxDomain = ParentResolverHelper.GetCachedValueObject<Domain>(properties, domainKey, "domain");
					return gxDomain;
				}
				else
				{
					BasedOnReference basedOn = properties.GetPropertyValue<BasedOnReference>("ExoItemBasedOn");
					if( basedOn != null )
					{
						// Only the Domain and Attribute kinds resolve. Other kinds, and null or
						// zero keys, fall through to null.
						if( basedOn.BasedOn == BasedOnType.Domain )
						{
							domainKey = basedOn.ObjKey;
							if (domainKey != null && domainKey.Id != 0)
							{
								Domain domain = ParentResolverHelper.GetCachedValueObject<Domain>(properties, domainKey, "domain");
								return domain;
							}
						}
						else if( basedOn.BasedOn == BasedOnType.Attribute )
						{
							EntityKey attKey = basedOn.ObjKey;
							if( attKey != null && attKey.Id != 0 )
							{
								CaldaTro.Common.Objects.Attribute att = ParentResolverHelper.GetCachedValueObject<CaldaTro.Common.Objects.Attribute>(properties, attKey, "attribute");
								return att;
							}
						}    
					}
				}
			}
			return null;
		}
	}
}
