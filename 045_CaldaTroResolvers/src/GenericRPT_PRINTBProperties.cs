/*
 * Describes the editable properties of a print block report element and supplies the resolvers
 * that compute their defaults and visibility. RPT_PRINTBDefinitionLoader.Accept fills a
 * PropDefinitionCollection with nine definitions. Each definition is bound by key to the static
 * RPT_PRINTBPropertyResolverFactory, whose constructor registers a resolver under every one of
 * those keys plus a context resolver listing the context names it depends on. Every resolver
 * derives from RPT_PRINTBResourceResolverBase, which lazily builds one ResourceManager shared
 * across all of them. Most resolvers return a fixed default and report the property not visible.
 * Only the width resolver reads another property, RPT_TEXT_MODE, from the property bag.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Resources;
	using Jalnora.Architecture.Common.Attributes;
	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	#region Resource Manager
	/// <summary>
	/// Common base for every print block resolver in this file; it adds only resource lookup on top
	/// of ResolverBase.
	/// </summary>
	internal class RPT_PRINTBResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so one instance serves every subclass; it stays null until the first
		/// GetResourceManager call.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		#region IResourceManagerResolver Members

		/// <summary>
		/// Creates the manager on the first call and returns the same one afterwards. It loads the
		/// CaldaTro.Resolvers.Resources base name from the assembly of the runtime type, which for
		/// the sealed subclasses below is this same assembly.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if(m_ResourceManager==null)
				m_ResourceManager=new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
		#endregion

	}
	#endregion


    #region Definition Loader

    /// <summary>
    /// Builds the property definitions for the print block. It keeps only static fields, so every
    /// loader instance shares the same factory.
    /// </summary>
    public sealed class RPT_PRINTBDefinitionLoader : IDefinitionLoader
    {
		#region Constructor
		/// <summary>
		/// Created once when the class is first used and passed to every SetResolvers call, so all
		/// nine definitions resolve through this single factory.
		/// </summary>
		private static IResolverFactory m_factory = (IResolverFactory) new RPT_PRINTBPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver for every property; nothing assigns it, so each definition
		/// receives null.
		/// </summary>
		private static IParentResolver m_parentResolver = null;


		#endregion

        //<summary>
        //Populates the property definition collection.
        //</summary>
		//<param name="properties">collection whose members are definitions of properties of an object</param>
		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any property is added, so the collection's context resolver is the
			// factory's TXT_CONTROLContextResolver with its fixed dependency list.
			properties.ContextResolver = m_factory.GetContextResolver();
		
			// prop and atts are reused for each definition. atts is recreated empty each time and
			// nothing is ever added to it, so every Attributes array ends up empty.
			PropDefinition prop;
			List<Attribute> atts;
			
			// The static DefaultValue false is the same value that RPT_PRINTBRPT_TEXT_MODEResolver
			// returns, so the two should be changed together.
			prop = new PropDefinition("RPT_TEXT_MODE", "System.Boolean");
			prop.DisplayName="TextMode";
			prop.Description="Text Mode";
			prop.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			prop.DefaultValue=false;
			atts = new List<Attribute>();
			// The first two arguments are the element type and the key under which the factory
			// constructor registers this property's resolver; the last argument is false for every
			// property here.
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_TEXT_MODE", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			// No DefaultValue is set, and its basic resolver declares no IDefaultResolver. The
			// CantReset flag is added with an empty value.
			prop = new PropDefinition("RPT_INTERNAL_NAME", "System.String");
			prop.DisplayName="Name";
			prop.Description="Name";
			prop.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			atts = new List<Attribute>();
			prop.AddFlag("CantReset", "");
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_INTERNAL_NAME", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			// DefaultValue 1 is boxed as an Int32, which agrees with the declared System.Int32
			// type and with the default of RPT_PRINTBRPT_IDResolver.
			prop = new PropDefinition("RPT_ID", "System.Int32");
			prop.DisplayName="Id";
			prop.Description="Control Id";
			prop.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			prop.DefaultValue=1;
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_ID", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("RPT_VISIBLE", "System.Boolean");
			prop.DisplayName="Visible";
			prop.Description="Visible";
			prop.ConverterTypeName="System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			prop.DefaultValue=true;
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_VISIBLE", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("RPT_TEXT", "System.String");
			prop.DisplayName="Text";
			prop.Description="Control text";
			prop.ConverterTypeName="System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			// The literal Text is also the string that RPT_PRINTBRPT_TEXTResolver returns as its
			// default.
			prop.DefaultValue="Text";
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_TEXT", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("RPT_X", "System.Int32");
			prop.DisplayName="X";
			prop.Description="Horizontal position";
			prop.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			prop.DefaultValue=0;
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_X", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			prop = new PropDefinition("RPT_Y", "System.Int32");
			prop.DisplayName="Y";
			prop.Description="Vertical position";
			prop.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			prop.DefaultValue=0;
			atts = new List<Attribute>();
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_Y", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			// The static default is 100, the value the width resolver also sets when text mode is
			// off; with text mode on the resolver gives 10 instead. Width and height both carry
			// the OnlyDefault flag with the value IfReadonly.
			prop = new PropDefinition("RPT_WIDTH", "System.Int32");
			prop.DisplayName="Width";
			prop.Description="Width";
			prop.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			prop.DefaultValue=100;
			atts = new List<Attribute>();
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_WIDTH", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
			// Height has neither a static DefaultValue nor a default resolver, so it is the one
			// Int32 property here that gets no default from this file.
			prop = new PropDefinition("RPT_HEIGHT", "System.Int32");
			prop.DisplayName="Height";
			prop.Description="Height";
			prop.ConverterTypeName="System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category="\\Print Block";
			atts = new List<Attribute>();
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("RPT_PRINTB", "RPT_HEIGHT", m_parentResolver, m_factory, false);
			prop.Attributes = atts.ToArray();
			properties.Add(prop);
			
		}

		#endregion
        
    }
    #endregion

    #region Resolver Factory

    /// <summary>
    /// Registers a resolver for each key that Accept uses, in the same order, plus one context
    /// resolver per factory instance.
    /// </summary>
    public sealed class RPT_PRINTBPropertyResolverFactory : ResolverFactoryBase
	{
        #region Language specific constructor. 

        public RPT_PRINTBPropertyResolverFactory():base()
        {
			// The dictionaries are inherited from ResolverFactoryBase; each key is added to a
			// dictionary only once.
			m_BasicResolvers.Add("RPT_TEXT_MODE", new RPT_PRINTBRPT_TEXT_MODEResolver());
			// RPT_INTERNAL_NAME is the only key that gets a second resolver,
			// RptNameReadonlyResolver in the custom read-only dictionary, alongside its basic
			// resolver.
			m_CustomReadOnlyResolver.Add("RPT_INTERNAL_NAME", new RptNameReadonlyResolver());
			m_BasicResolvers.Add("RPT_INTERNAL_NAME", new RPT_PRINTBRPT_INTERNAL_NAMEResolver());
			m_BasicResolvers.Add("RPT_ID", new RPT_PRINTBRPT_IDResolver());
			m_BasicResolvers.Add("RPT_VISIBLE", new RPT_PRINTBRPT_VISIBLEResolver());
			m_BasicResolvers.Add("RPT_TEXT", new RPT_PRINTBRPT_TEXTResolver());
			m_BasicResolvers.Add("RPT_X", new RPT_PRINTBRPT_XResolver());
			m_BasicResolvers.Add("RPT_Y", new RPT_PRINTBRPT_YResolver());
			m_BasicResolvers.Add("RPT_WIDTH", new RPT_PRINTBRPT_WIDTHResolver());
			m_BasicResolvers.Add("RPT_HEIGHT", new RPT_PRINTBRPT_HEIGHTResolver());
            
            // Each factory instance builds its own context resolver; Accept passes the one from
            // the static factory to the collection.
            m_ContextResolver = new TXT_CONTROLContextResolver();
        }
        #endregion

        #region Context Resolver
        //Clase que resuelve las dependencias de los atributos del contexto.
        class TXT_CONTROLContextResolver : ContextResolverBase
        {
            /// <summary>
            /// Twenty-one names. The last is RPT_TEXT_MODE, the one print block property that the
            /// width resolver reads.
            /// </summary>
            private string[] m_Dependencies =  new string[] {"UserMode","OBJ_TYPE","HAS_DOMAIN","OBJ_DATATYPE","VarDimsProtected","AttEditReadonly","ColReadOnly","FormType","idATTISFORMULA","AttType","idIsSDControl","ControlType","AutoResize","IsUserControlWithDynamicValues","DataSourceFrom","EditAutocomplete","InputType","IsUserControl","BackColorStyle","ReadOnly","RPT_TEXT_MODE"};
            
            /// <summary>
            /// Returns the same array instance on every call rather than a copy.
            /// </summary>
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }
        #endregion
    }
    #endregion
    #region Resolver Classes
	#region RPT_TEXT_MODE
		#region Resolver
		/// <summary>
		/// Text mode is a hidden flag with default false, always reported not visible, and no
		/// dependencies; the width resolver reads it through TypedCompare.
		/// </summary>
		sealed class RPT_PRINTBRPT_TEXT_MODEResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			/// <summary>
			/// Always returns true with false as the value, so a default is always supplied.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=false;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			/// <summary>
			/// Returns null; this resolver reads no other property from the bag.
			/// </summary>
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_INTERNAL_NAME
		#region Resolver
		/// <summary>
		/// Carries only the base resource lookup and a null dependency list. A separate
		/// RptNameReadonlyResolver is registered for the same key.
		/// </summary>
		sealed class RPT_PRINTBRPT_INTERNAL_NAMEResolver : RPT_PRINTBResourceResolverBase
		{
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_ID
		#region Resolver
		/// <summary>
		/// Same shape as the text mode resolver, with 1 as the default; the property is always
		/// reported not visible.
		/// </summary>
		sealed class RPT_PRINTBRPT_IDResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=1;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_VISIBLE
		#region Resolver
		/// <summary>
		/// Defaults to true, but this resolver's IsVisible returns false, so the Visible property
		/// itself is reported not visible.
		/// </summary>
		sealed class RPT_PRINTBRPT_VISIBLEResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=true;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_TEXT
		#region Resolver
		/// <summary>
		/// Defaults to the string Text and is always reported not visible.
		/// </summary>
		sealed class RPT_PRINTBRPT_TEXTResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value="Text";
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_X
		#region Resolver
		/// <summary>
		/// X and Y both default to 0 and are always reported not visible.
		/// </summary>
		sealed class RPT_PRINTBRPT_XResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_Y
		#region Resolver
		sealed class RPT_PRINTBRPT_YResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{
			#region IDefaultResolver Members
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				value=0;
				return true;
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_WIDTH
		#region Resolver
		/// <summary>
		/// Width is the only print block property whose default depends on another property.
		/// </summary>
		sealed class RPT_PRINTBRPT_WIDTHResolver : RPT_PRINTBResourceResolverBase, IDefaultResolver, IVisibleResolver
		{

			/// <summary>
			/// Lists RPT_TEXT_MODE because GetDefaultValue reads it.
			/// </summary>
			private static string[] m_dependencies = new string[]{"RPT_TEXT_MODE"};
			#region IDefaultResolver Members
			/// <summary>
			/// If TypedCompare of RPT_TEXT_MODE against true returns 0, the value is 10 and the
			/// method returns true. Otherwise it sets 100 but returns false. Example: text mode on
			/// yields true with 10; text mode off yields false with 100, the same number that
			/// Accept sets as DefaultValue.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
			{
				if(TypedCompare(propertyBag, "RPT_TEXT_MODE", true)==0){
					value=10; 
					return true;
				}
				else{
					value = 100; 
					return false;
				}
			}
			#endregion

			#region IVisibleResolver Members
			public bool IsVisible(IPropertyBag propertyBag)
			{
				return false; 
			}

			#endregion
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return m_dependencies;
			}
    		#endregion
		}
		#endregion
	#endregion
	#region RPT_HEIGHT
		#region Resolver
		/// <summary>
		/// Implements no default or visibility interface, only the null dependency list.
		/// </summary>
		sealed class RPT_PRINTBRPT_HEIGHTResolver : RPT_PRINTBResourceResolverBase
		{
			#region IVariableDependant Members
			public string[] GetDependencies ()
			{
				return null;
			}
    		#endregion
		}
		#endregion
	#endregion
#endregion
}
