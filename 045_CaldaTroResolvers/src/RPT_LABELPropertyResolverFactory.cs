using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using System.Drawing;
using Jalnora.Common.Helpers.Types;
using CaldaTro.Common.Types;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Shared base for the label resolvers, giving them one resource manager for localized
	/// resources.
	/// </summary>
	internal class RPT_LABELResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
		/// <summary>
		/// The field is static, so every label resolver shares one instance, created by whichever
		/// resolver asks first.
		/// </summary>
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// The null check is not locked, so two threads arriving together may each build a
			// manager and the last write is kept.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
	/// <summary>
	/// Text mode defaults to false and is hidden in the grid. The formatting resolvers below hide
	/// themselves and become read-only when it is true.
	/// </summary>
	internal sealed class RPT_LABELRPT_TEXT_MODEResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = false; return true;  }
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_LABELRPT_INTERNAL_NAMEResolver : RPT_LABELResourceResolverBase
    {
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_LABELRPT_IDResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 1; return true;  }
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_LABELRPT_VISIBLEResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = true; return true;  }
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// The default text is the literal "Text", the same value the loader sets as its DefaultValue.
	/// </summary>
	internal sealed class RPT_LABELRPT_TEXTResolver : RPT_LABELResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "Text"; return true;  }
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_LABELRPT_XResolver : RPT_LABELResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 0; return true;  }
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_LABELRPT_YResolver : RPT_LABELResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 0; return true;  }
		public string[] GetDependencies() { return null;  }
	}

	internal sealed class RPT_LABELRPT_WIDTHResolver : RPT_LABELResourceResolverBase, IDefaultResolver
    {
		/// <summary>
		/// This compares the property bag's own RPT_TEXT_MODE, not the context. When it is true the
		/// default is 10; otherwise it returns false with no default, so the 100 assigned there is
		/// not used.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
		{
			value = 10; return true; 
		}
		else
		{
			value = 100; return false; 
		}
		}
		/// <summary>
		/// Declares RPT_TEXT_MODE as a dependency so the width default is recalculated when text
		/// mode changes.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	/// <summary>
	/// Height has no default resolver here, and the loader sets no DefaultValue either, so a label
	/// has no height default from this file.
	/// </summary>
	internal sealed class RPT_LABELRPT_HEIGHTResolver : RPT_LABELResourceResolverBase
    {
		public string[] GetDependencies() { return null;  }
	}

	/// <summary>
	/// Foreground color follows the pattern shared by the formatting resolvers below: when text
	/// mode is true the property is both read-only and hidden, and otherwise it is editable and
	/// shown.
	/// </summary>
	internal sealed class RPT_LABELRPT_FORECOLORResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		/// <summary>
		/// Converts from the invariant name "Black", so the result does not depend on the current
		/// culture.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = (Color)new ColorConverter().ConvertFromInvariantString("Black"); return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		/// <summary>
		/// Without this dependency entry the grid would not re-evaluate visibility and read-only
		/// state when text mode changes.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_BACKCOLORResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		/// <summary>
		/// "Transparent" is the default back color, also parsed with the invariant culture.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = (Color)new ColorConverter().ConvertFromInvariantString("Transparent"); return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_BORDERSResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		/// <summary>
		/// This returns the string "None", matching the loader's
		/// ElderenRecordBorders.None.ToString(), rather than an enum value.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "None"; return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_BORDERWIDTHResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = 1; return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_BORDERCOLORResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = (Color)new ColorConverter().ConvertFromInvariantString("Black"); return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_ALIGNMENTResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		/// <summary>
		/// This returns the string "TopLeft", matching the loader's
		/// ElderenAlignment.TopLeft.ToString().
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "TopLeft"; return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		/// <summary>
		/// Hidden when the context AttType equals 45, or when text mode is true. Only the text mode
		/// check is read-only, so with AttType 45 and text mode off the alignment is hidden yet
		/// still editable.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompareFromContext(propertyBag, "AttType", 45) == 0)
			{
				return false; 
			}
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		/// <summary>
		/// Lists only RPT_TEXT_MODE, even though visibility also reads AttType from the context.
		/// </summary>
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_FONTResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		/// <summary>
		/// The font default is the string "Microsoft Sans Serif,8", which the font converter has to
		/// parse.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "Microsoft Sans Serif,8"; return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

	internal sealed class RPT_LABELRPT_WORDWRAPResolver : RPT_LABELResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = false; return true;  }
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) ==  0)
			{
				return true; 
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (this.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false; 
			}
			return true;
		}
		private static string[] m_dependencies = new string[] {"RPT_TEXT_MODE"};

		public string[] GetDependencies() { return m_dependencies;  }
	}

