/*
 * Builds the property definitions for the DS_SQLITE datastore and adds them to the collection
 * passed into Accept. Accept first sets the collection's context resolver from a static resolver
 * factory. It then creates nineteen PropDefinition objects in a fixed order, each with a type
 * name, display text, converter type name, category path, optional default and flags, and a
 * resolver set keyed by "DS_SQLITE" plus the property name. Every definition is wired to the same
 * static factory and the same static parent resolver field, so all Accept calls share one factory
 * instance. Definitions reach the collection in the order they are added.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance state, only the two static fields below, so every instance behaves the
	/// same; Accept is its only member.
	/// </summary>
	public sealed class DS_SQLITEDefinitionLoader : IDefinitionLoader
	{
#region IDefinitionLoader Members
		/// <summary>
		/// Created once when the type is initialised. It supplies both the collection's context
		/// resolver and every definition's resolver set, and being static it is shared by all
		/// loader instances and all Accept calls.
		/// </summary>
		static private IResolverFactory m_factory = new DS_SQLITEPropertyResolverFactory();
		/// <summary>
		/// Stays null in this class and is passed unchanged as the parent resolver to every
		/// SetResolvers call; nothing here assigns it another value.
		/// </summary>
		static private IParentResolver m_parentResolver = null;

		/// <summary>
		/// Adds nineteen definitions to properties; calling it twice on the same collection calls
		/// Add twice for each property name.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Runs before the first Add, so the collection already holds the factory's context
			// resolver when definitions start arriving.
			properties.ContextResolver=m_factory.GetContextResolver();

			// The second constructor argument names the value type as a string; it must agree with
			// the converter named below and with any DefaultValue, e.g. System.Int32 here pairs
			// with Int32Converter.
			PropDefinition pdHelpKeyword = new PropDefinition("HelpKeyword", "System.Int32");
			pdHelpKeyword.DisplayName = "HelpKeyword";
			pdHelpKeyword.Description = "HelpKeyword";
			// Stored as text: an assembly-qualified name whose version and public key token are
			// part of the string, not a Type reference.
			pdHelpKeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // Category is a backslash-separated path; this one sits directly under Datastores,
            // while later ones nest deeper, e.g. Datastores, then Access technology settings, then
            // Connection information.
            pdHelpKeyword.Category = "\\Datastores";
			// Each definition gets its own list, but nothing is ever added to any of them, so
			// every Attributes array assigned in this method is empty.
			List<Attribute> attributesHelpKeyword = new List<Attribute>(); 
			// Resolvers are keyed by the datastore name plus the property name, so the second
			// argument must match the name passed to the constructor above.
			pdHelpKeyword.Resolvers.SetResolvers("DS_SQLITE", "HelpKeyword", m_parentResolver, m_factory, false);
            // Every property follows the same sequence: construct, set text and converter, set
            // default and flags, wire resolvers, attach attributes, then add.
            pdHelpKeyword.Attributes = attributesHelpKeyword.ToArray();
			// Added only after all setters and SetResolvers have run on this definition.
			properties.Add(pdHelpKeyword);
			PropDefinition pdREORG_GEN = new PropDefinition("REORG_GEN", "System.Int32");
			pdREORG_GEN.DisplayName = "Reorganization generator";
			pdREORG_GEN.Description = "Reorganization generator";
			pdREORG_GEN.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdREORG_GEN.Category = "\\Datastores";
			List<Attribute> attributesREORG_GEN = new List<Attribute>(); 
			// A boxed int 8, matching the System.Int32 type given to the constructor; a default of
			// another type would disagree with the declared type.
			pdREORG_GEN.DefaultValue = 8 ;
			pdREORG_GEN.Resolvers.SetResolvers("DS_SQLITE", "REORG_GEN", m_parentResolver, m_factory, false);
            pdREORG_GEN.Attributes = attributesREORG_GEN.ToArray();
			properties.Add(pdREORG_GEN);
			PropDefinition pdMAIN_DS = new PropDefinition("MAIN_DS", "System.Boolean");
			pdMAIN_DS.DisplayName = "Main datastore";
			pdMAIN_DS.Description = "Main datastore";
			pdMAIN_DS.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdMAIN_DS.Category = "\\Datastores";
			List<Attribute> attributesMAIN_DS = new List<Attribute>(); 
			// Boolean properties take a bool default, so this is true, not the string "true".
			pdMAIN_DS.DefaultValue = true ;
			pdMAIN_DS.Resolvers.SetResolvers("DS_SQLITE", "MAIN_DS", m_parentResolver, m_factory, false);
            pdMAIN_DS.Attributes = attributesMAIN_DS.ToArray();
			properties.Add(pdMAIN_DS);
			// One of seven definitions with no DefaultValue here: HelpKeyword, DS_LAST_CHANGE,
			// JDBC_DRIVER, JDBC_CUSTOM_DRIVER, JDBC_CUSTOM_URL, DB_URL and CS_DBNAME.
			PropDefinition pdDS_LAST_CHANGE = new PropDefinition("DS_LAST_CHANGE", "System.String");
			pdDS_LAST_CHANGE.DisplayName = "Timestamp last change";
			pdDS_LAST_CHANGE.Description = "Timestamp last change";
			pdDS_LAST_CHANGE.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdDS_LAST_CHANGE.Category = "\\Datastores";
			List<Attribute> attributesDS_LAST_CHANGE = new List<Attribute>(); 
			pdDS_LAST_CHANGE.Resolvers.SetResolvers("DS_SQLITE", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);
            pdDS_LAST_CHANGE.Attributes = attributesDS_LAST_CHANGE.ToArray();
			properties.Add(pdDS_LAST_CHANGE);
			PropDefinition pdACCESS_TECHNO = new PropDefinition("ACCESS_TECHNO", "System.String");
			pdACCESS_TECHNO.DisplayName = "Access technology to set";
			pdACCESS_TECHNO.Description = "Access technology to set";
			// String properties here use either StringConverter or this library
			// StandardValuesConverter; ACCESS_TECHNO, CONNECT_METHOD, JDBC_DRIVER, POOL_STARTUP
			// and RecycleRWType take the latter.
			pdACCESS_TECHNO.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            pdACCESS_TECHNO.Category = "\\Datastores\\Access technology settings";
			List<Attribute> attributesACCESS_TECHNO = new List<Attribute>(); 
			// The default is the short code "ADONET" held as a plain string, since the declared
			// type is System.String.
			pdACCESS_TECHNO.DefaultValue = "ADONET" ;
			// Flags are name/value string pairs; this is the only definition here carrying the
			// OnlyDefault flag, with the value "IfReadonly".
			pdACCESS_TECHNO.AddFlag("OnlyDefault", "IfReadonly" );
			pdACCESS_TECHNO.Resolvers.SetResolvers("DS_SQLITE", "ACCESS_TECHNO", m_parentResolver, m_factory, false);
            pdACCESS_TECHNO.Attributes = attributesACCESS_TECHNO.ToArray();
			properties.Add(pdACCESS_TECHNO);
			PropDefinition pdCONNECT_METHOD = new PropDefinition("CONNECT_METHOD", "System.String");
			pdCONNECT_METHOD.DisplayName = "Connection method";
			pdCONNECT_METHOD.Description = "Connection method";
			pdCONNECT_METHOD.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            pdCONNECT_METHOD.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attributesCONNECT_METHOD = new List<Attribute>(); 
			// Like ACCESS_TECHNO, the default is a short string code rather than a display label.
			pdCONNECT_METHOD.DefaultValue = "OPSYS" ;
			pdCONNECT_METHOD.Resolvers.SetResolvers("DS_SQLITE", "CONNECT_METHOD", m_parentResolver, m_factory, false);
            pdCONNECT_METHOD.Attributes = attributesCONNECT_METHOD.ToArray();
			properties.Add(pdCONNECT_METHOD);
			PropDefinition pdJDBC_DRIVER = new PropDefinition("JDBC_DRIVER", "System.String");
			pdJDBC_DRIVER.DisplayName = "JDBC driver";
			pdJDBC_DRIVER.Description = "JDBC driver";
			pdJDBC_DRIVER.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            pdJDBC_DRIVER.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attributesJDBC_DRIVER = new List<Attribute>(); 
			pdJDBC_DRIVER.Resolvers.SetResolvers("DS_SQLITE", "JDBC_DRIVER", m_parentResolver, m_factory, false);
            pdJDBC_DRIVER.Attributes = attributesJDBC_DRIVER.ToArray();
			properties.Add(pdJDBC_DRIVER);
			PropDefinition pdJDBC_CUSTOM_DRIVER = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");
			pdJDBC_CUSTOM_DRIVER.DisplayName = "Custom JDBC driver";
			pdJDBC_CUSTOM_DRIVER.Description = "Custom JDBC driver";
			pdJDBC_CUSTOM_DRIVER.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdJDBC_CUSTOM_DRIVER.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attributesJDBC_CUSTOM_DRIVER = new List<Attribute>(); 
			pdJDBC_CUSTOM_DRIVER.Resolvers.SetResolvers("DS_SQLITE", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);
            pdJDBC_CUSTOM_DRIVER.Attributes = attributesJDBC_CUSTOM_DRIVER.ToArray();
			properties.Add(pdJDBC_CUSTOM_DRIVER);
			// The only Boolean definition in this method without a DefaultValue; MAIN_DS,
			// PoolRWEnabled, UnlimitedRWPool and RecycleRW all default to true.
			PropDefinition pdJDBC_CUSTOM_URL = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");
			pdJDBC_CUSTOM_URL.DisplayName = "Use custom JDBC URL";
			pdJDBC_CUSTOM_URL.Description = "Use custom JDBC URL";
			pdJDBC_CUSTOM_URL.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdJDBC_CUSTOM_URL.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attributesJDBC_CUSTOM_URL = new List<Attribute>(); 
			pdJDBC_CUSTOM_URL.Resolvers.SetResolvers("DS_SQLITE", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);
            pdJDBC_CUSTOM_URL.Attributes = attributesJDBC_CUSTOM_URL.ToArray();
			properties.Add(pdJDBC_CUSTOM_URL);
			PropDefinition pdDB_URL = new PropDefinition("DB_URL", "System.String");
			pdDB_URL.DisplayName = "Custom JDBC URL";
			pdDB_URL.Description = "Custom JDBC URL";
			pdDB_URL.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdDB_URL.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attributesDB_URL = new List<Attribute>(); 
			// DB_URL and CS_DBNAME are the only definitions here given the Export flag, whose
			// value "false" is passed as a string, not a bool.
			pdDB_URL.AddFlag("Export", "false");
			pdDB_URL.Resolvers.SetResolvers("DS_SQLITE", "DB_URL", m_parentResolver, m_factory, false);
            pdDB_URL.Attributes = attributesDB_URL.ToArray();
			properties.Add(pdDB_URL);
			PropDefinition pdCS_DBNAME = new PropDefinition("CS_DBNAME", "System.String");
			pdCS_DBNAME.DisplayName = "Database name";
			pdCS_DBNAME.Description = "Database name";
			pdCS_DBNAME.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdCS_DBNAME.Category = "\\Datastores\\Access technology settings\\Connection information";
			List<Attribute> attributesCS_DBNAME = new List<Attribute>(); 
			pdCS_DBNAME.AddFlag("Export", "false");
			pdCS_DBNAME.Resolvers.SetResolvers("DS_SQLITE", "CS_DBNAME", m_parentResolver, m_factory, false);
            pdCS_DBNAME.Attributes = attributesCS_DBNAME.ToArray();
			properties.Add(pdCS_DBNAME);
			PropDefinition pdPoolRWEnabled = new PropDefinition("PoolRWEnabled", "System.Boolean");
			pdPoolRWEnabled.DisplayName = "Enable connection pooling";
			pdPoolRWEnabled.Description = "Enable connection pooling";
			pdPoolRWEnabled.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdPoolRWEnabled.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesPoolRWEnabled = new List<Attribute>(); 
			// PoolRWEnabled, UnlimitedRWPool, POOLSIZE_RW, POOL_STARTUP, RecycleRW, RecycleRWType
			// and RecycleRWMin all share this same Server connection pooling category path.
			pdPoolRWEnabled.DefaultValue = true ;
			pdPoolRWEnabled.Resolvers.SetResolvers("DS_SQLITE", "PoolRWEnabled", m_parentResolver, m_factory, false);
            pdPoolRWEnabled.Attributes = attributesPoolRWEnabled.ToArray();
			properties.Add(pdPoolRWEnabled);
			PropDefinition pdUnlimitedRWPool = new PropDefinition("UnlimitedRWPool", "System.Boolean");
			pdUnlimitedRWPool.DisplayName = "Unlimited size";
			pdUnlimitedRWPool.Description = "Unlimited size";
			pdUnlimitedRWPool.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdUnlimitedRWPool.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesUnlimitedRWPool = new List<Attribute>(); 
			pdUnlimitedRWPool.DefaultValue = true ;
			pdUnlimitedRWPool.Resolvers.SetResolvers("DS_SQLITE", "UnlimitedRWPool", m_parentResolver, m_factory, false);
            pdUnlimitedRWPool.Attributes = attributesUnlimitedRWPool.ToArray();
			properties.Add(pdUnlimitedRWPool);
			PropDefinition pdPOOLSIZE_RW = new PropDefinition("POOLSIZE_RW", "System.Int32");
			pdPOOLSIZE_RW.DisplayName = "Size";
			pdPOOLSIZE_RW.Description = "Size";
			pdPOOLSIZE_RW.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdPOOLSIZE_RW.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesPOOLSIZE_RW = new List<Attribute>(); 
			// Int32 default 10, set independently of UnlimitedRWPool; this method does not relate
			// the two values.
			pdPOOLSIZE_RW.DefaultValue = 10 ;
			pdPOOLSIZE_RW.Resolvers.SetResolvers("DS_SQLITE", "POOLSIZE_RW", m_parentResolver, m_factory, false);
            pdPOOLSIZE_RW.Attributes = attributesPOOLSIZE_RW.ToArray();
			properties.Add(pdPOOLSIZE_RW);
			PropDefinition pdPOOL_STARTUP = new PropDefinition("POOL_STARTUP", "System.String");
			pdPOOL_STARTUP.DisplayName = "Create all pool connections at startup";
			pdPOOL_STARTUP.Description = "Create all pool connections at startup";
			pdPOOL_STARTUP.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            pdPOOL_STARTUP.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesPOOL_STARTUP = new List<Attribute>(); 
			// Declared System.String with the string default "No", not a Boolean, and it uses the
			// StandardValuesConverter.
			pdPOOL_STARTUP.DefaultValue = "No" ;
			pdPOOL_STARTUP.Resolvers.SetResolvers("DS_SQLITE", "POOL_STARTUP", m_parentResolver, m_factory, false);
            pdPOOL_STARTUP.Attributes = attributesPOOL_STARTUP.ToArray();
			properties.Add(pdPOOL_STARTUP);
			PropDefinition pdRecycleRW = new PropDefinition("RecycleRW", "System.Boolean");
			pdRecycleRW.DisplayName = "Recycle pool connections";
			pdRecycleRW.Description = "Recycle pool connections";
			pdRecycleRW.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdRecycleRW.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesRecycleRW = new List<Attribute>(); 
			pdRecycleRW.DefaultValue = true ;
			pdRecycleRW.Resolvers.SetResolvers("DS_SQLITE", "RecycleRW", m_parentResolver, m_factory, false);
            pdRecycleRW.Attributes = attributesRecycleRW.ToArray();
			properties.Add(pdRecycleRW);
			PropDefinition pdRecycleRWType = new PropDefinition("RecycleRWType", "System.String");
			pdRecycleRWType.DisplayName = "Recycle type";
			pdRecycleRWType.Description = "Recycle type";
			pdRecycleRWType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            pdRecycleRWType.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesRecycleRWType = new List<Attribute>(); 
			// The default "1" is a string because the declared type is System.String, unlike
			// RecycleRWMin below, whose 30 is a boxed Int32.
			pdRecycleRWType.DefaultValue = "1" ;
			pdRecycleRWType.Resolvers.SetResolvers("DS_SQLITE", "RecycleRWType", m_parentResolver, m_factory, false);
            pdRecycleRWType.Attributes = attributesRecycleRWType.ToArray();
			properties.Add(pdRecycleRWType);
			PropDefinition pdRecycleRWMin = new PropDefinition("RecycleRWMin", "System.Int32");
			pdRecycleRWMin.DisplayName = "Recycle time (minutes)";
			pdRecycleRWMin.Description = "Recycle time (minutes)";
			pdRecycleRWMin.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdRecycleRWMin.Category = "\\Datastores\\Access technology settings\\Server connection pooling";
			List<Attribute> attributesRecycleRWMin = new List<Attribute>(); 
			pdRecycleRWMin.DefaultValue = 30 ;
			pdRecycleRWMin.Resolvers.SetResolvers("DS_SQLITE", "RecycleRWMin", m_parentResolver, m_factory, false);
            pdRecycleRWMin.Attributes = attributesRecycleRWMin.ToArray();
			properties.Add(pdRecycleRWMin);
			// The last definition added, and the only one placed in the Database information
			// category.
			PropDefinition pdLOCK_RETRY = new PropDefinition("LOCK_RETRY", "System.Int32");
			pdLOCK_RETRY.DisplayName = "Lock retry count";
			pdLOCK_RETRY.Description = "Lock retry count";
			pdLOCK_RETRY.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pdLOCK_RETRY.Category = "\\Datastores\\Database information";
			List<Attribute> attributesLOCK_RETRY = new List<Attribute>(); 
			pdLOCK_RETRY.DefaultValue = 10 ;
			pdLOCK_RETRY.Resolvers.SetResolvers("DS_SQLITE", "LOCK_RETRY", m_parentResolver, m_factory, false);
            pdLOCK_RETRY.Attributes = attributesLOCK_RETRY.ToArray();
			properties.Add(pdLOCK_RETRY);
		}

#endregion
	}
}
