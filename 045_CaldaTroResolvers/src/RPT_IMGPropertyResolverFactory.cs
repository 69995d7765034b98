/*
 * Describes the editable properties of a report image element for a property grid.
 * RPT_IMGDefinitionLoader.Accept builds eight property definitions and binds each one through
 * SetResolvers to one shared static RPT_IMGPropertyResolverFactory. That factory's constructor
 * maps property names to the small resolver classes here and adds custom default and read-only
 * resolvers for some names. All resolver classes derive from one base that lazily creates a single
 * resource manager. Width's default depends on a text-mode value read from the context, so this
 * factory's context resolver lists one key more than the band, control and generic factories.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Common.Helpers.Types;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Every RPT_IMG resolver inherits from this class, so they all share its resource lookup.
	/// </summary>
	internal class RPT_IMGResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
		/// <summary>
		/// Static in a non-generic base, so one instance serves every derived resolver type.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Created on the first request; the assembly comes from the runtime type of the
				// resolver that asks, and the resource base name is fixed.
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	internal sealed class RPT_IMGRPT_INTERNAL_NAMEResolver : RPT_IMGResourceResolverBase
    {
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// Hidden in the grid in every case, with a default of 1 that matches the loader's
	/// DefaultValue.
	/// </summary>
	internal sealed class RPT_IMGRPT_IDResolver : RPT_IMGResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 1; return true;  }
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// Also always hidden; its default of true matches the loader's DefaultValue.
	/// </summary>
	internal sealed class RPT_IMGRPT_VISIBLEResolver : RPT_IMGResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = true; return true;  }
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// X and Y both default to 0 unconditionally and declare no dependencies.
	/// </summary>
	internal sealed class RPT_IMGRPT_XResolver : RPT_IMGResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 0; return true;  }
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_IMGRPT_YResolver : RPT_IMGResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 0; return true;  }
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// Width is the only RPT_IMG property whose default depends on other state.
	/// </summary>
	internal sealed class RPT_IMGRPT_WIDTHResolver : RPT_IMGResourceResolverBase, IDefaultResolver
    {
		/// <summary>
		/// Reads RPT_TEXT_MODE from the context rather than the property bag. When the context
		/// value equals true, the comparison gives 0, so the default is 10 and the method returns
		/// true; for any other result it returns false even though value holds 100.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { if (this.TypedCompareFromContext(propertyBag, "RPT_TEXT_MODE", true) ==  0)
		{
			value = 10; return true; 
		}
		else
		{
			value = 100; return false; 
		}
		}
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// Height always defaults to 100, although the loader sets no DefaultValue for RPT_HEIGHT.
	/// </summary>
	internal sealed class RPT_IMGRPT_HEIGHTResolver : RPT_IMGResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 100; return true;  }
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// Registered for imagereference with no default, visibility or read-only rule of its own.
	/// </summary>
	internal sealed class RPT_IMGimagereferenceResolver : RPT_IMGResourceResolverBase
    {
		public string[] GetDependencies() { return null;  }
	}

    /// <summary>
    /// The constructor fills the base class's name-keyed tables, and its keys are the same property
    /// names the loader passes to SetResolvers.
    /// </summary>
    public sealed class RPT_IMGPropertyResolverFactory : ResolverFactoryBase
	{
       public RPT_IMGPropertyResolverFactory () 
       {
			// The name property gets a custom read-only resolver and a basic resolver that adds
			// nothing beyond the shared base.
			m_CustomReadOnlyResolver.Add("RPT_INTERNAL_NAME", new RptNameReadonlyResolver());
			m_BasicResolvers.Add("RPT_INTERNAL_NAME", new RPT_IMGRPT_INTERNAL_NAMEResolver());
			m_BasicResolvers.Add("RPT_ID", new RPT_IMGRPT_IDResolver());
			m_BasicResolvers.Add("RPT_VISIBLE", new RPT_IMGRPT_VISIBLEResolver());
			m_BasicResolvers.Add("RPT_X", new RPT_IMGRPT_XResolver());
			m_BasicResolvers.Add("RPT_Y", new RPT_IMGRPT_YResolver());
			m_BasicResolvers.Add("RPT_WIDTH", new RPT_IMGRPT_WIDTHResolver());
			// Width and height each get a custom default resolver in addition to their basic
			// resolver.
			m_CustomDefaultResolver.Add("RPT_WIDTH", new RptImgWidthDefaultResolver());
			m_BasicResolvers.Add("RPT_HEIGHT", new RPT_IMGRPT_HEIGHTResolver());
			m_CustomDefaultResolver.Add("RPT_HEIGHT", new RptImgHeightDefaultResolver());
			// Reuses the read-only resolver instance registered for RPT_INTERNAL_NAME, so that
			// entry has to be added before this lookup runs.
			m_CustomReadOnlyResolver.Add("imagereference", m_CustomReadOnlyResolver["RPT_INTERNAL_NAME"]);
			m_BasicResolvers.Add("imagereference", new RPT_IMGimagereferenceResolver());
			// Set last; the loader reads it back through GetContextResolver.
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
        private class TXT_CONTROLContextResolver : ContextResolverBase
        {
			public override string[] GetDependencies() { return m_Dependencies; }
			/// <summary>
			/// Holds the twenty keys shared with the band, control and generic factories plus
			/// RPT_TEXT_MODE, which is the context value the width resolver compares.
			/// </summary>
			private string[] m_Dependencies = new string[] {"UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl", "BackColorStyle", "ReadOnly", "RPT_TEXT_MODE"};

		}

    }
    public sealed class RPT_IMGDefinitionLoader : IDefinitionLoader
    {
		public void Accept(PropDefinitionCollection properties) {
			// Installs the factory's context resolver on the collection before any definition is
			// added.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition propDef;
			propDef = new PropDefinition("RPT_INTERNAL_NAME", "System.String"); 
				propDef.DisplayName = "Name";
				propDef.Description = "Name";
				propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				// Declared once and replaced for each property; nothing is ever added to it, so
				// every definition receives an empty attribute array.
				List<Attribute> atts = new List<Attribute>();
				// Of the image properties, CantReset is set on the name property alone.
				propDef.AddFlag("CantReset", "");
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_INTERNAL_NAME",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_ID", "System.Int32"); 
				propDef.DisplayName = "Id";
				propDef.Description = "Control Id";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				propDef.DefaultValue = 1;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_ID",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_VISIBLE", "System.Boolean"); 
				propDef.DisplayName = "Visible";
				propDef.Description = "Visible";
				propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				propDef.DefaultValue = true;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_VISIBLE",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_X", "System.Int32"); 
				propDef.DisplayName = "X";
				propDef.Description = "Horizontal position";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				propDef.DefaultValue = 0;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_X",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_Y", "System.Int32"); 
				propDef.DisplayName = "Y";
				propDef.Description = "Vertical position";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				propDef.DefaultValue = 0;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_Y",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_WIDTH", "System.Int32"); 
				propDef.DisplayName = "Width";
				propDef.Description = "Width";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				// This static default of 100 differs from the 10 that the width resolver yields
				// when the context's text mode is true.
				propDef.DefaultValue = 100;
				atts = new List<Attribute>();
				propDef.AddFlag("OnlyDefault", "IfReadonly");
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_WIDTH",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_HEIGHT", "System.Int32"); 
				propDef.DisplayName = "Height";
				propDef.Description = "Height";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Image";
				// Sets no DefaultValue, so height's 100 comes from its resolvers.
				atts = new List<Attribute>();
				propDef.AddFlag("OnlyDefault", "IfReadonly");
				propDef.Resolvers.SetResolvers("RPT_IMG", "RPT_HEIGHT",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			// The value type is given as an assembly-qualified string, the converter name is left
			// empty, and a SpecificationName flag of src is attached.
			propDef = new PropDefinition("imagereference", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"); 
				propDef.DisplayName = "Image";
				propDef.Description = "Image";
				propDef.ConverterTypeName = "";
				propDef.Category = @"\Image";
				atts = new List<Attribute>();
				propDef.AddFlag("SpecificationName", "src");
				propDef.Resolvers.SetResolvers("RPT_IMG", "imagereference",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
		}
        /// <summary>
        /// Static, so a single factory instance is created during type initialization and backs
        /// every loader and every Accept call, and its constructor fills the tables once.
        /// </summary>
        private static IResolverFactory m_factory = new RPT_IMGPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so every SetResolvers call receives null as the parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
