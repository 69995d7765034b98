/*
 * Fills a property-definition collection with a fixed set of generator settings, all under the
 * \JAVA category tree. Accept first puts the static factory's context resolver on the collection.
 * It then builds each setting in the same steps: a PropDefinition from a name and an
 * assembly-qualified type name, display text, a converter type name, a backslash category path, an
 * optional default, optional name/value flags, a resolver setup and an attribute array, and only
 * then adds it. Every definition goes through SetResolvers with the key "JAVA", its own name, the
 * shared null parent resolver, the shared factory and false. Both fields are static, so every
 * instance and every call uses the same factory and parent resolver.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed loader with no instance fields and no constructor logic. Everything Accept uses comes
	/// from the two static fields or from string literals, so any two instances behave the same.
	/// </summary>
	public sealed class JAVADefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once by the type initializer and shared by every instance and call. Accept reads
		/// it first for the collection's context resolver and then passes it to each SetResolvers
		/// call, so replacing it changes how every JAVA definition here resolves.
		/// </summary>
		private static IResolverFactory m_factory = new JAVAPropertyResolverFactory();
		/// <summary>
		/// Private, static and assigned only by this initializer, so it is null whenever Accept
		/// runs. Each SetResolvers call receives this same null as its parent-resolver argument,
		/// because no block passes its own value.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
		#region IDefinitionLoader Members

		/// <summary>
		/// Fills the given collection in place and returns nothing. The collection must not be
		/// null, because the first statement reads a member on it. Definitions are added one by one
		/// in the order written. If a constructor, SetResolvers or Add throws partway through, the
		/// definitions already added stay in the collection, since nothing here removes them. This
		/// method does not check whether a name is already present before adding it.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Set before any definition is built, and taken from the same factory that every
			// SetResolvers call below receives, so the collection-level resolver and the
			// per-definition resolvers come from one source.
			properties.ContextResolver = m_factory.GetContextResolver();
			#region Creating JAVA\MAIN_GEN...
				
				// Each block follows one pattern: construct with the property name and its type
				// name as a string, set the descriptive fields, start a fresh attribute list, add
				// any flags, call SetResolvers with the same name, then copy the list into
				// Attributes and add the definition. Here the type is System.Boolean, so the
				// default below is the bool literal true, which matches the declared type.
				PropDefinition def = new PropDefinition("MAIN_GEN", "System.Boolean");
				def.DisplayName = "Main generator";
				def.Description = "Main generator";
				// Converters are given as assembly-qualified type-name strings, not Type objects.
				// BooleanConverter goes with System.Boolean here, the same pairing every Boolean
				// definition in this method uses.
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				// A verbatim string, so the backslashes in the category path stay literal. In a
				// regular literal, "\J" would be an invalid escape and the code would not compile.
				def.Category = @"\JAVA";
				def.DefaultValue = true;
				// A new list for each definition. It stays empty here, so the array assigned below
				// has length zero rather than being null.
				List<Attribute> attributes = new List<Attribute>();
				// The first two arguments pair the fixed key "JAVA" with the same name given to
				// the constructor. Every block keeps these two names identical, because a mismatch
				// would register resolvers under a different name from the one the definition
				// carries.
				def.Resolvers.SetResolvers("JAVA", "MAIN_GEN", m_parentResolver, m_factory, false);

				// ToArray copies the list's contents at this moment, so the definition gets its
				// own snapshot. Replacing attributes with a new list in the next block does not
				// touch this array.
				def.Attributes = attributes.ToArray();			
				// The collection keeps a reference to this object. Reusing the def variable for
				// the next block creates a new instance and leaves this one as it was added.
				properties.Add(def);
			#endregion

			#region Creating JAVA\MAIN_DBMS...
				
				// The first Int32 definition. It sets no DefaultValue, unlike the Boolean before
				// it, and it switches to Int32Converter to match the type.
				def = new PropDefinition("MAIN_DBMS", "System.Int32");
				def.DisplayName = "Main DBMS";
				def.Description = "Main DBMS";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "MAIN_DBMS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\IS_WEB_GEN...
				
				// Same shape as the first Boolean setting: bool type, BooleanConverter and a
				// default of true.
				def = new PropDefinition("IS_WEB_GEN", "System.Boolean");
				def.DisplayName = "Is web generator";
				def.Description = "Is web generator";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA";
				// A bool literal, not the string "true", so the boxed default's runtime type
				// matches the System.Boolean type name passed to the constructor.
				def.DefaultValue = true;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "IS_WEB_GEN", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\HelpKeyword...
				
				// An Int32 with no default, like MAIN_DBMS. Its display name and description are
				// the raw property name rather than readable text.
				def = new PropDefinition("HelpKeyword", "System.Int32");
				def.DisplayName = "HelpKeyword";
				def.Description = "HelpKeyword";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "HelpKeyword", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\General\CONFIRM...
				
				// Opens the \JAVA\General sub-category. It is the first setting to use
				// StandardValuesConverter, which most string settings with word-like defaults such
				// as "Yes" use in this method.
				def = new PropDefinition("CONFIRM", "System.String");
				def.DisplayName = "Compatibility confirmation";
				def.Description = "Set confirmation option";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\General";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				// The only definition that gets the "Specificable" flag, and its value is the
				// empty string. In every flagged block, flags are added after the attribute list
				// is created and before SetResolvers.
				def.AddFlag("Specificable","");
				def.Resolvers.SetResolvers("JAVA", "CONFIRM", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\General\NATIVE_SOAP_SUPPORT...
				
				// A StandardValuesConverter string setting in \JAVA\General with the default "No"
				// and no flags.
				def = new PropDefinition("NATIVE_SOAP_SUPPORT", "System.String");
				def.DisplayName = "Use Native Soap";
				def.Description = "Use Native Soap";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\General";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "NATIVE_SOAP_SUPPORT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\General\Java specific\SMTP_HOST...
				
				// Opens \JAVA\General\Java specific. It is a free-text string: StringConverter and
				// no DefaultValue.
				def = new PropDefinition("SMTP_HOST", "System.String");
				def.DisplayName = "SMTP server (for mail functions)";
				def.Description = "SMTP server (for mail functions)";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\General\Java specific";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "SMTP_HOST", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\General\Java specific\PACKAGE...
				
				// A free-text string with no default. Its description is longer than its display
				// name, while most settings here use the same text for both.
				def = new PropDefinition("PACKAGE", "System.String");
				def.DisplayName = "Java package name";
				def.Description = "Lets the generator know in which Java package it must generate the programs";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\General\Java specific";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "PACKAGE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\General\Java specific\DECIMAL_MATH...
				
				// A StandardValuesConverter string whose default is the single letter "Y", not the
				// "Yes" most option defaults use. The default is stored exactly as written.
				def = new PropDefinition("DECIMAL_MATH", "System.String");
				def.DisplayName = "Use decimal arithmetic";
				def.Description = "Use decimal arithmetic";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\General\Java specific";
				def.DefaultValue = "Y";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "DECIMAL_MATH", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\CS_REORG...
				
				// The first setting under \JAVA\Client server information. That category path is
				// shared, with deeper sub-paths, by every definition up to the Event Handling
				// block.
				def = new PropDefinition("CS_REORG", "System.String");
				def.DisplayName = "Reorganize server tables";
				def.Description = "Reorganize server tables";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CS_REORG", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\DBMS_JOINS...
				
				// Same converter, category and default ("Yes") as CS_REORG just above. Only the
				// name and display text differ.
				def = new PropDefinition("DBMS_JOINS", "System.String");
				def.DisplayName = "Join management";
				def.Description = "Join management";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "DBMS_JOINS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\JOIN_TYPE...
				
				// The default is the string "Default". Nothing in this method reads or interprets
				// it; it is only stored on the definition.
				def = new PropDefinition("JOIN_TYPE", "System.String");
				def.DisplayName = "Join type";
				def.Description = "Join type";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "Default";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JOIN_TYPE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\COMMITMENT...
				
				// Another StandardValuesConverter setting in the client-server category, with the
				// default "Yes".
				def = new PropDefinition("COMMITMENT", "System.String");
				def.DisplayName = "Transactional integrity";
				def.Description = "Transactional integrity";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "COMMITMENT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\ISOLATION_LEVEL...
				
				// The default is the two-letter string "CR". It is stored as given, and this
				// method checks it against no list of allowed values.
				def = new PropDefinition("ISOLATION_LEVEL", "System.String");
				def.DisplayName = "Isolation level";
				def.Description = "Isolation level";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "CR";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "ISOLATION_LEVEL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\INITIALIZE_NEW...
				
				// A StandardValuesConverter setting with the default "Yes" and no flags.
				def = new PropDefinition("INITIALIZE_NEW", "System.String");
				def.DisplayName = "Initialize not referenced attributes";
				def.Description = "Initialize not referenced attributes";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "INITIALIZE_NEW", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\NULLVALUE_AS_NULL...
				
				// The default carries the property name as a prefix ("idNULLVALUE_AS_NULL_No"),
				// unlike the plain "No" used elsewhere. It is stored as written, so changing its
				// spelling changes the default value itself.
				def = new PropDefinition("NULLVALUE_AS_NULL", "System.String");
				def.DisplayName = "Generate null for nullvalue()";
				def.Description = "Generate null for nullvalue()";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "idNULLVALUE_AS_NULL_No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "NULLVALUE_AS_NULL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\DISTRIBUTED_TRN...
				
				// The default "0" is a string, not the int 0, so it matches the System.String type
				// name given to the constructor.
				def = new PropDefinition("DISTRIBUTED_TRN", "System.String");
				def.DisplayName = "Enable Distributed Transactions";
				def.Description = "Enable Distributed Transactions";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				// Kept as a string literal. Replacing it with the number 0 would store a boxed int
				// on a definition declared as System.String.
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "DISTRIBUTED_TRN", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\CS_NAMESPACE_RPC400...
				
				// A free-text string under StringConverter with no default, in the client-server
				// category.
				def = new PropDefinition("CS_NAMESPACE_RPC400", "System.String");
				def.DisplayName = "RPC declarations prefix";
				def.Description = "RPC declarations prefix";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CS_NAMESPACE_RPC400", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\CS_BLOB_PATH...
				
				// A free-text string that does set a default ("PublicTempStorage"). Compare
				// TMPMEDIA_DIR later, which defaults to "PrivateTempStorage".
				def = new PropDefinition("CS_BLOB_PATH", "System.String");
				def.DisplayName = "Blob local storage directory";
				def.Description = "Temporary blob data storage directory";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "PublicTempStorage";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CS_BLOB_PATH", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\LOGIN_AS_USERID...
				
				// The default "NO" is upper case, while most settings use "No". The two strings
				// differ, so a case-sensitive comparison would not treat them as equal.
				def = new PropDefinition("LOGIN_AS_USERID", "System.String");
				def.DisplayName = "Use client login as userid('server')";
				def.Description = "Use client login as userid('server')";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information";
				def.DefaultValue = "NO";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LOGIN_AS_USERID", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\MAX_CURSOR...
				
				// An Int32 with the default 100, boxed as an int. The string "100" would no longer
				// match the Int32 type name declared here.
				def = new PropDefinition("MAX_CURSOR", "System.Int32");
				def.DisplayName = "Maximum cached cursors per connection";
				def.Description = "Maximum cached cursors per connection";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information";
				// An int literal, so DefaultValue holds an Int32 that Int32Converter can turn back
				// into text.
				def.DefaultValue = 100;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "MAX_CURSOR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Optimization\Optimize_copy...
				
				// Opens \JAVA\Client server information\Optimization, with the default
				// "IfNoUniqueIndex".
				def = new PropDefinition("Optimize_copy", "System.String");
				def.DisplayName = "Copy table groups";
				def.Description = "Copy table groups";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Optimization";
				def.DefaultValue = "IfNoUniqueIndex";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "Optimize_copy", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Optimization\Hints\Hint_firstrows...
				
				// One level deeper, under ...\Optimization\Hints. It is the only definition in
				// that sub-category, with the default "Yes".
				def = new PropDefinition("Hint_firstrows", "System.String");
				def.DisplayName = "Fast first rows";
				def.Description = "Fast first rows";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Optimization\Hints";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "Hint_firstrows", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Authentication information\LDAP_LOGIN...
				
				// The first of five settings under ...\Authentication information. It uses
				// StandardValuesConverter with the default "No".
				def = new PropDefinition("LDAP_LOGIN", "System.String");
				def.DisplayName = "Authenticate users using LDAP";
				def.Description = "Authenticate users using LDAP";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Authentication information";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LDAP_LOGIN", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Authentication information\LDAP_HOST...
				
				// A free-text string with no default in the authentication group.
				def = new PropDefinition("LDAP_HOST", "System.String");
				def.DisplayName = "LDAP URL";
				def.Description = "LDAP URL";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Authentication information";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LDAP_HOST", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Authentication information\LDAP_AUTH...
				
				// Uses StringConverter with no default, although its display text names a method.
				// Its text is stored as entered, with no fixed options here.
				def = new PropDefinition("LDAP_AUTH", "System.String");
				def.DisplayName = "LDAP authentication method";
				def.Description = "LDAP authentication method";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Authentication information";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LDAP_AUTH", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Authentication information\LDAP_PRINCIPAL...
				
				// A free-text string with no default, the last of the three StringConverter
				// settings in the authentication group.
				def = new PropDefinition("LDAP_PRINCIPAL", "System.String");
				def.DisplayName = "LDAP principal template";
				def.Description = "LDAP principal template";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Authentication information";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LDAP_PRINCIPAL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Authentication information\LDAP_USERID_TYPE...
				
				// A StandardValuesConverter setting with the default "OS"; this closes the
				// authentication group.
				def = new PropDefinition("LDAP_USERID_TYPE", "System.String");
				def.DisplayName = "UserId return value";
				def.Description = "UserId return value";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Authentication information";
				def.DefaultValue = "OS";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LDAP_USERID_TYPE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\CACHING...
				
				// Opens ...\Client server information\Java specific. It is a
				// StandardValuesConverter string whose default is the string "0".
				def = new PropDefinition("CACHING", "System.String");
				def.DisplayName = "Enable database access caching";
				def.Description = "Enable database access caching";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Java specific";
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CACHING", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\HARDLY_EVER_TTL...
				
				// An Int32 with the default 600. The display name gives the unit as minutes, so
				// the default is 600 minutes, which is ten hours.
				def = new PropDefinition("HARDLY_EVER_TTL", "System.Int32");
				def.DisplayName = "Hardly ever TTL(mins)";
				def.Description = "Hardly ever TTL(mins)";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific";
				def.DefaultValue = 600;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "HARDLY_EVER_TTL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\TIME_TO_TIME_TTL...
				
				// An Int32 with the default 60, one hour in the minutes named by its display text.
				// The two TTL defaults differ by a factor of ten: 600 against 60.
				def = new PropDefinition("TIME_TO_TIME_TTL", "System.Int32");
				def.DisplayName = "Time to Time TTL(mins)";
				def.Description = "Time to Time TTL(mins)";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific";
				def.DefaultValue = 60;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "TIME_TO_TIME_TTL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\CACHE_STORAGE_SIZE...
				
				// An Int32 whose default is set explicitly to 0, unlike MAIN_DBMS and HelpKeyword,
				// which set no default at all.
				def = new PropDefinition("CACHE_STORAGE_SIZE", "System.Int32");
				def.DisplayName = "Cache storage size";
				def.Description = "Cache storage size";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific";
				// The int literal 0, so the stored default is a boxed Int32, matching the declared
				// type.
				def.DefaultValue = 0;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CACHE_STORAGE_SIZE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBCLogEnabled...
				
				// A StandardValuesConverter string with the string default "0", like CACHING above
				// it.
				def = new PropDefinition("JDBCLogEnabled", "System.String");
				def.DisplayName = "Log JDBC Activity";
				def.Description = "Log JDBC Activity";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Java specific";
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBCLogEnabled", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBC Log\JDBCUniqueName...
				
				// Opens ...\Java specific\JDBC Log with a Boolean setting whose default is false.
				def = new PropDefinition("JDBCUniqueName", "System.Boolean");
				def.DisplayName = "Use unique names";
				def.Description = "Use unique names";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific\JDBC Log";
				// The bool literal false, which keeps the default's type equal to the
				// System.Boolean type name.
				def.DefaultValue = false;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBCUniqueName", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBC Log\JDBC_LOG...
				
				// A free-text string with no default in the JDBC Log group.
				def = new PropDefinition("JDBC_LOG", "System.String");
				def.DisplayName = "JDBC log file";
				def.Description = "JDBC log file";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific\JDBC Log";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBC_LOG", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBC Log\JDBCLogPath...
				
				// A free-text string with no default, right after JDBC_LOG. The two are distinct
				// settings with distinct names.
				def = new PropDefinition("JDBCLogPath", "System.String");
				def.DisplayName = "Path for log files";
				def.Description = "Path for log files";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific\JDBC Log";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBCLogPath", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBC Log\JDBCLogLevel...
				
				// A StandardValuesConverter string with the string default "0".
				def = new PropDefinition("JDBCLogLevel", "System.String");
				def.DisplayName = "Log level";
				def.Description = "Log level";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Java specific\JDBC Log";
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBCLogLevel", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBC Log\JDBCLogBuffer...
				
				// A Boolean with the default false, the second Boolean in the JDBC Log group.
				def = new PropDefinition("JDBCLogBuffer", "System.Boolean");
				def.DisplayName = "Enable buffering";
				def.Description = "Enable buffering";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Client server information\Java specific\JDBC Log";
				def.DefaultValue = false;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBCLogBuffer", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Client server information\Java specific\JDBC Log\JDBCLogDetail...
				
				// The last JDBC Log setting: a StandardValuesConverter string with the default
				// "0".
				def = new PropDefinition("JDBCLogDetail", "System.String");
				def.DisplayName = "Detail";
				def.Description = "Detail";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Client server information\Java specific\JDBC Log";
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JDBCLogDetail", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Event Handling\EVENT_BEFORE_COMMIT...
				
				// The first of six settings in \JAVA\Event Handling. Its type name points to a
				// reference type in another assembly, and ConverterTypeName is set to an empty
				// string rather than to a converter name.
				def = new PropDefinition("EVENT_BEFORE_COMMIT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Before commit";
				def.Description = "Before commit";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Event Handling";
				attributes = new List<Attribute>();
				// The first of the six places in this method where the attribute list is not
				// empty. CustomAttributeFactory.Create builds one Attribute from a string naming
				// an attribute type and its settings, so Attributes below gets a one-element
				// array. All six event definitions repeat this string word for word.
				attributes.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.Resolvers.SetResolvers("JAVA", "EVENT_BEFORE_COMMIT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Event Handling\EVENT_AFTER_COMMIT...
				
				// Identical to EVENT_BEFORE_COMMIT except for the name, display name and
				// description. A change to the attribute string has to be made in each of the six
				// event blocks to keep them alike.
				def = new PropDefinition("EVENT_AFTER_COMMIT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "After commit";
				def.Description = "After commit";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Event Handling";
				attributes = new List<Attribute>();
				// The same Create call and string as the previous block. Each call makes its own
				// Attribute, so the two definitions do not share an attribute instance through
				// this code.
				attributes.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.Resolvers.SetResolvers("JAVA", "EVENT_AFTER_COMMIT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Event Handling\EVENT_BEFORE_ROLLBACK...
				
				// The third event setting. It has the same reference type, empty converter name
				// and attribute string as the other five.
				def = new PropDefinition("EVENT_BEFORE_ROLLBACK", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Before rollback";
				def.Description = "Before rollback";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Event Handling";
				attributes = new List<Attribute>();
				// Again one attribute, which gives this definition a one-element Attributes array.
				attributes.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.Resolvers.SetResolvers("JAVA", "EVENT_BEFORE_ROLLBACK", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Event Handling\EVENT_AFTER_ROLLBACK...
				
				// The fourth event setting. It matches EVENT_BEFORE_ROLLBACK apart from its name
				// and text.
				def = new PropDefinition("EVENT_AFTER_ROLLBACK", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "After rollback";
				def.Description = "After rollback";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Event Handling";
				attributes = new List<Attribute>();
				attributes.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.Resolvers.SetResolvers("JAVA", "EVENT_AFTER_ROLLBACK", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Event Handling\EVENT_BEFORE_CONNECT...
				
				// The fifth event setting, with the same shape. None of the six sets a
				// DefaultValue or any flag.
				def = new PropDefinition("EVENT_BEFORE_CONNECT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Before connect";
				def.Description = "Before connect";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Event Handling";
				attributes = new List<Attribute>();
				// The same attribute string as the other event blocks, so all six get matching
				// reference settings.
				attributes.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.Resolvers.SetResolvers("JAVA", "EVENT_BEFORE_CONNECT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Event Handling\EVENT_AFTER_CONNECT...
				
				// The last event setting. After it, the attribute list stays empty in every
				// remaining block.
				def = new PropDefinition("EVENT_AFTER_CONNECT", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "After connect";
				def.Description = "After connect";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Event Handling";
				attributes = new List<Attribute>();
				attributes.Add(CustomAttributeFactory.Create(@"Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=40B6D235-7AE4-4267-9246-1C6C51C1795A,AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,UseDesignModel=true,AllowNone=true,CreateMissingObject=true,MissingObjectNamespace=Objects),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
				def.Resolvers.SetResolvers("JAVA", "EVENT_AFTER_CONNECT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Management\ENABLE_MANAGEMENT...
				
				// The only setting in \JAVA\Management: a StandardValuesConverter string whose
				// default is upper-case "NO", like LOGIN_AS_USERID.
				def = new PropDefinition("ENABLE_MANAGEMENT", "System.String");
				def.DisplayName = "Enable Management";
				def.Description = "Enable Management";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Management";
				def.DefaultValue = "NO";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "ENABLE_MANAGEMENT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\ConfirmTransaction...
				
				// Opens \JAVA\User interface with the default "None". Its description matches
				// CONFIRM's, but its display name and name differ.
				def = new PropDefinition("ConfirmTransaction", "System.String");
				def.DisplayName = "Confirmation";
				def.Description = "Set confirmation option";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "None";
				attributes = new List<Attribute>();
				// Two flags with different names carry the same value, "TRNCFM". AddFlag is called
				// once for each name.
				def.AddFlag("SpecificationName","TRNCFM");
				def.AddFlag("ModelIniName","TRNCFM");
				def.Resolvers.SetResolvers("JAVA", "ConfirmTransaction", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\AUTOCENTER...
				
				// A StandardValuesConverter string with the default "No". The parentheses in the
				// display text are plain characters in the string.
				def = new PropDefinition("AUTOCENTER", "System.String");
				def.DisplayName = "Autocenter objects in (0,0)";
				def.Description = "Autocenter objects in (0,0)";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "AUTOCENTER", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\AttWidthScale...
				
				// The default "1" is a string because the type is System.String, even though the
				// display name describes a scale factor.
				def = new PropDefinition("AttWidthScale", "System.String");
				def.DisplayName = "Automatic width scale factor";
				def.Description = "Automatic width scale factor";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "1";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "AttWidthScale", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\FormClassSelector...
				
				// A custom type from CaldaTro.Common with an empty converter name and no default,
				// like the other settings typed as a custom class.
				def = new PropDefinition("FormClassSelector", "CaldaTro.Common.CustomTypes.FormClassSelector, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Form Class";
				def.Description = "Form Class";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\User interface";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "FormClassSelector", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\STATUSBAR...
				
				// A StandardValuesConverter string with the default "when_needed", stored exactly
				// as spelled.
				def = new PropDefinition("STATUSBAR", "System.String");
				def.DisplayName = "Show status bar";
				def.Description = "Show status bar";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "when_needed";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "STATUSBAR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\SHOW_FRM...
				
				// A StandardValuesConverter string with the upper-case default "BEFORE".
				def = new PropDefinition("SHOW_FRM", "System.String");
				def.DisplayName = "Show form";
				def.Description = "Show form";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "BEFORE";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "SHOW_FRM", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\FC_READONLY...
				
				// A StandardValuesConverter string with the default "GRAYED".
				def = new PropDefinition("FC_READONLY", "System.String");
				def.DisplayName = "Color in read-only fields";
				def.Description = "Color in read-only fields";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "GRAYED";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "FC_READONLY", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\SUBFILE_ORDER...
				
				// A single-letter default "Y", like DECIMAL_MATH, rather than "Yes".
				def = new PropDefinition("SUBFILE_ORDER", "System.String");
				def.DisplayName = "Click to sort in grid";
				def.Description = "Click to sort in grid";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "Y";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "SUBFILE_ORDER", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\MDI_FORMS...
				
				// A StandardValuesConverter string with the default "Yes".
				def = new PropDefinition("MDI_FORMS", "System.String");
				def.DisplayName = "Generate MDI application";
				def.Description = "Generate MDI application";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "MDI_FORMS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\WORKFILE_LINES...
				
				// An Int32 with the default 10000, the largest numeric default in this method and
				// far inside the Int32 range.
				def = new PropDefinition("WORKFILE_LINES", "System.Int32");
				def.DisplayName = "Maximum workFile lines";
				def.Description = "Maximum workFile lines";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = 10000;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "WORKFILE_LINES", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\FIELD_TO_FIELD...
				
				// A StandardValuesConverter string with the default "Yes".
				def = new PropDefinition("FIELD_TO_FIELD", "System.String");
				def.DisplayName = "Client side validation";
				def.Description = "Client side validation";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "FIELD_TO_FIELD", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\S_TASK...
				
				// Another upper-case default, "YES". As a string it is not equal to "Yes" under
				// ordinal comparison.
				def = new PropDefinition("S_TASK", "System.String");
				def.DisplayName = "Show in taskBar (SDI)";
				def.Description = "Show in taskBar (SDI)";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "YES";
				attributes = new List<Attribute>();
				// The only "DisplayName" flag in this method. It holds the same text as the
				// DisplayName property set above, but the two are stored separately, so editing
				// one leaves the other unchanged.
				def.AddFlag("DisplayName","Show in taskBar (SDI)");
				def.Resolvers.SetResolvers("JAVA", "S_TASK", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\WP_RESIZE...
				
				// A StandardValuesConverter string with the default "Yes".
				def = new PropDefinition("WP_RESIZE", "System.String");
				def.DisplayName = "Allow column resizing";
				def.Description = "Allow column resizing";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "WP_RESIZE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\PREFERRED_UI...
				
				// A StandardValuesConverter string with the default "BEST".
				def = new PropDefinition("PREFERRED_UI", "System.String");
				def.DisplayName = "Default user interface";
				def.Description = "Default user interface";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "BEST";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "PREFERRED_UI", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\JFC_LF...
				
				// The "&" in the display text is an ordinary character in a C# string. The default
				// is "NATIVE".
				def = new PropDefinition("JFC_LF", "System.String");
				def.DisplayName = "JFC look & feel";
				def.Description = "JFC look & feel";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface";
				def.DefaultValue = "NATIVE";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JFC_LF", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Web interface\Datepicker\idUSE_WEB_DATEPICKER...
				
				// Opens the category \JAVA\User interface\Web interface\Datepicker. The property
				// name starts with "id", as idNAME_SPACE does, while its two neighbors do not.
				def = new PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
				def.DisplayName = "Enable Datepicker";
				def.Description = "Enable datepicker calendar generation";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Web interface\Datepicker";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Web interface\Datepicker\WNUM_DATEPICKER...
				
				// A Datepicker setting with the default "No".
				def = new PropDefinition("WNUM_DATEPICKER", "System.String");
				def.DisplayName = "Show week numbers";
				def.Description = "Show calendar week numbers";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Web interface\Datepicker";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Web interface\Datepicker\FIRST_WD_DATEPICKER...
				
				// The default is the string "Sunday". Its description is fuller than its display
				// name.
				def = new PropDefinition("FIRST_WD_DATEPICKER", "System.String");
				def.DisplayName = "First day of week";
				def.Description = "Select first day of week for calendar";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Web interface\Datepicker";
				def.DefaultValue = "Sunday";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\FIELD_EXIT...
				
				// Opens ...\User interface\Key configuration with the default "Tab".
				def = new PropDefinition("FIELD_EXIT", "System.String");
				def.DisplayName = "Field exit";
				def.Description = "Field exit";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration";
				def.DefaultValue = "Tab";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "FIELD_EXIT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\ESCAPE_FUNCTION...
				
				// A StandardValuesConverter string with the default "Exit_form".
				def = new PropDefinition("ESCAPE_FUNCTION", "System.String");
				def.DisplayName = "Esc key action";
				def.Description = "Esc key action";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration";
				def.DefaultValue = "Exit_form";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "ESCAPE_FUNCTION", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\ASSIGNED_FNC_KEYS...
				
				// Opens ...\Key configuration\Key assignment. It has the default "No" and no
				// flags, unlike the nineteen key settings that follow.
				def = new PropDefinition("ASSIGNED_FNC_KEYS", "System.String");
				def.DisplayName = "Assign Function Keys to Standard Events";
				def.Description = "Assign Function Keys to Standard Events";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "ASSIGNED_FNC_KEYS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_HELP...
				
				// The first of nineteen KEY_ settings. Each carries the "ModelIniIfApply" flag
				// with an empty value, and only KEY_PROMPT among them sets a default.
				def = new PropDefinition("KEY_HELP", "System.String");
				def.DisplayName = "Help key";
				def.Description = "Help key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				// An empty-string flag value. The same call appears in each of the nineteen key
				// blocks.
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_HELP", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_CHECK...
				
				// Same shape as KEY_HELP: StandardValuesConverter, no default and the
				// "ModelIniIfApply" flag.
				def = new PropDefinition("KEY_CHECK", "System.String");
				def.DisplayName = "Check key";
				def.Description = "Check key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_CHECK", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_EXIT...
				
				// A key setting with no default. Only its name and text differ from the blocks
				// around it.
				def = new PropDefinition("KEY_EXIT", "System.String");
				def.DisplayName = "Exit key";
				def.Description = "Exit key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_EXIT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_PROMPT...
				
				// The one key setting that sets a default.
				def = new PropDefinition("KEY_PROMPT", "System.String");
				def.DisplayName = "Prompt key";
				def.Description = "Prompt key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				// The default is the string "4", not the int 4, because the declared type is
				// System.String.
				def.DefaultValue = "4";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_PROMPT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_REFRESH...
				
				// A key setting with no default and the same flag.
				def = new PropDefinition("KEY_REFRESH", "System.String");
				def.DisplayName = "Refresh key";
				def.Description = "Refresh key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_REFRESH", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_INSERT...
				
				// A key setting built the same way: StandardValuesConverter, flag, no default.
				def = new PropDefinition("KEY_INSERT", "System.String");
				def.DisplayName = "Insert key";
				def.Description = "Insert key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_INSERT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_PREVIOUS...
				
				// A key setting with no default. Each key block creates its own list, so the empty
				// attribute arrays are separate objects.
				def = new PropDefinition("KEY_PREVIOUS", "System.String");
				def.DisplayName = "Previous record key";
				def.Description = "Previous record key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_PREVIOUS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_NEXT...
				
				// The Next record key setting, built like the Previous record key setting just
				// above.
				def = new PropDefinition("KEY_NEXT", "System.String");
				def.DisplayName = "Next record key";
				def.Description = "Next record key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_NEXT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_RETRIEVE...
				
				// A key setting with no default and the "ModelIniIfApply" flag.
				def = new PropDefinition("KEY_RETRIEVE", "System.String");
				def.DisplayName = "Retrieve key";
				def.Description = "Retrieve key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_RETRIEVE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_MENU...
				
				// A key setting with no default. The flag is added before SetResolvers, as in the
				// other key blocks.
				def = new PropDefinition("KEY_MENU", "System.String");
				def.DisplayName = "Menu key";
				def.Description = "Menu key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_MENU", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_UPDATE...
				
				// A key setting with no default.
				def = new PropDefinition("KEY_UPDATE", "System.String");
				def.DisplayName = "Update key";
				def.Description = "Update key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_UPDATE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_CANCEL...
				
				// A key setting with no default and the same flag as the rest of the group.
				def = new PropDefinition("KEY_CANCEL", "System.String");
				def.DisplayName = "Cancel key";
				def.Description = "Cancel key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_CANCEL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_DELETE...
				
				// A key setting with no default.
				def = new PropDefinition("KEY_DELETE", "System.String");
				def.DisplayName = "Delete key";
				def.Description = "Delete key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_DELETE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_DISPLAY...
				
				// A key setting with no default.
				def = new PropDefinition("KEY_DISPLAY", "System.String");
				def.DisplayName = "Display key";
				def.Description = "Display key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_DISPLAY", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_SELECT...
				
				// A key setting with no default.
				def = new PropDefinition("KEY_SELECT", "System.String");
				def.DisplayName = "Select key";
				def.Description = "Select key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_SELECT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_FIRST...
				
				// The First record key setting, with no default and the same flag.
				def = new PropDefinition("KEY_FIRST", "System.String");
				def.DisplayName = "First record key";
				def.Description = "First record key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_FIRST", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_LAST...
				
				// The Last record key setting, mirroring KEY_FIRST.
				def = new PropDefinition("KEY_LAST", "System.String");
				def.DisplayName = "Last record key";
				def.Description = "Last record key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_LAST", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_ENTER...
				
				// A key setting with no default.
				def = new PropDefinition("KEY_ENTER", "System.String");
				def.DisplayName = "Enter key";
				def.Description = "Enter key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_ENTER", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Key configuration\Key assignment\KEY_MOREKEYS...
				
				// The last of the nineteen flagged key settings.
				def = new PropDefinition("KEY_MOREKEYS", "System.String");
				def.DisplayName = "More keys key";
				def.Description = "More keys key";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Key configuration\Key assignment";
				attributes = new List<Attribute>();
				def.AddFlag("ModelIniIfApply","");
				def.Resolvers.SetResolvers("JAVA", "KEY_MOREKEYS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\PRN_DLG...
				
				// Opens \JAVA\User interface\Printing with the default "Yes".
				def = new PropDefinition("PRN_DLG", "System.String");
				def.DisplayName = "Show printer dialog on reports";
				def.Description = "Show printer dialog on reports";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "PRN_DLG", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\GRAPH_RPT_OUTPUT...
				
				// The default "GRAPH_RPT_OUTPUT_RV" embeds the property name, as TEXT_RPT_OUTPUT's
				// default does in the next block.
				def = new PropDefinition("GRAPH_RPT_OUTPUT", "System.String");
				def.DisplayName = "Graphic report output";
				def.Description = "Graphic report output";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing";
				def.DefaultValue = "GRAPH_RPT_OUTPUT_RV";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "GRAPH_RPT_OUTPUT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\TEXT_RPT_OUTPUT...
				
				// The default "TEXT_RPT_OUTPUT_RV" follows the same name-prefixed pattern as the
				// graphic setting.
				def = new PropDefinition("TEXT_RPT_OUTPUT", "System.String");
				def.DisplayName = "Text report output";
				def.Description = "Text report output";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing";
				def.DefaultValue = "TEXT_RPT_OUTPUT_RV";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "TEXT_RPT_OUTPUT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\PRINT_CUST_LAYOUT...
				
				// A StandardValuesConverter string with the default "No".
				def = new PropDefinition("PRINT_CUST_LAYOUT", "System.String");
				def.DisplayName = "Customizable Layout";
				def.Description = "Customizable Layout";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "PRINT_CUST_LAYOUT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\PRINT_LAYOUT_METADATA_DIR...
				
				// A free-text StringConverter setting that still sets a default, "LayoutMetadata".
				def = new PropDefinition("PRINT_LAYOUT_METADATA_DIR", "System.String");
				def.DisplayName = "Layout Metadata Directory";
				def.Description = "Layout Metadata Directory";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\User interface\Printing";
				def.DefaultValue = "LayoutMetadata";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "PRINT_LAYOUT_METADATA_DIR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\Report viewer\RV_MAXIMIZE...
				
				// Opens ...\Printing\Report viewer, a group of three settings. This one defaults
				// to "No".
				def = new PropDefinition("RV_MAXIMIZE", "System.String");
				def.DisplayName = "Maximized";
				def.Description = "Maximized";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing\Report viewer";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "RV_MAXIMIZE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\Report viewer\RV_ONTOP...
				
				// A Report viewer setting with the default "No".
				def = new PropDefinition("RV_ONTOP", "System.String");
				def.DisplayName = "Always on top";
				def.Description = "Always on top";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing\Report viewer";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "RV_ONTOP", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Printing\Report viewer\RV_MODAL...
				
				// The third Report viewer setting, which defaults to "Yes" unlike the other two.
				def = new PropDefinition("RV_MODAL", "System.String");
				def.DisplayName = "Modal";
				def.Description = "Modal";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Printing\Report viewer";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "RV_MODAL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Help\HELP_MODE...
				
				// Opens \JAVA\User interface\Help with the default "WINHTML".
				def = new PropDefinition("HELP_MODE", "System.String");
				def.DisplayName = "Help mode";
				def.Description = "Help mode";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Help";
				def.DefaultValue = "WINHTML";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "HELP_MODE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Help\HELP_BASEURL...
				
				// A free-text string with no default. It is a separate setting from HELPURL, which
				// appears later under Web information.
				def = new PropDefinition("HELP_BASEURL", "System.String");
				def.DisplayName = "WebHelp base URL";
				def.Description = "WebHelp base URL";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\User interface\Help";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "HELP_BASEURL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Right button\CALC...
				
				// Opens \JAVA\User interface\Right button with the default "Yes".
				def = new PropDefinition("CALC", "System.String");
				def.DisplayName = "Calculator on numeric fields";
				def.Description = "Calculator on numeric fields";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Right button";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CALC", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Right button\CALENDAR...
				
				// The second Right button setting, also defaulting to "Yes".
				def = new PropDefinition("CALENDAR", "System.String");
				def.DisplayName = "Calendar on date fields";
				def.Description = "Calendar on date fields";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Right button";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CALENDAR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Format\CTOD_FMT...
				
				// Opens \JAVA\User interface\Format with the single-letter default "L".
				def = new PropDefinition("CTOD_FMT", "System.String");
				def.DisplayName = "Date format in CTOD function";
				def.Description = "Date format in CTOD function";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\User interface\Format";
				def.DefaultValue = "L";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CTOD_FMT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Format\YEAR_LIMIT...
				
				// An Int32 with the default 40, stored as a boxed int.
				def = new PropDefinition("YEAR_LIMIT", "System.Int32");
				def.DisplayName = "First year of 20th century";
				def.Description = "First year of 20th century";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\User interface\Format";
				def.DefaultValue = 40;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "YEAR_LIMIT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\User interface\Format\BLANK_EMPTY_DATE...
				
				// A Boolean with the default false, the last Boolean in the User interface tree.
				def = new PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
				def.DisplayName = "Blank when empty";
				def.Description = "Blank when empty";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\User interface\Format";
				def.DefaultValue = false;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Specification\EXPAND_DYNAMIC_CALL...
				
				// Opens \JAVA\Specification. Its description is a full sentence, unlike its
				// display name.
				def = new PropDefinition("EXPAND_DYNAMIC_CALL", "System.String");
				def.DisplayName = "Expand dynamic calls";
				def.Description = "Convert dynamic calls to static calls to every possible object.";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Specification";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "EXPAND_DYNAMIC_CALL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Specification\AutomaticPrompts...
				
				// A StandardValuesConverter setting with no default, one of the few option-style
				// settings left without one.
				def = new PropDefinition("AutomaticPrompts", "System.String");
				def.DisplayName = "Generate prompt programs";
				def.Description = "Controls whether prompt objects are generated automatically or not.";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Specification";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "AutomaticPrompts", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Specification\Type checking\TYPE_ERRORS...
				
				// Opens \JAVA\Specification\Type checking with the default "Yes".
				def = new PropDefinition("TYPE_ERRORS", "System.String");
				def.DisplayName = "Check type errors";
				def.Description = "Check type errors";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Specification\Type checking";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "TYPE_ERRORS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Specification\Type checking\STD_FUNC...
				
				// A StandardValuesConverter setting with the default "Yes" and one flag.
				def = new PropDefinition("STD_FUNC", "System.String");
				def.DisplayName = "Standard Functions";
				def.Description = "Standard Functions";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Specification\Type checking";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				// "OnlyDefault" here has an empty value. DEPLOY_WEBROOT uses the same flag name
				// with the value "IfReadonly", so the two carry different values under one flag
				// name.
				def.AddFlag("OnlyDefault","");
				def.Resolvers.SetResolvers("JAVA", "STD_FUNC", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Specification\Warning messages\SPC_WARNINGS_DISABLED...
				
				// A free-text string with no default. Its description asks for a space-separated
				// list of codes, but nothing in this method parses or checks that text.
				def = new PropDefinition("SPC_WARNINGS_DISABLED", "System.String");
				def.DisplayName = "Disabled warnings";
				def.Description = "Type a space separated list of warning message codes you want to be disabled.";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Specification\Warning messages";
				attributes = new List<Attribute>();
				// A "Categories" flag with the value "Output". SPC_WARNINGS_AS_ERRORS carries the
				// same pair, while WEB_AUTO_FOCUS and COMPRESS_HTML use "Web:Advanced".
				def.AddFlag("Categories", "Output");
				def.Resolvers.SetResolvers("JAVA", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Specification\Warning messages\SPC_WARNINGS_AS_ERRORS...
				
				// Built like SPC_WARNINGS_DISABLED: free text, no default and the same
				// "Categories" flag.
				def = new PropDefinition("SPC_WARNINGS_AS_ERRORS", "System.String");
				def.DisplayName = "Warnings treated as errors";
				def.Description = "Type a space separated list of warning message codes you want to be treated as errors.";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Specification\Warning messages";
				attributes = new List<Attribute>();
				def.AddFlag("Categories", "Output");
				def.Resolvers.SetResolvers("JAVA", "SPC_WARNINGS_AS_ERRORS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\WEB_AUTO_FOCUS...
				
				// Opens \JAVA\Web information with the default "Yes".
				def = new PropDefinition("WEB_AUTO_FOCUS", "System.String");
				def.DisplayName = "Focus control";
				def.Description = "Focus control";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Web information";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				// The "Categories" flag with the value "Web:Advanced". The verbatim prefix has no
				// effect here because the text has no backslashes.
				def.AddFlag("Categories", @"Web:Advanced");
				def.Resolvers.SetResolvers("JAVA", "WEB_AUTO_FOCUS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\SERVLET_DIR...
				
				// Typed as the custom DirectoryType with an empty converter name and no default.
				def = new PropDefinition("SERVLET_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Servlet directory";
				def.Description = "Servlet directory";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Web information";
				attributes = new List<Attribute>();
				// "StoreValueByUser" with an empty value, followed by "Export" set to "false".
				// Nine definitions in this method carry this same pair of flags.
				def.AddFlag("StoreValueByUser","");
				// The flag value is the string "false", not a bool, because AddFlag receives two
				// strings.
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "SERVLET_DIR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\USE_ANNOTATIONS...
				
				// A StandardValuesConverter setting with no default that carries the same two
				// flags as SERVLET_DIR.
				def = new PropDefinition("USE_ANNOTATIONS", "System.String");
				def.DisplayName = "Use annotations for servlet definition";
				def.Description = "Use annotations for servlet definition";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Web information";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "USE_ANNOTATIONS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\TMPMEDIA_DIR...
				
				// A free-text string defaulting to "PrivateTempStorage", the counterpart of
				// CS_BLOB_PATH's "PublicTempStorage".
				def = new PropDefinition("TMPMEDIA_DIR", "System.String");
				def.DisplayName = "Temp media directory";
				def.Description = "Temporary media content directory";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Web information";
				def.DefaultValue = "PrivateTempStorage";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "TMPMEDIA_DIR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\WEB_IMAGE_DIR...
				
				// A free-text string with no default in Web information.
				def = new PropDefinition("WEB_IMAGE_DIR", "System.String");
				def.DisplayName = "Static content base URL";
				def.Description = "Static content base URL";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Web information";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "WEB_IMAGE_DIR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\IE_COMPATIBILITY...
				
				// The default "IE7" is stored as an option string and is not checked here.
				def = new PropDefinition("IE_COMPATIBILITY", "System.String");
				def.DisplayName = "Internet Explorer compatibility mode";
				def.Description = "Internet Explorer compatibility mode";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Web information";
				def.DefaultValue = "IE7";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "IE_COMPATIBILITY", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\JAVASCRIPT_DEBUG_MODE...
				
				// A StandardValuesConverter string with the default "No".
				def = new PropDefinition("JAVASCRIPT_DEBUG_MODE", "System.String");
				def.DisplayName = "Javascript debug mode";
				def.Description = "Javascript debug mode";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Web information";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "JAVASCRIPT_DEBUG_MODE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\JAVA_EXE_PATH...
				
				// Typed as the custom ExeFileType, with an empty converter name and the
				// StoreValueByUser/Export pair of flags.
				def = new PropDefinition("JAVA_EXE_PATH", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Java interpreter path";
				def.Description = "Java interpreter path";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Web information";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "JAVA_EXE_PATH", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\CLIENT_STATIC_DIR...
				
				// A DirectoryType setting built exactly like SERVLET_DIR apart from its name and
				// text.
				def = new PropDefinition("CLIENT_STATIC_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Static content directory seen from client";
				def.Description = "Static content directory seen from client";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Web information";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "CLIENT_STATIC_DIR", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\COMPRESS_HTML...
				
				// Defaults to "Yes" and carries the "Web:Advanced" Categories flag, as
				// WEB_AUTO_FOCUS does.
				def = new PropDefinition("COMPRESS_HTML", "System.String");
				def.DisplayName = "Auto compress http traffic";
				def.Description = "Auto compress http traffic";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Web information";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.AddFlag("Categories", @"Web:Advanced");
				def.Resolvers.SetResolvers("JAVA", "COMPRESS_HTML", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Web information\HELPURL...
				
				// A free-text string with the default "Help". It is distinct from HELP_BASEURL in
				// the Help category.
				def = new PropDefinition("HELPURL", "System.String");
				def.DisplayName = "Help files base URL";
				def.Description = "Help files base URL";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Web information";
				def.DefaultValue = "Help";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "HELPURL", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Platform...
				
				// Opens \JAVA\Build Process with a name-prefixed default, "idPlatform_SunSDK".
				def = new PropDefinition("Platform", "System.String");
				def.DisplayName = "Platform";
				def.Description = "Platform";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Build Process";
				def.DefaultValue = "idPlatform_SunSDK";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "Platform", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Classpath...
				
				// Typed as the custom ClassPathType with an empty converter name and three flags.
				def = new PropDefinition("Classpath", "CaldaTro.Common.CustomTypes.ClassPathType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Classpath";
				def.Description = "Classpath";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Build Process";
				attributes = new List<Attribute>();
				// The flag value is a single string holding semicolon-separated entries. AddFlag
				// receives it whole, and nothing here splits it.
				def.AddFlag("ShowInRequiredWizard","gxclassr.zip;GxUtils.jar;.;");
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "Classpath", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\CompilerJava...
				
				// An ExeFileType setting with the StoreValueByUser/Export pair of flags and no
				// default.
				def = new PropDefinition("CompilerJava", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Compiler Path";
				def.Description = "Compiler Path";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Build Process";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "CompilerJava", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Make...
				
				// Built the same way as CompilerJava: ExeFileType, empty converter name, two
				// flags.
				def = new PropDefinition("Make", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Make Path";
				def.Description = "Make Path";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Build Process";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "Make", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\InterpreterPath...
				
				// The third ExeFileType setting in Build Process.
				def = new PropDefinition("InterpreterPath", "CaldaTro.Common.CustomTypes.ExeFileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
				def.DisplayName = "Interpreter Path";
				def.Description = "Interpreter Path";
				def.ConverterTypeName = "";
				def.Category = @"\JAVA\Build Process";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "InterpreterPath", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\UseBrowser...
				
				// Opens \JAVA\Build Process\Advanced with a Boolean whose default is true.
				def = new PropDefinition("UseBrowser", "System.Boolean");
				def.DisplayName = "Use Default Browser";
				def.Description = "Use Default Browser";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				def.DefaultValue = true;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "UseBrowser", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\Viewer...
				
				// A free-text string whose default is a file path.
				def = new PropDefinition("Viewer", "System.String");
				def.DisplayName = "Viewer Path";
				def.Description = "Viewer Path";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				// The verbatim literal keeps every backslash in the path. In a regular literal,
				// the "\b" sequence would turn into a backspace character.
				def.DefaultValue = @"c:\jdk1.3\bin\appletviewer.exe";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "Viewer", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\CompilerOptions...
				
				// A free-text string with the default "-O".
				def = new PropDefinition("CompilerOptions", "System.String");
				def.DisplayName = "Compiler Options";
				def.Description = "Compiler Options";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				def.DefaultValue = "-O";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CompilerOptions", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\InterpreterOptions...
				
				// A free-text string with no default.
				def = new PropDefinition("InterpreterOptions", "System.String");
				def.DisplayName = "Interpreter Options";
				def.Description = "Interpreter Options";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "InterpreterOptions", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\ReorganizationOptions...
				
				// A free-text string with the default "-nogui".
				def = new PropDefinition("ReorganizationOptions", "System.String");
				def.DisplayName = "Reorganization Options";
				def.Description = "Reorganization Options";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				def.DefaultValue = "-nogui";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "ReorganizationOptions", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\CreateDataBaseOptions...
				
				// The default holds two options in one string, separated by a space, and is stored
				// as a single value.
				def = new PropDefinition("CreateDataBaseOptions", "System.String");
				def.DisplayName = "Create Database Options";
				def.Description = "Create Database Options";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				def.DefaultValue = "-nogui -noverifydatabaseschema";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CreateDataBaseOptions", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Build Process\Advanced\MakeOptions...
				
				// A free-text string with no default, the last Advanced build setting.
				def = new PropDefinition("MakeOptions", "System.String");
				def.DisplayName = "Make Options";
				def.Description = "Make Options";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Build Process\Advanced";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "MakeOptions", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Execution\DEPLOY_CLOUD...
				
				// Opens \JAVA\Execution with the default "No" and two flags.
				def = new PropDefinition("DEPLOY_CLOUD", "System.String");
				def.DisplayName = "Deploy to cloud";
				def.Description = "Automatic cloud deployment.";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Execution";
				def.DefaultValue = "No";
				attributes = new List<Attribute>();
				// "Export" and "Import" both set to "false". The four Execution settings before
				// WebRoot carry this pair, while WebRoot has Export and StoreValueByUser but no
				// Import flag.
				def.AddFlag("Export","false");
				def.AddFlag("Import","false");
				def.Resolvers.SetResolvers("JAVA", "DEPLOY_CLOUD", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Execution\DeployCloudSettingsChanged...
				
				// A Boolean defaulting to false, with the same Export/Import flags as
				// DEPLOY_CLOUD.
				def = new PropDefinition("DeployCloudSettingsChanged", "System.Boolean");
				def.DisplayName = "Deploy To Cloud Settings Changed";
				def.Description = "Used to specify if the deploy to cloud settings has changed and synchronization between EldeRen and the cloud is needed.";
				def.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Execution";
				def.DefaultValue = false;
				attributes = new List<Attribute>();
				def.AddFlag("Export","false");
				def.AddFlag("Import","false");
				def.Resolvers.SetResolvers("JAVA", "DeployCloudSettingsChanged", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Execution\DEPLOY_WEBROOT...
				
				// A free-text string with no default and three flags, including "OnlyDefault" with
				// the value "IfReadonly".
				def = new PropDefinition("DEPLOY_WEBROOT", "System.String");
				def.DisplayName = "Deploy Server URL";
				def.Description = "Deploy Server URL";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Execution";
				attributes = new List<Attribute>();
				def.AddFlag("OnlyDefault","IfReadonly");
				def.AddFlag("Export","false");
				def.AddFlag("Import","false");
				def.Resolvers.SetResolvers("JAVA", "DEPLOY_WEBROOT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Execution\DEPLOY_CLOUD_VIRTUAL_DIRECTORY...
				
				// A free-text string with no default and the Export/Import pair of flags.
				def = new PropDefinition("DEPLOY_CLOUD_VIRTUAL_DIRECTORY", "System.String");
				def.DisplayName = "Deploy Virtual Directory";
				def.Description = "Deploy Virtual Directory";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Execution";
				attributes = new List<Attribute>();
				def.AddFlag("Export","false");
				def.AddFlag("Import","false");
				def.Resolvers.SetResolvers("JAVA", "DEPLOY_CLOUD_VIRTUAL_DIRECTORY", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Execution\WebRoot...
				
				// A free-text string with a fixed default, plus StoreValueByUser and Export set to
				// "false".
				def = new PropDefinition("WebRoot", "System.String");
				def.DisplayName = "Web Root";
				def.Description = "Web Root";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Execution";
				def.DefaultValue = @"http://localhost/services/";
				attributes = new List<Attribute>();
				def.AddFlag("StoreValueByUser","");
				def.AddFlag("Export","false");
				def.Resolvers.SetResolvers("JAVA", "WebRoot", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Full text search options\SEARCHABLE...
				
				// Opens \JAVA\Full text search options. It is a StandardValuesConverter setting
				// with no default.
				def = new PropDefinition("SEARCHABLE", "System.String");
				def.DisplayName = "Searchable";
				def.Description = "Searchable";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Full text search options";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "SEARCHABLE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Full text search options\SEARCH_ENGINE...
				
				// The default "SEARCH_ENGINE_LUCENE" is prefixed with the property name, like the
				// report-output defaults.
				def = new PropDefinition("SEARCH_ENGINE", "System.String");
				def.DisplayName = "Search engine";
				def.Description = "Search engine";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Full text search options";
				def.DefaultValue = "SEARCH_ENGINE_LUCENE";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "SEARCH_ENGINE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Full text search options\LUCENE_INDEX_DIRECTORY...
				
				// A free-text string with the default "LuceneIndex".
				def = new PropDefinition("LUCENE_INDEX_DIRECTORY", "System.String");
				def.DisplayName = "Index directory";
				def.Description = "Index directory";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Full text search options";
				def.DefaultValue = "LuceneIndex";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "LUCENE_INDEX_DIRECTORY", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\REMOTE_CALLS...
				
				// Opens \JAVA\Distributed execution with the default "NEVER".
				def = new PropDefinition("REMOTE_CALLS", "System.String");
				def.DisplayName = "Multi tier execution";
				def.Description = "Multi tier execution";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Distributed execution";
				def.DefaultValue = "NEVER";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "REMOTE_CALLS", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\GXDB_LOCATION...
				
				// A free-text string with the default "appserver".
				def = new PropDefinition("GXDB_LOCATION", "System.String");
				def.DisplayName = "Multi tier location";
				def.Description = "Multi tier location";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Distributed execution";
				def.DefaultValue = "appserver";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "GXDB_LOCATION", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\AUTORELOAD...
				
				// A StandardValuesConverter string with the default "Yes".
				def = new PropDefinition("AUTORELOAD", "System.String");
				def.DisplayName = "Automatically reload server classes";
				def.Description = "Automatically reload server classes";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Distributed execution";
				def.DefaultValue = "Yes";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "AUTORELOAD", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\CORBA_SERVER_NAME...
				
				// A free-text string with no default.
				def = new PropDefinition("CORBA_SERVER_NAME", "System.String");
				def.DisplayName = "Custom name for CORBA/Visibroker server";
				def.Description = "Custom name for CORBA/Visibroker server";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Distributed execution";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "CORBA_SERVER_NAME", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\RMI_SERVER_PORT...
				
				// An Int32 with the default 0, stored as a boxed int.
				def = new PropDefinition("RMI_SERVER_PORT", "System.Int32");
				def.DisplayName = "Server port for RMI objects";
				def.Description = "Server port for RMI objects";
				def.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Distributed execution";
				def.DefaultValue = 0;
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "RMI_SERVER_PORT", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\NAME_HOST...
				
				// A free-text string with no default.
				def = new PropDefinition("NAME_HOST", "System.String");
				def.DisplayName = "Application server host";
				def.Description = "Application server host";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Distributed execution";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "NAME_HOST", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\idNAME_SPACE...
				
				// The name starts with "id", like idUSE_WEB_DATEPICKER. It is a free-text string
				// with no default.
				def = new PropDefinition("idNAME_SPACE", "System.String");
				def.DisplayName = "Application name";
				def.Description = "Application name";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Distributed execution";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "idNAME_SPACE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\GEN_APP_SERVER_LOG...
				
				// A StandardValuesConverter string with the default "0".
				def = new PropDefinition("GEN_APP_SERVER_LOG", "System.String");
				def.DisplayName = "Enable Application Server log";
				def.Description = "Enable Application Server log";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Distributed execution";
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "GEN_APP_SERVER_LOG", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\APP_SERVER_LOG_2CONSOLE...
				
				// A StandardValuesConverter string with the default "0".
				def = new PropDefinition("APP_SERVER_LOG_2CONSOLE", "System.String");
				def.DisplayName = "Application Server logs to console";
				def.Description = "Application Server logs to console";
				def.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
				def.Category = @"\JAVA\Distributed execution";
				def.DefaultValue = "0";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "APP_SERVER_LOG_2CONSOLE", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion

			#region Creating JAVA\Distributed execution\ORB_LOG...
				
				// The last definition. After its Add the method returns, and the collection then
				// holds every definition built above.
				def = new PropDefinition("ORB_LOG", "System.String");
				def.DisplayName = "Application server log file";
				def.Description = "Application server log file";
				def.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
				def.Category = @"\JAVA\Distributed execution";
				attributes = new List<Attribute>();
				def.Resolvers.SetResolvers("JAVA", "ORB_LOG", m_parentResolver, m_factory, false);

				def.Attributes = attributes.ToArray();			
				properties.Add(def);
			#endregion
		}

		#endregion
	}
}
