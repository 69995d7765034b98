/*
 * Builds the property-definition list for HTMLFIELDSET elements. Accept first sets the
 * collection's context resolver from a shared factory, then adds eleven PropDefinition entries in
 * a fixed order. Every entry follows the same sequence: name and type name, display text,
 * converter, category, an optional default, flags, resolvers keyed by "HTMLFIELDSET" plus the
 * property name, and finally an attribute array. Both static fields are shared by all instances,
 * so every definition built by any loader is wired to the same factory and the same parent
 * resolver.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

using CaldaTro.Common;
using CaldaTro.Resolvers;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; everything Accept uses comes from the two static fields at the end
	/// of the class.
	/// </summary>
	public sealed class HTMLFIELDSETDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Fills the given collection in place and returns nothing. The collection must be
		/// non-null, because its ContextResolver is assigned before any definition is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before the definitions, so the collection's context resolver comes from the same
			// factory instance that each definition's resolvers are bound to below.
			properties.ContextResolver = m_factory.GetContextResolver();

			// The local prop is reused for every definition. Each one is fully configured and
			// added before prop is reassigned, so no two entries share an object.
			PropDefinition prop = new PropDefinition("HelpKeyword", "System.Int32");
			prop.DisplayName = "HelpKeyword";
			prop.Description = "HelpKeyword";
			// The converter is stored as an assembly-qualified type name string, not as a Type.
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			// Each definition gets its own attribute list. Here it stays empty, so Attributes ends
			// up as a zero-length array rather than null.
			List<Attribute> ahelpKeywordCollection = new List<Attribute>();
                // Passes the element key and the same property name given to the constructor;
                // every entry in this method follows that pattern.
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "HelpKeyword", m_parentResolver, m_factory, false);
			prop.Attributes = ahelpKeywordCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("idIsSDControl", "System.Boolean");
			prop.DisplayName = "IsSmartDeviceControl";
			prop.Description = "IsSmartDeviceControl";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			prop.DefaultValue = false;
			List<Attribute> aidIsSDControlCollection = new List<Attribute>();
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "idIsSDControl", m_parentResolver, m_factory, false);
			prop.Attributes = aidIsSDControlCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
			prop.DisplayName = "IsAbstractLayoutControl";
			prop.Description = "IsAbstractLayoutControl";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			prop.DefaultValue = false;
			List<Attribute> aisAbstractLayoutControlCollection = new List<Attribute>();
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
			prop.Attributes = aisAbstractLayoutControlCollection.ToArray();
			properties.Add(prop);
			// BaseClass and classref use a type from CaldaTro.Common and an empty converter name.
			// The framework-typed entries instead name a System.ComponentModel converter.
			prop = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "BaseClass";
			prop.Description = "BaseClass";
			prop.ConverterTypeName = "";
			prop.Category = "\\General";
			List<Attribute> abaseClassCollection = new List<Attribute>();
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "BaseClass", m_parentResolver, m_factory, false);
			prop.Attributes = abaseClassCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("classref", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Class";
			prop.Description = "Class";
			prop.ConverterTypeName = "";
			prop.Category = "\\General";
			List<Attribute> aclassrefCollection = new List<Attribute>();
			// AddFlag takes a flag name and a value. Both values are non-empty here, while flags
			// such as Specificable and NoSpecify below pass an empty string.
			prop.AddFlag("NoSpecifyValue", "(none)");
			prop.AddFlag("SpecificationName", "Class");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "classref", m_parentResolver, m_factory, false);
			prop.Attributes = aclassrefCollection.ToArray();
			properties.Add(prop);
			// Caption is the internal string and is displayed as InternalCaption. The user-facing
			// label "Caption" belongs to CaptionExpression further down.
			prop = new PropDefinition("Caption", "System.String");
			prop.DisplayName = "InternalCaption";
			prop.Description = "InternalCaption";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			List<Attribute> acaptionCollection = new List<Attribute>();
			// Caption is the only definition here whose attribute list is non-empty. It holds a
			// PropertyBindingAttribute built from a type-name string that points at
			// CaptionExpression, and the PropertyBind flag on the next line names the same target.
			acaptionCollection.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			prop.AddFlag("PropertyBind", "CaptionExpression");
			prop.AddFlag("Specificable", "");
			prop.AddFlag("TranslatableString", "");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "Caption", m_parentResolver, m_factory, false);
			prop.Attributes = acaptionCollection.ToArray();
			properties.Add(prop);
			// CaptionExpression is the binding target named by Caption's attribute and flag, so
			// renaming it means changing both of those strings as well.
			prop = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			prop.DisplayName = "Caption";
			prop.Description = "Caption";
			prop.ConverterTypeName = "";
			prop.Category = "\\General";
			List<Attribute> acaptionExpressionCollection = new List<Attribute>();
			prop.AddFlag("NoSpecify", "");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "CaptionExpression", m_parentResolver, m_factory, false);
			prop.Attributes = acaptionExpressionCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("id", "System.String");
			prop.DisplayName = "ControlName";
			prop.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			List<Attribute> aidCollection = new List<Attribute>();
			// The only entry flagged with the normalizeControlName specification format.
			prop.AddFlag("SpecificationFormat", "normalizeControlName");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "id", m_parentResolver, m_factory, false);
			prop.Attributes = aidCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("height", "System.String");
			prop.DisplayName = "Height";
			prop.Description = "Calculated height of the element";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			// height and width both default to an empty string and share the measure format and
			// the WebLayoutProperty flag; Internalname carries that flag too.
			prop.DefaultValue = "";
			List<Attribute> aheightCollection = new List<Attribute>();
			prop.AddFlag("SpecificationFormat", "measure");
			prop.AddFlag("WebLayoutProperty", "");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "height", m_parentResolver, m_factory, false);
			prop.Attributes = aheightCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("width", "System.String");
			prop.DisplayName = "Width";
			prop.Description = "Calculated width of the element";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			prop.DefaultValue = "";
			List<Attribute> awidthCollection = new List<Attribute>();
			prop.AddFlag("SpecificationFormat", "measure");
			prop.AddFlag("WebLayoutProperty", "");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "width", m_parentResolver, m_factory, false);
			prop.Attributes = awidthCollection.ToArray();
			properties.Add(prop);
			prop = new PropDefinition("Internalname", "System.String");
			prop.DisplayName = "InternalName";
			prop.Description = "Control name in Form";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = "\\General";
			List<Attribute> ainternalnameCollection = new List<Attribute>();
			prop.AddFlag("WebLayoutProperty", "");
                prop.Resolvers.SetResolvers("HTMLFIELDSET", "Internalname", m_parentResolver, m_factory, false);
			prop.Attributes = ainternalnameCollection.ToArray();
			properties.Add(prop);
		}
		/// <summary>
		/// Created once, when the type is initialised, and shared by every instance and every
		/// Accept call.
		/// </summary>
		private static IResolverFactory m_factory = new HTMLFIELDSETPropertyResolverFactory();
		/// <summary>
		/// Never assigned in this class, so every SetResolvers call receives null as the parent
		/// resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	}
}
