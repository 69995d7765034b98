/*
 * Describes the AS400 native dataview index to the property system. Five properties are defined:
 * HelpKeyword, NAME, LOC, RECFMT and EXTNAM. The factory puts one resolver object per property
 * name into its resolver table and sets a plain context resolver. The definition loader's Accept
 * builds a PropDefinition for each property in a fixed order, sets its type, converter and
 * category, and ties it to the factory under the same name. Every resolver derives from one base
 * class, so all of them share its lazily created ResourceManager.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Drawing.Design;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Ranks the property-grid categories. Every property defined below uses "\Dataview index",
    /// which is ranked 101. Four categories share rank 90.
    /// </summary>
    [CategoryOrder("General", 0)]
    [CategoryOrder("Package", 1)]
    [CategoryOrder("Design", 2)]
    [CategoryOrder("Lock", 90)]
    [CategoryOrder("Events", 90)]
    [CategoryOrder("WebParts", 90)]
    [CategoryOrder("Associations", 90)]
    [CategoryOrder("", 100)]
    [CategoryOrder("\\Dataview index", 101)]
    [CategoryOrder("\\Dataview index\\Common properties", 102)]
    [CategoryOrder("Deploy", 103)]
    [CategoryOrder("Misc", 200)]
    internal class DVI_AS400NATIVEResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
    {
        /// <summary>
        /// Static, so it is one instance shared by this base class and every resolver derived from
        /// it. It stays null until GetResourceManager is first called.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        /// <summary>
        /// Creates the manager on the first call and returns the same object on every later call.
        /// The "CaldaTro.Resolvers.Resources" base name is looked up in the assembly that defines
        /// the instance's runtime type.
        /// </summary>
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
            }
            return m_ResourceManager;
        }
	}

	#region Datavw_Property_DVI_AS400NATIVE_HelpKeyword

	/// <summary>
	/// Backs the hidden HelpKeyword property. The Interceptor attribute names a help interceptor
	/// class by its full type name as a string, so renaming that class means editing this string
	/// too.
	/// </summary>
	[ResolverClass(typeof(DVI_AS400NATIVEResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	[Interceptor("CaldaTro.Interceptors.HelpInterceptor")]
	internal sealed class DVI_AS400NATIVEHelpKeywordResolver : DVI_AS400NATIVEResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		/// <summary>
		/// Returns true with a fixed integer default. The HelpKeyword resolver in each index file
		/// of this document uses its own number, and this file's number is 44.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 44;
			return true;
		}

		/// <summary>
		/// Hides HelpKeyword whatever the contents of the property bag.
		/// </summary>
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_AS400NATIVE_NAME

	/// <summary>
	/// Adds nothing beyond the shared base, so the NAME property has no resolver-supplied default
	/// and no value list.
	/// </summary>
	[ResolverClass(typeof(DVI_AS400NATIVEResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_AS400NATIVENAMEResolver : DVI_AS400NATIVEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_AS400NATIVE_LOC

	[ResolverClass(typeof(DVI_AS400NATIVEResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_AS400NATIVELOCResolver : DVI_AS400NATIVEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_AS400NATIVE_RECFMT

	/// <summary>
	/// Like NAME and LOC, RECFMT only inherits the base behaviour.
	/// </summary>
	[ResolverClass(typeof(DVI_AS400NATIVEResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_AS400NATIVERECFMTResolver : DVI_AS400NATIVEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


	#region Datavw_Property_DVI_AS400NATIVE_EXTNAM

	/// <summary>
	/// Gives EXTNAM a closed YES/NO choice with YES as the default. The definition loader also sets
	/// DefaultValue to "YES", and the two must be changed together.
	/// </summary>
	[ResolverClass(typeof(DVI_AS400NATIVEResourceResolverBase), "CaldaTro.Resolvers.Resources")]
	internal sealed class DVI_AS400NATIVEEXTNAMResolver : DVI_AS400NATIVEResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Static, so every instance shares these two items. GetValues hands out this same array
		/// rather than a copy.
		/// </summary>
		static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] {
			new Jalnora.Common.Properties.ValuesItem("YES", "Yes"),
			new Jalnora.Common.Properties.ValuesItem("NO", "No"),
		};
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}

		public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Both lookups in this class pass the shared m_values to the base helpers, so names and
		/// values convert only against YES and NO.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}

		/// <summary>
		/// Returns false, so EXTNAM takes a single value from m_values.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			//No dependencies
			return null;
		}
	}

	#endregion


    /// <summary>
    /// Each key added here matches a property name that the definition loader passes to
    /// SetResolvers. When a property is added or renamed, both places have to change.
    /// </summary>
    public sealed class DVI_AS400NATIVEPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        public DVI_AS400NATIVEPropertyResolverFactory()
        {
			m_BasicResolvers.Add("HelpKeyword", new DVI_AS400NATIVEHelpKeywordResolver() );
			m_BasicResolvers.Add("NAME", new DVI_AS400NATIVENAMEResolver() );
			m_BasicResolvers.Add("LOC", new DVI_AS400NATIVELOCResolver() );
			m_BasicResolvers.Add("RECFMT", new DVI_AS400NATIVERECFMTResolver() );
			m_BasicResolvers.Add("EXTNAM", new DVI_AS400NATIVEEXTNAMResolver() );
            m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
        }
    }

    public sealed class DVI_AS400NATIVEDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
    {
		/// <summary>
		/// Static and created once, so every call to Accept hands the same factory and the same
		/// resolver objects to every definition.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new DVI_AS400NATIVEPropertyResolverFactory();
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;

		/// <summary>
		/// Sets the collection's context resolver before any property is added. Then each block
		/// builds one definition and adds it, in the same order as the factory registrations.
		/// </summary>
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
				newProp.DisplayName = "HelpKeyword";
				newProp.Description = "HelpKeyword";
				newProp.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				// The attributes list is left empty, so each definition gets a zero-length
				// attribute array. m_parentResolver is null, so no parent resolver is passed.
				newProp.Resolvers.SetResolvers(@"DVI_AS400NATIVE", "HelpKeyword", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("NAME", "System.String");
				newProp.DisplayName = "Name";
				newProp.Description = "Name";
				newProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_AS400NATIVE", "NAME", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("LOC", "System.String");
				newProp.DisplayName = "Location";
				newProp.Description = "Location";
				newProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_AS400NATIVE", "LOC", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("RECFMT", "System.String");
				newProp.DisplayName = "Record format";
				newProp.Description = "Record format";
				newProp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				newProp.Category = @"\Dataview index";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_AS400NATIVE", "RECFMT", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}

			{
				Jalnora.Common.Properties.PropDefinition newProp = new Jalnora.Common.Properties.PropDefinition("EXTNAM", "System.String");
				newProp.DisplayName = "Use external name";
				newProp.Description = "Use external name";
				newProp.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				newProp.Category = @"\Dataview index";
				// This matches the value that DVI_AS400NATIVEEXTNAMResolver.GetDefaultValue
				// returns.
				newProp.DefaultValue = "YES";

				List<Attribute> attributes = new List<Attribute>();
				newProp.Resolvers.SetResolvers(@"DVI_AS400NATIVE", "EXTNAM", m_parentResolver, m_factory, false);
				newProp.Attributes = attributes.ToArray();
				properties.Add(newProp);
			}


        }
    }
}
