/*
 * Registers the property definitions for the "KB" object into a PropDefinitionCollection that the
 * caller passes in. Accept first sets the collection's context resolver from a shared static
 * factory. It then builds one PropDefinition per property, each in its own brace-scoped block:
 * name, type name, display texts, converter, category path, an optional default and flags. It
 * wires resolvers keyed by "KB" and the property name, then appends the definition. Both static
 * fields are shared by every instance and call. Definitions are added in block order: \KB
 * properties, then \KB\User Interface, then \KB\Team Development.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no per-instance state, so any number of instances behave the same; all the work
	/// happens in Accept, which uses only the two static fields below and the collection it is
	/// given.
	/// </summary>
	public sealed class KBDefinitionLoader : IDefinitionLoader
	{
		#region IDefinitionLoader Members

		/// <summary>
		/// Created once, when the class is first used, and shared by all instances; Accept uses it
		/// both to obtain the collection's context resolver and in every SetResolvers call, so all
		/// definitions built here point at this same factory object.
		/// </summary>
		static IResolverFactory m_factory = new KBPropertyResolverFactory();
		/// <summary>
		/// Nothing in this class assigns this field, so it stays null and every SetResolvers call
		/// below receives a null parent resolver.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Fills the caller's collection in place and returns nothing; properties must be non-null,
		/// because its ContextResolver is set before any definition is built. Calling this twice on
		/// one collection adds every name again, and how a repeated name is handled is up to
		/// PropDefinitionCollection.Add. Every block repeats the same steps, so a new property is
		/// added by copying a block and changing its values.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set once per call and before any definition is added, replacing whatever resolver
			// the collection held.
			properties.ContextResolver = m_factory.GetContextResolver();
			{
				// The braces give each block its own scope, so pd and attrs can be declared again
				// in every block without a name clash. The second argument is the full type name
				// as a string; typeof(String).FullName yields "System.String".
				PropDefinition pd = new PropDefinition("Name", typeof(String).FullName);
				pd.DisplayName = "Name";
				pd.Description = "Name";
				// Converters are named by assembly-qualified type name strings rather than by Type
				// objects, so a misspelled name here still compiles.
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// This is the string "true", not a bool; in this method only Name and Description
				// set this property.
				pd.ShouldSerializeType = "true";
				// The C# literal "\\KB" produces the text \KB; later blocks extend that path with
				// another backslash and segment, for example \KB\User Interface and \KB\Team
				// Development.
				pd.Category = "\\KB";
				// No block in this method adds anything to attrs, so each Attributes assignment
				// below receives an empty array rather than null.
				List<System.Attribute> attrs = new List<System.Attribute>();
				// Flags are added as name/value string pairs; Specificable, AssertSDTProperty and
				// Vallevan carry an empty value, while SpecificationName and Export carry text.
				pd.AddFlag("Specificable", "");
				pd.AddFlag("SpecificationName", "ObjName");
				pd.AddFlag("AssertSDTProperty", "");
				// Export "false" is set on Name but not on Description, which is the main
				// difference between these two otherwise parallel blocks.
				pd.AddFlag("Export", "false");
				pd.AddFlag("Vallevan", "");
				// Binds the definition to its resolvers using the object key "KB" and the property
				// name. That name matches the constructor's first argument in every block, so a
				// rename has to change both strings. Every call passes false as the last argument.
				pd.Resolvers.SetResolvers("KB", "Name", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				// The definition goes into the collection only after all of its fields are set,
				// and additions follow block order.
				properties.Add(pd);
			}			
			{
				// Follows the Name block, but SpecificationName is ObjDesc instead of ObjName and
				// there is no Export flag.
				PropDefinition pd = new PropDefinition("Description", typeof(String).FullName);
				pd.DisplayName = "Description";
				pd.Description = "Description";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.ShouldSerializeType = "true";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Specificable", "");
				pd.AddFlag("SpecificationName", "ObjDesc");
				pd.AddFlag("AssertSDTProperty", "");
				pd.AddFlag("Vallevan", "");
				pd.Resolvers.SetResolvers("KB", "Description", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// An Int32 property with Int32Converter. It has no DefaultValue and no flags,
				// unlike the string properties on either side of it.
				PropDefinition pd = new PropDefinition("HelpKeyword", typeof(System.Int32).FullName);
				pd.DisplayName = "HelpKeyword";
				pd.Description = "HelpKeyword";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "HelpKeyword", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// This string property and the next few default to the empty string and carry no
				// flags. Apart from the name, only DKL_ROLES differs, through its display and
				// description texts.
				PropDefinition pd = new PropDefinition("DKL_CUSTOM_PROPERTIES", typeof(String).FullName);
				pd.DisplayName = "DKL_CUSTOM_PROPERTIES";
				pd.Description = "DKL_CUSTOM_PROPERTIES";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "DKL_CUSTOM_PROPERTIES", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				PropDefinition pd = new PropDefinition("DKL_OBJ_CUSTOM_PROPERTIES", typeof(String).FullName);
				pd.DisplayName = "DKL_OBJ_CUSTOM_PROPERTIES";
				pd.Description = "DKL_OBJ_CUSTOM_PROPERTIES";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "DKL_OBJ_CUSTOM_PROPERTIES", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The internal name DKL_ROLES differs from the display text Security, and the
				// resolvers are keyed by DKL_ROLES.
				PropDefinition pd = new PropDefinition("DKL_ROLES", typeof(String).FullName);
				pd.DisplayName = "Security";
				pd.Description = "Security Roles";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "DKL_ROLES", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				PropDefinition pd = new PropDefinition("DKL_BUILTIN_PROPERTIES", typeof(String).FullName);
				pd.DisplayName = "DKL_BUILTIN_PROPERTIES";
				pd.Description = "DKL_BUILTIN_PROPERTIES";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "DKL_BUILTIN_PROPERTIES", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The default is the bool literal true, which matches the System.Boolean type
				// name. Compare the string "true" used for ShouldSerializeType earlier.
				PropDefinition pd = new PropDefinition("DKL_USE_TRN_REORG", typeof(System.Boolean).FullName);
				pd.DisplayName = "DKL_USE_TRN_REORG";
				pd.Description = "DKL_USE_TRN_REORG";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = true;
				List<System.Attribute> attrs = new List<System.Attribute>();
				// NoSearchable is set on this property, DKL_CHECK_INTEGRITY and
				// DKL_PRESERVE_CASING, and on no other.
				pd.AddFlag("NoSearchable", "");
				pd.Resolvers.SetResolvers("KB", "DKL_USE_TRN_REORG", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Declared as String even though its default looks numeric: the default is the
				// string "0", which matches that type.
				PropDefinition pd = new PropDefinition("DKL_CHECK_INTEGRITY", typeof(String).FullName);
				pd.DisplayName = "Check referential integrity for External Tables";
				pd.Description = "Check referential integrity for External Tables";
				// Uses StandardValuesConverter from the imported common properties library instead
				// of StringConverter; later string properties with preset values follow the same
				// pattern.
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB";
				pd.DefaultValue = "0";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("NoSearchable", "");
				pd.Resolvers.SetResolvers("KB", "DKL_CHECK_INTEGRITY", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Same shape as DKL_USE_TRN_REORG: Boolean type, BooleanConverter, default bool
				// true and the NoSearchable flag.
				PropDefinition pd = new PropDefinition("DKL_PRESERVE_CASING", typeof(System.Boolean).FullName);
				pd.DisplayName = "DKL_PRESERVE_CASING";
				pd.Description = "DKL_PRESERVE_CASING";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = true;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("NoSearchable", "");
				pd.Resolvers.SetResolvers("KB", "DKL_PRESERVE_CASING", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A plain string property with an empty default and no flags, in the \KB category.
				PropDefinition pd = new PropDefinition("DKL_ACTIONS", typeof(String).FullName);
				pd.DisplayName = "DKL_ACTIONS";
				pd.Description = "DKL_ACTIONS";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "DKL_ACTIONS", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// An Int32 property whose default is the int literal 18, matching the Int32 type
				// name; writing "18" would make the default a string on an Int32 property.
				PropDefinition pd = new PropDefinition("MAX_NUMERIC_LEN", typeof(System.Int32).FullName);
				pd.DisplayName = "Maximum numeric length";
				pd.Description = "Maximum numeric length";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = 18;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "MAX_NUMERIC_LEN", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A String property with StandardValuesConverter and default "Yes";
				// TeamDevLockModel and ServerTeamDevLockModel below use the same converter and the
				// same default.
				PropDefinition pd = new PropDefinition("STD_FUNC_SAVING", typeof(String).FullName);
				pd.DisplayName = "Standard Functions";
				pd.Description = "Standard Functions";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB";
				pd.DefaultValue = "Yes";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "STD_FUNC_SAVING", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The scale factor is held as a String with default "1", not as a number, and goes
				// through StandardValuesConverter.
				PropDefinition pd = new PropDefinition("AttWidthScale", typeof(String).FullName);
				pd.DisplayName = "Automatic width scale factor";
				pd.Description = "Automatic width scale factor";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB";
				pd.DefaultValue = "1";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "AttWidthScale", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A plain string with an empty default; its display and description texts differ,
				// unlike most blocks here, where the two are identical.
				PropDefinition pd = new PropDefinition("IMAGE_PATH", typeof(String).FullName);
				pd.DisplayName = "Base image path";
				pd.Description = "Base path for image files";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "IMAGE_PATH", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A String property with StandardValuesConverter and default "No".
				PropDefinition pd = new PropDefinition("VAR_WITH_UNDERSCORE", typeof(String).FullName);
				pd.DisplayName = "Variables";
				pd.Description = "Variable name compatibility with 7.5";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB";
				pd.DefaultValue = "No";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "VAR_WITH_UNDERSCORE", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The type is given as an assembly-qualified string for a custom type, so this
				// file compiles without referencing that type directly. No DefaultValue is set.
				PropDefinition pd = new PropDefinition("TranslateToLanguageId", "CaldaTro.Common.CustomTypes.LanguageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "KbLanguage";
				pd.Description = "Knowledge Base Language";
				// The converter name is set to the empty string rather than left unset;
				// IDELanguage, GxWikiServerList and DisconnectFromServer do the same.
				pd.ConverterTypeName = "";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "TranslateToLanguageId", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The display text is Team Development Model, but the category is plain \KB, not
				// the \KB\Team Development path used further down.
				PropDefinition pd = new PropDefinition("TeamDevLockModel", typeof(String).FullName);
				pd.DisplayName = "Team Development Model";
				pd.Description = "Choose Merge or Lock";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB";
				pd.DefaultValue = "Yes";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "TeamDevLockModel", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Mirrors TeamDevLockModel, with its own name, display text and description.
				PropDefinition pd = new PropDefinition("ServerTeamDevLockModel", typeof(String).FullName);
				pd.DisplayName = "Server Team Development Model";
				pd.Description = "KB Model Merge or Lock";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB";
				pd.DefaultValue = "Yes";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "ServerTeamDevLockModel", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Uses the same custom type string as TranslateToLanguageId, with no default.
				PropDefinition pd = new PropDefinition("IDELanguage", "CaldaTro.Common.CustomTypes.LanguageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "IdeLanguage";
				pd.Description = "IdeLanguage";
				pd.ConverterTypeName = "";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				// StoreValueByUser appears only on this property in this method.
				pd.AddFlag("StoreValueByUser", "");
				pd.Resolvers.SetResolvers("KB", "IDELanguage", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A custom type named by string, with an empty converter name, no default and no
				// flags.
				PropDefinition pd = new PropDefinition("GxWikiServerList", "Jalnora.Packages.WikiEngine.GxWikiServerList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "GxWikiServerList";
				pd.Description = "GxWikiServerList";
				pd.ConverterTypeName = "";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "GxWikiServerList", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A string with StringConverter and no default.
				PropDefinition pd = new PropDefinition("ConversionNumber", typeof(String).FullName);
				pd.DisplayName = "ConversionNumber";
				pd.Description = "ConversionNumber";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				// Both Export and Import are set to "false" here and in KBStartupSettings; every
				// other block that sets Export leaves Import unset.
				pd.AddFlag("Export", "false");
				pd.AddFlag("Import", "false");
				pd.Resolvers.SetResolvers("KB", "ConversionNumber", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Same flags and converter as ConversionNumber, with no default.
				PropDefinition pd = new PropDefinition("KBStartupSettings", typeof(String).FullName);
				pd.DisplayName = "KB Startup Settings";
				pd.Description = "KB Startup Settings";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.AddFlag("Import", "false");
				pd.Resolvers.SetResolvers("KB", "KBStartupSettings", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The first property filed under \KB\User Interface; its default
				// CURRENT_TRANSLATION is a string value and goes through StandardValuesConverter.
				PropDefinition pd = new PropDefinition("AUTORESIZE_SIZE", typeof(String).FullName);
				pd.DisplayName = "Autoresize form controls";
				pd.Description = "Method used to determine the size of a control when the Auto Resize property is set to Yes";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = "CURRENT_TRANSLATION";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "AUTORESIZE_SIZE", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}
			{
				// The internal name uses the spelling Maximun, as do the Win and Report
				// edit-length names; the resolver key repeats that spelling, so lookups must use
				// it exactly as written. The default 80 is an int literal.
				PropDefinition pd = new PropDefinition("WebMaximunEditLength", typeof(System.Int32).FullName);
				pd.DisplayName = "Web maximum edit length";
				pd.Description = "Maximum length in characters for controls of type edit, if it has more the control will show an horizontal scroll";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 80;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "WebMaximunEditLength", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// By the two description texts and the defaults 80 and 159, a web edit of 100
				// characters would scroll horizontally yet stay single-line, while one of 200
				// would become multi-line.
				PropDefinition pd = new PropDefinition("WebMaximumSingleLineEditLength", typeof(System.Int32).FullName);
				pd.DisplayName = "Web maximum single line edit length";
				pd.Description = "Maximum length in characters for controls of type edit, if it has more it is converted in a multi-line edit";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 159;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "WebMaximumSingleLineEditLength", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Int32 default 10, a line count rather than a character count, per its
				// description.
				PropDefinition pd = new PropDefinition("WebMaximumMultiLineEditLines", typeof(System.Int32).FullName);
				pd.DisplayName = "Web maximum multi line edit lines";
				pd.Description = "Maximum number of lines for multi line controls of type edit";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 10;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "WebMaximumMultiLineEditLines", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The Win counterparts default to 60, 119 and 5, each smaller than the web values
				// of 80, 159 and 10.
				PropDefinition pd = new PropDefinition("WinMaximunEditLength", typeof(System.Int32).FullName);
				pd.DisplayName = "Win maximum edit length";
				pd.Description = "Maximum length in characters for controls of type edit, if it has more the control will show an horizontal scroll";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 60;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "WinMaximunEditLength", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Int32 default 119; by the description texts, a Win edit longer than 119
				// characters becomes multi-line, and above 60 it also scrolls.
				PropDefinition pd = new PropDefinition("WinMaximumSingleLineEditLength", typeof(System.Int32).FullName);
				pd.DisplayName = "Win maximum single line edit length";
				pd.Description = "Maximum length in characters for controls of type edit, if it has more it is converted in a multi-line edit";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 119;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "WinMaximumSingleLineEditLength", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Int32 default 5 lines for Win multi-line edits.
				PropDefinition pd = new PropDefinition("WinMaximumMultiLineEditLines", typeof(System.Int32).FullName);
				pd.DisplayName = "Win maximum multi line edit lines";
				pd.Description = "Maximum number of lines for multi line controls of type edit";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 5;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "WinMaximumMultiLineEditLines", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Report edit length defaults to 255, given as an int to match Int32.
				PropDefinition pd = new PropDefinition("ReportMaximunEditLength", typeof(System.Int32).FullName);
				pd.DisplayName = "Report maximum edit length";
				pd.Description = "Maximum length in characters for controls of type edit, if it has more the control will show an horizontal scroll";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 255;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "ReportMaximunEditLength", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The default 1 is an int literal and sets the Report multi-line edit line limit.
				PropDefinition pd = new PropDefinition("ReportMaximumMultiLineEditLines", typeof(System.Int32).FullName);
				pd.DisplayName = "Report maximum multi line edit lines";
				pd.Description = "Maximum number of lines for multi line controls of type edit";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\User Interface";
				pd.DefaultValue = 1;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.Resolvers.SetResolvers("KB", "ReportMaximumMultiLineEditLines", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// An Int32 property with StandardValuesConverter and no default, unlike the other
				// Int32 properties, which use Int32Converter.
				PropDefinition pd = new PropDefinition("GxFormat", typeof(System.Int32).FullName);
				pd.DisplayName = "DefaultHtmlFormatTextBlocksOnly";
				pd.Description = "DefaultHtmlFormatTextBlocksOnly";
				pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				pd.Category = "\\KB\\User Interface";
				List<System.Attribute> attrs = new List<System.Attribute>();
				// This flag carries the display text "Default HTML Format (TextBlocks only)",
				// while pd.DisplayName above holds a different text, so the two display texts
				// differ.
				pd.AddFlag("DisplayName", "Default HTML Format (TextBlocks only)");
				// WebLayoutProperty is set only on this property.
				pd.AddFlag("WebLayoutProperty", "");
				pd.Resolvers.SetResolvers("KB", "GxFormat", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The first of the \KB\Team Development properties; every block from here to the
				// end sets Export "false". This one and the next three are Booleans defaulting to
				// the bool literal false.
				PropDefinition pd = new PropDefinition("VersionRelated", typeof(System.Boolean).FullName);
				pd.DisplayName = "Is Version Related";
				pd.Description = "Is Version Related";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = false;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "VersionRelated", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Same shape as VersionRelated: Boolean, default false, Export "false".
				PropDefinition pd = new PropDefinition("LinkedKB", typeof(System.Boolean).FullName);
				pd.DisplayName = "Is Linked KB";
				pd.Description = "Is Linked KB";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = false;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "LinkedKB", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Same shape as VersionRelated, under its own name.
				PropDefinition pd = new PropDefinition("HostedKB", typeof(System.Boolean).FullName);
				pd.DisplayName = "Is Hosted KB";
				pd.Description = "Is Hosted KB";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = false;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "HostedKB", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The last of the four Boolean team-development flags, with default false.
				PropDefinition pd = new PropDefinition("FromBCP", typeof(System.Boolean).FullName);
				pd.DisplayName = "Created From BCP";
				pd.Description = "Created From BCP";
				pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = false;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "FromBCP", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A string with an empty default; its description ties it to Commit/Update.
				PropDefinition pd = new PropDefinition("ServerURI", typeof(String).FullName);
				pd.DisplayName = "EldeRen Server URL";
				pd.Description = "EldeRen Server URL for Commit/Update";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "ServerURI", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// A string with an empty default; the display text Remote KB and the description
				// Repository KB differ.
				PropDefinition pd = new PropDefinition("RemoteKB", typeof(String).FullName);
				pd.DisplayName = "Remote KB";
				pd.Description = "Repository KB";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "RemoteKB", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Its description marks it obsolete, yet it is still registered with an empty
				// string default, like the other string properties.
				PropDefinition pd = new PropDefinition("RemoteVersion", typeof(String).FullName);
				pd.DisplayName = "Remote Version";
				pd.Description = "Obsolete. Kept for backward compatibility";
				pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = "";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "RemoteVersion", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// Int32 with default -1, written as an int literal to match the Int32 type.
				PropDefinition pd = new PropDefinition("RemoteVersionId", typeof(System.Int32).FullName);
				pd.DisplayName = "Remote Version Id";
				pd.Description = "Obsolete. Kept for backward compatibility";
				pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				pd.DefaultValue = -1;
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "RemoteVersionId", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The Guid type is named by an assembly-qualified string and uses GuidConverter;
				// no DefaultValue is set.
				PropDefinition pd = new PropDefinition("RemoteKBGuid", "System.Guid, mscorlib, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
				pd.DisplayName = "Remote KB Guid";
				pd.Description = "Remote KB Guid";
				pd.ConverterTypeName = "System.ComponentModel.GuidConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				pd.Category = "\\KB\\Team Development";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "RemoteKBGuid", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
			{
				// The last definition added. Its action type is named by string, with an empty
				// converter name, no default and Export "false".
				PropDefinition pd = new PropDefinition("DisconnectFromServer", "CaldaTro.Common.CustomTypes.DisconnectFromServerAction, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				pd.DisplayName = "Disconnect From Server";
				pd.Description = "Disconnect From Server";
				pd.ConverterTypeName = "";
				pd.Category = "\\KB\\Team Development";
				List<System.Attribute> attrs = new List<System.Attribute>();
				pd.AddFlag("Export", "false");
				pd.Resolvers.SetResolvers("KB", "DisconnectFromServer", m_parentResolver, m_factory, false);
				pd.Attributes = attrs.ToArray();
				properties.Add(pd);
			}			
		}

	#endregion
	}
}
