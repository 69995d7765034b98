/*
 * Builds a fixed set of property definitions for the "RPG" group and adds them to a collection
 * supplied by the caller. Accept first sets the collection's context resolver from a static
 * factory. It then builds each definition in its own brace block: it creates a PropDefinition from
 * a name and a type-name string, and fills in display text, a converter type name, a category path
 * and, for some entries, a default value and flags. Each block then calls SetResolvers with the
 * same static factory and a static parent resolver, copies an attribute list into the definition
 * and adds it to the collection. Definitions reach the collection in source order. The two static
 * fields are shared by every instance and every call.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state; its only fields are static. Two loaders, or two calls on one
	/// loader, therefore use the same factory object and the same parent-resolver value.
	/// </summary>
	public sealed class RPGDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once, when the type is initialized, and never replaced. It is used twice in
		/// Accept: to supply the collection's context resolver, and as the factory argument of
		/// every SetResolvers call. Replacing it changes both at once.
		/// </summary>
		static IResolverFactory m_factory = new RPGPropertyResolverFactory();
		/// <summary>
		/// Starts as null and is never assigned anywhere in this class. It goes in as the
		/// parent-resolver argument of every SetResolvers call below. How a null parent is treated
		/// is up to SetResolvers.
		/// </summary>
		static IParentResolver m_parentResolver = null;

		/// <summary>
		/// A null properties argument throws a NullReferenceException at the first statement,
		/// before anything is added. Each call adds the whole set again and never checks whether a
		/// name is already in the collection. If a constructor, SetResolvers or Add throws partway
		/// through, the definitions added before that point stay in the collection. The method
		/// returns nothing and records nothing about what it added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before any definition is added, so the collection already has its context
			// resolver when Add is first called. Each call to Accept replaces whatever context
			// resolver the collection held before.
			properties.ContextResolver = m_factory.GetContextResolver();
{
				// The second argument is the type name written as a string, not a Type. A
				// misspelling compiles and is caught, if at all, only by PropDefinition or later
				// readers.
				PropDefinition prop = new PropDefinition("MAIN_GEN", "System.Boolean");

				// DisplayName and Description usually hold the same text here. Some later entries,
				// such as ConfirmTransaction, EXPAND_DYNAMIC_CALL and the AS_ build entries, give
				// a longer Description.
				prop.DisplayName = "Main generator";
				prop.Description = "Main generator";
				// This is an assembly-qualified type name held as a string, so the compiler does
				// not check it. Boolean entries use BooleanConverter, Int32 entries mostly use
				// Int32Converter, and free text uses StringConverter. String entries that offer
				// choices use StandardValuesConverter from the Jalnora properties library.
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// The category is a backslash-separated path. The C# literal "\\RPG" is the
				// one-backslash string \RPG, and a deeper literal such as "\\RPG\\User dialog\\Key
				// assignment" yields \RPG\User dialog\Key assignment, nested under it.
				prop.Category = "\\RPG";
				// The boxed value matches the declared type. Every default in this method keeps
				// that pairing: bool for System.Boolean, int for System.Int32 and string for
				// System.String.
				prop.DefaultValue = true;

				// In every block except AS_PASS, nothing is added to this list, so the ToArray
				// call below yields a zero-length array, not null.
				List<System.Attribute> attributes = new List<System.Attribute>();
				// The arguments are the fixed group "RPG", the property name repeated as a
				// literal, the static null parent, the shared factory and false. In every block
				// the second argument equals the name given to the constructor. Keep the two in
				// step when renaming a property.
				prop.Resolvers.SetResolvers("RPG", "MAIN_GEN", m_parentResolver, m_factory, false);
				// ToArray copies the list, so anything added to the list after this line does not
				// reach prop.Attributes.
				prop.Attributes = attributes.ToArray();
				// Add is the last step, so the collection receives a definition whose display
				// data, converter, category, resolvers and attributes are already set.
				properties.Add(prop);
			}
			{
				// No DefaultValue is assigned, so the definition keeps whatever PropDefinition
				// holds after construction. The same is true of every block below that does not
				// set DefaultValue.
				PropDefinition prop = new PropDefinition("MAIN_DBMS", "System.Int32");

				prop.DisplayName = "Main DBMS";
				prop.Description = "Main DBMS";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "MAIN_DBMS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// Built the same way as MAIN_GEN: a Boolean with BooleanConverter under \RPG and a
				// boxed true default.
				PropDefinition prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");

				prop.DisplayName = "Is web generator";
				prop.Description = "Is web generator";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG";
				prop.DefaultValue = true;

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "IS_WEB_GEN", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// Unlike most names here, this one is mixed case. The same casing is repeated in
				// the SetResolvers call.
				PropDefinition prop = new PropDefinition("HelpKeyword", "System.Int32");

				prop.DisplayName = "HelpKeyword";
				prop.Description = "HelpKeyword";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "HelpKeyword", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This is the first entry under \RPG\Program generation options. Many yes/no
				// choices from here on are declared as System.String with StandardValuesConverter
				// and text defaults such as "No" or "Yes", not as Boolean.
				PropDefinition prop = new PropDefinition("PSEUDO_CHECK_ALL", "System.String");

				prop.DisplayName = "Pseudo conversational dialog";
				prop.Description = "Pseudo conversational dialog";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "PSEUDO_CHECK_ALL", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("GENERATE_ILE", "System.String");

				prop.DisplayName = "Generate ILE RPG for iSeries";
				prop.Description = "Generate ILE RPG for iSeries";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// The display text is also recorded as a flag under the key "DisplayName". Only
				// GENERATE_ILE, DELETE_SOURCES and LEVEL_CHECK add this flag, and in each of them
				// its value equals the DisplayName set above.
				prop.AddFlag("DisplayName", "Generate ILE RPG for iSeries");
				prop.Resolvers.SetResolvers("RPG", "GENERATE_ILE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DELETE_SOURCES", "System.String");

				prop.DisplayName = "Delete iSeries sources";
				prop.Description = "Delete iSeries sources";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				// The text default is "Yes", unlike GENERATE_ILE just before it, which defaults to
				// "No".
				prop.DefaultValue = "Yes";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// This is the same DisplayName flag pattern as GENERATE_ILE. The value repeats the
				// display text word for word.
				prop.AddFlag("DisplayName", "Delete iSeries sources");
				prop.Resolvers.SetResolvers("RPG", "DELETE_SOURCES", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("COMPILE_OPTS", "System.String");

				// This is free text: it uses StringConverter and no default is set, so nothing is
				// filled in until a value comes from elsewhere.
				prop.DisplayName = "Compile options";
				prop.Description = "Compile options";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Program generation options";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "COMPILE_OPTS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("COMMITMENT", "System.String");

				prop.DisplayName = "Transactional integrity";
				prop.Description = "Transactional integrity";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "Yes";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "COMMITMENT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("LEVEL_CHECK", "System.String");

				prop.DisplayName = "Check iSeries file level";
				prop.Description = "Check iSeries file level";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// This is the third and last entry that copies its display text into a
				// "DisplayName" flag.
				prop.AddFlag("DisplayName", "Check iSeries file level");
				prop.Resolvers.SetResolvers("RPG", "LEVEL_CHECK", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("TGTRLS", "System.String");

				prop.DisplayName = "Target release";
				prop.Description = "Target release";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				// The default is stored exactly as written, with its leading asterisk, because the
				// declared type is System.String.
				prop.DefaultValue = "*CURRENT";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "TGTRLS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This is another free-text entry with StringConverter and no default, like
				// COMPILE_OPTS.
				PropDefinition prop = new PropDefinition("CLIBL_400", "System.String");

				prop.DisplayName = "Compile library list";
				prop.Description = "Compile library list";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Program generation options";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "CLIBL_400", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("MENU_CMDL", "System.String");

				prop.DisplayName = "Menus have command line";
				prop.Description = "Menus have command line";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "Yes";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "MENU_CMDL", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("PRT_DDS", "System.String");

				prop.DisplayName = "Print using DDSs";
				prop.Description = "Print using DDSs";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "PRT_DDS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DISPLAY_SIZE", "System.String");

				prop.DisplayName = "Display size";
				prop.Description = "Display size";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				// This is a choice-style string whose default is a fixed text value, not a number.
				// Any reader must parse it itself.
				prop.DefaultValue = "24x80";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DISPLAY_SIZE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This entry and CONFIRM below share the Description "Set confirmation option".
				// They differ in display name, default ("None" here, "Yes" there) and flags, and
				// the property name keeps them apart.
				PropDefinition prop = new PropDefinition("ConfirmTransaction", "System.String");

				prop.DisplayName = "Confirmation";
				prop.Description = "Set confirmation option";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "None";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// Two flags, under different keys, get the same value string. Change them together
				// if that value changes.
				prop.AddFlag("SpecificationName", "TRNCFM");
				prop.AddFlag("ModelIniName", "TRNCFM");
				prop.Resolvers.SetResolvers("RPG", "ConfirmTransaction", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("CONFIRM", "System.String");

				prop.DisplayName = "Compatibility confirmation";
				prop.Description = "Set confirmation option";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				prop.DefaultValue = "Yes";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// This flag has an empty string as its value, as STD_FUNC does with OnlyDefault
				// and the KEY_ entries do with ModelIniIfApply.
				prop.AddFlag("Specificable", "");
				prop.Resolvers.SetResolvers("RPG", "CONFIRM", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("SUBMIT_PREFIX", "System.String");

				// This is free text with StringConverter and no default.
				prop.DisplayName = "Prefix for submit CL programs";
				prop.Description = "Prefix for submit CL programs";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Program generation options";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "SUBMIT_PREFIX", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DDS_FILE_NAME_CONVENTION", "System.String");

				prop.DisplayName = "DDS file naming convention";
				prop.Description = "DDS file naming convention";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Program generation options";
				// Unlike the Yes/No defaults nearby, this default is an upper-case token string,
				// and it is stored exactly as written.
				prop.DefaultValue = "DDS_FILE_NAME_CONVENTION_DEFAULT";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DDS_FILE_NAME_CONVENTION", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("CTOD_FMT", "System.String");

				prop.DisplayName = "Date format in CTOD function";
				prop.Description = "Date format in CTOD function";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				// This entry opens the \RPG\Format category. It is a choice-style string with a
				// single-letter default.
				prop.Category = "\\RPG\\Format";
				prop.DefaultValue = "L";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "CTOD_FMT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("YEAR_LIMIT", "System.Int32");

				prop.DisplayName = "First year of 20th century";
				prop.Description = "First year of 20th century";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Format";
				// This is an int literal, not "40", because the declared type is System.Int32 and
				// the converter is Int32Converter.
				prop.DefaultValue = 40;

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "YEAR_LIMIT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("BEEPONERROR", "System.String");

				prop.DisplayName = "Beep on errors";
				prop.Description = "Beep on errors";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				// BEEPONERROR and the five entries after it, through TRIGGER_ORDERED, share this
				// \RPG\User dialog category, StandardValuesConverter and the "No" default. None of
				// them adds a flag or an attribute.
				prop.Category = "\\RPG\\User dialog";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "BEEPONERROR", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("BEEPONMSG", "System.String");

				prop.DisplayName = "Beep on messages";
				prop.Description = "Beep on messages";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "BEEPONMSG", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This entry follows the same pattern as the neighbouring User dialog entries.
				// Only the name and display text differ.
				PropDefinition prop = new PropDefinition("RIGHT_ALIGN", "System.String");

				prop.DisplayName = "Right align";
				prop.Description = "Right align";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "RIGHT_ALIGN", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AUTOSKIP", "System.String");

				prop.DisplayName = "Auto skip";
				prop.Description = "Auto skip";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AUTOSKIP", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AUTOENTER", "System.String");

				prop.DisplayName = "Automatic enter";
				prop.Description = "Automatic enter";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AUTOENTER", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("TRIGGER_ORDERED", "System.String");

				// The display text does not echo the property name, so search by name, not by the
				// text shown, when locating this entry.
				prop.DisplayName = "Trigger rules";
				prop.Description = "Trigger rules";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "TRIGGER_ORDERED", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This entry shares the Key assignment category with the KEY_ entries but differs
				// from them. It has a "No" default and adds no ModelIniIfApply flag.
				PropDefinition prop = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");

				prop.DisplayName = "Assign Function Keys to Standard Events";
				prop.Description = "Assign Function Keys to Standard Events";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// KEY_HELP and the eighteen blocks after it, through KEY_MOREKEYS, all use
				// StandardValuesConverter, the \RPG\User dialog\Key assignment category and a
				// ModelIniIfApply flag with an empty value. Only KEY_PROMPT sets a default.
				PropDefinition prop = new PropDefinition("KEY_HELP", "System.String");

				prop.DisplayName = "Help key";
				prop.Description = "Help key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// The flag key carries an empty string as its value, and this line is repeated in
				// every KEY_ block.
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_HELP", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_CHECK", "System.String");

				prop.DisplayName = "Check key";
				prop.Description = "Check key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_CHECK", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_EXIT", "System.String");

				prop.DisplayName = "Exit key";
				prop.Description = "Exit key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_EXIT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_PROMPT", "System.String");

				prop.DisplayName = "Prompt key";
				prop.Description = "Prompt key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";
				// This is the only default among the KEY_ entries. It is the string "4", not an
				// int, because the declared type is System.String.
				prop.DefaultValue = "4";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_PROMPT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_REFRESH", "System.String");

				prop.DisplayName = "Refresh key";
				prop.Description = "Refresh key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_REFRESH", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_INSERT", "System.String");

				// This follows the shared KEY_ pattern: no default and the empty ModelIniIfApply
				// flag.
				prop.DisplayName = "Insert key";
				prop.Description = "Insert key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_INSERT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_PREVIOUS", "System.String");

				prop.DisplayName = "Previous record key";
				prop.Description = "Previous record key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_NEXT", "System.String");

				prop.DisplayName = "Next record key";
				prop.Description = "Next record key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_NEXT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_RETRIEVE", "System.String");

				prop.DisplayName = "Retrieve key";
				prop.Description = "Retrieve key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_MENU", "System.String");

				prop.DisplayName = "Menu key";
				prop.Description = "Menu key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_MENU", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This follows the same KEY_ pattern. Only the name and display text change from
				// block to block.
				PropDefinition prop = new PropDefinition("KEY_UPDATE", "System.String");

				prop.DisplayName = "Update key";
				prop.Description = "Update key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_UPDATE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_CANCEL", "System.String");

				prop.DisplayName = "Cancel key";
				prop.Description = "Cancel key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_CANCEL", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_DELETE", "System.String");

				prop.DisplayName = "Delete key";
				prop.Description = "Delete key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_DELETE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_DISPLAY", "System.String");

				prop.DisplayName = "Display key";
				prop.Description = "Display key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_DISPLAY", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// In source order, KEY_SELECT comes before KEY_FIRST and KEY_LAST, and the
				// collection receives the entries in that same order.
				PropDefinition prop = new PropDefinition("KEY_SELECT", "System.String");

				prop.DisplayName = "Select key";
				prop.Description = "Select key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_SELECT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_FIRST", "System.String");

				prop.DisplayName = "First record key";
				prop.Description = "First record key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_FIRST", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("KEY_LAST", "System.String");

				prop.DisplayName = "Last record key";
				prop.Description = "Last record key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_LAST", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// KEY_ENTER and KEY_LAST, like KEY_HELP and KEY_CHECK, have no DESC_ counterpart
				// further down.
				PropDefinition prop = new PropDefinition("KEY_ENTER", "System.String");

				prop.DisplayName = "Enter key";
				prop.Description = "Enter key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_ENTER", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This is the last KEY_ entry. The next block starts the Key description group.
				PropDefinition prop = new PropDefinition("KEY_MOREKEYS", "System.String");

				prop.DisplayName = "More keys key";
				prop.Description = "More keys key";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\User dialog\\Key assignment";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("ModelIniIfApply", "");
				prop.Resolvers.SetResolvers("RPG", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// DESC_EXIT and the fourteen blocks after it, through DESC_MOREKEYS, are free text
				// with StringConverter under \RPG\User dialog\Key description, with no flags and
				// no defaults. The display text here, "Exit key", equals that of KEY_EXIT; only
				// the name and category tell the two apart.
				PropDefinition prop = new PropDefinition("DESC_EXIT", "System.String");

				prop.DisplayName = "Exit key";
				prop.Description = "Exit key";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_EXIT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_PROMPT", "System.String");

				// The display text repeats KEY_PROMPT's "Prompt key", just as DESC_REFRESH repeats
				// "Refresh key". Only the name and category differ.
				prop.DisplayName = "Prompt key";
				prop.Description = "Prompt key";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_PROMPT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_REFRESH", "System.String");

				prop.DisplayName = "Refresh key";
				prop.Description = "Refresh key";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_REFRESH", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_INSERT", "System.String");

				// From here on, the DESC_ display texts no longer end in "key" and do not match
				// their KEY_ counterparts.
				prop.DisplayName = "Insert mode";
				prop.Description = "Insert mode";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_INSERT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_PREVIOUS", "System.String");

				prop.DisplayName = "Previous record";
				prop.Description = "Previous record";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_PREVIOUS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_NEXT", "System.String");

				prop.DisplayName = "Next record";
				prop.Description = "Next record";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_NEXT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_RETRIEVE", "System.String");

				// This is free text with no default, like the other DESC_ entries.
				prop.DisplayName = "Retrieve";
				prop.Description = "Retrieve";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_RETRIEVE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_MENU", "System.String");

				prop.DisplayName = "Menu";
				prop.Description = "Menu";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_MENU", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_UPDATE", "System.String");

				prop.DisplayName = "Update mode";
				prop.Description = "Update mode";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_UPDATE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_CANCEL", "System.String");

				prop.DisplayName = "Cancel";
				prop.Description = "Cancel";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_CANCEL", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_DELETE", "System.String");

				prop.DisplayName = "Delete mode";
				prop.Description = "Delete mode";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_DELETE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_SELECT", "System.String");

				prop.DisplayName = "Select";
				prop.Description = "Select";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_SELECT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// DESC_FIRST comes before DESC_DISPLAY here, while KEY_DISPLAY comes before
				// KEY_FIRST. The add order of the two groups therefore differs.
				PropDefinition prop = new PropDefinition("DESC_FIRST", "System.String");

				prop.DisplayName = "First record";
				prop.Description = "First record";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_FIRST", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("DESC_DISPLAY", "System.String");

				prop.DisplayName = "Display mode";
				prop.Description = "Display mode";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_DISPLAY", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This is the last DESC_ entry. The next block starts the \RPG\Specification
				// category.
				PropDefinition prop = new PropDefinition("DESC_MOREKEYS", "System.String");

				prop.DisplayName = "More keys";
				prop.Description = "More keys";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\User dialog\\Key description";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "DESC_MOREKEYS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");

				prop.DisplayName = "Expand dynamic calls";
				// The Description is a full sentence, longer than the display name, unlike most
				// entries above.
				prop.Description = "Convert dynamic calls to static calls to every possible object.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Specification";
				prop.DefaultValue = "No";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AutomaticPrompts", "System.String");

				prop.DisplayName = "Generate prompt programs";
				prop.Description = "Controls whether prompt objects are generated automatically or not.";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				// No default is set here, unlike EXPAND_DYNAMIC_CALL just above, which also uses
				// StandardValuesConverter.
				prop.Category = "\\RPG\\Specification";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AutomaticPrompts", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("STD_FUNC", "System.String");

				prop.DisplayName = "Standard Functions";
				prop.Description = "Standard Functions";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				// The category is one level deeper than \RPG\Specification, under Type checking.
				prop.Category = "\\RPG\\Specification\\Type checking";
				prop.DefaultValue = "Yes";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// This is the only block that adds the OnlyDefault flag, again with an empty
				// value.
				prop.AddFlag("OnlyDefault", "");
				prop.Resolvers.SetResolvers("RPG", "STD_FUNC", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");

				prop.DisplayName = "Disabled warnings";
				// The Description asks for a space-separated list, but the value is held as one
				// plain string; nothing here splits or checks it.
				prop.Description = "Type a space separated list of warning message codes you want to be disabled.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Specification\\Warning messages";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// This flag is separate from the Category path set above. Its value is the text
				// "Output", and SPC_WARNINGS_AS_ERRORS adds the same flag.
				prop.AddFlag("Categories", "Output");
				prop.Resolvers.SetResolvers("RPG", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");

				prop.DisplayName = "Warnings treated as errors";
				// This is built the same way as SPC_WARNINGS_DISABLED. Only the name and text
				// differ.
				prop.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Specification\\Warning messages";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.AddFlag("Categories", "Output");
				prop.Resolvers.SetResolvers("RPG", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				// This entry opens \RPG\Build Process. It is declared as System.Int32 but uses
				// StandardValuesConverter, not Int32Converter, and its default is the int 0.
				PropDefinition prop = new PropDefinition("AS_MODE", "System.Int32");

				prop.DisplayName = "Transfer Mode";
				prop.Description = "Transfer Mode";
				prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				prop.Category = "\\RPG\\Build Process";
				prop.DefaultValue = 0;

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AS_MODE", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AS_SERVNAME", "System.String");

				prop.DisplayName = "Server Name";
				// The Description is broader than the display name. The value is free text with
				// StringConverter and no default.
				prop.Description = "System Name or Address";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Build Process";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AS_SERVNAME", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AS_USER", "System.String");

				prop.DisplayName = "User";
				// This is free text with no default, like AS_SERVNAME.
				prop.Description = "User Identification";
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Build Process";

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AS_USER", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AS_PASS", "System.String");

				prop.DisplayName = "Password";
				prop.Description = "User Password";
				// The value type is still System.String with StringConverter. Only the attribute
				// added below marks it differently from AS_USER.
				prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Build Process";

				List<System.Attribute> attributes = new List<System.Attribute>();
				// This is the only block that puts anything into the attribute list. The attribute
				// is added before ToArray runs, so it ends up in prop.Attributes; added after that
				// line, it would not.
				attributes.Add(new Jalnora.Common.Properties.IsPasswordAttribute());
				prop.Resolvers.SetResolvers("RPG", "AS_PASS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AS_REMEMPASS", "System.Boolean");

				prop.DisplayName = "Remember Password";
				prop.Description = "Remember Password";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Build Process";
				// This is a boxed false, the only Boolean default in this method that is false.
				prop.DefaultValue = false;

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AS_REMEMPASS", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("AS_TIMEOUT", "System.Int32");

				prop.DisplayName = "Timeout";
				prop.Description = "Timeout";
				prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Build Process";
				// This is an int 0 default, matching System.Int32 and Int32Converter.
				prop.DefaultValue = 0;

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "AS_TIMEOUT", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
			{
				PropDefinition prop = new PropDefinition("ASYNC_COMP", "System.Boolean");

				prop.DisplayName = "Asynchronous Compilation";
				prop.Description = "Asynchronous Compilation";
				prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				prop.Category = "\\RPG\\Build Process";
				// This is the last definition added. Like MAIN_GEN and IS_WEB_GEN, it is a Boolean
				// with a boxed true default.
				prop.DefaultValue = true;

				List<System.Attribute> attributes = new List<System.Attribute>();
				prop.Resolvers.SetResolvers("RPG", "ASYNC_COMP", m_parentResolver, m_factory, false);
				prop.Attributes = attributes.ToArray();
				properties.Add(prop);
			}
		}
	}
}
