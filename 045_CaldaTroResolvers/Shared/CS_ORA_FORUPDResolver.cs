/*
 * Resolves a yes/no property that defaults to "Yes". It offers "Yes" and "No", and IsValid keeps
 * the environment-fallback entry out of the list.
 */
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.DataStore;
using CaldaTro.Common.Resolvers.DataStores.DatabaseSupport;
using CaldaTro.Common.Resolvers.DataStores.ResolverHelpers;
using CaldaTro.Common.Resolvers.DataStores;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services.DataStore;
using CaldaTro.Common.Visitors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class CS_ORA_FORUPDResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		/// <summary>
		/// The bag is ignored: the default is "Yes" and the call returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
		{
			value = "Yes";
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, Object value)
		{
			if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// After filtering, GetValues yields the entries in this order: "Yes" then "No". "UMPV"
		/// stays only for mapping between names and values.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("UMPV", "Use Environment property value" ),  new ValuesItem("Yes", "Yes" ),  new ValuesItem("No", "No" ) };
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// LINQ Where is deferred, so IsValid runs against the bag each time the result is
			// enumerated, not when GetValues is called. The cast calls this class's own IsValid.
			return m_values.Where(v => ((IValidResolver)this).IsValid(propertyBag, v.Value));
		}
		public Object GetValueFromName(String name)
		{
			return GetValue(m_values, name);
		}
		public String GetNameFromValue(Object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		/// <summary>
		/// Null: no other property is named as affecting these values.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
