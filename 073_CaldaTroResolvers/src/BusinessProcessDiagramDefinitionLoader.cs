/*
 * Declares the complete property schema of a business process diagram object by filling a
 * caller-supplied PropDefinitionCollection. Accept first installs a context resolver taken from a
 * shared static factory, then builds 37 PropDefinition objects in a fixed sequence and adds each
 * one. Every definition follows the same steps: name and type name, display text, converter,
 * category path, an optional default, optional flags and attributes, and a resolver binding keyed
 * by "BusinessProcessDiagram" plus the property name. The factory and the parent resolver are
 * static fields, so every instance and every call to Accept hands the same objects to the
 * collection and to each binding.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; all shared data lives in the two static fields, so any number of
	/// instances behave identically and the class can be created freely wherever an
	/// IDefinitionLoader is expected.
	/// </summary>
	public sealed class BusinessProcessDiagramDefinitionLoader: IDefinitionLoader
	{
		/// <summary>
		/// Created once during type initialization and shared by every call; it supplies the
		/// collection's context resolver and is also passed into every SetResolvers call, so
		/// replacing it changes resolution for all 37 properties at once.
		/// </summary>
		static IResolverFactory m_factory = new BusinessProcessDiagramPropertyResolverFactory();
		/// <summary>
		/// Stays null because nothing in this class assigns it, so every SetResolvers call below
		/// receives a null parent resolver; how that null is handled is up to SetResolvers.
		/// </summary>
		static IParentResolver m_parentResolver = null;
		/// <summary>
		/// Mutates the passed collection and returns nothing; there is no check for definitions
		/// already present, so a second call on the same collection adds the same names again and
		/// the outcome depends on how Add treats repeats.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added and overwrites whatever context resolver the
			// collection already had.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is rebound to a new PropDefinition for each property; each object is
			// fully configured before Add, and after rebinding nothing here touches the earlier
			// object again.
			PropDefinition _pd;
			_pd = new PropDefinition("Name", "System.String");
			_pd.DisplayName = "Name";
			_pd.Description = "Name";
			// The converter is named by an assembly-qualified type name string rather than a type
			// reference, so it is resolved by name later and a typo only shows up when that lookup
			// runs.
			_pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Only Name and Description set ShouldSerializeType, and the value is the string
			// "true" rather than a Boolean.
			_pd.ShouldSerializeType = "true";
			_pd.Category = "\\Business Process Diagram";
			// DefaultValue is set separately from the declared type name; here the empty string
			// matches System.String, whereas Description below sets no default at all.
			_pd.DefaultValue = ("");
			// Name needs no extra attributes, so this list stays empty and ToArray yields a
			// zero-length array rather than null, the same as for every other property without
			// attributes.
			List<Attribute> _attributes0 = new List<Attribute>();
			// The second argument must match the name given to the PropDefinition constructor;
			// every binding in this method uses the same object key and the same trailing false.
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "Name", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes0.ToArray();
			// Add comes after all setters and the resolver binding, so the collection receives a
			// finished definition.
			properties.Add(_pd);
			_pd = new PropDefinition("Description", "System.String");
			_pd.DisplayName = "Description";
			_pd.Description = "Description";
			_pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.ShouldSerializeType = "true";
			_pd.Category = "\\Business Process Diagram";
			List<Attribute> _attributes1 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "Description", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes1.ToArray();
			properties.Add(_pd);
			// The value type is an object reference, and the converter name is the empty string
			// rather than null, as it is for every reference, list and time-span property here.
			_pd = new PropDefinition("Folder", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Folder";
			_pd.Description = "Folder";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram";
			List<Attribute> _attributes2 = new List<Attribute>();
			// The attribute is built from a text description that carries the attribute type, its
			// named arguments and the assembly; CustomAttributeFactory turns that text into an
			// Attribute instance at run time.
			_attributes2.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=00000000-0000-0000-0000-000000000008),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Flags are plain string pairs; Folder and the Documents text property are the only
			// two definitions that set Export and Import to "false".
			_pd.AddFlag("Export", "false");
			_pd.AddFlag("Import", "false");
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "Folder", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes2.ToArray();
			properties.Add(_pd);
			// The integer properties are declared with System.Int32 and paired with
			// Int32Converter.
			_pd = new PropDefinition("PWFPrcId", "System.Int32");
			_pd.DisplayName = "Diagram Code";
			_pd.Description = "Diagram Code";
			_pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			// The literal 0 boxes as an Int32, matching the declared type; a literal such as 0L or
			// "0" would give the default a different runtime type.
			_pd.DefaultValue = (0);
			List<Attribute> _attributes3 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcId", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes3.ToArray();
			properties.Add(_pd);
			// Boolean properties pair System.Boolean with BooleanConverter, and their defaults are
			// boxed bool literals; this one defaults to true.
			_pd = new PropDefinition("PWFPrcMain", "System.Boolean");
			_pd.DisplayName = "Main";
			_pd.Description = "Main";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (true);
			List<Attribute> _attributes4 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcMain", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes4.ToArray();
			properties.Add(_pd);
			// Defaults to false.
			_pd = new PropDefinition("PWFPrcAdHoc", "System.Boolean");
			_pd.DisplayName = "Is ad-hoc";
			_pd.Description = "Is ad-hoc";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes5 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcAdHoc", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes5.ToArray();
			properties.Add(_pd);
			// Like Folder, the value is an object reference whose settings attribute limits the
			// allowed target; this one also passes UseDesignModel=true.
			_pd = new PropDefinition("PWFPrcCal", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Calendar";
			_pd.Description = "Calendar";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram";
			List<Attribute> _attributes6 = new List<Attribute>();
			// AllowedType is given inside the attribute text, so a changed target type is edited
			// in this string, not through a typed constant.
			_attributes6.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcCal", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes6.ToArray();
			properties.Add(_pd);
			// Another Int32 property with a boxed 0 default.
			_pd = new PropDefinition("PWFPrcFcy", "System.Int32");
			_pd.DisplayName = "Frequency";
			_pd.Description = "Frequency";
			_pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (0);
			List<Attribute> _attributes7 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcFcy", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes7.ToArray();
			properties.Add(_pd);
			// Declared as a plain string but shown through StandardValuesConverter; the choices it
			// offers are not listed in this loader, and the default is the literal "Yes".
			_pd = new PropDefinition("PWFPrcEnb", "System.String");
			_pd.DisplayName = "Instance creation";
			_pd.Description = "Instance creation";
			_pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = ("Yes");
			List<Attribute> _attributes8 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcEnb", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes8.ToArray();
			properties.Add(_pd);
			// Defaults to false.
			_pd = new PropDefinition("PWFPrcPrd", "System.Boolean");
			_pd.DisplayName = "Automatic process launch";
			_pd.Description = "Automatic process launch";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes9 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcPrd", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes9.ToArray();
			properties.Add(_pd);
			// Defaults to true.
			_pd = new PropDefinition("PWFPrcApp", "System.Boolean");
			_pd.DisplayName = "Application process";
			_pd.Description = "Application process";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (true);
			List<Attribute> _attributes10 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcApp", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes10.ToArray();
			properties.Add(_pd);
			// Stores the document list itself; it has no converter, no default and no attributes.
			_pd = new PropDefinition("PWFPrcDocuments", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.BusinessProcessDocumentList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "DocumentList";
			_pd.Description = "DocumentList";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram";
			List<Attribute> _attributes11 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcDocuments", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes11.ToArray();
			properties.Add(_pd);
			// A second document property with its own list-text type; it is not exported or
			// imported and points back to the stored list through a flag.
			_pd = new PropDefinition("PWFPrcDocumentsTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.BusinessProcessDocumentListText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Documents";
			_pd.Description = "Documents";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram";
			List<Attribute> _attributes12 = new List<Attribute>();
			_pd.AddFlag("Export", "false");
			_pd.AddFlag("Import", "false");
			// The referenced property is named by string, so renaming PWFPrcDocuments at the
			// definition above requires changing this value too, or the link no longer matches any
			// name.
			_pd.AddFlag("RefProp", "PWFPrcDocuments");
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcDocumentsTxt", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes12.ToArray();
			properties.Add(_pd);
			// Stored as System.String with StringConverter, so the default below is kept as text
			// and is not parsed here.
			_pd = new PropDefinition("PWFPrcCreated", "System.String");
			_pd.DisplayName = "Created on";
			_pd.Description = "Creation timestamp";
			_pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			// The default is a fixed run of six semicolon-terminated numeric fields; it is a
			// constant string, so it is the same for every definition built by this method.
			_pd.DefaultValue = ("25;8;2006;23;53;34;");
			List<Attribute> _attributes13 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcCreated", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes13.ToArray();
			properties.Add(_pd);
			// Same shape as the property above: a string with StringConverter and a fixed
			// six-field text default.
			_pd = new PropDefinition("PWFPrcUpdated", "System.String");
			_pd.DisplayName = "Last updated on";
			_pd.Description = "Last update timestamp";
			_pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = ("25;8;2006;23;55;15;");
			List<Attribute> _attributes14 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcUpdated", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes14.ToArray();
			properties.Add(_pd);
			// Defaults to true.
			_pd = new PropDefinition("PWFPrcNeedImpact", "System.Boolean");
			_pd.DisplayName = "NeedImpact";
			_pd.Description = "NeedImpact";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (true);
			List<Attribute> _attributes15 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcNeedImpact", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes15.ToArray();
			properties.Add(_pd);
			// String default is the empty string, like Name.
			_pd = new PropDefinition("PWFPrcPathObj", "System.String");
			_pd.DisplayName = "Objects path";
			_pd.Description = "Objects path";
			_pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = ("");
			List<Attribute> _attributes16 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcPathObj", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes16.ToArray();
			properties.Add(_pd);
			// Defaults to false; it is the last of the 18 properties filed directly under the root
			// category.
			_pd = new PropDefinition("PWFPrcPriv", "System.Boolean");
			_pd.DisplayName = "Private";
			_pd.Description = "Private";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes17 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcPriv", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes17.ToArray();
			properties.Add(_pd);
			// Category strings use an escaped backslash, so the runtime value is \Business Process
			// Diagram\Statistics, one level below the root category used so far.
			_pd = new PropDefinition("PWFPrcEstDur", "System.Int32");
			_pd.DisplayName = "Estimated process duration";
			_pd.Description = "Estimated process duration";
			_pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// This is the only property in the Statistics subcategory.
			_pd.Category = "\\Business Process Diagram\\Statistics";
			_pd.DefaultValue = (0);
			List<Attribute> _attributes18 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcEstDur", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes18.ToArray();
			properties.Add(_pd);
			// Opens the Deadline subcategory, which holds six properties: this flag, the calendar
			// flag, the time unit, the warning and deadline spans, and the e-mail flag.
			_pd = new PropDefinition("PWFPrcDead", "System.Boolean");
			_pd.DisplayName = "Available deadline";
			_pd.Description = "Available deadline";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram\\Deadline";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes19 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcDead", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes19.ToArray();
			properties.Add(_pd);
			// Defaults to false.
			_pd = new PropDefinition("PWFPrcSbmCal", "System.Boolean");
			_pd.DisplayName = "Submit deadline to calendar";
			_pd.Description = "Submit deadline to calendar";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram\\Deadline";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes20 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcSbmCal", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes20.ToArray();
			properties.Add(_pd);
			// A string shown through StandardValuesConverter, like the instance-creation property;
			// the default is the literal "H".
			_pd = new PropDefinition("PWFPrcTimUnt", "System.String");
			_pd.DisplayName = "Time Unit";
			_pd.Description = "Time Unit";
			_pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.Category = "\\Business Process Diagram\\Deadline";
			_pd.DefaultValue = ("H");
			List<Attribute> _attributes21 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcTimUnt", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes21.ToArray();
			properties.Add(_pd);
			// The declared type is SimpleTimeSpan, yet the default below is a string of three
			// comma-separated zeros; turning that text into the declared type is left to whatever
			// consumes the definition.
			_pd = new PropDefinition("PWFPrcWrn", "Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Warning";
			_pd.Description = "Warning";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Deadline";
			_pd.DefaultValue = ("0,0,0");
			List<Attribute> _attributes22 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcWrn", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes22.ToArray();
			properties.Add(_pd);
			// Same type and the same "0,0,0" text default as the warning span above.
			_pd = new PropDefinition("PWFPrcDln", "Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Deadline";
			_pd.Description = "Deadline";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Deadline";
			_pd.DefaultValue = ("0,0,0");
			List<Attribute> _attributes23 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcDln", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes23.ToArray();
			properties.Add(_pd);
			// Defaults to false; it is the last property in the Deadline subcategory.
			_pd = new PropDefinition("PWFPrcSndEml", "System.Boolean");
			_pd.DisplayName = "Send e-mail when deadline";
			_pd.Description = "Send e-mail when deadline";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram\\Deadline";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes24 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcSndEml", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes24.ToArray();
			properties.Add(_pd);
			// Opens the Notifications subcategory, which holds three properties; this reference
			// and the deploy template below carry identical settings-attribute text, so both
			// accept the same target type.
			_pd = new PropDefinition("PWFDefaultNotificationTemplate", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Email notification template";
			_pd.Description = "Email notification template";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Notifications";
			List<Attribute> _attributes25 = new List<Attribute>();
			_attributes25.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=BA9530D1-01AD-4042-A0A7-AE72924F20AB, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFDefaultNotificationTemplate", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes25.ToArray();
			properties.Add(_pd);
			// Defaults to false.
			_pd = new PropDefinition("PWFPrcSendNotificationOnDeploy", "System.Boolean");
			_pd.DisplayName = "Send notification on deploy";
			_pd.Description = "Send notification on deploy";
			_pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pd.Category = "\\Business Process Diagram\\Notifications";
			_pd.DefaultValue = (false);
			List<Attribute> _attributes26 = new List<Attribute>();
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcSendNotificationOnDeploy", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes26.ToArray();
			properties.Add(_pd);
			// Reference property with no default value, like the other three object references
			// here.
			_pd = new PropDefinition("PWFPrcDeployNotificationTemplate", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "Deploy notification template";
			_pd.Description = "Deploy notification template";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Notifications";
			List<Attribute> _attributes27 = new List<Attribute>();
			_attributes27.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=BA9530D1-01AD-4042-A0A7-AE72924F20AB, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFPrcDeployNotificationTemplate", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes27.ToArray();
			properties.Add(_pd);
			// Opens the Event Handling subcategory: nine list properties that share the same list
			// type, the same editor and the same settings-attribute text, differing only in name
			// and display text.
			_pd = new PropDefinition("PWFOnActionPerformed", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On action performed";
			_pd.Description = "On action performed";
			// EditorTypeName is set only on these nine event properties, giving them a custom
			// editor by assembly-qualified name; every other definition leaves it unset.
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes28 = new List<Attribute>();
			// Each event property carries its own copy of the same attribute text, so changing the
			// allowed target type means editing all nine strings.
			_attributes28.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnActionPerformed", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes28.ToArray();
			properties.Add(_pd);
			// Same structure as the action-performed list above.
			_pd = new PropDefinition("PWFOnDataChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On data change";
			_pd.Description = "On data change";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes29 = new List<Attribute>();
			_attributes29.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnDataChange", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes29.ToArray();
			properties.Add(_pd);
			// Same structure as the other event lists.
			_pd = new PropDefinition("PWFOnDeadline", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On deadline";
			_pd.Description = "On data change";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes30 = new List<Attribute>();
			_attributes30.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnDeadline", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes30.ToArray();
			properties.Add(_pd);
			// Same structure as the other event lists.
			_pd = new PropDefinition("PWFOnWarning", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On warning";
			_pd.Description = "On warning";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes31 = new List<Attribute>();
			_attributes31.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnWarning", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes31.ToArray();
			properties.Add(_pd);
			// Same structure as the other event lists.
			_pd = new PropDefinition("PWFOnNewInstance", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On new instance";
			_pd.Description = "On new instance";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes32 = new List<Attribute>();
			_attributes32.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnNewInstance", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes32.ToArray();
			properties.Add(_pd);
			// Same structure as the other event lists.
			_pd = new PropDefinition("PWFOnPriorityChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On priority change";
			_pd.Description = "On priority change";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes33 = new List<Attribute>();
			_attributes33.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnPriorityChange", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes33.ToArray();
			properties.Add(_pd);
			// Same structure as the other event lists.
			_pd = new PropDefinition("PWFOnResourceNonAvailable", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On resource non available";
			_pd.Description = "On resource non available";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes34 = new List<Attribute>();
			_attributes34.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnResourceNonAvailable", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes34.ToArray();
			properties.Add(_pd);
			// Same structure as the other event lists.
			_pd = new PropDefinition("PWFOnStateChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On state change";
			_pd.Description = "On state change";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes35 = new List<Attribute>();
			_attributes35.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnStateChange", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes35.ToArray();
			properties.Add(_pd);
			// Last of the 37 definitions; after its Add the collection holds every property this
			// loader declares.
			_pd = new PropDefinition("PWFOnUnsatisfiedCondition", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pd.DisplayName = "On unsatisfied condition";
			_pd.Description = "On unsatisfied condition";
			_pd.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pd.ConverterTypeName = "";
			_pd.Category = "\\Business Process Diagram\\Event Handling";
			List<Attribute> _attributes36 = new List<Attribute>();
			_attributes36.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pd.Resolvers.SetResolvers("BusinessProcessDiagram", "PWFOnUnsatisfiedCondition", m_parentResolver, m_factory, false);
			_pd.Attributes = _attributes36.ToArray();
			// Adding this definition ends Accept; nothing is validated afterward, so any mismatch
			// in type names, converter names or attribute text only surfaces when those strings
			// are resolved elsewhere.
			properties.Add(_pd);
		}
	}
}
