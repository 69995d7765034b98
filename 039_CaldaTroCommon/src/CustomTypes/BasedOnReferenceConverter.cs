/*
 * Converts BasedOnReference values to and from display text, invariant keys and storage strings,
 * and supplies the choices a property grid offers. GetStandardValues lists an empty reference
 * first, then the domains, then the attributes when the edited instance is a Variable or SDT item.
 * Domains are filtered through NoCycle so that a domain cannot be based on itself. ConvertTo picks
 * its output from the destination type and culture, using GetName for names and Duplicate to
 * decide when a category suffix is needed. ConvertFrom parses "type:name" text in either order, or
 * a "GUID-id" storage key, and resolves it against the model taken from the context.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Globalization;
	using System.Windows.Forms;

	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Exceptions;
	using Jalnora.Common.Diagnostics;
	using CaldaTro.Common.Objects;
	using Jalnora.Udm.Framework;

	[CacheTypeConverterResult]
	public class BasedOnReferenceConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
		{
			return sourceType == typeof(String) || sourceType == typeof(KMString) || sourceType == typeof(StringStorage);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
		{
			return destinationType == typeof(String) || destinationType == typeof(KMString) || destinationType == typeof(StringStorage) || destinationType == typeof(SpecString);
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			System.Collections.ArrayList list = new ArrayList();
			// A reference built with a null key keeps no key, so this first choice renders as
			// "(none)".
			list.Add(new BasedOnReference(null));

			KBModel model = context.GetModel();

			// -1 means the instance is not a domain, so no domain is excluded below.
			int id = -1;
			if (context.Instance is global::CaldaTro.Common.Objects.Domain)
				id = ((global::CaldaTro.Common.Objects.Domain)context.Instance).Key.Id;

			foreach (global::CaldaTro.Common.Objects.Domain domain in CaldaTro.Common.Types.DataTypeProvider.GetProvider(model).GetDomainsTypes(model, PropertiesObject.GetFrom(context.Instance).GetType()))
			{
				// && binds tighter than ||, so when editing a domain a candidate is kept only if
				// it is a different domain and its base chain never reaches the edited one. For
				// example, when editing domain 5, a domain 7 based on 5 is left out.
				if (id == -1 || domain.Key.Id != id && NoCycle(model, domain, id))
					list.Add(new BasedOnReference(domain.Key));
			}
			if (context.Instance is Variable || context.Instance is global::CaldaTro.Common.Parts.SDT.SDTItem)
			{
				foreach (global::CaldaTro.Common.Objects.Attribute attribute in global::CaldaTro.Common.Objects.Attribute.GetAll(model))
				{
					// att is non-null only when the instance is also an Attribute. In that case
					// the instance's own attribute in the same model is skipped; otherwise every
					// attribute is offered.
					global::CaldaTro.Common.Objects.Attribute att = context.Instance as global::CaldaTro.Common.Objects.Attribute;
					if (att == null || att.Key.Id != attribute.Key.Id ||
						att.Model.Key.Id != attribute.Model.Key.Id)
					{
						BasedOnReference list_item = new BasedOnReference(attribute.Key);
						list.Add(list_item);
					}
				}
			}
			return new StandardValuesCollection(list);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
		{
			KBModel model = context.GetModel();

			BasedOnReference basedOnRef = value as BasedOnReference;

			// A value that is not a BasedOnReference yields "(none)" for every destination type.
			if (basedOnRef == null)
				return "(none)";

			if (destinationType == typeof(String))
			{
				// Invariant culture gets the key's own string, or empty when there is no key,
				// instead of a display name.
				if (culture == System.Globalization.CultureInfo.InvariantCulture)
					return basedOnRef.ObjKey == null ? String.Empty : basedOnRef.ObjKey.ToString();

				// The bare name is shown when editing an Attribute or Domain, or when the name is
				// not held by both a domain and an attribute. Otherwise the category is appended,
				// e.g. "Amount:Domain".
				if (context.Instance is global::CaldaTro.Common.Objects.Attribute || context.Instance is global::CaldaTro.Common.Objects.Domain || !Duplicate(model, basedOnRef))
				{
					return GetName(model, basedOnRef);
				}

				return GetName(model, basedOnRef) + ":" + basedOnRef.BasedOn;
			}

			// The category comes first here, e.g. "Domain:Amount", the reverse of the display
			// form; ConvertFrom accepts both orders.
			if (destinationType == typeof(KMString))
				return new KMString(basedOnRef.BasedOn + ":" + GetName(model, basedOnRef));

			if (destinationType == typeof(StringStorage))
				return new StringStorage(basedOnRef.ObjKey == null ? String.Empty : basedOnRef.ObjKey.ToString());

			// Only domain-keyed references produce a SpecString; every other case returns null.
			if(destinationType == typeof(SpecString) && basedOnRef != null && basedOnRef.ObjKey != null && basedOnRef.ObjKey.Type == ObjClass.Domain)
				return new SpecString(basedOnRef.ObjKey.Id.ToString(), "object");

			return null;
		}

		private bool Duplicate(KBModel model, BasedOnReference basedOnRef)
		{
			string name = GetName(model, basedOnRef);
			global::CaldaTro.Common.Objects.Domain domain = global::CaldaTro.Common.Objects.Domain.Get(model, name);
			global::CaldaTro.Common.Objects.Attribute att = global::CaldaTro.Common.Objects.Attribute.Get(model, name);

			// True only when a domain and an attribute with the same name both exist, which makes
			// the bare name ambiguous.
			return (domain != null && att != null);
		}

		private string GetName(KBModel model, BasedOnReference basedOnRef)
		{
			if (basedOnRef == null)
				return "(none)";

			// A stored name is returned without a model lookup; otherwise the name is read from
			// the object fetched by key.
			if (basedOnRef.ObjName != null)
				return basedOnRef.ObjName;

			// BasedOn is null
			if (basedOnRef.ObjKey == null)
				return "(none)";

			return KBObject.Get(model, basedOnRef.ObjKey).Name;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Empty or whitespace text yields null rather than an empty reference.
			if (value == null || value.ToString().Trim().Length == 0)
				return null;

			KBModel model = context.GetModel();
			if (value is String || value is KMString || value is StringStorage)
			{
				string buffer = value.ToString();
				string[] basedOnRef;
				// Storage text without a colon is read as "<type guid>-<id>". It is split at the
				// last dash because the GUID text itself contains dashes.
				if (value is StringStorage && buffer.IndexOf(":") < 0)
				{
					if (buffer.IndexOf("-") < 0)
						return null;

					basedOnRef = new string[2];
					basedOnRef[0] = buffer.Substring(0, buffer.LastIndexOf("-"));
					basedOnRef[1] = buffer.Substring(buffer.LastIndexOf("-") + 1);

					// The Guid constructor and int.Parse throw on malformed parts. A GUID matching
					// neither type falls through, fails both name checks below and returns null.
					if (new Guid(basedOnRef[0]) == typeof(global::CaldaTro.Common.Objects.Attribute).GUID)
					{
						global::CaldaTro.Common.Objects.Attribute att = global::CaldaTro.Common.Objects.Attribute.Get(model, int.Parse(basedOnRef[1]));
						if (att == null)
							return null;

						return new BasedOnReference(att.Key, att.Name);
					}
					else if (new Guid(basedOnRef[0]) == typeof(global::CaldaTro.Common.Objects.Domain).GUID)
					{
						global::CaldaTro.Common.Objects.Domain domain = global::CaldaTro.Common.Objects.Domain.Get(model, int.Parse(basedOnRef[1]));
						if(domain == null)
							return null;

						return new BasedOnReference(domain.Key, domain.Name);
					}
				}
				else
				{
					basedOnRef = buffer.Split(':');
				}
				// Text without exactly one colon is treated as a domain name taken from its first
				// piece, e.g. "Amount" becomes ["domain", "Amount"].
				if (basedOnRef.Length != 2)
					basedOnRef = new string[2] { "domain", basedOnRef[0] };

				if (basedOnRef[0].ToLower() != "domain" && basedOnRef[0].ToLower() != "attribute")
				{
					// Swaps the display order, so "Amount:Domain" becomes ["Domain", "Amount"].
					if (basedOnRef[1].ToLower() == "domain" || basedOnRef[1].ToLower() == "attribute")
					{
						string tmp = basedOnRef[0];
						basedOnRef[0] = basedOnRef[1];
						basedOnRef[1] = tmp;
					}
				}

				if (basedOnRef[0].ToLower() == "domain")
				{
					global::CaldaTro.Common.Objects.Domain domain = global::CaldaTro.Common.Objects.Domain.Get(model, basedOnRef[1]);
					if (domain != null)
						return new BasedOnReference(domain.Key, domain.Name);
					// A domain name that is not found is retried as an attribute of the same name.
					basedOnRef[0] = "attribute";
				}
				if (basedOnRef[0].ToLower() == "attribute")
				{
					global::CaldaTro.Common.Objects.Attribute att = global::CaldaTro.Common.Objects.Attribute.Get(model, basedOnRef[1]);
					if (att == null)
						return null;

					return new BasedOnReference(att.Key, att.Name);
				}
			}
			return null;
		}

		/// <summary>
		/// Walks the DomainKey chain of the candidate's ancestors and reports false if one has id
		/// me. For example, with 7 based on 6 and 6 based on 5, me = 5 gives false. The walk stops
		/// at a null key or at a domain that is not found.
		/// </summary>
		private bool NoCycle(KBModel model, global::CaldaTro.Common.Objects.Domain domain, int me)
		{
			bool cycle = false;
			for (EntityKey key = domain.DomainKey; key != null; key = domain.DomainKey)
			{
				domain = global::CaldaTro.Common.Objects.Domain.Get(model, key.Id);
				if (domain == null)
					break;
				if (domain.Key.Id == me)
				{
					cycle = true;
					break;
				}
			}
			return !cycle;
		}



	}
}
