/*
 * Builds the property list for the HTMLSFL control type by filling a PropDefinitionCollection that
 * the caller passes in. Accept first installs the collection's context resolver from the shared
 * factory. It then creates each PropDefinition in turn and adds it. Each one gets an internal name
 * and a type-name string, a display name, a description, a converter type name, a category path,
 * an optional default, flags, resolvers and an attribute array. Both static fields are shared by
 * every instance and every call, so every property gets the same factory and the same null parent
 * resolver. Definitions enter the collection in the order of the Add calls.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Common.Framework.Type;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Organization;
using System.ComponentModel;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.UI;
using Jalnora.Architecture.UI.Framework.Selection;
using CaldaTro.Common.Types;
using Jalnora.Common.Matching.Translations;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using Jalnora.Common.Matching;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers.Path;
using CaldaTro.Common;
using CaldaTro.Common.Layout;
using CaldaTro.Resolvers.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Class responsible for adding properties to HTML-SFL User Controls
    /// </summary>
    public sealed class HTMLSFLDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// One factory instance, created when the type is initialized, is shared by every call to
        /// Accept. It supplies the collection's context resolver and is handed to every
        /// SetResolvers call. HTMLSFLPropertyResolverFactory declares no members of its own, so
        /// everything it does comes from HTMLPropertyResolverFactory.
        /// </summary>
        static IResolverFactory m_factory = new HTMLSFLPropertyResolverFactory();
        /// <summary>
        /// Starts as null and is never assigned anywhere else in this sealed class, so every
        /// SetResolvers call below receives a null parent resolver.
        /// </summary>
        static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Appends the HTMLSFL definitions to the collection passed in, leaving its earlier
		/// contents in place. A null collection throws at the first statement, before any
		/// definition is built. The method reads no state other than the two static fields, so
		/// every call produces the same set of definitions in the same order.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
        {
			// The context resolver is set before any definition is added, so it is already on the
			// collection when the first Add runs. The factory is asked for it again on every call
			// to Accept.
			properties.ContextResolver = m_factory.GetContextResolver();
			
            // Reused by every block below. It holds the internal property name, which is passed
            // both to the PropDefinition constructor and to SetResolvers, so within one block
            // those two always match. Each block must assign it first; otherwise the previous
            // property's name would be carried into the next constructor and resolver binding.
            string propName;
			
			propName = "HelpKeyword";
			// Integer property with no DefaultValue assigned. Like the two Boolean entries after
			// it, it carries no WebLayoutProperty flag.
			PropDefinition helpKeyword = new PropDefinition(propName, "System.Int32");
			helpKeyword.DisplayName = propName;
			helpKeyword.Description = "HelpKeyword";
			// The converter is named by an assembly-qualified type-name string rather than a Type
			// object, so the compiler cannot check it. In every block the converter is paired with
			// the declared value type: Int32Converter with System.Int32, BooleanConverter with
			// System.Boolean, and so on.
			helpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The category is a path whose levels are separated by single backslashes, each
			// written doubled in the C# literal. Entries here sit at the top General level; later
			// blocks use deeper paths such as General, then Appearance, then Lines.
			helpKeyword.Category = "\\General";
			// The list stays empty in this block. Every block follows the same create-list,
			// bind-resolvers, convert-to-array pattern, so attributes can be added before ToArray,
			// as the idDataSelector and visible blocks do.
			List<Attribute> helpKeywordAttributes = new List<Attribute>();
			// Binds resolvers under the HTMLSFL key and this property's internal name, using the
			// shared factory and the null parent resolver. The trailing false is the same in every
			// block.
			helpKeyword.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			// List.ToArray copies the current items into a new array, so anything added to the
			// list after this line would not reach the definition.
			helpKeyword.Attributes = helpKeywordAttributes.ToArray();
			// Add is the last step of each block, after every setting, flag and resolver, so each
			// definition enters the collection fully configured.
			properties.Add(helpKeyword);
        
			// The internal name idIsSDControl differs from the display name IsSmartDeviceControl.
			// Only the internal name goes to the constructor and to SetResolvers; the display name
			// is set separately and can change without affecting either.
			propName = "idIsSDControl";
			PropDefinition idIsSDControl = new PropDefinition(propName, "System.Boolean");
			idIsSDControl.DisplayName = "IsSmartDeviceControl";
			idIsSDControl.Description = "IsSmartDeviceControl";
			idIsSDControl.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			idIsSDControl.Category = "\\General";
			// The default is a boxed bool, matching the System.Boolean type name given to the
			// constructor.
			idIsSDControl.DefaultValue = false;
			List<Attribute> idIsSDControlAttributes = new List<Attribute>();
			idIsSDControl.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			idIsSDControl.Attributes = idIsSDControlAttributes.ToArray();
			properties.Add(idIsSDControl);
        
			propName = "IsAbstractLayoutControl";
			// Built the same way as idIsSDControl: a Boolean defaulting to false, with no flags at
			// all.
			PropDefinition IsAbstractLayoutControl = new PropDefinition(propName, "System.Boolean");
			IsAbstractLayoutControl.DisplayName = "IsAbstractLayoutControl";
			IsAbstractLayoutControl.Description = "IsAbstractLayoutControl";
			IsAbstractLayoutControl.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			IsAbstractLayoutControl.Category = "\\General";
			IsAbstractLayoutControl.DefaultValue = false;
			List<Attribute> IsAbstractLayoutControlAttributes = new List<Attribute>();
			IsAbstractLayoutControl.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			IsAbstractLayoutControl.Attributes = IsAbstractLayoutControlAttributes.ToArray();
			properties.Add(IsAbstractLayoutControl);
        
			propName = "GxObjClass";
			// GxObjClass defaults to -1, a boxed Int32 that matches the declared type. It is the
			// first entry here with the WebLayoutProperty flag, which most later entries also
			// carry.
			PropDefinition objectClass = new PropDefinition(propName, "System.Int32");
			objectClass.DisplayName = propName;
			objectClass.Description = propName;
			objectClass.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			objectClass.Category = "\\General";
			objectClass.DefaultValue = -1;
			List<Attribute> objectClassAttributes = new List<Attribute>();
			// In every block that has flags, they are added before SetResolvers and before the
			// attribute array is assigned.
			objectClass.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			objectClass.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			objectClass.Attributes = objectClassAttributes.ToArray();
			properties.Add(objectClass);
        
			propName = "ControlName";
            // The description states a naming rule: letters, digits and underscore, starting with
            // a letter. Nothing in this method checks it against any value.
            PropDefinition controlName = new PropDefinition(propName, "System.String");
			controlName.DisplayName = propName;
			controlName.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
			controlName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			controlName.Category = "\\General";
			List<Attribute> controlNameAttributes = new List<Attribute>();
			// Three flags shape this property: SpecificationFormat with the argument
			// normalizeControlName, Specificable, and OnlyDefault with the argument IfReadonly.
			// GxWidth and GxHeight reuse the same OnlyDefault argument. No WebLayoutProperty flag
			// is set here.
			controlName.AddFlag(CommonPropertyAttributes.SpecificationFormat, "normalizeControlName");
			controlName.AddFlag(CommonPropertyAttributes.Specificable);
			controlName.AddFlag(CommonPropertyAttributes.OnlyDefault, "IfReadonly");
			controlName.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			controlName.Attributes = controlNameAttributes.ToArray();
			properties.Add(controlName);
        
			propName = "ControlBaseTable";
            // The value type is the custom BaseTableType, named by an assembly-qualified string
            // that has no Version part. The property is stored as ControlBaseTable but shown as
            // BaseTrn.
            PropDefinition idBaseTable = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.BaseTableType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			idBaseTable.DisplayName = "BaseTrn";
			idBaseTable.Description = "BaseTrn";
			idBaseTable.ConverterTypeName = "";
			idBaseTable.Category = "\\General";
			List<Attribute> idBaseTableAttributes = new List<Attribute>();
			idBaseTable.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			idBaseTable.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			idBaseTable.Attributes = idBaseTableAttributes.ToArray();
			properties.Add(idBaseTable);

			propName = "ControlOrder";
            // Stored as ControlOrder, shown as Order and described as the grid order. Its value
            // uses the custom OrderType.
            PropDefinition idOrder = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.OrderType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			idOrder.DisplayName = "Order";
			idOrder.Description = "Grid order";
			idOrder.ConverterTypeName = "";
			idOrder.Category = "\\General";
			List<Attribute> idOrderAttributes = new List<Attribute>();
			idOrder.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			idOrder.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			idOrder.Attributes = idOrderAttributes.ToArray();
			properties.Add(idOrder);
        
			propName = "ControlWhere";
            // Stored as ControlWhere and shown as Conditions, using ConditionType.
            PropDefinition idWhere = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			idWhere.DisplayName = "Conditions";
			idWhere.Description = "Filter conditions";
			idWhere.ConverterTypeName = "";
			idWhere.Category = "\\General";
			List<Attribute> idWhereAttributes = new List<Attribute>();
			// Only this entry and title are flagged Indexable. In both cases the argument is the
			// string true, not a bool.
			idWhere.AddFlag(CommonPropertyAttributes.Indexable, "true");
			idWhere.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			idWhere.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			idWhere.Attributes = idWhereAttributes.ToArray();
			properties.Add(idWhere);

			// DataSelector
			propName = "idDataSelector";
            // The value is a KBObjectReference. Its restrictions are not expressed through
            // PropDefinition members but through the attribute built below from a single string.
            PropDefinition idDataSelector = new PropDefinition(propName, "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			idDataSelector.DisplayName = "DataSelector";
			idDataSelector.Description = "DataSelector";
			idDataSelector.ConverterTypeName = "";
			idDataSelector.Category = "\\General";
			List<Attribute> idDataSelectorAttributes = new List<Attribute>();
			// CustomAttributeFactory.Create receives the attribute type, its named settings and
			// the assembly all in one string. The settings are an AllowedType identifier,
			// SelfExclude=true and CheckCyclicReference=true. Because everything is text, the
			// compiler cannot check any of it.
			idDataSelectorAttributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=ffd44be7-3bb4-4d01-9e7e-d1c1a3c095af,SelfExclude=true,CheckCyclicReference=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			idDataSelector.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			idDataSelector.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			// One of only two blocks whose attribute list is non-empty when ToArray runs; visible
			// is the other.
			idDataSelector.Attributes = idDataSelectorAttributes.ToArray();
			properties.Add(idDataSelector);

			// DataSelector properties
			propName = "idDataSelectorParms";
            // Added directly after idDataSelector, so the two definitions sit next to each other
            // in the collection. Its value uses ObjectParametersType.
            PropDefinition idDataSelectorParms = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			idDataSelectorParms.DisplayName = "Parameters";
			idDataSelectorParms.Description = "Parameters";
			idDataSelectorParms.ConverterTypeName = "";
			idDataSelectorParms.Category = "\\General";
			List<Attribute> idDataSelectorParmsAttributes = new List<Attribute>();
			idDataSelectorParms.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			idDataSelectorParms.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			idDataSelectorParms.Attributes = idDataSelectorParmsAttributes.ToArray();
			properties.Add(idDataSelectorParms);

			//SFLCollection 
			propName = "SdtColMember";
            // Stored as SdtColMember and shown as Collection. It is the only property flagged
            // NoSpecify, and it has no WebLayoutProperty flag.
            PropDefinition sdtColMember = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.SDTLevelType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			sdtColMember.DisplayName = "Collection";
			sdtColMember.Description = "Collection";
			sdtColMember.ConverterTypeName = "";
			sdtColMember.Category = "\\General";
			List<Attribute> sdtColMemberAttributes = new List<Attribute>();
			sdtColMember.AddFlag(CommonPropertyAttributes.NoSpecify);
			sdtColMember.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			sdtColMember.Attributes = sdtColMemberAttributes.ToArray();
			properties.Add(sdtColMember);
			 
			//Rules
			propName = "rules";
			// A string property whose converter is StandardValuesConverter rather than
			// StringConverter. Its default is the single string none, and this method supplies no
			// list of standard values.
			PropDefinition rules = new PropDefinition(propName, "System.String");
			rules.DisplayName = "Rules";
			rules.Description = "Specifies which dividing lines are displayed";
			// The same StandardValuesConverter name is used again for BackColorStyle and align.
			rules.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			rules.Category = "\\General";
			rules.DefaultValue = "none";
			List<Attribute> rulesAttributes = new List<Attribute>();
			rules.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			rules.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			rules.Attributes = rulesAttributes.ToArray();
			properties.Add(rules);
			 
			//InternalName
			propName = "Internalname";
			// The stored name Internalname, with a lower-case n, differs in case from the display
			// name InternalName. The lower-case form is the one that reaches the constructor and
			// SetResolvers.
			PropDefinition internalName = new PropDefinition(propName, "System.String");
			internalName.DisplayName = "InternalName";
			internalName.Description = "Control name in Form";
			internalName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			internalName.Category = "\\General";
			List<Attribute> internalNameAttributes = new List<Attribute>();
			internalName.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			internalName.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			internalName.Attributes = internalNameAttributes.ToArray();
			properties.Add(internalName);

			// Custom Row render
			propName = "SflRender";
			// First entry in the Appearance category. Its value refers to a user control through
			// UserControlReference.
			PropDefinition sflRender = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.UserControlReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			sflRender.DisplayName = "CustomRender";
			sflRender.Description = "CustomRender";
			sflRender.ConverterTypeName = "";
			sflRender.Category = "\\General\\Appearance";
			List<Attribute> sflRenderAttributes = new List<Attribute>();
			sflRender.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			sflRender.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			sflRender.Attributes = sflRenderAttributes.ToArray();
			properties.Add(sflRender);
			 
			// BaseClass
			propName = "BaseClass";
			// BaseClass and Class share the ThemeClassReferenceList type. BaseClass gets no flags
			// at all, while Class gets only NoSpecifyValue.
			PropDefinition baseClass = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			baseClass.DisplayName = "BaseClass";
			baseClass.Description = "BaseClass";
			baseClass.ConverterTypeName = "";
			baseClass.Category = "\\General\\Appearance";
			List<Attribute> baseClassAttributes = new List<Attribute>();
			baseClass.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			baseClass.Attributes = baseClassAttributes.ToArray();
			properties.Add(baseClass);
			 
			// Class
			propName = "Class";
			PropDefinition cssClass = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			cssClass.DisplayName = "Class";
			cssClass.Description = "Class";
			cssClass.ConverterTypeName = "";
			cssClass.Category = "\\General\\Appearance";
			List<Attribute> cssClassAttributes = new List<Attribute>();
			// The flag's argument is the literal text "(none)", passed as a string.
			cssClass.AddFlag(CommonPropertyAttributes.NoSpecifyValue, "(none)"); 
			cssClass.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			cssClass.Attributes = cssClassAttributes.ToArray();
			properties.Add(cssClass);
			

			// Auto Resize
			propName = "AutoResize";
			// A Boolean with no DefaultValue assigned. Four of the thirteen Boolean entries have
			// none: this one, AllowDrop, AllowDrag and NotifyContextChange.
			PropDefinition autoResize = new PropDefinition(propName, "System.Boolean");
			autoResize.DisplayName = "AutoResize";
			autoResize.Description = "AutoResize";
			autoResize.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			autoResize.Category = "\\General\\Appearance";
			List<Attribute> autoResizeAttributes = new List<Attribute>();
			autoResize.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			autoResize.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			autoResize.Attributes = autoResizeAttributes.ToArray();
			properties.Add(autoResize);
        
			propName = "GxWidth";
			// The width is stored as a string, not a number, and carries the SpecificationFormat
			// flag with the argument measure. GxHeight below is built identically apart from its
			// names and description.
			PropDefinition width = new PropDefinition(propName, "System.String");
			width.DisplayName = "Width";
			width.Description = "Calculated width of the element";
			width.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			width.Category = "\\General\\Appearance";
			List<Attribute> widthAttributes = new List<Attribute>();
			width.AddFlag(CommonPropertyAttributes.SpecificationFormat, "measure");
			width.AddFlag(CommonPropertyAttributes.OnlyDefault, "IfReadonly");
			width.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			width.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			width.Attributes = widthAttributes.ToArray();
			properties.Add(width);
			 
			propName = "GxHeight";
            // Gets the same three flags, in the same order, as GxWidth.
            PropDefinition height = new PropDefinition(propName, "System.String");
			height.DisplayName = "Height";
			height.Description = "Calculated height of the element";
			height.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			height.Category = "\\General\\Appearance";
			List<Attribute> heightAttributes = new List<Attribute>();
			height.AddFlag(CommonPropertyAttributes.SpecificationFormat, "measure");
			height.AddFlag(CommonPropertyAttributes.OnlyDefault, "IfReadonly");
			height.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			height.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			height.Attributes = heightAttributes.ToArray();
			properties.Add(height);
			 
            propName = "backgroundGX";
            // Stored as backgroundGX and shown as Background. Its value is a
            // LocalizableImageReference rather than a plain string.
            PropDefinition background = new PropDefinition(propName, "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            background.DisplayName = "Background";
            background.Description = "The picture is tiled behind the text and graphics";
            background.ConverterTypeName = "";
            background.Category = "\\General\\Appearance";
            List<Attribute> backgroundAttributes = new List<Attribute>();
			background.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			background.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			background.Attributes = backgroundAttributes.ToArray();
			properties.Add(background);
			 
			propName = "Border";
			// Stored as Border and shown as BorderWidth. Because the declared type is
			// System.String, the default is the string "2", not the integer 2.
			PropDefinition border = new PropDefinition(propName, "System.String");
			border.DisplayName = "BorderWidth";
			border.Description = "Width of the border to be drawn around the control";
			border.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			border.Category = "\\General\\Appearance";
			border.DefaultValue = "2";
			List<Attribute> borderAttributes = new List<Attribute>();
			border.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			border.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			border.Attributes = borderAttributes.ToArray();
			properties.Add(border);
			 
			propName = "BackColorStyle";
			// An integer chosen through StandardValuesConverter. It is a separate property from
			// the Boolean BackStyle that follows, despite the similar names.
			PropDefinition backStyle = new PropDefinition(propName, "System.Int32");
			backStyle.DisplayName = "BackColorStyle";
			backStyle.Description = "BackColorStyle";
			backStyle.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			backStyle.Category = "\\General\\Appearance";
			// The boxed default is the same type as the System.Int32
			// property.
			backStyle.DefaultValue = 0;
			List<Attribute> backStyleAttributes = new List<Attribute>();
			backStyle.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			backStyle.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			backStyle.Attributes = backStyleAttributes.ToArray();
			properties.Add(backStyle);
			 
			propName = "BackStyle";
            // A Boolean defaulting to true. Its type differs from the integer BackColorStyle
            // above.
            PropDefinition propBackStyle = new PropDefinition(propName, "System.Boolean");
			propBackStyle.DisplayName = "BackStyle";
			propBackStyle.Description = "BackStyle";
			propBackStyle.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			propBackStyle.Category = "\\General\\Appearance";
			propBackStyle.DefaultValue = true;
			List<Attribute> propBackStyleAttributes = new List<Attribute>();
			propBackStyle.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			propBackStyle.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			propBackStyle.Attributes = propBackStyleAttributes.ToArray();
			properties.Add(propBackStyle);
			 
			propName = "AllBackColor";
            // Stored as AllBackColor and shown as BackColor. It is the only one of the three
            // background colour entries that sets a default.
            PropDefinition allBackColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			allBackColor.DisplayName = "BackColor";
			allBackColor.Description = "BackColor";
			allBackColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			allBackColor.Category = "\\General\\Appearance";
			// ConvertFromInvariantString with a known colour name returns that named system colour
			// as a boxed Color, so the default's runtime type matches the System.Drawing.Color
			// type name. A new ColorConverter is created for each colour default in this method.
			allBackColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window");
			List<Attribute> allBackColorAttributes = new List<Attribute>();
			allBackColor.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			allBackColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			allBackColor.Attributes = allBackColorAttributes.ToArray();
			properties.Add(allBackColor);
        
			propName = "BackColorOdd";
			// BackColorOdd and BackColorEven set no DefaultValue, unlike AllBackColor.
			PropDefinition backColorOdd = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			backColorOdd.DisplayName = "BackColorOdd";
			backColorOdd.Description = "BackColorOdd";
			backColorOdd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			backColorOdd.Category = "\\General\\Appearance";
			List<Attribute> backColorOddAttributes = new List<Attribute>();
			backColorOdd.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			backColorOdd.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			backColorOdd.Attributes = backColorOddAttributes.ToArray();
			properties.Add(backColorOdd);
        
			propName = "BackColorEven";
			PropDefinition backColorEven = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			backColorEven.DisplayName = "BackColorEven";
			backColorEven.Description = "BackColorEven";
			backColorEven.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			backColorEven.Category = "\\General\\Appearance";
			List<Attribute> backColorEvenAttributes = new List<Attribute>();
			backColorEven.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			backColorEven.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			backColorEven.Attributes = backColorEvenAttributes.ToArray();
			properties.Add(backColorEven);
			 
			propName = "borderColor";
			// The stored name borderColor is lower-case; it is shown as BorderColor. No default
			// colour is set.
			PropDefinition borderColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			borderColor.DisplayName = "BorderColor";
			borderColor.Description = "Sets the border color";
			borderColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			borderColor.Category = "\\General\\Appearance";
			List<Attribute> borderColorAttributes = new List<Attribute>();
			borderColor.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			borderColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			borderColor.Attributes = borderColorAttributes.ToArray();
			properties.Add(borderColor);
			 
			propName = "MaxCols";
			// The description gives 0 the meaning unlimited. The default is 1, so a new definition
			// starts with a one-column maximum.
			PropDefinition cols = new PropDefinition(propName, "System.Int32");
			cols.DisplayName = "Columns";
			cols.Description = "Max Columns, 0 = Unlimited";
			cols.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			cols.Category = "\\General\\Appearance";
			cols.DefaultValue = 1;
			List<Attribute> colsAttributes = new List<Attribute>();
			cols.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			cols.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			cols.Attributes = colsAttributes.ToArray();
			properties.Add(cols);
			 
			propName = "MaxRows";
			// Defaults to 0. Its description says only Max Rows and, unlike MaxCols, gives 0 no
			// stated meaning.
			PropDefinition rows = new PropDefinition(propName, "System.Int32");
			rows.DisplayName = "Rows";
			rows.Description = "Max Rows";
			rows.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			rows.Category = "\\General\\Appearance";
			rows.DefaultValue = 0;
			List<Attribute> rowsAttributes = new List<Attribute>();
			rows.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			rows.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			rows.Attributes = rowsAttributes.ToArray();
			properties.Add(rows);
			 
			propName = "title";
            // Stored as title and shown as Tooltiptext. It is the only entry flagged
            // TranslatableString, and it is also Indexable.
            PropDefinition toolTipText = new PropDefinition(propName, "System.String");
			toolTipText.DisplayName = "Tooltiptext";
			toolTipText.Description = "Advisory information (a ToolTip) for the object";
			toolTipText.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			toolTipText.Category = "\\General\\Appearance";
			List<Attribute> toolTipTextAttributes = new List<Attribute>();
			toolTipText.AddFlag(CommonPropertyAttributes.Indexable, "true");
			toolTipText.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			toolTipText.AddFlag(CommonPropertyAttributes.TranslatableString);
			toolTipText.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			toolTipText.Attributes = toolTipTextAttributes.ToArray();
			properties.Add(toolTipText);
			 
			propName = "visible";
            // The DisplayName here is lower-case visible, while both display-name flags below
            // supply Visible with a capital V.
            PropDefinition visible = new PropDefinition(propName, "System.Boolean");
			visible.DisplayName = "visible";
			visible.Description = "visible";
			visible.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			visible.Category = "\\General\\Appearance";
			visible.DefaultValue = true;
            List<Attribute> visibleAttributes = new List<Attribute>();
			// A RuntimePropertiesAttribute is created from its type-name string and added here, so
			// the array assigned below holds one attribute.
			visibleAttributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
			// WebLayoutProperty gets the argument Override here; everywhere else it is added
			// without an argument.
			visible.AddFlag(CommonPropertyAttributes.WebLayoutProperty,"Override");
			visible.AddFlag(ModelAttributes.DisplayName,"Visible");
			visible.AddFlag(CommonPropertyAttributes.UserControls_ari_DisplayName, "Visible");
			visible.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			visible.Attributes = visibleAttributes.ToArray();
			properties.Add(visible);

			propName = "LinesColor";
			// First entry of the Lines sub-group under Appearance. None of the four Lines entries
			// sets any flag, including WebLayoutProperty.
			PropDefinition linesColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			linesColor.DisplayName = "LinesColor";
			linesColor.Description = "LinesColor";
			linesColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			linesColor.Category = "\\General\\Appearance\\Lines";
			// The default is the system colour WindowText, resolved by name in the same way as
			// Window above.
			linesColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("WindowText");
			List<Attribute> linesColorAttributes = new List<Attribute>();
			linesColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			linesColor.Attributes = linesColorAttributes.ToArray();
			properties.Add(linesColor);
			 
			propName = "LinesBackColor";
			PropDefinition linesBackColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			linesBackColor.DisplayName = "LinesBackColor";
			linesBackColor.Description = "LinesBackColor";
			linesBackColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			linesBackColor.Category = "\\General\\Appearance\\Lines";
			linesBackColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window");
			List<Attribute> linesBackColorAttributes = new List<Attribute>();
			linesBackColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			linesBackColor.Attributes = linesBackColorAttributes.ToArray();
			properties.Add(linesBackColor);
			 
			propName = "LinesBackColor2";
			// Stored as LinesBackColor2 and shown as LinesBackColorEven. Both it and
			// LinesBackColor default to the system colour Window.
			PropDefinition linesBackColor2 = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			linesBackColor2.DisplayName = "LinesBackColorEven";
			linesBackColor2.Description = "LinesBackColorEven";
			linesBackColor2.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			linesBackColor2.Category = "\\General\\Appearance\\Lines";
			linesBackColor2.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window");
			List<Attribute> linesBackColor2Attributes = new List<Attribute>();
			linesBackColor2.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			linesBackColor2.Attributes = linesBackColor2Attributes.ToArray();
			properties.Add(linesBackColor2);
			 
			propName = "LinesFont";
            // Declared as System.Drawing.Font, but the default is assigned as the text "Courier
            // New,9" (family, then size) rather than as a Font object. TitleFont below follows the
            // same pattern.
            PropDefinition linesFont = new PropDefinition(propName, "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			linesFont.DisplayName = "LinesFont";
			linesFont.Description = "LinesFont";
			linesFont.ConverterTypeName = "";
			linesFont.Category = "\\General\\Appearance\\Lines";
			linesFont.DefaultValue = "Courier New,9";
			List<Attribute> linesFontAttributes = new List<Attribute>();
			linesFont.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			linesFont.Attributes = linesFontAttributes.ToArray();
			properties.Add(linesFont);
			 
            propName = "TitleColor";
            // Start of the Title sub-group. TitleColor, shown as TitleForeColor, defaults to
            // WindowText. Like TitleFont, it has no WebLayoutProperty flag.
            PropDefinition titleColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            titleColor.DisplayName = "TitleForeColor";
            titleColor.Description = "TitleForeColor";
            titleColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            titleColor.Category = "\\General\\Appearance\\Title";
            titleColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("WindowText");
			List<Attribute> titleColorAttributes = new List<Attribute>();
            titleColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
            titleColor.Attributes = titleColorAttributes.ToArray();
            properties.Add(titleColor);
			 
            propName = "TitleBackColor";
            // Within the Title sub-group, only TitleBackColor gets the WebLayoutProperty flag.
            PropDefinition titleBackColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            titleBackColor.DisplayName = "TitleBackColor";
            titleBackColor.Description = "TitleBackColor";
            titleBackColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            titleBackColor.Category = "\\General\\Appearance\\Title";
            titleBackColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window");
			List<Attribute> titleBackColorAttributes = new List<Attribute>();
			titleBackColor.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
            titleBackColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
            titleBackColor.Attributes = titleBackColorAttributes.ToArray();
            properties.Add(titleBackColor);
			 
            propName = "TitleFont";
            PropDefinition titleFont = new PropDefinition(propName, "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            titleFont.DisplayName = "TitleFont";
            titleFont.Description = "TitleFont";
            titleFont.ConverterTypeName = "";
            titleFont.Category = "\\General\\Appearance\\Title";
            // The default is text giving a font family, a size and a bold style. It is stored as
            // that string.
            titleFont.DefaultValue = "Microsoft Sans Serif,8,style=Bold";
            List<Attribute> titleFontAttributes = new List<Attribute>();
            titleFont.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
            titleFont.Attributes = titleFontAttributes.ToArray();
            properties.Add(titleFont);
			 
            propName = "IdRecordCount";
			// Start of the Paging group. IdRecordCount, IdPageCount and IdCurrentPage are integers
			// with no default, each flagged WebLayoutProperty. Their display names drop the Id
			// prefix.
			PropDefinition recordCount = new PropDefinition(propName, "System.Int32");
			recordCount.DisplayName = "RecordCount";
			recordCount.Description = "RecordCount";
			recordCount.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			recordCount.Category = "\\General\\Paging";
			List<Attribute> recordCountAttributes = new List<Attribute>();
			recordCount.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			recordCount.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			recordCount.Attributes = recordCountAttributes.ToArray();
			properties.Add(recordCount);
			 
			propName = "IdPageCount";
			PropDefinition pageCount = new PropDefinition(propName, "System.Int32");
			pageCount.DisplayName = "PageCount";
			pageCount.Description = "PageCount";
			pageCount.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pageCount.Category = "\\General\\Paging";
			List<Attribute> pageCountAttributes = new List<Attribute>();
			pageCount.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			pageCount.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			pageCount.Attributes = pageCountAttributes.ToArray();
			properties.Add(pageCount);
			 
			propName = "IdCurrentPage";
			PropDefinition currentPage = new PropDefinition(propName, "System.Int32");
			currentPage.DisplayName = "CurrentPage";
			currentPage.Description = "CurrentPage";
			currentPage.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			currentPage.Category = "\\General\\Paging";
			List<Attribute> currentPageAttributes = new List<Attribute>();
			currentPage.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			currentPage.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			currentPage.Attributes = currentPageAttributes.ToArray();
			properties.Add(currentPage);
			 
			propName = "align";
			// First entry of the Layout group: a standard-values string defaulting to left. Apart
			// from ControlName, it is the only entry flagged Specificable.
			PropDefinition align = new PropDefinition(propName, "System.String");
			align.DisplayName = "Align";
			align.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table";
			align.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			align.Category = "\\General\\Layout";
			align.DefaultValue = "left";
			List<Attribute> alignAttributes = new List<Attribute>();
            align.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
            align.AddFlag(CommonPropertyAttributes.Specificable);
            align.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			align.Attributes = alignAttributes.ToArray();
			properties.Add(align);

			propName = "cellPadding";
			// Cell padding and cell spacing are both strings, with defaults "1" and "2". This
			// keeps each default's type equal to the declared System.String.
			PropDefinition cellPadding = new PropDefinition(propName, "System.String");
			cellPadding.DisplayName = "CellPadding";
			cellPadding.Description = "Amount of space between the border of the cell and the contents of the cell";
			cellPadding.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			cellPadding.Category = "\\General\\Layout";
			cellPadding.DefaultValue = "1";
			List<Attribute> cellPaddingAttributes = new List<Attribute>();
			cellPadding.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			cellPadding.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			cellPadding.Attributes = cellPaddingAttributes.ToArray();
			properties.Add(cellPadding);
			 
			propName = "cellSpacing";
			PropDefinition cellSpacing = new PropDefinition(propName, "System.String");
			cellSpacing.DisplayName = "CellSpacing";
			cellSpacing.Description = "Amount of space between cells in a table";
			cellSpacing.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			cellSpacing.Category = "\\General\\Layout";
			cellSpacing.DefaultValue = "2";
			List<Attribute> cellSpacingAttributes = new List<Attribute>();
			cellSpacing.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			cellSpacing.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			cellSpacing.Attributes = cellSpacingAttributes.ToArray();
			properties.Add(cellSpacing);
			 
			propName = "Sortable";
            // Start of the Behavior group. Sortable defaults to true, while AllowDrop, AllowDrag
            // and NotifyContextChange after it have no default set.
            PropDefinition sortable = new PropDefinition(propName, "System.Boolean");
			sortable.DisplayName = "Sortable";
			sortable.Description = "Sortable";
			sortable.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			sortable.Category = "\\General\\Behavior";
			sortable.DefaultValue = true;
			List<Attribute> sortableAttributes = new List<Attribute>();
			sortable.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			sortable.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			sortable.Attributes = sortableAttributes.ToArray();
			properties.Add(sortable);
			 
			propName = "AllowDrop";
			PropDefinition allowDrop = new PropDefinition(propName, "System.Boolean");
			allowDrop.DisplayName = "AllowDrop";
			allowDrop.Description = "AllowDrop";
			allowDrop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			allowDrop.Category = "\\General\\Behavior";
			List<Attribute> allowDropAttributes = new List<Attribute>();
			allowDrop.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			allowDrop.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			allowDrop.Attributes = allowDropAttributes.ToArray();
			properties.Add(allowDrop);
			 
			propName = "AllowDrag";
			PropDefinition allowDrag = new PropDefinition(propName, "System.Boolean");
			allowDrag.DisplayName = "AllowDrag";
			allowDrag.Description = "AllowDrag";
			allowDrag.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			allowDrag.Category = "\\General\\Behavior";
			List<Attribute> allowDragAttributes = new List<Attribute>();
			allowDrag.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			allowDrag.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			allowDrag.Attributes = allowDragAttributes.ToArray();
			properties.Add(allowDrag);
			 
			propName = "NotifyContextChange";
			PropDefinition notifyContextChange = new PropDefinition(propName, "System.Boolean");
			notifyContextChange.DisplayName = "NotifyContextChange";
			notifyContextChange.Description = "NotifyContextChange";
			notifyContextChange.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			notifyContextChange.Category = "\\General\\Behavior";
			List<Attribute> notifyContextChangeAttributes = new List<Attribute>();
			notifyContextChange.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			notifyContextChange.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			notifyContextChange.Attributes = notifyContextChangeAttributes.ToArray();
			properties.Add(notifyContextChange);
			 
			propName = "AllowCollapsing";
			// AllowCollapsing and Collapsed both default to false. Collapsed's description ties it
			// to collapsing being allowed, but nothing in this method links the two definitions.
			PropDefinition allowCollapsing = new PropDefinition(propName, "System.Boolean");
			allowCollapsing.DisplayName = "AllowCollapsing";
			allowCollapsing.Description = "Allow the grid to collapse/expand";
			allowCollapsing.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			allowCollapsing.Category = "\\General\\Behavior";
			allowCollapsing.DefaultValue = false;
			List<Attribute> allowCollapsingAttributes = new List<Attribute>();
			allowCollapsing.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			allowCollapsing.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			allowCollapsing.Attributes = allowCollapsingAttributes.ToArray();
			properties.Add(allowCollapsing);
			 
			propName = "Collapsed";
			PropDefinition collapsed = new PropDefinition(propName, "System.Boolean");
			collapsed.DisplayName = "Collapsed";
			collapsed.Description = "If collapsable, displays item collapsed";
			collapsed.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			collapsed.Category = "\\General\\Behavior";
			collapsed.DefaultValue = false;
			List<Attribute> collapsedAttributes = new List<Attribute>();
			collapsed.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			collapsed.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			collapsed.Attributes = collapsedAttributes.ToArray();
			properties.Add(collapsed);
			 
			propName = "AllowSelection";
			// Selection is off by default (false) while hovering is on by default (true). Each
			// switch is followed directly by its colour property.
			PropDefinition allowSelection = new PropDefinition(propName, "System.Boolean");
			allowSelection.DisplayName = "AllowSelection";
			allowSelection.Description = "Allow Selection of Rows with the Mouse";
			allowSelection.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			allowSelection.Category = "\\General\\Behavior";
			allowSelection.DefaultValue = false;
			List<Attribute> allowSelectionAttributes = new List<Attribute>();
			allowSelection.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			allowSelection.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			allowSelection.Attributes = allowSelectionAttributes.ToArray();
			properties.Add(allowSelection);
			 
			propName = "SelectionColor";
			PropDefinition selectionColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			selectionColor.DisplayName = "SelectionColor";
			selectionColor.Description = "Color of Selected Row";
			selectionColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			selectionColor.Category = "\\General\\Behavior";
			// ConvertFromInvariantString reads the comma-separated text as red, green and blue.
			// The default is therefore R=128, G=255, B=255 with full alpha. The invariant culture
			// keeps the comma as separator whatever the machine's locale.
			selectionColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("128, 255, 255");
			List<Attribute> selectionColorAttributes = new List<Attribute>();
			selectionColor.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			selectionColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			selectionColor.Attributes = selectionColorAttributes.ToArray();
			properties.Add(selectionColor);
			 
			propName = "AllowHover";
			// Stored as AllowHover and shown as AllowHovering, a Boolean defaulting to true.
			PropDefinition allowHover = new PropDefinition(propName, "System.Boolean");
			allowHover.DisplayName = "AllowHovering";
			allowHover.Description = "Mark Rows as Mouse Hovers over them";
			allowHover.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			allowHover.Category = "\\General\\Behavior";
			allowHover.DefaultValue = true;
			List<Attribute> allowHoverAttributes = new List<Attribute>();
			allowHover.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			allowHover.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			allowHover.Attributes = allowHoverAttributes.ToArray();
			properties.Add(allowHover);
			 
			propName = "HoverColor";
			PropDefinition hoverColor = new PropDefinition(propName, "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			hoverColor.DisplayName = "HoveringColor";
			hoverColor.Description = "Color of Row over which the Mouse Hovers";
			hoverColor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			hoverColor.Category = "\\General\\Behavior";
			// Parsed the same way as SelectionColor: "0, 192, 192" gives R=0, G=192, B=192. This
			// is the last definition Accept adds.
			hoverColor.DefaultValue = new ColorConverter().ConvertFromInvariantString("0, 192, 192");
			List<Attribute> hoverColorAttributes = new List<Attribute>();
			hoverColor.AddFlag(CommonPropertyAttributes.WebLayoutProperty);
			hoverColor.Resolvers.SetResolvers("HTMLSFL", propName, m_parentResolver, m_factory, false);
			hoverColor.Attributes = hoverColorAttributes.ToArray();
			properties.Add(hoverColor);
        }
    }
}
