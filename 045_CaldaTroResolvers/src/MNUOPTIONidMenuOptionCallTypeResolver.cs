/*
 * Gives the idMenuOptionCallType property a fixed list of two entries, pairing idCall with Call
 * and idSubmit with Submit, and a default of idCall. Name and value lookups delegate to base-class
 * helpers over that static array.
 */
#region Namespaces
using System.Collections.Generic;
using System.Resources; // Localizacion
using System.Diagnostics; // Localizacion

using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
#endregion

namespace CaldaTro.Resolvers
{
    internal sealed class MNUOPTIONidMenuOptionCallTypeResolver : MNUOPTIONResourceResolverBase, IDefaultResolver, IValuesResolver
    {

				/// <summary>
				/// GetValues returns this static array directly, so every caller receives the same
				/// instance.
				/// </summary>
				private static ValuesItem[] m_values = 
				new ValuesItem[]
				{ 
				  new ValuesItem("idCall", "Call"),
				  new ValuesItem("idSubmit", "Submit"),
				 };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
				{
					value = "idCall";
					return true;
				}

				public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
				{
					return m_values;
				}

				public object GetValueFromName(string name)
				{
					return GetValue(m_values, name);
				}

				public string GetNameFromValue(object value)
				{
					return GetName(m_values, value);
				}

				public bool GetNonExclusiveValuesSupported()
				{ 
					return false;
				}

				public string[] GetDependencies()
				{
					return null;
				}

    }

}
