/*
 * Resolvers for the MBR properties that MBRPropertyResolverFactory registers. They share a base
 * that lazily creates one static resource manager. Between them they fix defaults, hide Key,
 * ObjIsStyle, Theme and STD_FUNC_OBJECT, and make Key and ObjIsStyle read-only. They also validate
 * Name and list the STD_FUNC_OBJECT choices.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class MBRResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Separate from the option resolvers' manager, but built from the same resource name and
		/// assembly.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}

	internal sealed class MBRNameResolver : MBRResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// A name is rejected when it is null or equal to an empty string. For example, ""
			// gives false and "Menu1" gives true.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, value, "") == 0)
			{
				return false;
			}

			return true;
		}
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBRDescriptionResolver : MBRResourceResolverBase
	{
		/// <summary>
		/// Description declares Name as its one dependency, though this class adds no check of its
		/// own.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Name" };

		public string[] GetDependencies() { return m_dependencies; }
	}

	internal sealed class MBRKeyResolver : MBRResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Key is read-only and hidden, so it cannot be edited through the property grid.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBRObjIsStyleResolver : MBRResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		/// <summary>
		/// Same false default that MBRDefinitionLoader sets on the ObjIsStyle definition.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBRFolderResolver : MBRResourceResolverBase
	{
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBRThemeResolver : MBRResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null; }
	}

	internal sealed class MBRSTD_FUNC_OBJECTResolver : MBRResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Three exclusive choices with UMPV first. UMPV matches both this resolver's default and
		/// the loader's DefaultValue.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("Yes", "Only standard functions"),
			new ValuesItem("No", "Allow non-standard functions") };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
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
		public string[] GetDependencies() { return null; }
	}
}
