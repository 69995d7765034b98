/*
 * Fills a property collection with the fixed catalog of COBOL generator settings. A single call to
 * Accept first gives the collection its context resolver, then appends one PropDefinition per
 * setting in a fixed order. Each entry is built the same way: a name and CLR type name, display
 * text, a converter named by an assembly-qualified string, a backslash-separated category path, an
 * optional default and optional string flags. It then gets a resolver chain and an attribute array
 * before it is added. The two static fields are the only shared state: one factory serves the
 * whole catalog, and every resolver chain gets the same parent resolver value. The collection
 * argument must not be null, because its ContextResolver is assigned before anything else.
 */
namespace CaldaTro.Resolvers
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using Jalnora.Common.Properties;
	using System.ComponentModel;

	/// <summary>
	/// The class has no instance fields, so every instance behaves the same. What Accept produces
	/// depends only on the static fields and the collection passed in. Because the class is sealed,
	/// the catalog cannot be extended by subclassing; adding or changing a setting means editing
	/// Accept itself.
	/// </summary>
	public sealed class CBLDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// A static initializer creates this factory once for the type, and every instance and
		/// every Accept call reuses it. It supplies the collection's context resolver and is passed
		/// to each SetResolvers call, so replacing it changes how every property in the catalog is
		/// resolved at once.
		/// </summary>
		private static IResolverFactory m_factory = new CBLPropertyResolverFactory();
		/// <summary>
		/// The field starts as null and is neither readonly nor assigned anywhere in the class. As
		/// a result, every SetResolvers call in Accept passes null as its parent resolver argument.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		/// <summary>
		/// Appends the whole catalog to the collection and returns nothing. Calling it twice on the
		/// same collection calls Add again for every name, each time with a new PropDefinition
		/// object.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// This runs before the first entry is added, so the collection already holds its
			// context resolver when Add is first called. The resolver comes from the same static
			// factory that later builds each entry's resolver chain.
			properties.ContextResolver = m_factory.GetContextResolver();
			// One variable is reused for every entry. Each block starts with a new PropDefinition,
			// so each Add receives a separate object, and the assignments in the next block never
			// touch a definition that was already added.
			PropDefinition prop;
			// Working list for one entry's attributes. Each block replaces it with a fresh empty
			// list before use, so an attribute added for one entry, such as the password marker
			// near the end, never carries over into the next entry's array.
			List<Attribute> attributes = new List<Attribute>();

			////////////////////////////  SPECIFICATION SETTINGS ////////////////////////////// 
            #region _SPECIFICATION SETTINGS_

            prop = new PropDefinition("MAIN_GEN", "System.Boolean");
            // First group, at the root of the COBOL tree. This entry is declared "System.Boolean",
            // paired with BooleanConverter, and given the bool literal true as its default. The
            // default's runtime type therefore matches the declared type name, whereas the
            // list-style entries further down use string defaults.
            prop.DisplayName = "Main generator";
            prop.Description = "Main generator";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The verbatim @ string keeps the backslash literal. A category is a path that starts
            // with a backslash, and deeper levels are added with more backslash-separated
            // segments, as in the groups below.
            prop.Category = @"\COBOL";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            // Every call in this file passes "CBL", m_parentResolver, m_factory and false. Only
            // the second argument changes, and in every call it repeats the name given to the
            // constructor, so renaming a property means changing both strings together.
            prop.Resolvers.SetResolvers("CBL", "MAIN_GEN", m_parentResolver, m_factory, false);
            // List<T>.ToArray copies the list into a new array at this point, so anything added to
            // attributes after this line would not reach the definition. Here the list is still
            // empty, which gives a zero-length array.
            prop.Attributes = attributes.ToArray();
            // Add is the last step of each block, so the definition is fully configured when it is
            // handed over. The collection receives entries in exactly the order the blocks run.
            properties.Add(prop);

            // An Int32 setting with Int32Converter and no DefaultValue assignment, unlike the
            // Boolean entries on either side. The definition keeps whatever default PropDefinition
            // has when none is set.
            prop = new PropDefinition("MAIN_DBMS", "System.Int32");
            prop.DisplayName = "Main DBMS";
            prop.Description = "Main DBMS";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "MAIN_DBMS", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Same shape as MAIN_GEN: Boolean type, BooleanConverter, bool default true, placed at
            // the root COBOL category.
            prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");
            prop.DisplayName = "Is web generator";
            prop.Description = "Is web generator";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "IS_WEB_GEN", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Mixed-case name among upper-case ones. The string is passed exactly as written to
            // both the constructor and SetResolvers, so this casing is what resolution is asked
            // for. Like MAIN_DBMS, it is an Int32 with no default.
            prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "HelpKeyword", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

			#endregion

			////////////////////////////  PROGRAM GENERATION OPTIONS ////////////////////////////// 
			#region _PROGRAM GENERATION OPTIONS_
			prop = new PropDefinition("PSEUDO_CHECK_ALL", "System.String");
			// Program generation options group, one level below COBOL. Most entries here are
			// declared "System.String" with StandardValuesConverter and a default written as a
			// word. In this case the default is the text "No", not a bool.
			prop.DisplayName = "Pseudo conversational dialog";
			prop.Description = "Pseudo conversational dialog";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "PSEUDO_CHECK_ALL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style string setting with default "Yes". It is one of two entries that also
			// carry a DisplayName flag.
			prop = new PropDefinition("DELETE_SOURCES", "System.String");
			prop.DisplayName = "Delete iSeries sources";
			prop.Description = "Delete iSeries sources";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			// Flags are name and value string pairs attached through AddFlag, separate from the
			// Attributes array. This one repeats the same text as the DisplayName property set
			// above, so the two must be edited together to stay equal.
			prop.AddFlag("DisplayName", "Delete iSeries sources");
			prop.Resolvers.SetResolvers("CBL", "DELETE_SOURCES", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text setting. StringConverter offers no list of standard values, and no default
			// is assigned, so any string can be stored.
			prop = new PropDefinition("COMPILE_OPTS", "System.String");
			prop.DisplayName = "Compile options";
			prop.Description = "Compile options";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\Program generation options";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "COMPILE_OPTS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting whose default is "Yes", stored as text under the System.String
			// type.
			prop = new PropDefinition("COMMITMENT", "System.String");
			prop.DisplayName = "Transactional integrity";
			prop.Description = "Transactional integrity";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "COMMITMENT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting with default "No" and the second DisplayName flag.
			prop = new PropDefinition("LEVEL_CHECK", "System.String");
			prop.DisplayName = "Check iSeries file level";
			prop.Description = "Check iSeries file level";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			// The flag value again equals this entry's DisplayName text. Only DELETE_SOURCES and
			// this entry add a DisplayName flag.
			prop.AddFlag("DisplayName", "Check iSeries file level");
			prop.Resolvers.SetResolvers("CBL", "LEVEL_CHECK", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Default "*CURRENT" is stored as given, leading asterisk included. It is not a Yes/No
			// word, which shows the list-style entries are not limited to two values.
			prop = new PropDefinition("TGTRLS", "System.String");
			prop.DisplayName = "Target release";
			prop.Description = "Target release";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "*CURRENT";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "TGTRLS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text setting with StringConverter and no default, like COMPILE_OPTS.
			prop = new PropDefinition("CLIBL_400", "System.String");
			prop.DisplayName = "Compile library list";
			prop.Description = "Compile library list";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\Program generation options";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "CLIBL_400", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting with default "Yes".
			prop = new PropDefinition("MENU_CMDL", "System.String");
			prop.DisplayName = "Menus have command line";
			prop.Description = "Menus have command line";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "MENU_CMDL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting with default "No".
			prop = new PropDefinition("PRT_DDS", "System.String");
			prop.DisplayName = "Print using DDSs";
			prop.Description = "Print using DDSs";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "PRT_DDS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting with default "No".
			prop = new PropDefinition("BLOCK_PARAM", "System.String");
			prop.DisplayName = "Blocked parameters";
			prop.Description = "Blocked parameters";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "BLOCK_PARAM", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
			
			// Default "24x80" is a single string under the System.String type. Nothing here splits
			// it into rows and columns.
			prop = new PropDefinition("DISPLAY_SIZE", "System.String");
			prop.DisplayName = "Display size";
			prop.Description = "Display size";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "24x80";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DISPLAY_SIZE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Default "None", a third kind of word alongside Yes and No. This entry's Description
			// differs from its DisplayName.
			prop = new PropDefinition("ConfirmTransaction", "System.String");
			prop.DisplayName = "Confirmation";
			prop.Description = "Set confirmation option";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "None";
			attributes = new List<Attribute>();
			// Both flags carry the value "TRNCFM", which differs from the entry's own name, so the
			// name stored in these flags and the key ConfirmTransaction are not the same string.
			// The flag names "SpecificationName" and "ModelIniName" each appear only here.
			prop.AddFlag("SpecificationName", "TRNCFM");
            prop.AddFlag("ModelIniName", "TRNCFM");
			prop.Resolvers.SetResolvers("CBL", "ConfirmTransaction", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Has the same Description as ConfirmTransaction, but a different DisplayName and
			// name, and its default is "Yes" rather than "None".
			prop = new PropDefinition("CONFIRM", "System.String");
			prop.DisplayName = "Compatibility confirmation";
			prop.Description = "Set confirmation option";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Program generation options";
			prop.DefaultValue = "Yes";
			attributes = new List<Attribute>();
            // The flag is added with an empty value. No other entry in the file uses the
            // "Specificable" flag name.
            prop.AddFlag("Specificable", "");
			prop.Resolvers.SetResolvers("CBL", "CONFIRM", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text setting with no default.
			prop = new PropDefinition("SUBMIT_PREFIX", "System.String");
			prop.DisplayName = "Prefix for submit CL programs";
			prop.Description = "Prefix for submit CL programs";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\Program generation options";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "SUBMIT_PREFIX", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

            // Its default is the token "DDS_FILE_NAME_CONVENTION_DEFAULT", built from the property
            // name rather than a plain word. It is still an ordinary string under a list
            // converter.
            prop = new PropDefinition("DDS_FILE_NAME_CONVENTION", "System.String");
            prop.DisplayName = "DDS file naming convention";
            prop.Description = "DDS file naming convention";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\COBOL\Program generation options";
            prop.DefaultValue = "DDS_FILE_NAME_CONVENTION_DEFAULT";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "DDS_FILE_NAME_CONVENTION", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

			#endregion

			////////////////////////////  FORMAT GENERATION OPTIONS ////////////////////////////// 
			#region _FORMAT GENERATION OPTIONS_
			prop = new PropDefinition("CTOD_FMT", "System.String");
			// Format group, category path @"\COBOL\Format". The default is the one-character
			// string "L".
			prop.DisplayName = "Date format in CTOD function";
			prop.Description = "Date format in CTOD function";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\Format";
			prop.DefaultValue = "L";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "CTOD_FMT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// An Int32 setting whose default is the int literal 40, so the stored object is an
			// Int32 that matches the declared type. Writing "40" instead would store a string.
			prop = new PropDefinition("YEAR_LIMIT", "System.Int32");
			prop.DisplayName = "First year of 20th century";
			prop.Description = "First year of 20th century";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\Format";
			prop.DefaultValue = 40;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "YEAR_LIMIT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			#endregion

			////////////////////////////  USER DIALOG OPTIONS ////////////////////////////// 
			#region _USER DIALOG OPTIONS_
			prop = new PropDefinition("BEEPONERROR", "System.String");
			// User dialog group, six list-style entries in the same category. Each one has a "No"
			// default and no flags.
			prop.DisplayName = "Beep on errors";
			prop.Description = "Beep on errors";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "BEEPONERROR", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Same pattern as BEEPONERROR, differing only in name and display text.
			prop = new PropDefinition("BEEPONMSG", "System.String");
			prop.DisplayName = "Beep on messages";
			prop.Description = "Beep on messages";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "BEEPONMSG", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting, default "No".
			prop = new PropDefinition("RIGHT_ALIGN", "System.String");
			prop.DisplayName = "Right align";
			prop.Description = "Right align";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "RIGHT_ALIGN", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style setting, default "No".
			prop = new PropDefinition("AUTOSKIP", "System.String");
			prop.DisplayName = "Auto skip";
			prop.Description = "Auto skip";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "AUTOSKIP", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The display text "Automatic enter" and the name differ only in wording. The name
			// string is the key used in SetResolvers.
			prop = new PropDefinition("AUTOENTER", "System.String");
			prop.DisplayName = "Automatic enter";
			prop.Description = "Automatic enter";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "AUTOENTER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Last of the six User dialog entries. The display text "Trigger rules" does not
			// repeat the name, which is common in this file.
			prop = new PropDefinition("TRIGGER_ORDERED", "System.String");
			prop.DisplayName = "Trigger rules";
			prop.Description = "Trigger rules";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "TRIGGER_ORDERED", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			#endregion

			////////////////////////////  KEY ASSIGNMENT ////////////////////////////// 
			#region _KEY ASSIGNMENT_
			prop = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
			// Key assignment group, nested three levels deep under User dialog. This first entry
			// has a "No" default and no flag, unlike every KEY_ entry after it.
			prop.DisplayName = "Assign Function Keys to Standard Events";
			prop.Description = "Assign Function Keys to Standard Events";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			prop.DefaultValue = "No";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// First of the KEY_ entries. It is list-style with no default value.
			prop = new PropDefinition("KEY_HELP", "System.String");
			prop.DisplayName = "Help key";
			prop.Description = "Help key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			// The "ModelIniIfApply" flag is added with an empty value. Each of the 19 KEY_ entries
			// in this group gets it, and ASSIGNED_FNC_KEYS does not.
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_HELP", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Same pattern as KEY_HELP: list-style, no default, ModelIniIfApply flag.
			prop = new PropDefinition("KEY_CHECK", "System.String");
			prop.DisplayName = "Check key";
			prop.Description = "Check key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_CHECK", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Its display text "Exit key" is the same as DESC_EXIT's later on. The two entries
			// stay distinct because their names and categories differ.
			prop = new PropDefinition("KEY_EXIT", "System.String");
			prop.DisplayName = "Exit key";
			prop.Description = "Exit key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_EXIT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// The only KEY_ entry with a default. "4" is a string, not an int, because the
			// declared type is System.String.
			prop = new PropDefinition("KEY_PROMPT", "System.String");
			prop.DisplayName = "Prompt key";
			prop.Description = "Prompt key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			// Writing the number 4 without quotes would store a boxed Int32 under a System.String
			// declaration, so the quotes keep the default consistent with the declared type.
			prop.DefaultValue = "4";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_PROMPT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, ModelIniIfApply flag, like the other KEY_ entries.
			prop = new PropDefinition("KEY_REFRESH", "System.String");
			prop.DisplayName = "Refresh key";
			prop.Description = "Refresh key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_REFRESH", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Display text "Insert key", while the matching description entry below uses "Insert
			// mode".
			prop = new PropDefinition("KEY_INSERT", "System.String");
			prop.DisplayName = "Insert key";
			prop.Description = "Insert key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_INSERT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_PREVIOUS", "System.String");
			prop.DisplayName = "Previous record key";
			prop.Description = "Previous record key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_PREVIOUS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_NEXT", "System.String");
			prop.DisplayName = "Next record key";
			prop.Description = "Next record key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_NEXT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_RETRIEVE", "System.String");
			prop.DisplayName = "Retrieve key";
			prop.Description = "Retrieve key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_RETRIEVE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_MENU", "System.String");
			prop.DisplayName = "Menu key";
			prop.Description = "Menu key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_MENU", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Display text "Update key", paired below with the description entry "Update mode".
			prop = new PropDefinition("KEY_UPDATE", "System.String");
			prop.DisplayName = "Update key";
			prop.Description = "Update key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_UPDATE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_CANCEL", "System.String");
			prop.DisplayName = "Cancel key";
			prop.Description = "Cancel key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_CANCEL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_DELETE", "System.String");
			prop.DisplayName = "Delete key";
			prop.Description = "Delete key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_DELETE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// KEY_DISPLAY comes before KEY_SELECT here. In the description group, DESC_DISPLAY
			// comes after DESC_FIRST, and the collection keeps each group's own order.
			prop = new PropDefinition("KEY_DISPLAY", "System.String");
			prop.DisplayName = "Display key";
			prop.Description = "Display key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_DISPLAY", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_SELECT", "System.String");
			prop.DisplayName = "Select key";
			prop.Description = "Select key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_SELECT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_FIRST", "System.String");
			prop.DisplayName = "First record key";
			prop.Description = "First record key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_FIRST", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag.
			prop = new PropDefinition("KEY_LAST", "System.String");
			prop.DisplayName = "Last record key";
			prop.Description = "Last record key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_LAST", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// List-style, no default, same flag. It has no DESC_ counterpart in the next group.
			prop = new PropDefinition("KEY_ENTER", "System.String");
			prop.DisplayName = "Enter key";
			prop.Description = "Enter key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_ENTER", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Last KEY_ entry and last in the Key assignment group.
			prop = new PropDefinition("KEY_MOREKEYS", "System.String");
			prop.DisplayName = "More keys key";
			prop.Description = "More keys key";
			prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			prop.Category = @"\COBOL\User dialog\Key assignment";
			attributes = new List<Attribute>();
			prop.AddFlag("ModelIniIfApply", "");
			prop.Resolvers.SetResolvers("CBL", "KEY_MOREKEYS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			#endregion

			////////////////////////////  KEY DESCRIPTION ////////////////////////////// 
			#region _KEY DESCRIPTION_
			prop = new PropDefinition("DESC_EXIT", "System.String");
			// Key description group. Each DESC_ entry is free text with StringConverter, no
			// default and no flags, and sits in its own category next to Key assignment.
			prop.DisplayName = "Exit key";
			prop.Description = "Exit key";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_EXIT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_PROMPT", "System.String");
			prop.DisplayName = "Prompt key";
			prop.Description = "Prompt key";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_PROMPT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_REFRESH", "System.String");
			prop.DisplayName = "Refresh key";
			prop.Description = "Refresh key";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_REFRESH", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Display text "Insert mode" differs from KEY_INSERT's "Insert key", even though the
			// name suffix is the same.
			prop = new PropDefinition("DESC_INSERT", "System.String");
			prop.DisplayName = "Insert mode";
			prop.Description = "Insert mode";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_INSERT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_PREVIOUS", "System.String");
			prop.DisplayName = "Previous record";
			prop.Description = "Previous record";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_PREVIOUS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_NEXT", "System.String");
			prop.DisplayName = "Next record";
			prop.Description = "Next record";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_NEXT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Display text is the bare word "Retrieve", without "key", unlike DESC_EXIT and
			// DESC_PROMPT.
			prop = new PropDefinition("DESC_RETRIEVE", "System.String");
			prop.DisplayName = "Retrieve";
			prop.Description = "Retrieve";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_RETRIEVE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_MENU", "System.String");
			prop.DisplayName = "Menu";
			prop.Description = "Menu";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_MENU", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Display text "Update mode".
			prop = new PropDefinition("DESC_UPDATE", "System.String");
			prop.DisplayName = "Update mode";
			prop.Description = "Update mode";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_UPDATE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_CANCEL", "System.String");
			prop.DisplayName = "Cancel";
			prop.Description = "Cancel";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_CANCEL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Display text "Delete mode".
			prop = new PropDefinition("DESC_DELETE", "System.String");
			prop.DisplayName = "Delete mode";
			prop.Description = "Delete mode";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_DELETE", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_SELECT", "System.String");
			prop.DisplayName = "Select";
			prop.Description = "Select";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_SELECT", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Free-text description with no default.
			prop = new PropDefinition("DESC_FIRST", "System.String");
			prop.DisplayName = "First record";
			prop.Description = "First record";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_FIRST", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Placed after DESC_FIRST, so its position in the collection differs from
			// KEY_DISPLAY's position in the key list.
			prop = new PropDefinition("DESC_DISPLAY", "System.String");
			prop.DisplayName = "Display mode";
			prop.Description = "Display mode";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_DISPLAY", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Last entry of the Key description group.
			prop = new PropDefinition("DESC_MOREKEYS", "System.String");
			prop.DisplayName = "More keys";
			prop.Description = "More keys";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\COBOL\User dialog\Key description";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("CBL", "DESC_MOREKEYS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			#endregion
			
            ////////////////////////////  SPECIFICATION ////////////////////////////// 
            #region _SPECIFICATION_

            prop = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
            // Specification group. Here the Description is a full sentence distinct from the
            // DisplayName, whereas most entries above repeat the same text in both.
            prop.DisplayName = "Expand dynamic calls";
            prop.Description = "Convert dynamic calls to static calls to every possible object.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\COBOL\Specification";
            prop.DefaultValue = "No";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // List-style setting with no default. It is the only entry in the Specification group
            // without one.
            prop = new PropDefinition("AutomaticPrompts", "System.String");
            prop.DisplayName = "Generate prompt programs";
            prop.Description = "Controls whether prompt objects are generated automatically or not.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\COBOL\Specification";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "AutomaticPrompts", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            #endregion
        
            ////////////////////////////  SPECIFICATION ////////////////////////////// 
            #region _SPECIFICATION TYPE CHECKING_

            prop = new PropDefinition("STD_FUNC", "System.String");
            // Type checking subgroup under Specification. It is a list-style setting with default
            // "Yes".
            prop.DisplayName = "Standard Functions";
            prop.Description = "Standard Functions";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\COBOL\Specification\Type checking";
            prop.DefaultValue = "Yes";
            attributes = new List<Attribute>();
            // The flag "OnlyDefault" is added with an empty value, and this is the only entry that
            // uses it.
            prop.AddFlag("OnlyDefault", "");
            prop.Resolvers.SetResolvers("CBL", "STD_FUNC", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            #endregion

            ////////////////////////////  SPECIFICATION ////////////////////////////// 
            #region _SPECIFICATION WARNINGS_

            prop = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
            // Warning messages subgroup. The value is one free-text string. Nothing here splits
            // the space-separated list its Description mentions.
            prop.DisplayName = "Disabled warnings";
            prop.Description = "Type a space separated list of warning message codes you want to be disabled.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Specification\Warning messages";
            attributes = new List<Attribute>();
            // The "Categories" flag with value "Output" is a string pair, separate from the
            // Category property set above. Both warning entries carry the same pair.
            prop.AddFlag("Categories", "Output");
            prop.Resolvers.SetResolvers("CBL", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
            prop.DisplayName = "Warnings treated as errors";
            prop.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Specification\Warning messages";
			attributes = new List<Attribute>();
			// Same flag and value as SPC_WARNINGS_DISABLED, so both warning settings are tagged
			// alike.
			prop.AddFlag("Categories", "Output");
            prop.Resolvers.SetResolvers("CBL", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            #endregion

			////////////////////////////  BUILD PROCESS ////////////////////////////// 
			#region _BUILD PROCESS_

            prop = new PropDefinition("AS_MODE", "System.Int32");
            // Build Process group. This is the only Int32 entry that uses StandardValuesConverter
            // instead of Int32Converter.
            prop.DisplayName = "Transfer Mode";
            prop.Description = "Transfer Mode";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\COBOL\Build Process";
            // The int literal 0 is stored as an Int32, matching the declared type.
            prop.DefaultValue = 0;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "AS_MODE", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("AS_SERVNAME", "System.String");
            prop.DisplayName = "Server Name";
            // Description "System Name or Address" is wider than the DisplayName. The value is
            // free text with no default.
            prop.Description = "System Name or Address";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Build Process";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "AS_SERVNAME", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("AS_USER", "System.String");
            prop.DisplayName = "User";
            // Free-text setting with no default.
            prop.Description = "User Identification";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Build Process";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "AS_USER", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("AS_PASS", "System.String");
            prop.DisplayName = "Password";
            // Free-text setting like AS_USER. What sets it apart is the attribute added below.
            prop.Description = "User Password";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Build Process";
            attributes = new List<Attribute>();
            // This is the only attribute added anywhere in the file. It must come before the
            // ToArray call two lines down, because anything added to the list after the copy would
            // not reach the definition.
            attributes.Add(new IsPasswordAttribute());
            prop.Resolvers.SetResolvers("CBL", "AS_PASS", m_parentResolver, m_factory, false);
            // The array here has exactly one element, IsPasswordAttribute. Every other entry gets
            // an empty array.
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("AS_REMEMPASS", "System.Boolean");
            prop.DisplayName = "Remember Password";
            prop.Description = "Remember Password";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Build Process";
            // The bool literal false matches the System.Boolean type, just as true does for
            // MAIN_GEN and ASYNC_COMP.
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "AS_REMEMPASS", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Int32 setting with Int32Converter and default 0. No unit is stated anywhere in this
            // definition.
            prop = new PropDefinition("AS_TIMEOUT", "System.Int32");
            prop.DisplayName = "Timeout";
            prop.Description = "Timeout";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Build Process";
            prop.DefaultValue = 0;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "AS_TIMEOUT", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Last entry in the catalog, a Boolean with default true. Once it is added, Accept
            // returns without any further change to the collection.
            prop = new PropDefinition("ASYNC_COMP", "System.Boolean");
            prop.DisplayName = "Asynchronous Compilation";
            prop.Description = "Asynchronous Compilation";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\COBOL\Build Process";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("CBL", "ASYNC_COMP", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
			#endregion
		}
	}
}
