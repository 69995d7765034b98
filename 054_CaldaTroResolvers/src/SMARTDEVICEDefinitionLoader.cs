/*
 * Registers a fixed set of configuration property definitions for the "SMARTDEVICE" group into a
 * caller-supplied PropDefinitionCollection. Accept first installs a context resolver from the
 * shared factory on the collection, then builds and adds 42 definitions, one block at a time. Each
 * block sets a name and type name, display text, a converter type name, a backslash category path,
 * an optional default, optional string flags and attributes, and resolvers keyed by the same name.
 * The class holds no instance state: both fields are static, so every instance and every call
 * shares the same factory object and the same null parent resolver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed loader that fulfils IDefinitionLoader through its single Accept method. It declares
    /// no instance fields, so an instance carries nothing between calls. Calling Accept twice on
    /// one collection builds and adds every definition a second time, because the loader does not
    /// check what the collection already holds.
    /// </summary>
    public sealed class SMARTDEVICEDefinitionLoader : IDefinitionLoader
    {

        /// <summary>
        /// Created once, when the type is first initialized, and shared by all instances. Accept
        /// uses it twice: once for the collection's context resolver, and once per definition as
        /// the factory argument to SetResolvers. Replacing it changes how every property in this
        /// group is resolved.
        /// </summary>
        static IResolverFactory m_factory = new SMARTDEVICEPropertyResolverFactory();
        /// <summary>
        /// Initialized to null and never assigned anywhere in this class. It is passed unchanged as
        /// the parent-resolver argument of every SetResolvers call below, so every definition
        /// receives the same null parent.
        /// </summary>
        static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Implementation of IDefinitionLoader.Accept
        /// </summary>
        /// <param name="properties"></param>
        public void Accept(PropDefinitionCollection properties)
        {
            // This runs before any definition is built, so the collection already has its context
            // resolver when the first Add happens. Any resolver previously set on the collection
            // is overwritten.
            properties.ContextResolver = m_factory.GetContextResolver();
            // Both locals are reused by every block below. Each block assigns a new PropDefinition
            // to prop and a new list to attributes, so no block reads what an earlier block left
            // behind.
            PropDefinition prop;
            List<Attribute> attributes;

            // The first argument is the property name and the second is its type as a string.
            // Built-in types use the short "System.X" form, while the custom path and execution
            // types further down use assembly-qualified names.
            prop = new PropDefinition("MAIN_GEN", "System.Boolean");
            prop.DisplayName = "Main generator";
            prop.Description = "Main generator";
			// The converter is named by an assembly-qualified string rather than a Type object.
			// The same literal is repeated in every Boolean block, so changing it means editing
			// each copy.
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // A verbatim string, so the backslash is a literal character and not an escape. Deeper
            // categories further down extend this root with more backslash-separated segments, for
            // example "\SMARTDEVICE\Android Specific\Application Signing".
            prop.Category = @"\SMARTDEVICE";
            // Boxed as a bool to match the declared "System.Boolean" type. The String properties
            // below use string defaults in the same way, to match their own declared types.
            prop.DefaultValue = true;
            // A new list is created here and in every block. Without this step, an attribute added
            // in one block, such as the IsPasswordAttribute on the password properties, would also
            // be copied into the next property's Attributes.
            attributes = new List<Attribute>();
            // The arguments are, in order: the group "SMARTDEVICE", a key equal to the
            // PropDefinition name, the shared null parent resolver, the shared factory, and false.
            // If a property is renamed, the key here must be renamed with it, because nothing in
            // this code ties the two strings together.
            prop.Resolvers.SetResolvers("SMARTDEVICE", "MAIN_GEN", m_parentResolver, m_factory, false);
            // List.ToArray copies the list's current contents into a new array. Any attribute
            // therefore has to be added before this line; adding one afterwards would not reach
            // the definition.
            prop.Attributes = attributes.ToArray();
            // Add is the last step of each block, after the converter, category, flags, resolvers
            // and attributes are all set.
            properties.Add(prop);

            // An Int32 property with Int32Converter and no DefaultValue. Unlike most of the
            // Boolean properties around it, no default is stored for it here.
            prop = new PropDefinition("MAIN_DBMS", "System.Int32");
            prop.DisplayName = "Main DBMS";
            prop.Description = "Main DBMS";
			prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "MAIN_DBMS", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Follows the same pattern as MAIN_GEN: a Boolean whose default is true, with no flags
            // and no attributes.
            prop = new PropDefinition("IS_WEB_GEN", "System.Boolean");
            prop.DisplayName = "Is web generator";
            prop.Description = "Is web generator";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "IS_WEB_GEN", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Platforms
            prop = new PropDefinition("ANDROID", "System.Boolean");
            // This is the first of five platform toggles. ANDROID and IOS default to true, while
            // BLACKBERRY, WIN8 and WinPhone default to false. Only BLACKBERRY and IOS also receive
            // a "DisplayName" flag.
            prop.DisplayName = "Generate Android";
            prop.Description = "Specify if Android generation is enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "ANDROID", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("BLACKBERRY", "System.Boolean");
            prop.DisplayName = "Generate BlackBerry";
            prop.Description = "Specify if BlackBerry generation is enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            // AddFlag stores name/value string pairs on the definition. This "DisplayName" flag
            // repeats the same text given to the DisplayName property above it.
            prop.AddFlag("DisplayName", "Generate BlackBerry");
            // Tags the property with the value "Advanced" under the "Categories" flag. DynamicURL,
            // InformationOnRequests and the three crash-reporting properties receive the same tag.
            prop.AddFlag("Categories", "Advanced");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "BLACKBERRY", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("IOS", "System.Boolean");
            prop.DisplayName = "Generate iOS";
            prop.Description = "Specify if iOS generation is enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.AddFlag("DisplayName", "Generate iOS");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "IOS", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

			prop = new PropDefinition("WIN8", "System.Boolean");
			prop.DisplayName = "Generate Windows 8";
			prop.Description = "Specify if Windows 8 generation is enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SMARTDEVICE", "WIN8", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

            // The name keeps its mixed case, "WinPhone", both here and in the SetResolvers key,
            // unlike the upper-case keys of the other platform toggles.
            prop = new PropDefinition("WinPhone", "System.Boolean");
            prop.DisplayName = "Generate Windows Phone";
            prop.Description = "Specify if Windows Phone generation is enabled";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "WinPhone", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
            // This is one of five String properties that use StandardValuesConverter; the others
            // are smart_cache_controller_generation, idAndroidMapsApi, BlackBerryOSVersion and
            // EXEC_TYPE. No list of choices is attached to this definition here, and it has no
            // DefaultValue.
            prop = new PropDefinition("idMainMobilePlatform", "System.String");
            prop.DisplayName = "Main Platform";
            prop.Description = "Indicates what is the default target platform for prototyping";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\SMARTDEVICE";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idMainMobilePlatform", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

			// A Boolean that defaults to false and carries two flags: "OnlyDefault" with the value
			// "IfReadonly", and the "Advanced" category tag.
			prop = new PropDefinition("DynamicURL", "System.Boolean");
			prop.DisplayName = "Dynamic Services URL";
			prop.Description = "Indicates if the Services location can be changed on runtime";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.AddFlag("Categories", "Advanced");
			prop.Resolvers.SetResolvers("SMARTDEVICE", "DynamicURL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Shares the "OnlyDefault"/"IfReadonly" flag with DynamicURL but is not tagged
			// "Advanced". It has no DefaultValue, so this loader supplies no initial address.
			prop = new PropDefinition("ServicesURL", "System.String");
			prop.DisplayName = "Services URL";
			prop.Description = "Specify where the Devices Clients connect to the services";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\SMARTDEVICE";
			attributes = new List<Attribute>();
			prop.AddFlag("OnlyDefault", "IfReadonly");
			prop.Resolvers.SetResolvers("SMARTDEVICE", "ServicesURL", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// Defaults to false. According to its description, device identifiers are sent from
			// the client to the server only when this property is set to true.
			prop = new PropDefinition("InformationOnRequests", "System.Boolean");
			prop.DisplayName = "Send Device Information on Requests";
			prop.Description = "In order to send sensitive information like the Network Identifier (IMEI, MEID, ESN) from the client to the server set this property to true";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = false;
			attributes = new List<Attribute>();
			prop.AddFlag("Categories", "Advanced");
			prop.Resolvers.SetResolvers("SMARTDEVICE", "InformationOnRequests", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

            // The default "idEnableSmartCache" is a string, which matches the declared
            // System.String type. The value is paired with StandardValuesConverter rather than
            // StringConverter.
            prop = new PropDefinition("smart_cache_controller_generation", "System.String");
            prop.DisplayName = "Smart Devices Cache Management";
            prop.Description = "Server notifies Smart Devices when the data requested is up to date in order to avoid network traffic.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = "idEnableSmartCache";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "smart_cache_controller_generation", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
            // Begins three crash-reporting properties that are all tagged "Advanced". Reporting
            // itself defaults to true, while the log-data option two blocks down defaults to
            // false.
            prop = new PropDefinition("idSDCrashReportingEnabled", "System.Boolean");
            prop.DisplayName = "Enable Crash Reporting";
            prop.Description = "Turns on crash reporting for Smart Devices applications. In addition to providing more detailed information than a standard crash log, this option will work even if the application is not installed from the official App Store.";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.AddFlag("Categories", "Advanced");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idSDCrashReportingEnabled", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
            // The default is a literal placeholder string. This loader does not validate or
            // replace it, so that text remains the value until someone sets another one.
            prop = new PropDefinition("idSDCrashReportingFormKey", "System.String");
            prop.DisplayName = "Crash Reports Form Key";
            prop.Description = "Destination of the crash reports (corresponding to the form key for a Google Drive Form). Crash data will be sent to this spreadsheet.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = "YOUR_CRASH_REPORTS_FORM_KEY";
            attributes = new List<Attribute>();
            prop.AddFlag("Categories", "Advanced");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idSDCrashReportingFormKey", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
            // Defaults to false, so log data is included in crash reports only when a user turns
            // this option on.
            prop = new PropDefinition("idSDCrashReportingIncludeLogData", "System.Boolean");
            prop.DisplayName = "Include Log Data in Crash Reports";
            prop.Description = "Sends the device's log information in the crash report. In Android (prior to Jelly Bean), this requires the READ_LOGS (read sensitive log data) permission.";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.AddFlag("Categories", "Advanced");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idSDCrashReportingIncludeLogData", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
            // A plain string with StringConverter. It has no default, no flags and no attributes.
            prop = new PropDefinition("idPrivacyPolicy", "System.String");
            prop.DisplayName = "Privacy Policy";
            prop.Description = "Public Privacy Policy URL";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idPrivacyPolicy", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            // Android specific properties
            prop = new PropDefinition("ANDROID_SDK_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            // Begins three directory properties: ANDROID_SDK_DIR, JDK_DIR and ANT_DIR. Each is
            // typed as DirectoryType and each gets the flags "StoreValueByUser" (with an empty
            // value) and "Export" set to "false".
            prop.DisplayName = "Android SDK directory";
            prop.Description = "Path to the root of Android SDK";
            // Every property typed with a custom type (DirectoryType, FileType, ExecSimulator,
            // ExecSmartDevice) gets an empty converter name. Only the System and StandardValues
            // types name a converter.
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\Android Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "ANDROID_SDK_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("JDK_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "JDK Directory";
            prop.Description = "Path to the root of Java JDK";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\Android Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "JDK_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ANT_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Apache Ant directory";
            prop.Description = "Path to the root of Apache Ant";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\Android Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "ANT_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

			// A free-form string with no default, no flags and no attributes. The loader does not
			// parse or check the flag text.
			prop = new PropDefinition("idAndroid_COMPILER_FLAGS", "System.String");
			prop.DisplayName = "Android compiler flags";
			prop.Description = "Android compiler flags";
			prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\SMARTDEVICE\Android Specific";
			attributes = new List<Attribute>();
			prop.Resolvers.SetResolvers("SMARTDEVICE", "idAndroid_COMPILER_FLAGS", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);

			// This is the only property whose "Export" flag is "true"; every other Export flag in
			// this loader is "false". Its "DisplayName" flag, "Copy APK to Cloud", differs from
			// the DisplayName property value set above.
			prop = new PropDefinition("AndroidCopyAPKToCloud", "System.Boolean");
			prop.DisplayName = "Android Copy APK to Cloud";
			prop.Description = "Android Copy APK to Cloud";
			prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			prop.Category = @"\SMARTDEVICE\Android Specific";
			prop.DefaultValue = true;
			attributes = new List<Attribute>();
			prop.AddFlag("Export", "true");
			prop.AddFlag("DisplayName", "Copy APK to Cloud");
			prop.Resolvers.SetResolvers("SMARTDEVICE", "AndroidCopyAPKToCloud", m_parentResolver, m_factory, false);
			prop.Attributes = attributes.ToArray();
			properties.Add(prop);
            // Android Signing
            prop = new PropDefinition("KEYSTORE_FILE", "CaldaTro.Common.CustomTypes.FileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            // Typed as FileType with an empty converter name, and placed in the three-level
            // "Application Signing" category. No default is set, which leaves the field empty, the
            // case the description associates with a default certificate.
            prop.DisplayName = "Key Store File";
            prop.Description = "Key Store File for signing Android applications (if empty, a default certificate will be used).";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\Android Specific\Application Signing";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "KEYSTORE_FILE", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The eight-character limit appears only in the description text. This loader stores
            // no length limit and does not truncate the alias.
            prop = new PropDefinition("idKeyAlias", "System.String");
            prop.DisplayName = "Key Alias";
            prop.Description = "Alias for the key. Only the first 8 characters are used.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\Android Specific\Application Signing";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idKeyAlias", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // This is one of four properties marked with IsPasswordAttribute; the others are
            // KEY_PASSWORD, BlackBerryKeyPassword and MAC_PASS. The attribute is added to the list
            // before the ToArray call below, which is what carries it onto the definition.
            prop = new PropDefinition("KEYSTORE_PASSWORD", "System.String");
            prop.DisplayName = "Store Password";
            prop.Description = "Password for the keystore.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\Android Specific\Application Signing";
            attributes = new List<Attribute>();
            attributes.Add(new IsPasswordAttribute());
            prop.Resolvers.SetResolvers("SMARTDEVICE", "KEYSTORE_PASSWORD", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Built the same way as KEYSTORE_PASSWORD: marked as a password, with no
            // "StoreValueByUser" or "Export" flags.
            prop = new PropDefinition("KEY_PASSWORD", "System.String");
            prop.DisplayName = "Key Password";
            prop.Description = "Password for the key (identified by the alias).";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\Android Specific\Application Signing";
            attributes = new List<Attribute>();
            attributes.Add(new IsPasswordAttribute());
			prop.Resolvers.SetResolvers("SMARTDEVICE", "KEY_PASSWORD", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The default "MAPS_GOOGLE_V2" is stored as a string and paired with
            // StandardValuesConverter. The category path places this property in the "Application
            // Signing" group alongside the keystore entries.
            prop = new PropDefinition("idAndroidMapsApi", "System.String");
            prop.DisplayName = "Android Maps API";
            prop.Description = "API used to display SD Maps controls in Android.";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\SMARTDEVICE\Android Specific\Application Signing";
            prop.DefaultValue = "MAPS_GOOGLE_V2";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idAndroidMapsApi", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A plain string with no default. Its description says the key may depend on the
            // signing certificate and the package name, but this code sets up no link between
            // those properties.
            prop = new PropDefinition("idAndroidMapsApiKey", "System.String");
            prop.DisplayName = "Android Maps API Key";
            prop.Description = "API Key for Android Maps. Depending on the selected API, may have to be generated from a fingerprint of the certificate used for signing, and from the application's package name.";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\Android Specific\Application Signing";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idAndroidMapsApiKey", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // In App Billing
            prop = new PropDefinition("idINAPPPUBLICKEY", "System.String");
            // Begins the "In Application Billing" category. This key is a plain string with no
            // default.
            prop.DisplayName = "In App Public Key";
            prop.Description = "Public Key for verifying in-app billing purchases";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\Android Specific\In Application Billing";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "idINAPPPUBLICKEY", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // An Int32 with Int32Converter and no DefaultValue, so this loader supplies no seed.
            prop = new PropDefinition("INAPPBILLINGSEED", "System.Int32");
            prop.DisplayName = "In App Billing Seed";
            prop.Description = "Seed used for encrypting in-app billing purchases in the device";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\Android Specific\In Application Billing";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("SMARTDEVICE", "INAPPBILLINGSEED", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // BlackBerry Specific
            prop = new PropDefinition("BLACKBERRY_SDK_DIR", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            // Carries the same "StoreValueByUser" and "Export"="false" flags as the directory
            // properties above, plus a "DisplayName" flag that repeats the display name.
            prop.DisplayName = "BlackBerry SDK directory";
            prop.Description = "Path to the root of BlackBerry SDK";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\BlackBerry Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.AddFlag("DisplayName", "BlackBerry SDK directory");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "BLACKBERRY_SDK_DIR", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The default "9700" is kept as a string because the declared type is System.String.
            prop = new PropDefinition("BBSimulator", "System.String");
            prop.DisplayName = "BlackBerry Simulator";
            prop.Description = "Indicates the simulator to run for prototype";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\BlackBerry Specific";
            prop.DefaultValue = "9700";
            attributes = new List<Attribute>();
            prop.AddFlag("DisplayName", "BlackBerry Simulator");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "BBSimulator", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Typed as DirectoryType with an explicit empty-string default. It is the only
            // custom-type property here that sets a DefaultValue, and it has no "StoreValueByUser"
            // or "Export" flags.
            prop = new PropDefinition("SimulatorDirectory", "CaldaTro.Common.CustomTypes.DirectoryType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "BlackBerry Simulator Directory";
            prop.Description = "Indicates the directory path for the BlackBerry Simulator";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\BlackBerry Specific";
            prop.DefaultValue = "";
            attributes = new List<Attribute>();
            prop.AddFlag("DisplayName", "BlackBerry Simulator Directory");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "SimulatorDirectory", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Marked with IsPasswordAttribute and given a "DisplayName" flag. Unlike MAC_PASS, it
            // has no "StoreValueByUser" or "Export" flags.
            prop = new PropDefinition("BlackBerryKeyPassword", "System.String");
            prop.DisplayName = "BlackBerry Signature Tool Password";
            prop.Description = "Password for signing BlackBerry applications";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\BlackBerry Specific";
            attributes = new List<Attribute>();
            attributes.Add(new IsPasswordAttribute());
			prop.AddFlag("DisplayName", "BlackBerry Signature Tool Password");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "BlackBerryKeyPassword", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A plain string with a "DisplayName" flag. No default and no attributes are set.
            prop = new PropDefinition("BlackBerryBSIBConnectionString", "System.String");
            prop.DisplayName = "BlackBerry BIS-B Connection String";
            prop.Description = "BIS-B connection string BlackBerry applications";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\BlackBerry Specific";
            attributes = new List<Attribute>();
			prop.AddFlag("DisplayName", "BlackBerry BIS-B Connection String");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "BlackBerryBSIBConnectionString", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The default "5.0.0" is a string, paired with StandardValuesConverter like the other
            // choice-style String properties.
            prop = new PropDefinition("BlackBerryOSVersion", "System.String");
            prop.DisplayName = "BlackBerry OS Version";
            prop.Description = "Generate for this operating system version";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\SMARTDEVICE\BlackBerry Specific";
            prop.DefaultValue = "5.0.0";
            attributes = new List<Attribute>();
			prop.AddFlag("DisplayName", "BlackBerry OS Version");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "BlackBerryOSVersion", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // iOS Specific
            prop = new PropDefinition("EXEC_TYPE", "System.String");
            // Begins six properties in the "iOS Specific" category. All of them carry
            // "StoreValueByUser" and "Export"="false". Only this one has a default, the string
            // "KBN".
            prop.DisplayName = "Execution Type";
            prop.Description = "Execution Type";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = @"\SMARTDEVICE\iOS Specific";
            prop.DefaultValue = "KBN";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "EXEC_TYPE", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Typed as the custom ExecSimulator type with an empty converter name, and also
            // carries a "DisplayName" flag.
            prop = new PropDefinition("EXEC_IOS_SIM", "CaldaTro.Common.CustomTypes.ExecSimulator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "iOS Simulator";
            prop.Description = "iOS Simulator";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\iOS Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
			prop.AddFlag("DisplayName", "iOS Simulator");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "EXEC_IOS_SIM", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Typed as the custom ExecSmartDevice type, with the same two flags as its neighbours
            // and no default.
            prop = new PropDefinition("EXEC_DEVICE", "CaldaTro.Common.CustomTypes.ExecSmartDevice, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Execution Device";
            prop.Description = "Execution Device";
            prop.ConverterTypeName = "";
            prop.Category = @"\SMARTDEVICE\iOS Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "EXEC_DEVICE", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // This host property and the user property below are plain strings with
            // StringConverter, no default and no attributes.
            prop = new PropDefinition("MAC_HOST", "System.String");
            prop.DisplayName = "Mac Host";
            prop.Description = "Mac Host";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\iOS Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "MAC_HOST", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("MAC_USER", "System.String");
            prop.DisplayName = "Mac User";
            prop.Description = "Mac User";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\iOS Specific";
            attributes = new List<Attribute>();
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "MAC_USER", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // This is the only property here that combines IsPasswordAttribute with the
            // "StoreValueByUser" and "Export"="false" flags. As in every block, the attribute goes
            // into the fresh list before ToArray, and Add comes last.
            prop = new PropDefinition("MAC_PASS", "System.String");
            prop.DisplayName = "Mac Password";
            prop.Description = "Mac Password";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = @"\SMARTDEVICE\iOS Specific";
            attributes = new List<Attribute>();
            attributes.Add(new IsPasswordAttribute());
            prop.AddFlag("StoreValueByUser", "");
            prop.AddFlag("Export", "false");
            prop.Resolvers.SetResolvers("SMARTDEVICE", "MAC_PASS", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
        }
    }
}
