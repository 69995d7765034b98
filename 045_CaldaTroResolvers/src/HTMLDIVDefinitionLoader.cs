/*
 * Supplies the twelve property definitions of the HTMLDIV element. Accept first sets the
 * collection's context resolver from a static factory that all loader instances share. It then
 * builds each definition in turn: type name, display text, converter, category, optional default,
 * a fresh attribute list and flags, and finally SetResolvers with the element and property name.
 * That name must match a key registered in HTMLDIVPropertyResolverFactory. Definitions are added
 * in the order written.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;

	using Jalnora.Common.Properties;

	public sealed class HTMLDIVDefinitionLoader : IDefinitionLoader
	{
 		// Thread safety warning: Component configuration 
		// can be thread safe but resolvers themselves may not be.
		private static IResolverFactory m_factory = new HTMLDIVPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver to every SetResolvers call below; it stays null.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
			
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver declares the eleven context keys that the HTMLDIV resolvers
			// read through TypedCompareFromContext, including UserMode and idIsSDControl.
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition propDef;        
            
            // HelpKeyword gets its fixed default and hidden state from HTMLDIVHelpKeywordResolver,
            // so no DefaultValue is set here.
            propDef = new PropDefinition("HelpKeyword", "System.Int32");

            propDef.DisplayName = "HelpKeyword";
            propDef.Description = "HelpKeyword";
            propDef.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
							
			// Each block builds its own attribute list and turns it into a new array, so no two
			// definitions share an attribute array.
			List<System.Attribute> attList = new List<System.Attribute>();

			propDef.Resolvers.SetResolvers("HTMLDIV", "HelpKeyword", m_parentResolver, m_factory, false);
			propDef.Attributes = attList.ToArray();
			properties.Add(propDef);
            // The default false set here for IsAbstractLayoutControl matches
            // HTMLDIVIsAbstractLayoutControlResolver, which also makes the property read-only and
            // hidden. align and vAlign both depend on it.
            propDef = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");

            propDef.DisplayName = "IsAbstractLayoutControl";
            propDef.Description = "IsAbstractLayoutControl";
            propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
            propDef.DefaultValue = false;
							
			List<System.Attribute> attList1 = new List<System.Attribute>();

			propDef.Resolvers.SetResolvers("HTMLDIV", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			propDef.Attributes = attList1.ToArray();
			properties.Add(propDef);
            // BaseClass and classref use a custom list type named by an assembly-qualified string.
            // Their defaults come from the custom default resolvers that the factory registers
            // under these keys.
            propDef = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");

            propDef.DisplayName = "BaseClass";
            propDef.Description = "BaseClass";
            propDef.ConverterTypeName = "";
            propDef.Category = @"\General";
							
			List<System.Attribute> attList2 = new List<System.Attribute>();

			propDef.Resolvers.SetResolvers("HTMLDIV", "BaseClass", m_parentResolver, m_factory, false);
			propDef.Attributes = attList2.ToArray();
			properties.Add(propDef);
            // The key is classref while the display name is Class; the factory's keys follow the
            // first argument, not the display name.
            propDef = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");

            propDef.DisplayName = "Class";
            propDef.Description = "Class";
            propDef.ConverterTypeName = "";
            propDef.Category = @"\General";
							
			List<System.Attribute> attList3 = new List<System.Attribute>();
			propDef.AddFlag("NoSpecifyValue", "(none)");
			propDef.AddFlag("SpecificationName", "Class");

			propDef.Resolvers.SetResolvers("HTMLDIV", "classref", m_parentResolver, m_factory, false);
			propDef.Attributes = attList3.ToArray();
			properties.Add(propDef);
            // id is shown as ControlName. HTMLDIVidResolver makes it applicable only when UserMode
            // is 1, and ControlNameValidResolver checks its value.
            propDef = new PropDefinition("id", "System.String");

            propDef.DisplayName = "ControlName";
            propDef.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
            propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
							
			List<System.Attribute> attList4 = new List<System.Attribute>();
			// The SpecificationFormat flag value differs per property: normalizeControlName here,
			// and measure for height and width.
			propDef.AddFlag("SpecificationFormat", "normalizeControlName");

			propDef.Resolvers.SetResolvers("HTMLDIV", "id", m_parentResolver, m_factory, false);
			propDef.Attributes = attList4.ToArray();
			properties.Add(propDef);
            // height and width both carry the measure format flag, and the factory gives them one
            // shared MeasureValidResolver. The empty default matches the default their resolvers
            // return.
            propDef = new PropDefinition("height", "System.String");

            propDef.DisplayName = "Height";
            propDef.Description = "Calculated height of the element";
            propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
            propDef.DefaultValue = "";
							
			List<System.Attribute> attList5 = new List<System.Attribute>();
			propDef.AddFlag("SpecificationFormat", "measure");

			propDef.Resolvers.SetResolvers("HTMLDIV", "height", m_parentResolver, m_factory, false);
			propDef.Attributes = attList5.ToArray();
			properties.Add(propDef);
            propDef = new PropDefinition("width", "System.String");

            propDef.DisplayName = "Width";
            propDef.Description = "Calculated width of the element";
            propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
            propDef.DefaultValue = "";
							
			List<System.Attribute> attList6 = new List<System.Attribute>();
			propDef.AddFlag("SpecificationFormat", "measure");

			propDef.Resolvers.SetResolvers("HTMLDIV", "width", m_parentResolver, m_factory, false);
			propDef.Attributes = attList6.ToArray();
			properties.Add(propDef);
            // SemanticContent pairs the StandardValuesConverter with the value table in
            // HTMLDIVSemanticContentResolver. The "div" default here matches that resolver's
            // default.
            propDef = new PropDefinition("SemanticContent", "System.String");

            propDef.DisplayName = "SemanticContent";
            propDef.Description = "SemanticContent";
            propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propDef.Category = @"\General";
            propDef.DefaultValue = "div";
							
			List<System.Attribute> attList7 = new List<System.Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");

			propDef.Resolvers.SetResolvers("HTMLDIV", "SemanticContent", m_parentResolver, m_factory, false);
			propDef.Attributes = attList7.ToArray();
			properties.Add(propDef);
            // Internalname is the counterpart of id: its resolver makes it applicable only when
            // UserMode is 0.
            propDef = new PropDefinition("Internalname", "System.String");

            propDef.DisplayName = "InternalName";
            propDef.Description = "Control name in Form";
            propDef.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General";
							
			List<System.Attribute> attList8 = new List<System.Attribute>();
			propDef.AddFlag("WebLayoutProperty", "");

			propDef.Resolvers.SetResolvers("HTMLDIV", "Internalname", m_parentResolver, m_factory, false);
			propDef.Attributes = attList8.ToArray();
			properties.Add(propDef);
            // visible sits in the Appearance subcategory, and its applicability depends on
            // UserMode and idIsSDControl.
            propDef = new PropDefinition("visible", "System.Boolean");

            propDef.DisplayName = "visible";
            propDef.Description = "visible";
            propDef.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propDef.Category = @"\General\Appearance";
            propDef.DefaultValue = true;
							
			List<System.Attribute> attList9 = new List<System.Attribute>();
			// This is the only definition given an attribute, built by CustomAttributeFactory from
			// an assembly-qualified type string.
			attList9.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			propDef.AddFlag("WebLayoutProperty", "Override");
			propDef.AddFlag("DisplayName", "Visible");
			propDef.AddFlag("UserControls_ari_DisplayName", "Visible");

			propDef.Resolvers.SetResolvers("HTMLDIV", "visible", m_parentResolver, m_factory, false);
			propDef.Attributes = attList9.ToArray();
			properties.Add(propDef);
            // The default "left" matches HTMLDIValignResolver, whose IsValid limits the choices to
            // center, left and right.
            propDef = new PropDefinition("align", "System.String");

            propDef.DisplayName = "Align";
            propDef.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
            propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propDef.Category = @"\General\Appearance";
            propDef.DefaultValue = "left";
							
			List<System.Attribute> attList10 = new List<System.Attribute>();
			// align carries both the WebLayoutProperty and Specificable flags; vAlign carries only
			// Specificable.
			propDef.AddFlag("WebLayoutProperty", "");
			propDef.AddFlag("Specificable", "");

			propDef.Resolvers.SetResolvers("HTMLDIV", "align", m_parentResolver, m_factory, false);
			propDef.Attributes = attList10.ToArray();
			properties.Add(propDef);
            // vAlign offers bottom, middle and top once its resolver's IsValid drops baseline, and
            // it is hidden while IsAbstractLayoutControl is false.
            propDef = new PropDefinition("vAlign", "System.String");

            propDef.DisplayName = "VerticalAlign";
            propDef.Description = "How the text and other content of an element is vertically aligned within the element";
            propDef.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propDef.Category = @"\General\Appearance";
            propDef.DefaultValue = "middle";
							
			List<System.Attribute> attList11 = new List<System.Attribute>();
			propDef.AddFlag("Specificable", "");

			propDef.Resolvers.SetResolvers("HTMLDIV", "vAlign", m_parentResolver, m_factory, false);
			propDef.Attributes = attList11.ToArray();
			properties.Add(propDef);
        }
    }
}
