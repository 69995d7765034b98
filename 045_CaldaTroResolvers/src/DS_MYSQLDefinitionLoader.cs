using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Registers the property definitions of the DS_MYSQL data store with a property collection.
    /// Each definition carries a name, a type name, a display name, a description, a converter, a
    /// category path and, for some, a default value. Each definition is bound to resolvers under
    /// the "DS_MYSQL" key, which supply dynamic behaviour such as visibility, value lists and
    /// computed defaults. The definitions are appended in a fixed order, and that order is the
    /// order in which they reach the collection.
    /// </summary>
    public sealed class DS_MYSQLDefinitionLoader : IDefinitionLoader
    {
        #region Private

        /// <summary>
        /// One shared factory serves every definition this loader creates. It is static, so all
        /// calls to Accept hand the same factory instance to the collection and to every
        /// definition's resolvers.
        /// </summary>
        private static IResolverFactory m_factory = new DS_MYSQLPropertyResolverFactory();
        /// <summary>
        /// Always null here, so every SetResolvers call below receives no parent resolver. Each
        /// definition's behaviour then comes only from the factory and the "DS_MYSQL" key with the
        /// property name.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

        #endregion

        #region IDefinitionLoader Members

        /// <summary>
        /// Appends the full DS_MYSQL property set to the collection, one definition after another.
        /// The method does not check for names already in the collection, so calling it twice on
        /// the same collection hands each definition to Add a second time. Every definition repeats
        /// the same steps: create it, set its labels, converter and category, optionally set a
        /// default, attach flags and attributes, bind resolvers, then add it. Category paths are
        /// backslash-separated. For example, "\\Datastores\\Access technology settings\\Connection
        /// information" nests connection fields two levels below the data store root. Converter
        /// type names are assembly-qualified strings that are resolved by name, so a wrong version
        /// or token in a string only shows up when the converter is loaded.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver is assigned before any definition is added. The collection
            // therefore already has it when the first Add runs.
            properties.ContextResolver = m_factory.GetContextResolver();
		    // This single variable is reused for every definition. Each block must assign a new
		    // PropDefinition before it changes anything; otherwise it would modify the definition
		    // that was already added.
		    PropDefinition definition;
            // A new list is created for each definition and copied with ToArray just before Add.
            // Attributes from one property therefore never carry over into the next.
            List<Attribute> attributes;

            // Create a new property definition
		    definition = new PropDefinition("HelpKeyword", "System.Int32");

            // Set the property display-name
            definition.DisplayName = "HelpKeyword";

            // Set the property description, could come from resources
            definition.Description = "HelpKeyword";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "HelpKeyword", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("REORG_GEN", "System.Int32");

            // Set the property display-name
            definition.DisplayName = "Reorganization generator";

            // Set the property description, could come from resources
            definition.Description = "Reorganization generator";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores";

            // Set the property default-value
            definition.DefaultValue = 8;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "REORG_GEN", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("MAIN_DS", "System.Boolean");

            // Set the property display-name
            definition.DisplayName = "Main datastore";

            // Set the property description, could come from resources
            definition.Description = "Main datastore";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores";

            // Set the property default-value
            definition.DefaultValue = true;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "MAIN_DS", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("DS_LAST_CHANGE", "System.String");

            // Set the property display-name
            definition.DisplayName = "Timestamp last change";

            // Set the property description, could come from resources
            definition.Description = "Timestamp last change";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "DS_LAST_CHANGE", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("ACCESS_TECHNO", "System.String");

            // Set the property display-name
            definition.DisplayName = "Access technology to set";

            // Set the property description, could come from resources
            definition.Description = "Access technology to set";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings";

            // Set the property default-value
            definition.DefaultValue = "ADONET";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.AddFlag("OnlyDefault", "IfReadonly");
            // The "OnlyDefault"/"IfReadonly" flag is attached to the access technology selector,
            // whose default is "ADONET". The same flag appears on DBMS_PORT further down. The
            // flag's effect is interpreted by the property framework, not by this loader.
            definition.Resolvers.SetResolvers("DS_MYSQL", "ACCESS_TECHNO", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_RPCPGML", "System.String");

            // Set the property display-name
            definition.DisplayName = "List of external stored procedures";

            // Set the property description, could come from resources
            definition.Description = "List of external stored procedures";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_RPCPGML", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CONNECT_METHOD", "System.String");

            // Set the property display-name
            definition.DisplayName = "Connection method";

            // Set the property description, could come from resources
            definition.Description = "Connection method";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Set the property default-value
            definition.DefaultValue = "OPSYS";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CONNECT_METHOD", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("JDBC_DRIVER", "System.String");

            // Set the property display-name
            definition.DisplayName = "JDBC driver";

            // Set the property description, could come from resources
            definition.Description = "JDBC driver";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "JDBC_DRIVER", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("JDBC_CUSTOM_DRIVER", "System.String");

            // Set the property display-name
            definition.DisplayName = "Custom JDBC driver";

            // Set the property description, could come from resources
            definition.Description = "Custom JDBC driver";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "JDBC_CUSTOM_DRIVER", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("JDBC_CUSTOM_URL", "System.Boolean");

            // Set the property display-name
            definition.DisplayName = "Use custom JDBC URL";

            // Set the property description, could come from resources
            definition.Description = "Use custom JDBC URL";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "JDBC_CUSTOM_URL", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("DB_URL", "System.String");

            // Set the property display-name
            definition.DisplayName = "Custom JDBC URL";

            // Set the property description, could come from resources
            definition.Description = "Custom JDBC URL";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // The "Export" flag is set to "false" on the custom JDBC URL. The same flag is set on
            // the database name, server name, user id and password, so all five get the same
            // treatment.
            definition.AddFlag("Export", "false");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "DB_URL", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_USETOCONNECT", "System.String");

            // Set the property display-name
            definition.DisplayName = "Connect using";

            // Set the property description, could come from resources
            definition.Description = "Connect using";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Set the property default-value
            definition.DefaultValue = "Driver";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_USETOCONNECT", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_DSNAME", "System.String");

            // Set the property display-name
            definition.DisplayName = "Data source name";

            // Set the property description, could come from resources
            definition.Description = "Data source name";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_DSNAME", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_DRVNAME", "System.String");

            // Set the property display-name
            definition.DisplayName = "Driver name";

            // Set the property description, could come from resources
            definition.Description = "Driver name";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_DRVNAME", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_FLEDSNAME", "System.String");

            // Set the property display-name
            definition.DisplayName = "File data source name";

            // Set the property description, could come from resources
            definition.Description = "File data source name";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_FLEDSNAME", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_DBNAME", "System.String");

            // Set the property display-name
            definition.DisplayName = "Database name";

            // Set the property description, could come from resources
            definition.Description = "Database name";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // The database name carries the same "Export" flag set to "false" as the other
            // connection-target fields.
            definition.AddFlag("Export", "false");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_DBNAME", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_SERVER", "System.String");

            // Set the property display-name
            definition.DisplayName = "Server name";

            // Set the property description, could come from resources
            definition.Description = "Server name";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // The server name is flagged in the same way as DB_URL and CS_DBNAME, with "Export"
            // set to "false".
            definition.AddFlag("Export", "false");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_SERVER", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("DBMS_PORT", "System.String");

            // Set the property display-name
            definition.DisplayName = "Server TCP/IP port";

            // Set the property description, could come from resources
            definition.Description = "Server TCP/IP port";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // The port is typed as a string, not as an Int32, and it has no default value. A port
            // number is therefore stored as text, for example "3306", and no integer conversion
            // checks it.
            definition.AddFlag("OnlyDefault", "IfReadonly");
            // This flag repeats the display name as flag data. Renaming the property means
            // changing both DisplayName and this flag, or the two will disagree.
            definition.AddFlag("DisplayName", "Server TCP/IP port");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "DBMS_PORT", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_CONNECT", "System.String");

            // Set the property display-name
            definition.DisplayName = "Connect to server";

            // Set the property description, could come from resources
            definition.Description = "Connect to server";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Set the property default-value
            definition.DefaultValue = "First";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_CONNECT", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("CS_CNTDLG", "System.String");

            // Set the property display-name
            definition.DisplayName = "Show connection dialog in WinForms";

            // Set the property description, could come from resources
            definition.Description = "Show connection dialog in WinForms";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // As with DBMS_PORT, the display name is copied into a flag. This flag must be kept in
            // step with DisplayName if the label changes.
            definition.AddFlag("DisplayName", "Show connection dialog in WinForms");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "CS_CNTDLG", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("USER_ID", "System.String");

            // Set the property display-name
            definition.DisplayName = "User id";

            // Set the property description, could come from resources
            definition.Description = "User id";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // The flag value is an empty string. Only the presence of the flag is set here;
            // nothing rests on its value.
            definition.AddFlag("ShowInRequiredWizard", "");
            // The user id is excluded from export in the same way as the password below.
            definition.AddFlag("Export", "false");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "USER_ID", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("USER_PASSWORD", "System.String");

            // Set the property display-name
            definition.DisplayName = "User password";

            // Set the property description, could come from resources
            definition.Description = "User password";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // IsPasswordAttribute is the only custom attribute that this loader adds to any
            // definition. It is copied into the definition's Attributes array by ToArray further
            // down.
            attributes.Add(new IsPasswordAttribute());
            // The password is both shown in the required wizard and excluded from export, which
            // mirrors the flags on USER_ID.
            definition.AddFlag("ShowInRequiredWizard", "");
            // The password is kept out of export, together with USER_ID, CS_SERVER, CS_DBNAME and
            // DB_URL.
            definition.AddFlag("Export", "false");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "USER_PASSWORD", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("DS_DBMS_ADDINFO", "System.String");

            // Set the property display-name
            definition.DisplayName = "Additional connection string attributes";

            // Set the property description, could come from resources
            definition.Description = "Additional connection string attributes";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "DS_DBMS_ADDINFO", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("USE_JDBC_DATASOURCE", "System.Boolean");

            // Set the property display-name
            definition.DisplayName = "Use datasource for web based applications";

            // Set the property description, could come from resources
            definition.Description = "Use datasource for web based applications";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Set the property default-value
            definition.DefaultValue = false;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "USE_JDBC_DATASOURCE", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("JDBC_DATASOURCE", "System.String");

            // Set the property display-name
            definition.DisplayName = "JDBC datasource";

            // Set the property description, could come from resources
            definition.Description = "JDBC datasource";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Connection information";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "JDBC_DATASOURCE", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("PoolRWEnabled", "System.Boolean");

            // Set the property display-name
            definition.DisplayName = "Enable connection pooling";

            // Set the property description, could come from resources
            definition.Description = "Enable connection pooling";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = true;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "PoolRWEnabled", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("UnlimitedRWPool", "System.Boolean");

            // Set the property display-name
            definition.DisplayName = "Unlimited size";

            // Set the property description, could come from resources
            definition.Description = "Unlimited size";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = true;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "UnlimitedRWPool", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("POOLSIZE_RW", "System.Int32");

            // Set the property display-name
            definition.DisplayName = "Size";

            // Set the property description, could come from resources
            definition.Description = "Size";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = 10;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "POOLSIZE_RW", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("POOL_STARTUP", "System.String");

            // Set the property display-name
            definition.DisplayName = "Create all pool connections at startup";

            // Set the property description, could come from resources
            definition.Description = "Create all pool connections at startup";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = "No";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "POOL_STARTUP", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("RecycleRW", "System.Boolean");

            // Set the property display-name
            definition.DisplayName = "Recycle pool connections";

            // Set the property description, could come from resources
            definition.Description = "Recycle pool connections";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = true;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "RecycleRW", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("RecycleRWType", "System.String");

            // Set the property display-name
            definition.DisplayName = "Recycle type";

            // Set the property description, could come from resources
            definition.Description = "Recycle type";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = "1";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "RecycleRWType", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("RecycleRWMin", "System.Int32");

            // Set the property display-name
            definition.DisplayName = "Recycle time (minutes)";

            // Set the property description, could come from resources
            definition.Description = "Recycle time (minutes)";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Access technology settings\\Server connection pooling";

            // Set the property default-value
            definition.DefaultValue = 30;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "RecycleRWMin", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("PRIMARY_KEY_TYPE", "System.String");

            // Set the property display-name
            definition.DisplayName = "Primary key definition";

            // Set the property description, could come from resources
            definition.Description = "Primary key definition";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Creation/Reorganization information";

            // Set the property default-value
            definition.DefaultValue = "PK";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "PRIMARY_KEY_TYPE", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("DCL_REF_INT_DB", "System.String");

            // Set the property display-name
            definition.DisplayName = "Declare referential integrity";

            // Set the property description, could come from resources
            definition.Description = "Declare referential integrity";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Creation/Reorganization information";

            // Set the property default-value
            definition.DefaultValue = "Yes";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "DCL_REF_INT_DB", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("MYSQL_VERSION", "System.String");

            // Set the property display-name
            definition.DisplayName = "MySQL version";

            // Set the property description, could come from resources
            definition.Description = "MySQL version";

            // Set the converter for the property type
            definition.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Database information";

            // Set the property default-value
            definition.DefaultValue = "5";

            // Initialize the custom attribute list
            attributes = new List<Attribute>();
            // The default is "5", stored as a string and not as a number, because the values come
            // from a standard-values converter. The display name is also copied into a flag here,
            // which has to be updated whenever the label is renamed.
            definition.AddFlag("DisplayName", "MySQL version");

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "MYSQL_VERSION", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

            // Create a new property definition
            definition = new PropDefinition("LOCK_RETRY", "System.Int32");

            // Set the property display-name
            definition.DisplayName = "Lock retry count";

            // Set the property description, could come from resources
            definition.Description = "Lock retry count";

            // Set the converter for the property type
            definition.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            // Set the property category, could come from resources
            definition.Category = "\\Datastores\\Database information";

            // Set the property default-value
            definition.DefaultValue = 10;

            // Initialize the custom attribute list
            attributes = new List<Attribute>();

            // Associate the property definition resolvers
            definition.Resolvers.SetResolvers("DS_MYSQL", "LOCK_RETRY", m_parentResolver, m_factory, false);

            // Set the custom attribute list
            definition.Attributes = attributes.ToArray();

            // Add the property - at the end
            properties.Add(definition);

        }

        #endregion
    }
}
