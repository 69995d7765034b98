/*
 * Resolvers for EXO properties that validate values, hide properties, set defaults and limit
 * choices according to other properties in the bag. Name rejects a value that compares equal to
 * null or to an empty string, and Description declares Name as a dependency. ExoType lists five
 * kinds, turns read-only when ExoIsSap is true and drops kind 5 when ExoIsSap is false.
 * ExoUseNativeSoap applies only when ExoType is 2. Each resolver that reads another property lists
 * that property in its dependency array.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class EXOResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static and shared by all EXO resolvers; GetResourceManager creates it on the first call
		/// from this assembly's CaldaTro.Resolvers.Resources.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (EXOResourceResolverBase.m_ResourceManager == null)
			{
				EXOResourceResolverBase.m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return EXOResourceResolverBase.m_ResourceManager;
		}
	}

	internal sealed class EXONameResolver : EXOResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The value is checked with Compare against null first, then with TypedCompare against
			// an empty string; a zero result from either makes it invalid.
			if (base.Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}
			return true;
		}

		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class EXODescriptionResolver : EXOResourceResolverBase
	{
		private static string[] m_dependencies = new string[]
		{
			"Name"
		};

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class EXOExoIsSapResolver : EXOResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// ExoIsSap is hidden and starts false, which keeps ExoType option 5 invalid until
			// ExoIsSap is set true.
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public override string[] GetDependencies()
		{
			return null;
		}
	}

	internal sealed class EXOExoTypeResolver : EXOResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Native Object"),
			new ValuesItem(1, "Stored Procedure"),
			new ValuesItem(2, "WSDL"),
			new ValuesItem(4, "Java Session Bean"),
			new ValuesItem(5, "SAP Connector Interface")
		};

		private static string[] m_dependencies = new string[]
		{
			"ExoIsSap"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// ExoType cannot be edited once ExoIsSap is true.
			if (base.TypedCompare(propertyBag, "ExoIsSap", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Example: value 5 with ExoIsSap false gives false; value 5 with ExoIsSap true, or any
			// other value, gives true.
			if (base.TypedCompare(propertyBag, value, 5) == 0 && base.TypedCompare(propertyBag, "ExoIsSap", false) == 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the table through IsValid for the current bag: with ExoIsSap false, four
			// entries (0, 1, 2, 4) are returned; otherwise all five are.
			return ResolverBase.Where(m_values, delegate(ValuesItem v)
			{
				return this.IsValid(propertyBag, v.Value);
			});
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	internal sealed class EXOExoUseNativeSoapResolver : EXOResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
			new ValuesItem("UMPV", "Use Environment property value")
		};

		private static string[] m_dependencies = new string[]
		{
			"ExoType"
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only when ExoType compares equal to 2; for 0, 1, 4 or 5 it does not apply.
			if (base.TypedCompare(propertyBag, "ExoType", 2) == 0)
			{
				return true;
			}
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