#if REPEATED_CLASS // RPT_LABELPropertyResolverFactory is built from RPT_LABELPropertyResolverFactory.Factory.cs and RPT_LABELDefinitionLoader.cs
    /// <summary>
    /// Registers no resolvers and no context resolver, so the label resolver classes above are not
    /// attached to properties by this factory.
    /// </summary>
    public sealed class RPT_LABELPropertyResolverFactory : ResolverFactoryBase
	{
    }
#endif
#if REPEATED_CLASS // RPT_LABELDefinitionLoader is built from RPT_LABELPropertyResolverFactory.Factory.cs and RPT_LABELDefinitionLoader.cs
    public sealed class RPT_LABELDefinitionLoader : IDefinitionLoader
    {
		public void Accept(PropDefinitionCollection properties) {
			// The context resolver is taken from a factory that sets none here, so its value
			// depends on ResolverFactoryBase.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition propDef;
			// Text mode is added first, ahead of the formatting properties whose rules depend on
			// it.
			propDef = new PropDefinition("RPT_TEXT_MODE", "System.Boolean"); 
				propDef.DisplayName = "Text mode";
				propDef.Description = "Text mode";
				propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				propDef.DefaultValue = false;
				List<Attribute> atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_TEXT_MODE",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_INTERNAL_NAME", "System.String"); 
				propDef.DisplayName = "Name";
				propDef.Description = "Name";
				propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				atts = new List<Attribute>();
				propDef.AddFlag("CantReset", "");
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_INTERNAL_NAME",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_ID", "System.Int32"); 
				propDef.DisplayName = "Id";
				propDef.Description = "Control Id";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				propDef.DefaultValue = 1;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_ID",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_VISIBLE", "System.Boolean"); 
				propDef.DisplayName = "Visible";
				propDef.Description = "Visible";
				propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				propDef.DefaultValue = true;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_VISIBLE",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_TEXT", "System.String"); 
				propDef.DisplayName = "Text";
				propDef.Description = "Text";
				propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				propDef.DefaultValue = "Text";
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_TEXT",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_X", "System.Int32"); 
				propDef.DisplayName = "X";
				propDef.Description = "Horizontal position";
				// X and Y use custom converters from this assembly, while width and height use the
				// standard Int32Converter.
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_Xtype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Label";
				propDef.DefaultValue = 0;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_X",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_Y", "System.Int32"); 
				propDef.DisplayName = "Y";
				propDef.Description = "Vertical position";
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_Ytype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Label";
				propDef.DefaultValue = 0;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_Y",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_WIDTH", "System.Int32"); 
				propDef.DisplayName = "Width";
				propDef.Description = "Width";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				propDef.DefaultValue = 100;
				atts = new List<Attribute>();
				propDef.AddFlag("OnlyDefault", "IfReadonly");
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_WIDTH",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_HEIGHT", "System.Int32"); 
				propDef.DisplayName = "Height";
				propDef.Description = "Height";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				atts = new List<Attribute>();
				propDef.AddFlag("OnlyDefault", "IfReadonly");
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_HEIGHT",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_FORECOLOR", "System.Drawing.Color"); 
				propDef.DisplayName = "Foreground color";
				propDef.Description = "Text color";
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_FORECOLORtype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Label";
				// The color default is built the same way as in the resolver, so the two defaults
				// match.
				propDef.DefaultValue = (Color)new ColorConverter().ConvertFromInvariantString("Black");
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_FORECOLOR",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_BACKCOLOR", "System.Drawing.Color"); 
				propDef.DisplayName = "Background color";
				propDef.Description = "Background color";
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_BACKCOLORtype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Label";
				propDef.DefaultValue = (Color)new ColorConverter().ConvertFromInvariantString("Transparent");
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_BACKCOLOR",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			// Borders are stored as a string default but shown as an expandable object.
			propDef = new PropDefinition("RPT_BORDERS", "CaldaTro.Common.Types.ElderenRecordBorders, CaldaTro.Common, Version=9.0.0.0, Culture=neutral, PublicKeyToken=b0455b06d4c4a1c3"); 
				propDef.DisplayName = "Borders";
				propDef.Description = "Borders";
				propDef.ConverterTypeName = "";
				propDef.Category = @"\Label";
				propDef.DefaultValue = ElderenRecordBorders.None.ToString();
				atts = new List<Attribute>();
				propDef.AddFlag("ExpandableObject", "All");
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_BORDERS",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_BORDERWIDTH", "System.Int32"); 
				// The display name Width repeats the label's size property; the \Border category
				// keeps the two apart in the grid.
				propDef.DisplayName = "Width";
				propDef.Description = "Width";
				propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Border";
				propDef.DefaultValue = 1;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_BORDERWIDTH",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_BORDERCOLOR", "System.Drawing.Color"); 
				propDef.DisplayName = "Color";
				propDef.Description = "Color";
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_BORDERCOLORtype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Border";
				propDef.DefaultValue = (Color)new ColorConverter().ConvertFromInvariantString("Black");
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_BORDERCOLOR",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_ALIGNMENT", "CaldaTro.Common.Types.ElderenAlignment, CaldaTro.Common, Version=9.0.0.0, Culture=neutral, PublicKeyToken=b0455b06d4c4a1c3"); 
				propDef.DisplayName = "Alignment";
				propDef.Description = "Text alignment";
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_ALIGNMENTtype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Label";
				propDef.DefaultValue = ElderenAlignment.TopLeft.ToString();
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_ALIGNMENT",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			// The font type is named with its assembly-qualified name, so it resolves from
			// System.Drawing.
			propDef = new PropDefinition("RPT_FONT", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"); 
				propDef.DisplayName = "Font";
				propDef.Description = "Text font";
				propDef.ConverterTypeName = "CaldaTro.ElderenResolvers.Resources.RPT_LABEL_RPT_FONTtype_converter, CaldaTro.ElderenResolvers, Version=9.0.0.0, Culture=neutral, PublicKeyToken=e1cab6a58e21cad9";
				propDef.Category = @"\Label";
				propDef.DefaultValue = "Microsoft Sans Serif,8";
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_FONT",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
			propDef = new PropDefinition("RPT_WORDWRAP", "System.Boolean"); 
				propDef.DisplayName = "Word wrap";
				propDef.Description = "Word wrap";
				propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				propDef.Category = @"\Label";
				propDef.DefaultValue = false;
				atts = new List<Attribute>();
				propDef.Resolvers.SetResolvers("RPT_LABEL", "RPT_WORDWRAP",  m_parentResolver,  m_factory, false);
				propDef.Attributes = atts.ToArray();
				properties.Add(propDef);
		}
        /// <summary>
        /// Static, so every loader shares one factory, built when the class is first used.
        /// </summary>
        private static IResolverFactory m_factory = new RPT_LABELPropertyResolverFactory();
		private static IParentResolver m_parentResolver = null;
	}
#endif
}
