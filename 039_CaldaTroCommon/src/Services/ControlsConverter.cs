/*
 * Supplies the resolver objects that control property definitions plug in. These are a context
 * resolver exposing the design-time and runtime ContextManager instances, a factory of reusable
 * resolvers, and the small apply, visible, read-only, default and values resolvers it hands out.
 * The factory creates its property-returned resolvers once in static fields and returns the same
 * instance every time. FromParentResolver, DataSourceTypeBasedApplyResolver and ValuesResolver
 * carry per-use state and are built fresh by their factory methods. InspectorAttribute only
 * carries a Type.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// Read-only pair of owning KB object and version; its constructor is internal, so only this
	/// assembly can create one.
	/// </summary>
	public class UserControlVersionConverterArgs
	{
		private KBObject m_owner;
		private string m_version;
		internal UserControlVersionConverterArgs(KBObject owner, string version)
		{
			m_owner	= owner;
			m_version	= version;
		}
		public KBObject Owner
		{
			get { return m_owner; }
		}
		public string Version
		{
			get { return m_version; }
		}
	}
	public class ControlsContextResolver : IContextResolver
	{
		static string[] m_dependencies = { "UserMode"};

		/// <summary>
		/// Design-time and runtime contexts come from separate ContextManager instances.
		/// </summary>
		public IContext Context
		{
			get { return ContextManager.Instance; }
		}
		public IContext RuntimeContext
		{
			get { return ContextManager.RuntimeInstance; }
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	public static class ControlsResolversFactory
	{
		/// <summary>
		/// Each resolver is created once and shared by every caller of the matching property.
		/// </summary>
		private static IApplyResolver m_designTimeOnlyApply = new DesignTimeOnlyApplyResolver();
		private static IApplyResolver m_runTimeOnlyApply = new RunTimeOnlyApplyResolver();
		private static IVisibleResolver m_noVisible = new NoVisibleResolver();
		private static IReadOnlyResolver m_readonly = new ReadOnlyResolver();
		private static IDefaultResolver m_controlName = new ControlNameDefaultResolver();
		private static IApplyResolver m_OnlyColumnApplyResolver = new ColumnApplyResolver();
		private static IValidResolver m_ControlNameValidResolver = new ControlNameValidResolver();
		private static IApplyResolver m_noApplyResolver = new NoApplyResolver();

		public static IApplyResolver NoApplyResolver
		{
			get
			{
				return m_noApplyResolver;
			}
		}

		public static IApplyResolver OnlyColumnApplyResolver
		{
			get
			{
				return m_OnlyColumnApplyResolver;
			}
		}

		public static IValidResolver ControlNameValidResolver
		{
			get
			{
				return m_ControlNameValidResolver;
			}
		}

		/// <summary>
		/// Returns a new instance on each call because AddValue mutates it, and a shared instance
		/// would merge unrelated value lists.
		/// </summary>
		public static ValuesResolver CreateValuesResolvers()
		{
			return new ValuesResolver();
		}
		public static IVisibleResolver NoVisible
		{
			get
			{
				return m_noVisible;
			}
		}
		public static IApplyResolver RunTimeOnlyApply
		{
			get
			{
				return m_runTimeOnlyApply;
			}
		}
		public static IApplyResolver DesignTimeOnlyApply
		{
			get
			{
				return m_designTimeOnlyApply;
			}
		}
		public static IReadOnlyResolver ReadOnly
		{
			get
			{
				return m_readonly;
			}
		}
		public static IDefaultResolver ControlNameResolver
		{
			get
			{
				return m_controlName;
			}
		}
		/// <summary>
		/// Builds a new resolver per call, bound to the given parent property name.
		/// </summary>
		public static IDefaultResolver GetDefaultFromParent(string parentPropertyName)
		{
			return new FromParentResolver(parentPropertyName);
		}
		public static IApplyResolver GetDataSourceTypeBasedApplyResolver(string dataSourceType)
		{
			return new DataSourceTypeBasedApplyResolver(dataSourceType);
		}
	}
	public class ColumnApplyResolver : IApplyResolver
	{
		public bool IsApplicable(IPropertyBag properties)
		{
			// Applies exactly when UserControlIsColumn is true.
			return properties.GetPropertyValue<bool>("UserControlIsColumn");
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class FromParentResolver : IDefaultResolver
	{
		private string m_parentPropName;
		private IParentResolver m_parentResolver = new ControlParentResolver();
		public FromParentResolver(string parentPropertyName)
		{
			m_parentPropName = parentPropertyName;
		}
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			// Resolution fails when there is no control parent, when the parent's value is null,
			// or when it is an empty string. Any other value, including 0 or false, counts as
			// resolved.
			object parent = m_parentResolver.GetParent(properties , m_parentPropName);
			if(parent == null)
				return false;
			value = PropertyAccessor.GetValue(parent, m_parentPropName);
			if (value == null)
				return false;
			if (value is string && string.IsNullOrEmpty((string)value))
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class DataSourceTypeBasedApplyResolver : IApplyResolver
	{
		private string m_dataSourceType;
		public DataSourceTypeBasedApplyResolver(string validDataSourceType)
		{
			m_dataSourceType = validDataSourceType;
		}
		public bool IsApplicable(IPropertyBag properties)
		{
			// Uses plain string equality, so the comparison is case-sensitive and a null
			// DataSourceFrom matches only a null expected type.
			string currentDataSourceType = properties.GetPropertyValue<string>("DataSourceFrom");
			return currentDataSourceType == m_dataSourceType ;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class ControlNameDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object att = properties.GetPropertyValue("AttID");
			// The attribute or variable name loses every '&' and has dots turned into underscores,
			// so "&Order.Total" becomes "Order_Total". Any other AttID yields an empty name and is
			// unresolved.
			if (att is AttributeVariableReference)
			{
				value = ((AttributeVariableReference)att).Name.ToString().Replace("&", "").Replace(".", "_");
				return true;
			}
			value = "";
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class ValuesResolver : IValuesResolver
	{
		/// <summary>
		/// Maps each value key to its display name; AddValue with an existing key replaces that
		/// key's name.
		/// </summary>
		private Dictionary<string, string> m_values = new Dictionary<string, string>();

		public string[] GetDependencies()
		{
			return new string[0];
		}

		public void AddValue(string key, string val)
		{
			m_values[key] = val;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
		{
			foreach (string key in m_values.Keys)
			{
				yield return new ValuesItem(key, m_values[key]);
			}
		}

		/// <summary>
		/// The reverse lookup is a linear scan returning the first key whose name matches, or an
		/// empty string when none does.
		/// </summary>
		public object GetValueFromName(string name)
		{
			foreach (string key in m_values.Keys)
			{
				if (m_values[key] == name)
					return key;
			}
			return "";
		}

		/// <summary>
		/// Keys are matched on the value's ToString(), so 1 and "1" find the same entry; null or
		/// unknown values give an empty name.
		/// </summary>
		public string GetNameFromValue(object value)
		{
			if (value == null)
				return "";
			if (m_values.ContainsKey(value.ToString()))
				return m_values[value.ToString()];
			return "";
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
	}
	public class DesignTimeOnlyApplyResolver : ResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Design-time and runtime applicability are complements: the same UserMode comparison
			// is tested for 0 here and for non-zero in RunTimeOnlyApplyResolver.
			return TypedCompareFromContext(propertyBag, "UserMode", 1) == 0;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class RunTimeOnlyApplyResolver : ResolverBase, IApplyResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return TypedCompareFromContext(propertyBag, "UserMode", 1) != 0;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Together with the next two classes, gives constant answers regardless of the bag: never
	/// applicable, never visible, always read-only.
	/// </summary>
	public class NoApplyResolver : IApplyResolver
	{
		public bool IsApplicable(IPropertyBag properties)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class NoVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class ReadOnlyResolver : IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
	public class InspectorAttribute : System.Attribute
	{
		private readonly Type m_InspectorClass;

		public InspectorAttribute(Type inspectorClass)
		{
			m_InspectorClass = inspectorClass;
		}

		public Type InspectorClassType
		{
			get
			{
				return m_InspectorClass;
			}
		}
	}
}
