/*
 * Builds a fixed set of 48 property definitions for the "HTMLSFLFS" key and adds them to a
 * caller-supplied collection. Accept first gives the collection a context resolver from a static
 * factory shared by every instance. It then fills one definition per braced block: property name
 * and type name, display name, description, converter type name, category path, an optional boxed
 * default, named flags and optional custom attributes. Each definition's resolvers are wired to
 * the same factory, a null parent resolver and its own property name, and it is added in the order
 * shown.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Has no instance fields, so every instance reads the same two static fields and builds
	/// identical definitions on each Accept call.
	/// </summary>
	public sealed class HTMLSFLFSDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once by the static initializer and shared by all instances, Accept calls and all
		/// 48 definitions. It supplies the collection's context resolver and is passed to every
		/// SetResolvers call.
		/// </summary>
		static IResolverFactory m_factory = new HTMLSFLFSPropertyResolverFactory();
		/// <summary>
		/// Only its initializer assigns it, so every SetResolvers call in Accept receives null as
		/// the parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Expects a non-null collection; dereferencing properties on the next line throws
		/// NullReferenceException otherwise. Each call builds new PropDefinition objects and adds
		/// them again, so calling it twice on one collection adds every property a second time.
		/// </summary>
		public void Accept(PropDefinitionCollection properties) 
		{
			// Runs before any definition is added, so the collection has its context resolver from
			// the first Add.
			properties.ContextResolver = m_factory.GetContextResolver();
			{
				// Each property sits in its own braced block so the local names pd and attributes
				// can be reused. The first string is the property name, which is also the key
				// given to SetResolvers below; the second is the value's type name. HelpKeyword
				// sets no DefaultValue.
				PropDefinition pd = new PropDefinition("HelpKeyword","System.Int32");
				pd.DisplayName = "HelpKeyword";
				pd.Description = "HelpKeyword"; 
				// Converters are named by assembly-qualified type-name strings rather than Type
				// objects. Int32 properties use Int32Converter here, except BackColorStyle, which
				// uses the StandardValuesConverter.
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// Categories are backslash-separated paths. Properties through Internalname use
				// \General; later ones use \General\Appearance, \General\Appearance\Collapsing or
				// \General\Paging.
				pd.Category = @"\General";
				// Stays empty for every property except idDataSelector and visible, each of which
				// adds one custom attribute.
				List<Attribute> attributes = new List<Attribute>();
				
				// Every call passes the same component key, the property's own name (matching the
				// constructor's first argument in every block), the null parent resolver, the
				// shared factory and false.
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"HelpKeyword", m_parentResolver, m_factory, false);
				// An empty list gives a zero-length array, so pd.Attributes is set even when no
				// attribute was added.
				pd.Attributes = attributes.ToArray();
				// Adding in this order makes the collection's order match the order of the blocks.
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("idIsSDControl","System.Boolean");
				pd.DisplayName = "IsSmartDeviceControl";
				pd.Description = "IsSmartDeviceControl"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				// The cast keeps the boxed default the same CLR type as the declared type name,
				// System.Boolean.
				pd.DefaultValue = (Boolean)false ;
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"idIsSDControl", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("IsAbstractLayoutControl","System.Boolean");
				pd.DisplayName = "IsAbstractLayoutControl";
				pd.Description = "IsAbstractLayoutControl"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				pd.DefaultValue = (Boolean)false ;
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"IsAbstractLayoutControl", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("GxObjClass","System.Int32");
				pd.DisplayName = "GxObjClass";
				pd.Description = "GxObjClass"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				// The parentheses around -1 are required. Written as (Int32)-1, C# parses it as
				// Int32 minus 1 rather than a cast, and it does not compile. The default is boxed
				// as Int32 to match System.Int32.
				pd.DefaultValue = (Int32)(-1) ;
				List<Attribute> attributes = new List<Attribute>();
				
				// Flags are name/value string pairs. Most carry an empty value; others pass a
				// value such as "IfReadonly", "true" or "Override".
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"GxObjClass", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("ControlName","System.String");
				pd.DisplayName = "ControlName";
				// Unlike most blocks, the description here is real help text rather than a copy of
				// the display name.
				pd.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
// ControlName is the only property carrying all three of these flags, and the only one flagged
// "normalizeControlName".
pd.AddFlag("SpecificationFormat", "normalizeControlName");
pd.AddFlag("Specificable", "");
pd.AddFlag("OnlyDefault", "IfReadonly");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"ControlName", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Custom-type names carry a public key token but no Version part, unlike the
				// framework type names used elsewhere.
				PropDefinition pd = new PropDefinition("SdtColMember","CaldaTro.Common.CustomTypes.SDTLevelType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Collection";
				pd.Description = "Collection"; 
				// Every property whose type is a custom type from these assemblies has its
				// converter name set to an empty string rather than a type name.
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("NoSpecify", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"SdtColMember", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("RenderingMode","System.String");
				pd.DisplayName = "RenderingMode";
				pd.Description = "RenderingMode"; 
				// This string property names a StandardValuesConverter instead of StringConverter,
				// and it sets no default value.
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("Specificable", "");
pd.AddFlag("WebLayoutProperty", "");
pd.AddFlag("WebLayoutSendDefault", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"RenderingMode", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// BaseClass and Class share the same type but are separate definitions; only Class
				// carries a NoSpecifyValue flag.
				PropDefinition pd = new PropDefinition("BaseClass","CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "BaseClass";
				pd.Description = "BaseClass"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"BaseClass", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("Class","CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Class";
				pd.Description = "Class"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
// The flag's value is the literal text "(none)".
pd.AddFlag("NoSpecifyValue", "(none)");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"Class", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("idDataSelector","Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "DataSelector";
				pd.Description = "DataSelector"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				// The attribute is built from one assembly-qualified string that includes its
				// settings inline. It is the only entry in the list, so pd.Attributes gets one
				// element.
				attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=ffd44be7-3bb4-4d01-9e7e-d1c1a3c095af,SelfExclude=true,CheckCyclicReference=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"idDataSelector", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Added right after idDataSelector and in the same category, so the two appear
				// together in collection order.
				PropDefinition pd = new PropDefinition("idDataSelectorParms","CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Parameters";
				pd.Description = "Parameters"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"idDataSelectorParms", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("ControlBaseTable","CaldaTro.Common.CustomTypes.BaseTableType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				// The display name "BaseTrn" differs from the property name "ControlBaseTable";
				// SetResolvers is keyed by the property name, not the display name.
				pd.DisplayName = "BaseTrn";
				pd.Description = "BaseTrn"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"ControlBaseTable", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("ControlOrder","CaldaTro.Common.CustomTypes.OrderType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Order";
				// Description and display name differ here, as with ControlWhere below.
				pd.Description = "Grid order"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"ControlOrder", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("ControlWhere","CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Conditions";
				pd.Description = "Filter conditions"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
// ControlWhere and title are the only two properties flagged Indexable with the value "true".
pd.AddFlag("Indexable", "true");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"ControlWhere", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// AllowDrop, AllowDrag and NotifyContextChange are Booleans with no DefaultValue,
				// unlike idIsSDControl and IsAbstractLayoutControl, which default to false.
				PropDefinition pd = new PropDefinition("AllowDrop","System.Boolean");
				pd.DisplayName = "AllowDrop";
				pd.Description = "AllowDrop"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"AllowDrop", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("AllowDrag","System.Boolean");
				pd.DisplayName = "AllowDrag";
				pd.Description = "AllowDrag"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"AllowDrag", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("NotifyContextChange","System.Boolean");
				pd.DisplayName = "NotifyContextChange";
				pd.Description = "NotifyContextChange"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"NotifyContextChange", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// The property name is "title" but it is shown as "Tooltiptext"; only this
				// property carries the TranslatableString flag.
				PropDefinition pd = new PropDefinition("title","System.String");
				pd.DisplayName = "Tooltiptext";
				pd.Description = "Advisory information (a ToolTip) for the object"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("Indexable", "true");
pd.AddFlag("WebLayoutProperty", "");
pd.AddFlag("TranslatableString", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"title", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("align","System.String");
				pd.DisplayName = "Align";
				pd.Description = "Displays the element left-aligned, right-aligned, or centered relative to the display or table"; 
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = @"\General";
				// The default is the string "left", matching the System.String type; the
				// StandardValuesConverter handles this property's values.
				pd.DefaultValue = @"left";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
pd.AddFlag("Specificable", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"align", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("backgroundGX","CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Background";
				pd.Description = "The picture is tiled behind the text and graphics"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"backgroundGX", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// The type name is assembly-qualified because Color lives in System.Drawing rather
				// than the core library; ColorConverter handles its values.
				PropDefinition pd = new PropDefinition("borderColor","System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "BorderColor";
				pd.Description = "Sets the border color"; 
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"borderColor", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// Width is stored as a string, not a number. Both it and GxHeight carry the
				// "measure" specification format and OnlyDefault set to "IfReadonly".
				PropDefinition pd = new PropDefinition("GxWidth","System.String");
				pd.DisplayName = "Width";
				pd.Description = "Calculated width of the element"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("SpecificationFormat", "measure");
pd.AddFlag("OnlyDefault", "IfReadonly");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"GxWidth", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("GxHeight","System.String");
				pd.DisplayName = "Height";
				pd.Description = "Calculated height of the element"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("SpecificationFormat", "measure");
pd.AddFlag("OnlyDefault", "IfReadonly");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"GxHeight", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("rules","System.String");
				pd.DisplayName = "Rules";
				pd.Description = "Specifies which dividing lines are displayed"; 
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = @"\General";
				// The default is the string "none", and the StandardValuesConverter handles the
				// values, as for align.
				pd.DefaultValue = @"none";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"rules", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("cellPadding","System.String");
				pd.DisplayName = "CellPadding";
				pd.Description = "Amount of space between the border of the cell and the contents of the cell"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				// cellPadding, cellSpacing and Border are all System.String, so their
				// numeric-looking defaults are strings: "1", "2" and "2", not integers.
				pd.DefaultValue = @"1";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"cellPadding", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("cellSpacing","System.String");
				pd.DisplayName = "CellSpacing";
				pd.Description = "Amount of space between cells in a table"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				pd.DefaultValue = @"2";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"cellSpacing", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("Border","System.String");
				// The property name "Border" is shown as "BorderWidth"; SetResolvers below still
				// uses "Border".
				pd.DisplayName = "BorderWidth";
				pd.Description = "Width of the border to be drawn around the control"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				pd.DefaultValue = @"2";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"Border", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("Internalname","System.String");
				pd.DisplayName = "InternalName";
				// Internalname is the last property in the plain \General category; every later
				// property goes under \General\Appearance or deeper.
				pd.Description = "Control name in Form"; 
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"Internalname", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("SflRender","CaldaTro.Common.CustomTypes.UserControlReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "CustomRender";
				pd.Description = "CustomRender"; 
				pd.ConverterTypeName = "";
				// The first property in the Appearance subcategory; the category strings nest by
				// extending the \General path.
				pd.Category = @"\General\Appearance";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"SflRender", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("MaxCols","System.Int32");
				pd.DisplayName = "Columns";
				// The description says 0 means unlimited, but the default is 1, so an unset value
				// gives one column rather than unlimited.
				pd.Description = "Max Columns, 0 = Unlimited"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)1 ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"MaxCols", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("multi_columns","CaldaTro.Common.Objects.Themes.CustomTypes.MultipleColumnsType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "MultiColumns";
				// The description is a regular string, so \r\n is a real carriage-return/line-feed
				// break. It lists the widths used by the four multi_columns_* properties that
				// follow, each with an Int32 default of 1.
				pd.Description = "Sets the number of Columns for each screen size.\r\nExtra Small (Width < 768px). Small (Width >= 768px), Medium (Width >= 992px), Large (Width >= 1200px)"; 
				pd.ConverterTypeName = "";
				pd.Category = @"\General\Appearance";
				List<Attribute> attributes = new List<Attribute>();
				
// This DisplayName flag carries "Columns", separate from pd.DisplayName ("MultiColumns").
// NoSpecify is set here, while the four per-size properties are flagged Specificable.
pd.AddFlag("DisplayName", "Columns");
pd.AddFlag("NoSpecify", "");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"multi_columns", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// By the descriptions, a width below 768px falls in this extra-small bucket. For
				// example, 800px is at least 768 but below 992, so it falls under
				// multi_columns_sm.
				PropDefinition pd = new PropDefinition("multi_columns_xs","System.Int32");
				pd.DisplayName = "MultiColumnsExtraSmall";
				pd.Description = "Max Columns for Extra Small screens (Width < 768px)"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)1 ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("DisplayName", "Extra Small");
// The four per-size properties use the Specificable value "IfApply"; elsewhere, for example on
// ControlName, that flag has an empty value.
pd.AddFlag("Specificable", "IfApply");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"multi_columns_xs", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("multi_columns_sm","System.Int32");
				pd.DisplayName = "MultiColumnsSmall";
				pd.Description = "Max Columns for Small screens (Width >= 768px)"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)1 ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("DisplayName", "Small");
pd.AddFlag("Specificable", "IfApply");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"multi_columns_sm", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("multi_columns_md","System.Int32");
				pd.DisplayName = "MultiColumnsMedium";
				pd.Description = "Max Columns for Medium screens (Width >= 992px)"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)1 ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("DisplayName", "Medium");
pd.AddFlag("Specificable", "IfApply");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"multi_columns_md", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("multi_columns_lg","System.Int32");
				pd.DisplayName = "MultiColumnsLarge";
				pd.Description = "Max Columns for Large screens (Width >= 1200px)"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)1 ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("DisplayName", "Large");
pd.AddFlag("Specificable", "IfApply");
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"multi_columns_lg", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// MaxRows defaults to 0 and, like LinesBackColor and LinesBackColor2, carries no
				// flags.
				PropDefinition pd = new PropDefinition("MaxRows","System.Int32");
				pd.DisplayName = "Rows";
				pd.Description = "Max Rows"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)0 ;
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"MaxRows", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// An Int32 property paired with the StandardValuesConverter, with a boxed Int32
				// default of 0.
				PropDefinition pd = new PropDefinition("BackColorStyle","System.Int32");
				pd.DisplayName = "BackColorStyle";
				pd.Description = "BackColorStyle"; 
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = (Int32)0 ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"BackColorStyle", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				// BackColorOdd and BackColorEven set no DefaultValue, unlike AllBackColor and the
				// two LinesBackColor properties below.
				PropDefinition pd = new PropDefinition("BackColorOdd","System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "BackColorOdd";
				pd.Description = "BackColorOdd"; 
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = @"\General\Appearance";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"BackColorOdd", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("BackColorEven","System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "BackColorEven";
				pd.Description = "BackColorEven"; 
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = @"\General\Appearance";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"BackColorEven", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("AllBackColor","System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "BackColor";
				pd.Description = "BackColor"; 
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = @"\General\Appearance";
				// Parses the known system-color name "Window" with the standard ColorConverter,
				// giving a boxed Color. A new converter is created and the name parsed on each
				// Accept call.
				pd.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window")  ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"AllBackColor", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("LinesBackColor","System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				pd.DisplayName = "LinesBackColor";
				pd.Description = "LinesBackColor"; 
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = @"\General\Appearance";
				// Same "Window" default as AllBackColor, but this property and LinesBackColor2 get
				// no WebLayoutProperty flag.
				pd.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window")  ;
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"LinesBackColor", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("LinesBackColor2","System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
				// The property name ends in "2" but is shown as "LinesBackColorEven".
				pd.DisplayName = "LinesBackColorEven";
				pd.Description = "LinesBackColorEven"; 
				pd.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
				pd.Category = @"\General\Appearance";
				pd.DefaultValue = new ColorConverter().ConvertFromInvariantString("Window")  ;
				List<Attribute> attributes = new List<Attribute>();
				
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"LinesBackColor2", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("visible","System.Boolean");
				pd.DisplayName = "visible";
				pd.Description = "visible"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance";
				// visible is the only Boolean here whose default is true.
				pd.DefaultValue = (Boolean)true ;
				List<Attribute> attributes = new List<Attribute>();
				// The second and last property given a custom attribute, so pd.Attributes gets one
				// element here.
				attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
// Here WebLayoutProperty carries the value "Override" instead of the empty value used on the other
// flagged properties.
pd.AddFlag("WebLayoutProperty", "Override");
pd.AddFlag("DisplayName", "Visible");
// A DisplayName flag and a differently named display flag both carry "Visible", while
// pd.DisplayName stays lower-case "visible".
pd.AddFlag("UserControls_ari_DisplayName", "Visible");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"visible", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("AllowCollapsing","System.Boolean");
				pd.DisplayName = "AllowCollapsing";
				pd.Description = "Allow the grid to collapse/expand"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// AllowCollapsing and Collapsed form the Collapsing subcategory under Appearance;
				// both default to false.
				pd.Category = @"\General\Appearance\Collapsing";
				pd.DefaultValue = (Boolean)false ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"AllowCollapsing", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("Collapsed","System.Boolean");
				pd.DisplayName = "Collapsed";
				pd.Description = "If collapsable, displays item collapsed"; 
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Appearance\Collapsing";
				pd.DefaultValue = (Boolean)false ;
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"Collapsed", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("IdRecordCount","System.Int32");
				pd.DisplayName = "RecordCount";
				pd.Description = "RecordCount"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// The three paging properties are Int32s with Int32Converter and no DefaultValue,
				// each flagged WebLayoutProperty.
				pd.Category = @"\General\Paging";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"IdRecordCount", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("IdPageCount","System.Int32");
				pd.DisplayName = "PageCount";
				pd.Description = "PageCount"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Paging";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"IdPageCount", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
			{
				PropDefinition pd = new PropDefinition("IdCurrentPage","System.Int32");
				pd.DisplayName = "CurrentPage";
				pd.Description = "CurrentPage"; 
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = @"\General\Paging";
				List<Attribute> attributes = new List<Attribute>();
				
pd.AddFlag("WebLayoutProperty", "");
				// This last SetResolvers and Add complete the collection; Accept returns nothing,
				// so its only effects are the context resolver and the 48 added definitions.
				pd.Resolvers.SetResolvers(@"HTMLSFLFS", @"IdCurrentPage", m_parentResolver, m_factory, false);
				pd.Attributes = attributes.ToArray();
				properties.Add(pd);
			}
		}
	}
}
