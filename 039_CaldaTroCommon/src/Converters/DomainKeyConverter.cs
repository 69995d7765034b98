/*
 * Converts domain references between EntityKey values and their names, stored ids or DomainWrapper
 * entries for a drop-down list. Every lookup goes through Domain.Get on the model taken from the
 * descriptor context. GetStandardValues supplies the exclusive list of choices: a "(none)" entry
 * with id -1, followed by every domain that can be chosen without forming a cycle of parent
 * domains. A wrapper picked from that list comes back through ConvertFrom as a key. When a lookup
 * finds no domain, the result is null, or "(none)" for text.
 */
using System;
using System.ComponentModel;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Converters
{
	public class DomainKeyConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string) || sourceType == typeof(DomainWrapper) || 
					sourceType == typeof(StringStorage) ||
					sourceType == typeof(KMString));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return (destinationType == typeof(string) ||
					destinationType == typeof(DomainWrapper) ||
					destinationType == typeof(StringStorage) ||
					destinationType == typeof(KMString));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);

			CaldaTro.Common.Objects.Domain domain = null;

			if (value.GetType() == typeof(string) || value.GetType() == typeof(KMString))
			{
				// An empty name converts to null and is not looked up.
				if (value.ToString().Length == 0)
					return null;

				domain = CaldaTro.Common.Objects.Domain.Get(model, value.ToString());
			}
			else if (value.GetType() == typeof(StringStorage))
			{
                // StringStorage carries the domain id as decimal text, which is parsed and then
                // looked up by id.
                domain = CaldaTro.Common.Objects.Domain.Get(model, int.Parse(((StringStorage)value).Data));
			}
			else if (value.GetType() == typeof(DomainWrapper))
			{
				// A wrapper chosen from the standard values is resolved by the id it carries.
				domain = CaldaTro.Common.Objects.Domain.Get(model, ((DomainWrapper)value).m_Id);
			}

			if (domain == null)
				return null;

			return domain.Key;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			// A null value displays as "(none)", the same text as the first standard value.
			if (destinationType == typeof(string) && value == null)
				return "(none)";

			if (value == null)
				return null;

			KBModel model = PropertyContextHelper.GetModel(context);
			CaldaTro.Common.Objects.Domain domain = null;

			if (value is EntityKey)
			{
				EntityKey key = value as EntityKey;
				domain = CaldaTro.Common.Objects.Domain.Get(model, key.Id);
			}
			else
			{
				if (value is DomainWrapper)
				{
					// Id -1 marks the "(none)" entry, which returns its own name directly whatever
					// the destination type.
					if (((DomainWrapper)value).m_Id == -1)
						return ((DomainWrapper)value).m_Name;

					domain = CaldaTro.Common.Objects.Domain.Get(model, ((DomainWrapper)value).m_Id);
				}
			}

			// A missing domain, or a value that is not a key, converts as null does.
			if (domain == null)
				return (destinationType == typeof(string)) ? "(none)" : null;

			if (destinationType == typeof(string))
				return domain.Name;
			else if (destinationType == typeof(KMString))
				return new KMString(domain.Name);
			else if (destinationType == typeof(StringStorage))
				return new StringStorage(domain.Id.ToString());

			throw new GxException("Unknown type to convert");
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			System.Collections.ArrayList values = GetStdValues(context);
			return new TypeConverter.StandardValuesCollection(values);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		private System.Collections.ArrayList GetStdValues(ITypeDescriptorContext context)
		{
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			KBModel model = PropertyContextHelper.GetModel(context);

			if (model == null)
				return values;

			// Always first in the list, so a reference can be set to no domain.
			values.Add(new DomainWrapper("(none)", -1));

			int me = -1;

			// When the object being edited is itself a domain, its id is kept so that the domain
			// and its descendants can be left out of the candidates.
			if (context.Instance is CaldaTro.Common.Objects.Domain)
				me = ((CaldaTro.Common.Objects.Domain)context.Instance).Key.Id;

			foreach (CaldaTro.Common.Objects.Domain domain in CaldaTro.Common.Objects.Domain.GetAll(model))
			{
				// With no edited domain, every domain is offered. Otherwise the domain itself is
				// skipped, and so is any domain whose chain of parent domains reaches it. For
				// example, while editing domain 5, a domain 7 whose parent is 5 is hidden.
				if (me == -1 || (domain.Key.Id != me && NoCycle(model, domain, me)))
				{
					values.Add(new DomainWrapper(domain.Name, domain.Key.Id));
				}
			}

			return values;
		}

		/// <summary>
		/// Follows DomainKey from the candidate's parent upward and returns false once it meets the
		/// domain with id me; the candidate itself is not compared. The walk ends at a domain with
		/// no DomainKey or at a key whose domain cannot be found.
		/// </summary>
		private bool NoCycle(KBModel model, CaldaTro.Common.Objects.Domain domain, int me)
		{
			bool cycle = false;

			for (EntityKey key = domain.DomainKey; key != null; key = domain.DomainKey)
			{
				domain = CaldaTro.Common.Objects.Domain.Get(model, key.Id);

				if (domain == null)
					break;

				if (domain.Key.Id == me)
				{
					cycle = true;
					break;
				}
			}

			return (!cycle);
		}

		/// <summary>
		/// A drop-down item: ToString gives the name shown, and m_Id holds the domain id, or -1 for
		/// "(none)".
		/// </summary>
		private class DomainWrapper
		{
			public string m_Name;
			public int m_Id;

			public DomainWrapper(string name, int id)
			{
				this.m_Name = name;
				this.m_Id = id;
			}

			public override string ToString()
			{
				return this.m_Name;
			}
		}
	}
}
