/*
 * Builds the catalogue of property definitions for PATTERN objects. Accept gives the collection a
 * context resolver from a shared resolver factory, then creates one PropDefinition after another
 * and adds each to the collection. Every definition goes through the same steps: construct it with
 * a property name and a type name, set display text, converter name, category path and sometimes a
 * default, add string flags, attach resolvers keyed by "PATTERN" and the same property name, then
 * copy a new attribute list into an array and add the definition. The two static fields are shared
 * by every instance and every call. The category paths, not the regions, decide how the properties
 * are grouped.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	/// <summary>
	/// Implements IDefinitionLoader with one method that keeps no per-instance state. Everything it
	/// uses is in the two static fields, so all instances behave the same and none needs setting up
	/// before Accept is called.
	/// </summary>
	public sealed class PATTERNDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// A single factory, created when the type is initialized and shared by every call to
		/// Accept. It supplies the collection's context resolver and is passed to every
		/// SetResolvers call, so replacing it changes resolver creation for all definitions at
		/// once.
		/// </summary>
		private static IResolverFactory m_factory = new PATTERNPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver to every SetResolvers call. It is private, the class is
		/// sealed and not partial, and nothing here assigns it, so it is null whenever Accept runs.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Adds every definition to the collection passed in. The collection is not cleared first,
		/// and each call builds new PropDefinition objects, so each call adds its own full set. A
		/// null collection throws a NullReferenceException at the first statement, before anything
		/// is added.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver is set once, before any definition is added. It comes from the
			// same factory object that each definition's resolvers are built from.
			properties.ContextResolver = m_factory.GetContextResolver();

			// pd and attrs are reused by every block. Each block starts by assigning a new
			// PropDefinition and a new List<Attribute>, so nothing carries over from the previous
			// block. A block added without both assignments would change the previous definition
			// instead.
			PropDefinition pd;
			List<Attribute> attrs;

			// Begin property definitions

			pd = new PropDefinition("IsMain", typeof(System.Boolean).FullName);
			// IsMain's type string comes from typeof(Boolean).FullName, which gives
			// System.Boolean. Its default is a bool literal, so the boxed default matches the
			// declared type. The same pairing is needed for every typed default below.
			pd.DisplayName = "Main program";
			pd.Description = "Main program";
			// Converter names are assembly-qualified strings, not Type objects, so the compiler
			// does not check them. This BooleanConverter string appears again, character for
			// character, on every Boolean definition in the method.
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The C# literal doubles each backslash, so "\\PATTERN" is the one-level path \PATTERN
			// at run time. Deeper categories follow the same rule: "\\PATTERN\\Network" becomes
			// \PATTERN\Network.
			pd.Category = "\\PATTERN";
			pd.DefaultValue = false;
			// A new list is created for each definition. It stays empty here, so the Attributes
			// array set two lines below has zero elements.
			attrs = new List<Attribute>();
			// The first argument is always "PATTERN". The second repeats the name given to the
			// PropDefinition constructor, and every definition in this method keeps the two
			// identical. Renaming a property therefore means changing both strings.
			pd.Resolvers.SetResolvers("PATTERN", "IsMain", m_parentResolver, m_factory);
			// List.ToArray copies the list's current contents. Attributes must be added to attrs
			// before this assignment; anything added afterwards would not reach pd.
			pd.Attributes = attrs.ToArray();
			// Each definition is added right after it is complete, so the collection receives them
			// in the order they appear in this method.
			properties.Add(pd);

			// Signatures is a string property whose default is given as a string literal, so the
			// default's runtime type agrees with the System.String type name. Most string
			// properties further down leave DefaultValue unset instead.
			pd = new PropDefinition("Signatures", typeof(System.String).FullName);
			pd.DisplayName = "Signatures";
			pd.Description = "Signatures";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = "";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "Signatures", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// IsPrompt follows the same shape as IsMain: Boolean type, the shared BooleanConverter
			// string, category \PATTERN and a false default. Only the name and the display texts
			// differ.
			pd = new PropDefinition("IsPrompt", typeof(System.Boolean).FullName);
			pd.DisplayName = "IsPrompt";
			pd.Description = "IsPrompt";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "IsPrompt", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// IsUserPrompt's description refers to the associated table defined next, but this
			// loader sets no link between the two definitions. Each one is added on its own with
			// its own resolvers.
			pd = new PropDefinition("IsUserPrompt", typeof(System.Boolean).FullName);
			pd.DisplayName = "Is User Prompt";
			pd.Description = "Prompt was modified by user, it will not be generated automatically if associated table changes";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "IsUserPrompt", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// PMPTAssocTable holds an object reference. Its type is named only by an
			// assembly-qualified string, and its converter comes from another assembly. It has no
			// DefaultValue, unlike the four \PATTERN properties before it.
			pd = new PropDefinition("PMPTAssocTable", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Associated table";
			pd.Description = "Associated table";
			pd.ConverterTypeName = "CaldaTro.Common.Converters.TableCompositionConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN";
			attrs = new List<Attribute>();
			// First non-empty attribute list. CustomAttributeFactory.Create takes a text form
			// holding the attribute type, named arguments in parentheses (an AllowedType
			// identifier and DeclareReferences=Weak) and the assembly. The array assigned below
			// therefore has one element.
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=857CA50E-7905-0000-0007-C5D9FF2975EC,DeclareReferences=Weak),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.Resolvers.SetResolvers("PATTERN", "PMPTAssocTable", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#region Main objects - General

			// caption has no DefaultValue and carries two flags. SerializeToMetadata is given the
			// string "false", and TranslatableString is added with an empty value. Flags are pairs
			// of name and value strings attached to the definition.
			pd = new PropDefinition("caption", typeof(System.String).FullName);
			pd.DisplayName = "Caption";
			pd.Description = "Literal to appear in the Form's caption.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			attrs = new List<Attribute>();
			// Flag values are plain strings. This one is lowercase "false", while
			// SerializeDefaultToMetadata elsewhere uses "True", so whatever reads the flags sees
			// the exact spelling written here.
			pd.AddFlag("SerializeToMetadata", "false");
			pd.AddFlag("TranslatableString", "");
			pd.Resolvers.SetResolvers("PATTERN", "caption", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// share also has SerializeToMetadata set to "false". The same flag and value appear
			// later on the panel properties under \PATTERN\Appearance, \PATTERN\Data Selector and
			// \PATTERN\Refresh timeout.
			pd = new PropDefinition("share", typeof(System.String).FullName);
			pd.DisplayName = "Share";
			pd.Description = "Attribute or Variable used for sharing in the panel.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "share", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Main objects - Network
			// idConnectivitySupport is a string edited through StandardValuesConverter instead of
			// StringConverter. Its default is the string idOnline, and SerializeDefaultToMetadata
			// is set to "True".
			pd = new PropDefinition("idConnectivitySupport", typeof(System.String).FullName);
			pd.DisplayName = "Connectivity Support";
			pd.Description = "Define if this object works even without network connectivity";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// This is the only definition whose category is \PATTERN\Network.
			pd.Category = "\\PATTERN\\Network";
			pd.DefaultValue = "idOnline";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "idConnectivitySupport", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			#region Main objects - General

			// Carries three flags: SerializeDefaultToMetadata "True", plus OnlyDefault and
			// NoCacheDefault with empty values. It is the only definition with NoCacheDefault.
			// OnlyDefault appears here and on EnableIntegratedSecurity. No DefaultValue is set.
			pd = new PropDefinition("IDE_ConnectionString", typeof(System.String).FullName);
			pd.DisplayName = "Genexus IDE Connection String";
			pd.Description = "Genexus IDE Connection String";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// First use of the \PATTERN\Main object properties path. The platform sections below
			// nest under it, for example \PATTERN\Main object properties\Android.
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True"); 
			pd.AddFlag("OnlyDefault", "");
			pd.AddFlag("NoCacheDefault", "");
			pd.Resolvers.SetResolvers("PATTERN", "IDE_ConnectionString", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// AppTitle has the TranslatableString flag, like caption and like every iOS purpose
			// string further down. It has no default.
			pd = new PropDefinition("AppTitle", typeof(System.String).FullName);
			pd.DisplayName = "Application Title";
			pd.Description = "Application Title";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.AddFlag("TranslatableString", "");
			pd.Resolvers.SetResolvers("PATTERN", "AppTitle", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Edited through StandardValuesConverter, with the string default "Default". The
			// converter name string here differs from the System converters in both assembly and
			// type.
			pd = new PropDefinition("DefaultLayoutOrientation", typeof(System.String).FullName);
			pd.DisplayName = "Default Layout Orientation";
			pd.Description = "Default Layout Orientation";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue = "Default";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "DefaultLayoutOrientation", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// AppEnableAds sits under Main object properties and defaults to false. The per-panel
			// showAds and adsPosition further down are separate definitions under
			// \PATTERN\Appearance, each with its own default.
			pd = new PropDefinition("AppEnableAds", typeof(System.Boolean).FullName);
			pd.DisplayName = "Enable Ads";
			pd.Description = "Enable Advertisements";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "AppEnableAds", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// FbAppId and FbAppSF below it are plain strings with no default. DefaultValue is left
			// unset rather than set to an empty string.
			pd = new PropDefinition("FbAppId", typeof(System.String).FullName);
			pd.DisplayName = "Facebook App Id";
			pd.Description = "Facebook App Id";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "FbAppId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("FbAppSF", typeof(System.String).FullName);
			pd.DisplayName = "Facebook App URL Suffix";
			pd.Description = "Facebook App URL Suffix";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "FbAppSF", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// TwitterAppKey and TwitterAppSecret are ordinary strings with empty attribute lists.
			// Neither receives IsPasswordAttribute; only iOScertificatePassword and
			// IntegratedSecurityObjClientEncriptionKey do.
			pd = new PropDefinition("TwitterAppKey", typeof(System.String).FullName);
			pd.DisplayName = "Twitter Consumer Key";
			pd.Description = "Twitter Consumer Key";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "TwitterAppKey", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("TwitterAppSecret", typeof(System.String).FullName);
			pd.DisplayName = "Twitter Consumer Secret";
			pd.Description = "Twitter Consumer Secret";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "TwitterAppSecret", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The description is two string literals joined with +, which the compiler folds into
			// one constant. The default is a fixed string literal, matching the System.String
			// type.
			pd = new PropDefinition("idBingMapsKey", typeof(System.String).FullName);
			pd.DisplayName = "Bing Maps Key";
			pd.Description = "Key used to access Bing Maps geolocation services. "+
							 "To get a new key go to bingmapsportal.com";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue="YOUR_BING_MAPS_KEY";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "idBingMapsKey", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// EnableNotifications defaults to false. The related notification settings are defined
			// later under \PATTERN\Main object properties\Notifications as separate definitions.
			pd = new PropDefinition("EnableNotifications", typeof(System.Boolean).FullName);
			pd.DisplayName = "Enable Notifications";
			pd.Description = "Enable Notifications";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "EnableNotifications", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// EnableAnalytics defaults to false. The tracker id and dispatch period follow it in
			// the same category, but nothing here ties their values together.
			pd = new PropDefinition("EnableAnalytics", typeof(System.Boolean).FullName);
			pd.DisplayName = "Enable Analytics";
			pd.Description = "Enable Analytics";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "EnableAnalytics", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// GoogleAnalyticsTrackerId is a string with no default and no flags.
			pd = new PropDefinition("GoogleAnalyticsTrackerId", typeof(System.String).FullName);
			pd.DisplayName = "Tracker Id";
			pd.Description = "Tracker Id";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "GoogleAnalyticsTrackerId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// An Int32 property. The literal 1800 is an int, so the boxed default matches the
			// declared type; a long or double literal would not. With the seconds unit given in
			// the description, 1800 is 30 minutes, and 0 means dispatch at once.
			pd = new PropDefinition("GoogleAnalyticsDispatchPeriod", typeof(System.Int32).FullName);
			pd.DisplayName = "Analytics Dispatch Period";
			pd.Description = "Interval (in seconds) between dispatches of collected Google Analytics data. " +
				"Use 0 for immediate dispatch.";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue = 1800;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "GoogleAnalyticsDispatchPeriod", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// EnableLogging defaults to true, unlike the other Main object Booleans above it. Its
			// size and level settings are defined later under \PATTERN\Main object
			// properties\Logging.
			pd = new PropDefinition("EnableLogging", typeof(System.Boolean).FullName);
			pd.DisplayName = "EnableLogging";
			pd.Description = "EnableLogging";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "EnableLogging", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Synchronizer is an object reference with an empty converter name. Its settings
			// attribute adds UseDesignModel=true next to AllowedType and DeclareReferences=Weak.
			// The display name differs from the property name; resolvers are keyed by
			// Synchronizer.
			pd = new PropDefinition("Synchronizer", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "OfflineDatabase";
			pd.Description = "Offline Database";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties";
			attrs = new List<Attribute>();
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=70B6075C-331C-0000-0038-AC3B65316DD0,UseDesignModel=true, DeclareReferences=Weak),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.Resolvers.SetResolvers("PATTERN", "Synchronizer", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion
		
			#region Main objects - Android

			// The version code is typed as a string, not an integer, and defaults to "1.0". Only
			// the code carries SerializeDefaultToMetadata; the version name below does not. The
			// BlackBerry and iOS sections repeat this pattern.
			pd = new PropDefinition("idAPPAndroidVersionCode", typeof(System.String).FullName);
			pd.DisplayName = "Android Version Code";
			pd.Description = "A value that represents the version of the application code, relative to other versions";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			pd.DefaultValue="1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");			
			pd.Resolvers.SetResolvers("PATTERN", "idAPPAndroidVersionCode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same string type and "1.0" default as the code above, but without the
			// SerializeDefaultToMetadata flag.
			pd = new PropDefinition("idAPPAndroidVersionName", typeof(System.String).FullName);
			pd.DisplayName = "Android Version Name";
			pd.Description = "A string value that represents the release version of the application code, as it should be shown to users.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			pd.DefaultValue = "1.0";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "idAPPAndroidVersionName", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// AndroidVersionUri is a plain string with no default. Its display text does not
			// repeat the property name.
			pd = new PropDefinition("AndroidVersionUri", typeof(System.String).FullName);
			pd.DisplayName = "Google Play URL";
			pd.Description = "Google Play URL";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "AndroidVersionUri", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The description is four joined literals. There is no DefaultValue, yet
			// SerializeDefaultToMetadata is still set to "True". Nothing in this definition checks
			// the naming rules the description states.
			pd = new PropDefinition("AndroidPackageName", typeof(System.String).FullName);
			pd.DisplayName = "Android Package Name";
			pd.Description = "A full Java-language-style package name for the application. " +
				"The name should be unique and may contain uppercase or lowercase letters ('A' through 'Z'), " +
				"numbers, and underscores ('_'). However, individual package name parts may only start with letters. " +
				"Usually the Internet domain of your company (in reverse) plus the application name, e.g. com.genexus.xxevent.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "AndroidPackageName", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);


			#region Android Images
			// Image properties use the LocalizableImageReference type string and an empty
			// converter name. This one records a single size with ImageSize "72x72" and a file
			// name with ImageName.
			pd = new PropDefinition("AndroidAppIcon", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Android Application Icon";
			pd.Description = "Android Application Icon";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "72x72");
			pd.AddFlag("ImageName", "appicon");
			pd.Resolvers.SetResolvers("PATTERN", "AndroidAppIcon", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Both launch images set only ImageName, with no ImageSize. Portrait and landscape
			// differ only by the landscape suffix on the name.
			pd = new PropDefinition("AndroidAppWelcomeImage", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Android Portrait Launch Image";
			pd.Description = "Android Portrait Launch Image";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageName", "appwelcomedefault");
			pd.Resolvers.SetResolvers("PATTERN", "AndroidAppWelcomeImage", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AndroidAppWelcomeImageLandscape", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Android Landscape Launch Image";
			pd.Description = "Android Landscape Launch Image";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageName", "appwelcomedefaultlandscape");
			pd.Resolvers.SetResolvers("PATTERN", "AndroidAppWelcomeImageLandscape", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			// The property is named AdMobPublisherId, while its display text says Unit Id.
			// Resolvers are keyed by the property name, so the display text can change without
			// affecting lookups.
			pd = new PropDefinition("AdMobPublisherId", typeof(System.String).FullName);
			pd.DisplayName = "AdMob Unit Id";
			pd.Description = "AdMob Unit Id";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "AdMobPublisherId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Chosen through StandardValuesConverter, with the string default
			// AndroidBaseStyleDefault.
			pd = new PropDefinition("AndroidBaseStyle", typeof(System.String).FullName);
			pd.DisplayName = "Android Base Style";
			pd.Description = "Android Base Style";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			pd.DefaultValue = "AndroidBaseStyleDefault";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "AndroidBaseStyle", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// AndroidYoutubeAPIKey is a plain string with no default and no flags.
			pd = new PropDefinition("AndroidYoutubeAPIKey", typeof(System.String).FullName);
			pd.DisplayName = "Android Youtube API Key";
			pd.Description = "Android Youtube API Key";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "AndroidYoutubeAPIKey", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// EnableTestMode is a Boolean with no DefaultValue. Every Boolean defined before it in
			// this method sets a default.
			pd = new PropDefinition("EnableTestMode", typeof(System.Boolean).FullName);
			pd.DisplayName = "Enable Test Mode";
			pd.Description = "Enable Test Mode";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Android";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "EnableTestMode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			#region Main objects - BlackBerry
			// From here on, many definitions repeat their display text in a DisplayName flag as
			// well as in pd.DisplayName; the Android definitions above do not. Note that the
			// property name has no platform word, unlike idAPPAndroidVersionCode.
			pd = new PropDefinition("idAPPVersionCode", typeof(System.String).FullName);
			pd.DisplayName = "BlackBerry Version Code";
			pd.Description = "A value that represents the version of the application code, relative to other versions";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\BlackBerry";
			pd.DefaultValue="1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.AddFlag("DisplayName", "BlackBerry Version Code");
			pd.Resolvers.SetResolvers("PATTERN", "idAPPVersionCode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same "1.0" default as the code above. The DisplayName flag repeats the display text,
			// and there is no SerializeDefaultToMetadata flag.
			pd = new PropDefinition("idAPPVersionName", typeof(System.String).FullName);
			pd.DisplayName = "BlackBerry Version Name";
			pd.Description = "A string value that represents the release version of the application code, as it should be shown to users.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\BlackBerry";
			pd.DefaultValue = "1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "BlackBerry Version Name");
			pd.Resolvers.SetResolvers("PATTERN", "idAPPVersionName", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// BlackBerryVersionUri is a string with no default. Its only flag is DisplayName.
			pd = new PropDefinition("BlackBerryVersionUri", typeof(System.String).FullName);
			pd.DisplayName = "BlackBerry Market URL";
			pd.Description = "BlackBerry Market URL";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\BlackBerry";
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "BlackBerry Market URL");
			pd.Resolvers.SetResolvers("PATTERN", "BlackBerryVersionUri", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same four-literal description as AndroidPackageName. This one also has
			// SerializeDefaultToMetadata "True" and no default, plus the DisplayName flag.
			pd = new PropDefinition("BlackBerryPackageName", typeof(System.String).FullName);
			pd.DisplayName = "BlackBerry Package Name";
			pd.Description = "A full Java-language-style package name for the application. " +
				"The name should be unique and may contain uppercase or lowercase letters ('A' through 'Z'), " +
				"numbers, and underscores ('_'). However, individual package name parts may only start with letters. " +
				"Usually the Internet domain of your company (in reverse) plus the application name, e.g. com.genexus.xxevent.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\BlackBerry";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.AddFlag("DisplayName", "BlackBerry Package Name");
			pd.Resolvers.SetResolvers("PATTERN", "BlackBerryPackageName", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);


			#region BlackBerry Images
			// Uses the same ImageSize and ImageName values as AndroidAppIcon, 72x72 and appicon,
			// as a separate definition with a DisplayName flag.
			pd = new PropDefinition("BlackBerryAppIcon", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "BlackBerry Application Icon";
			pd.Description = "BlackBerry Application Icon";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\BlackBerry";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "72x72");
			pd.AddFlag("ImageName", "appicon");
			pd.AddFlag("DisplayName", "BlackBerry Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "BlackBerryAppIcon", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same ImageName as the Android portrait launch image. This platform defines no
			// landscape variant.
			pd = new PropDefinition("BlackBerryAppWelcomeImage", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "BlackBerry Launch Image";
			pd.Description = "BlackBerry Launch Image";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\BlackBerry";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageName", "appwelcomedefault");
			pd.AddFlag("DisplayName", "BlackBerry Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "BlackBerryAppWelcomeImage", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			#endregion

			#region Main objects - iOS
			// iOS version code follows the same pattern: string type, "1.0" default,
			// SerializeDefaultToMetadata only on the code, and a DisplayName flag.
			pd = new PropDefinition("idiosAPPVersionCode", typeof(System.String).FullName);
			pd.DisplayName = "iOS Version Code";
			pd.Description = "A value that represents the version of the application code, relative to other versions";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			pd.DefaultValue="1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.AddFlag("DisplayName", "iOS Version Code"); 
			pd.Resolvers.SetResolvers("PATTERN", "idiosAPPVersionCode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Version name with a "1.0" default and a DisplayName flag; no
			// SerializeDefaultToMetadata.
			pd = new PropDefinition("idiosAPPVersionName", typeof(System.String).FullName);
			pd.DisplayName = "iOS Version Name";
			pd.Description = "A string value that represents the release version of the application code, as it should be shown to users.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			pd.DefaultValue = "1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "iOS Version Name");
			pd.Resolvers.SetResolvers("PATTERN", "idiosAPPVersionName", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// iOSVersionUri is a string with no default and no flags, unlike its BlackBerry
			// counterpart, which has a DisplayName flag.
			pd = new PropDefinition("iOSVersionUri", typeof(System.String).FullName);
			pd.DisplayName = "App Store URL";
			pd.Description = "App Store URL";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "iOSVersionUri", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The description is three joined literals. No default is set, and this definition
			// applies no check for the characters the description lists.
			pd = new PropDefinition("iOSBundleIdentifier", typeof(System.String).FullName);
			pd.DisplayName = "iOS Bundle Identifier";
			pd.Description = "An identifier string that specifies the application type of the bundle. " +
				"The string should be in reverse DNS format using only the Roman alphabet in upper and " +
				"lower case (A-Z, a-z), numbers (0-9), the dot ('.'), and the hyphen ('-')";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "iOS Bundle Identifier");
			pd.Resolvers.SetResolvers("PATTERN", "iOSBundleIdentifier", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Development team id is a string with no default. The DisplayName flag repeats the
			// display text.
			pd = new PropDefinition("iOSDevelopmentTeam", typeof(System.String).FullName);
			pd.DisplayName = "Development Team ID";
			pd.Description = "Development Team ID";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "Development Team ID");
			pd.Resolvers.SetResolvers("PATTERN", "iOSDevelopmentTeam", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Edited through StandardValuesConverter with the string default idUniversal. The
			// lowercase "ios" prefix is passed to the resolvers exactly as written.
			pd = new PropDefinition("iosDevices", typeof(System.String).FullName);
			pd.DisplayName = "Devices";
			pd.Description = "Targeted device family";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			pd.DefaultValue = "idUniversal";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "iosDevices", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Instead of one ImageSize and ImageName pair, this image has four comma-separated
			// lists that are read by position. Position 1 across the lists is iPhone, 57x57,
			// Icon.png, iPhone; position 5 is iPad, 72x72, Icon-72.png, iPad. Each list has 16
			// entries, padded with spaces and ending in a comma, so all four must be edited
			// together to stay in step.
			pd = new PropDefinition("iOSAppIcon", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iOS Application Icon";
			pd.Description = "iOS application icon. It requires several image sizes for all the different devices.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			attrs = new List<Attribute>();
			// Icon-120.png appears twice, at position 3 (iPhone Retina iOS7) and position 13
			// (Search Retina HD), both 120x120. The same file name therefore covers two uses.
			pd.AddFlag("ImageUseList",  "iPhone,   iPhone Retina, iPhone Retina iOS7, iPhone Retina HD, iPad,        iPad iOS7,   iPad Retina,  iPad Retina iOS7, iTunes,       iTunes Retina,   Search,      Search Retina, Search Retina HD, Settings,       Settings Retina,   Settings Retina HD, ");
			// Sizes are width x height. Every icon here is square, and the 2x entries double the
			// base size: 57x57 becomes 114x114, 29x29 becomes 58x58.
			pd.AddFlag("ImageSizeList", "57x57,    114x114,       120x120,            180x180,          72x72,       76x76,       144x144,      152x152,          512x512,      1024x1024,       40x40,       80x80,         120x120,          29x29,          58x58,             87x87,              ");
			pd.AddFlag("ImageNameList", "Icon.png, Icon@2x.png,   Icon-120.png,       Icon-180.png,     Icon-72.png, Icon-76.png, Icon-144.png, Icon-152.png,     ipaImage.png, ipaImage@2x.png, Icon-40.png, Icon-80.png,   Icon-120.png,     Icon-Small.png, Icon-Small@2x.png, Icon-Small@3x.png,  ");
			// Entries group by position: 1 to 4 are iPhone, 5 to 8 iPad, 9 and 10 iTunes, 11 to 13
			// Search, 14 to 16 Settings. These are the same groupings the use list gives.
			pd.AddFlag("ImageRequiredList", "iPhone,   iPhone,        iPhone,             iPhone,           iPad,        iPad,        iPad,         iPad,             iTunes,       iTunes,          Search,      Search,        Search,           Settings,       Settings,          Settings,           ");
			// The suffix value begins with a space. Like the list values, it is stored exactly as
			// written.
			pd.AddFlag("ImageUseSuffix", " Application Icon"); 
			pd.AddFlag("DisplayName", "iOS Application Icon"); 
			pd.Resolvers.SetResolvers("PATTERN", "iOSAppIcon", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same four-list layout, with 17 entries per list. Sizes are width x height: the
			// 4.7inch landscape entry is 1334x750, and its portrait twin swaps the numbers to
			// 750x1334.
			pd = new PropDefinition("iOSLaunchImage", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iOS Launch Image";
			pd.Description = "iOS Launch Image. It requires several image sizes for all the different devices.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageUseList",  "iPhone 3.5inch, iPhone 3.5inch Retina, iPhone 3.5inch Retina iOS7, iPhone 4inch Retina, iPhone 4inch Retina iOS7, iPhone 4.7inch Retina Landscape, iPhone 4.7inch Retina Portrait, iPhone 5.5inch Retina HD Landscape, iPhone 5.5inch Retina HD Portrait, iPad Landscape,        iPad iOS7 Landscape,         iPad Retina Landscape,    iPad Retina iOS7 Landscape,    iPad Portrait,        iPad iOS7 Portrait,        iPad Retina Portrait,    iPad Retina iOS7 Portrait,    ");
			pd.AddFlag("ImageSizeList", "320x480,        640x960,               640x960,                    640x1136,            640x1136,                 1334x750,                        750x1334,                       2208x1242,                          1242x2208,                         1024x748,              1024x768,                    2048x1496,                2048x1536,                     768x1004,             768x1024,                  1536x2008,               1536x2048,                    ");
			pd.AddFlag("ImageNameList", "Default.png,    Default@2x.png,        Default_iOS7@2x.png,        Default-568h@2x.png, Default_iOS7-568h@2x.png, Default-Landscape-4_7@2x.png,    Default-Portrait-4_7@2x.png,    Default-Landscape-5_5@3x.png,       Default-Portrait-5_5@3x.png,       Default-Landscape.png, Default_iOS7-Landscape.png,  Default-Landscape@2x.png, Default_iOS7-Landscape@2x.png, Default-Portrait.png, Default_iOS7-Portrait.png, Default-Portrait@2x.png, Default_iOS7-Portrait@2x.png, ");
			// Unlike the icon lists, this one mixes iPhone with iPhoneOS6 and iPhoneOS7 tags.
			// Positions 2 and 4 are iPhoneOS6, positions 3 and 5 are iPhoneOS7, positions 6 to 9
			// are iPhone, and 10 to 17 are iPad.
			pd.AddFlag("ImageRequiredList", "iPhone,         iPhoneOS6,             iPhoneOS7,                  iPhoneOS6,           iPhoneOS7,                iPhone,                          iPhone,                         iPhone,                             iPhone,                            iPad,                  iPad,                        iPad,                     iPad,                          iPad,                 iPad,                      iPad,                    iPad,                         ");
			pd.AddFlag("ImageUseSuffix", " Launch Image");
			pd.AddFlag("DisplayName", "iOS Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "iOSLaunchImage", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Has size, name and required lists but no ImageUseList, ImageUseSuffix or DisplayName
			// flag. All four required entries are tagged Split.
			pd = new PropDefinition("iOSBackImage", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Empty Target Background Image";
			pd.Description = "Empty Target Background Image. It requires several image sizes for all the different devices.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS";
			attrs = new List<Attribute>();
			// Each size pairs with the name at the same position. 703x704 goes with
			// Background-Landscape.png, and 1406x1408, double in each dimension, with the @2x
			// file.
			pd.AddFlag("ImageSizeList",  "703x704,                  1406x1408,                   768x960,                 1536x1920,                  ");
			pd.AddFlag("ImageNameList",  "Background-Landscape.png, Background-Landscape@2x.png, Background-Portrait.png, Background-Portrait@2x.png, ");
			pd.AddFlag("ImageRequiredList", "Split,                    Split,                       Split,                   Split,                      ");
			pd.Resolvers.SetResolvers("PATTERN", "iOSBackImage", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#region iOS old images to be kept for backward compatibility
			// These single-image icons sit under Application Icons (Deprecated) and match
			// positions of iOSAppIcon's lists. AppIcon's 57x57 Icon.png equals position 1 there.
			pd = new PropDefinition("AppIcon", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPhone Application Icon";
			pd.Description = "iPhone application icon. Size (57 * 57), iOS7 (not supported)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "57x57");
			pd.AddFlag("ImageName", "Icon.png");
			pd.AddFlag("DisplayName", "iPhone Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AppIcon_IPhone4", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPhone Retina Application Icon";
			pd.Description = "iPhone Retina application icon. Size (114 * 114), iOS7 (120 * 120)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "114x114");
			pd.AddFlag("ImageName", "Icon@2x.png");
			pd.AddFlag("ImageSize7", "120x120");
			pd.AddFlag("ImageName7", "Icon-120.png");
			pd.AddFlag("DisplayName", "iPhone Retina Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_IPhone4", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 72x72 Icon-72.png and 76x76 Icon-76.png in the plain and "7" flag pairs, matching
			// positions 5 and 6 of iOSAppIcon's lists.
			pd = new PropDefinition("AppIcon_IPad", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Application Icon";
			pd.Description = "iPad application icon. Size (72 * 72), iOS7 (76 * 76)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "72x72");
			pd.AddFlag("ImageName", "Icon-72.png");
			pd.AddFlag("ImageSize7", "76x76");
			pd.AddFlag("ImageName7", "Icon-76.png");
			pd.AddFlag("DisplayName", "iPad Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_IPad", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The retina iPad pairs are 144x144 and 152x152, exactly double the 72 and 76 sizes
			// above. They match positions 7 and 8 of the icon lists.
			pd = new PropDefinition("AppIcon_IPad3", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Retina Application Icon";
			pd.Description = "iPad Retina application icon. Size (144 * 144), iOS7 (152 * 152)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "144x144");
			pd.AddFlag("ImageName", "Icon-144.png");
			pd.AddFlag("ImageSize7", "152x152");
			pd.AddFlag("ImageName7", "Icon-152.png");
			pd.AddFlag("DisplayName", "iPad Retina Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_IPad3", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The iTunes icons have only one size pair each, with no ImageSize7 or ImageName7.
			// 512x512 here matches position 9 of the icon lists.
			pd = new PropDefinition("AppIcon_ITunes", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iTunes Application Icon";
			pd.Description = "iTunes App Store application icon. Size (512 * 512)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "512x512");
			pd.AddFlag("ImageName", "ipaImage.png");
			pd.AddFlag("DisplayName", "iTunes Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_ITunes", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AppIcon_ITunes_2x", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iTunes Retina Application Icon";
			pd.Description = "iTunes App Store Retina application icon. Size (1024 * 1024)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "1024x1024");
			pd.AddFlag("ImageName", "ipaImage@2x.png");
			pd.AddFlag("DisplayName", "iTunes Retina Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_ITunes_2x", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 40x40 Icon-40.png matches position 11 of the icon lists. The description calls it
			// optional; no flag or attribute in the definition says so.
			pd = new PropDefinition("AppIcon_SearchResults", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Search Results Application Icon";
			pd.Description = "Search Results application icon. Size (40 * 40). Optional";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "40x40");
			pd.AddFlag("ImageName", "Icon-40.png");
			pd.AddFlag("DisplayName", "Search Results Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_SearchResults", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 80x80 Icon-80.png matches position 12. There is no deprecated counterpart for the
			// 120x120 entry at position 13.
			pd = new PropDefinition("AppIcon_SearchResults_2x", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Search Results Retina Application Icon";
			pd.Description = "Search Results Retina application icon. Size (80 * 80). Optional";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "80x80");
			pd.AddFlag("ImageName", "Icon-80.png");
			pd.AddFlag("DisplayName", "Search Results Retina Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_SearchResults_2x", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 29x29 Icon-Small.png matches position 14 of iOSAppIcon's lists.
			pd = new PropDefinition("AppIcon_Settings", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Settings Application Icon";
			pd.Description = "Settings application icon. Size (29 * 29). Optional";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "29x29");
			pd.AddFlag("ImageName", "Icon-Small.png");
			pd.AddFlag("DisplayName", "Settings Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_Settings", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AppIcon_Settings_2x", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Settings Retina Application Icon";
			pd.Description = "Settings Retina application icon. Size (58 * 58). Optional";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Icons (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "58x58");
			pd.AddFlag("ImageName", "Icon-Small@2x.png");
			pd.AddFlag("DisplayName", "Settings Retina Application Icon");
			pd.Resolvers.SetResolvers("PATTERN", "AppIcon_Settings_2x", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The launch images have their own deprecated category. This one has only the plain
			// pair, 320x480 Default.png, with no "7" flags; that matches the description's
			// statement that iOS7 is not supported for it.
			pd = new PropDefinition("AppWelcomeImage", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPhone Launch Image";
			pd.Description = "iPhone launch image. Size: 320 (w) * 480 (h), iOS7 (not supported)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "320x480");
			pd.AddFlag("ImageName", "Default.png");
			pd.AddFlag("DisplayName", "iPhone Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImage", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			pd = new PropDefinition("AppWelcomeImageIphone4", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPhone Retina Launch Image";
			pd.Description = "iPhone Retina launch image. Size: 640 (w) * 960 (h), iOS7 (same)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "640x960");
			pd.AddFlag("ImageName", "Default@2x.png");
			pd.AddFlag("ImageSize7", "640x960");
			pd.AddFlag("ImageName7", "Default_iOS7@2x.png");
			pd.AddFlag("DisplayName", "iPhone Retina Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImageIphone4", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// pd.DisplayName and the DisplayName flag hold different text here: one says iPhone 5,
			// the other says 4inch. They are two separate values, so changing one does not change
			// the other.
			pd = new PropDefinition("AppWelcomeImageIphone5", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPhone 5 Retina Launch Image";
			pd.Description = "iPhone 4inch Retina launch image. Size: 640 (w) * 1136 (h), iOS7 (same)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "640x1136");
			pd.AddFlag("ImageName", "Default-568h@2x.png");
			pd.AddFlag("ImageSize7", "640x1136");
			pd.AddFlag("ImageName7", "Default_iOS7-568h@2x.png");
			pd.AddFlag("DisplayName", "iPhone 4inch Retina Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImageIphone5", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// iPad landscape is 1024x748 in the plain pair and 1024x768 in the "7" pair, a
			// 20-pixel difference in height.
			pd = new PropDefinition("AppWelcomeImage_IPad_Landscape", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Landscape Launch Image";
			pd.Description = "iPad launch image for landscape. Size: 1024 (w) * 748 (h), iOS7: 1024 (w) * 768 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "1024x748");
			pd.AddFlag("ImageName", "Default-Landscape.png");
			pd.AddFlag("ImageSize7", "1024x768");
			pd.AddFlag("ImageName7", "Default_iOS7-Landscape.png");
			pd.AddFlag("DisplayName", "iPad Landscape Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImage_IPad_Landscape", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The retina pair doubles both sizes above: 2048x1496 and 2048x1536, a 40-pixel
			// difference in height.
			pd = new PropDefinition("AppWelcomeImage_IPad3_Landscape", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Retina Landscape Launch Image";
			pd.Description = "iPad Retina launch image for landscape. Size: 2048 (w) * 1496 (h), iOS7: 2048 (w) * 1536 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "2048x1496");
			pd.AddFlag("ImageName", "Default-Landscape@2x.png");
			pd.AddFlag("ImageSize7", "2048x1536");
			pd.AddFlag("ImageName7", "Default_iOS7-Landscape@2x.png");
			pd.AddFlag("DisplayName", "iPad Retina Landscape Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImage_IPad3_Landscape", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Portrait is 768x1004 in the plain pair and 768x1024 in the "7" pair. These are the
			// landscape sizes above with width and height swapped, less 20 pixels in the plain
			// case.
			pd = new PropDefinition("AppWelcomeImage_IPad_Portrait", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Portrait Launch Image";
			pd.Description = "iPad launch image for portrait. Size: 768 (w) * 1004 (h), iOS7: 768 (w) * 1024 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "768x1004");
			pd.AddFlag("ImageName", "Default-Portrait.png");
			pd.AddFlag("ImageSize7", "768x1024");
			pd.AddFlag("ImageName7", "Default_iOS7-Portrait.png");
			pd.AddFlag("DisplayName", "iPad Portrait Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImage_IPad_Portrait", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 1536x2008 and 1536x2048, double the portrait sizes above. They match positions 16
			// and 17 of iOSLaunchImage's lists.
			pd = new PropDefinition("AppWelcomeImage_IPad3_Portrait", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Retina Portrait Launch Image";
			pd.Description = "iPad Retina launch image for portrait. Size: 1536 (w) * 2008 (h), iOS7: 1536 (w) * 2048 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Application Launch Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "1536x2008");
			pd.AddFlag("ImageName", "Default-Portrait@2x.png");
			pd.AddFlag("ImageSize7", "1536x2048");
			pd.AddFlag("ImageName7", "Default_iOS7-Portrait@2x.png");
			pd.AddFlag("DisplayName", "iPad Retina Portrait Launch Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppWelcomeImage_IPad3_Portrait", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			#region iOS old images for split to be kept for backward compatibility
			// The split-mode backgrounds are single-size images matching the four entries of
			// iOSBackImage's lists. This one is position 1, 703x704 Background-Landscape.png.
			pd = new PropDefinition("AppBackgroundImage", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Landscape Background Image";
			pd.Description = "iPad background image landscape. Size: 703 (w) * 704 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Split Mode Background Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "703x704");
			pd.AddFlag("ImageName", "Background-Landscape.png");
			pd.AddFlag("DisplayName", "iPad Landscape Background Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppBackgroundImage", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The property name idBACKIMAGE_2x does not follow the AppBackgroundImage naming of
			// its siblings. Resolvers are keyed by this exact string. It matches position 2,
			// 1406x1408.
			pd = new PropDefinition("idBACKIMAGE_2x", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Retina Landscape Background Image";
			pd.Description = "iPad Retina background image landscape. Size: 1406 (w) * 1408 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Split Mode Background Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "1406x1408");
			pd.AddFlag("ImageName", "Background-Landscape@2x.png");
			pd.AddFlag("DisplayName", "iPad Retina Landscape Background Image");
			pd.Resolvers.SetResolvers("PATTERN", "idBACKIMAGE_2x", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 768x960 Background-Portrait.png matches position 3 of iOSBackImage's lists.
			pd = new PropDefinition("AppBackgroundImage_portrait", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Portrait Background Image";
			pd.Description = "iPad background image portrait. Size: 768 (w) * 960 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Split Mode Background Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "768x960");
			pd.AddFlag("ImageName", "Background-Portrait.png");
			pd.AddFlag("DisplayName", "iPad Portrait Background Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppBackgroundImage_portrait", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 1536x1920, double the portrait size above, matches position 4.
			pd = new PropDefinition("AppBackgroundImage_portrait_2x", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iPad Retina Portrait Background Image";
			pd.Description = "iPad Retina background image portrait. Size: 1536 (w) * 1920 (h)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\iOS\\Split Mode Background Images (Deprecated)";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "1536x1920");
			pd.AddFlag("ImageName", "Background-Portrait@2x.png");
			pd.AddFlag("DisplayName", "iPad Retina Portrait Background Image");
			pd.Resolvers.SetResolvers("PATTERN", "AppBackgroundImage_portrait_2x", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

            #region iOS Permisions

            // The \\n in the literal is an escaped backslash, so the stored text holds a backslash
            // followed by n, not a line break. The value itself is a single string; nothing here
            // splits it on commas.
            pd = new PropDefinition("iOSAppQueriesSchemes", typeof(System.String).FullName);
            pd.DisplayName = "Application Queries Schemes";
            pd.Description = "Specifies the URL schemes you want the app to be able to use " +
                "with Interop.CanOpen(), required for iOS 9.0 and later.\\nValues should be separated with coma (,)";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions";
            attrs = new List<Attribute>();
            pd.Resolvers.SetResolvers("PATTERN", "iOSAppQueriesSchemes", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Each purpose string below is a string with the TranslatableString flag, no default
            // and an empty attribute list, under ...\iOS\Permissions\Purpose Strings.
            pd = new PropDefinition("iOSAppleMusicUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Apple Music Usage Description";
            pd.Description = "Specifies the reason for your app to use the media library.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSAppleMusicUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Same shape as the other purpose strings. Only the name and the texts identify what
            // it is for.
            pd = new PropDefinition("iOSBluetoothPeripheralUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Bluetooth Peripheral Usage Description";
            pd.Description = "Specifies the reason for your app to use Bluetooth.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSBluetoothPeripheralUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Calendars purpose string. The display text repeats the property name with spaces and
            // without the iOS prefix.
            pd = new PropDefinition("iOSCalendarsUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Calendars Usage Description";
            pd.Description = "Specifies the reason for your app to access the user's calendars.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSCalendarsUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Camera purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSCameraUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Camera Usage Description";
            pd.Description = "Specifies the reason for your app to access the device's camera.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSCameraUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Contacts purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSContactsUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Contacts Usage Description";
            pd.Description = "Specifies the reason for your app to access the user's contacts.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSContactsUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // HealthShare and HealthUpdate are two separate definitions, one for reading and one
            // for changing the data, each with its own resolvers.
            pd = new PropDefinition("iOSHealthShareUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Health Share Usage Description";
            pd.Description = "Specifies the reason for your app to read the user?s health data.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSHealthShareUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // HealthUpdate purpose string, the same shape as HealthShare above.
            pd = new PropDefinition("iOSHealthUpdateUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Health Update Usage Description";
            pd.Description = "Specifies the reason for your app to make changes to the user?s health data.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSHealthUpdateUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // HomeKit purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSHomeKitUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "HomeKit Usage Description";
            pd.Description = "Specifies the reason for your app to access the user?s HomeKit configuration data.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSHomeKitUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The property name ends in Usage rather than UsageDescription, as does the
            // when-in-use one below. The resolvers receive these exact names.
            pd = new PropDefinition("iOSLocationAlwaysUsage", typeof(System.String).FullName);
            pd.DisplayName = "Location Always Usage Description";
            pd.Description = "Specifies the reason for your app to access the user?s location information at all times.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSLocationAlwaysUsage", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The when-in-use location string is separate from the always-on one above. The two
            // are independent values.
            pd = new PropDefinition("iOSLocationWhenInUseUsage", typeof(System.String).FullName);
            pd.DisplayName = "Location When In Use Usage Description";
            pd.Description = "Specifies the reason for your app to access the user?s location information while your app is in use.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSLocationWhenInUseUsage", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Microphone purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSMicrophoneUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Microphone Usage Description";
            pd.Description = "Specifies the reason for your app to access any of the device's microphones.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSMicrophoneUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Motion purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSMotionUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Motion Usage Description";
            pd.Description = "Specifies the reason for your app to access the device?s accelerometer.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSMotionUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Photo library purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSPhotoLibraryUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Photo Library Usage Description";
            pd.Description = "Specifies the reason for your app to access the user's photo library.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSPhotoLibraryUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Reminders purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSRemindersUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Reminders Usage Description";
            pd.Description = "Specifies the reason for your app to access the user?s reminders.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSRemindersUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Siri purpose string, the same shape as its neighbours.
            pd = new PropDefinition("iOSSiriUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Siri Usage Description";
            pd.Description = "Specifies the reason for your app to send user data to Siri.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSSiriUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // Speech recognition purpose string, the last one in the Purpose Strings category.
            pd = new PropDefinition("iOSSpeechRecognitionUsageDescription", typeof(System.String).FullName);
            pd.DisplayName = "Speech Recognition Usage Description";
            pd.Description = "Specifies the reason for your app to send user data to Apple?s speech recognition servers.";
            pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\Purpose Strings";
            attrs = new List<Attribute>();
            pd.AddFlag("TranslatableString", "");
            pd.Resolvers.SetResolvers("PATTERN", "iOSSpeechRecognitionUsageDescription", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The four App Transport Security switches starting here are Booleans with no
            // DefaultValue and no flags, under ...\iOS\Permissions\App Transport Security.
            pd = new PropDefinition("ATSAllowsArbitraryLoads", typeof(System.Boolean).FullName);
            pd.DisplayName = "Allows Arbitrary Loads";
            pd.Description = "Used to disable App Transport Security for any domains not listed in Exception Domains";
            pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\App Transport Security";
            attrs = new List<Attribute>();
            pd.Resolvers.SetResolvers("PATTERN", "ATSAllowsArbitraryLoads", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The description is three joined literals; the definition is otherwise the same as
            // the switch above.
            pd = new PropDefinition("ATSAllowsArbitraryLoadsInMedia", typeof(System.Boolean).FullName);
            pd.DisplayName = "Allows Arbitrary Loads In Media";
            pd.Description = "Disables all App Transport Security restrictions for media. Use only for loading media that " +
                "are already encrypted, such as files protected by FairPlay or by secure HLS, and that " +
                "do not contain personalized information.";
            pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\App Transport Security";
            attrs = new List<Attribute>();
            pd.Resolvers.SetResolvers("PATTERN", "ATSAllowsArbitraryLoadsInMedia", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The description is two joined literals; the definition is otherwise the same as the
            // switches above.
            pd = new PropDefinition("ATSAllowsArbitraryLoadsInWebContent", typeof(System.Boolean).FullName);
            pd.DisplayName = "Allows Arbitrary Loads In Web Content";
            pd.Description = "Obtain exemption from ATS policies in your app's web views, without affecting the " +
                "ATS-mandated security of your other connections.";
            pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\App Transport Security";
            attrs = new List<Attribute>();
            pd.Resolvers.SetResolvers("PATTERN", "ATSAllowsArbitraryLoadsInWebContent", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The last of the four Booleans; no default is set.
            pd = new PropDefinition("ATSAllowsLocalNetworking", typeof(System.Boolean).FullName);
            pd.DisplayName = "Allows Local Networking";
            pd.Description = "Removes App Transport Security protections for connections to unqualified domains " +
                "and to .local domains, without disabling ATS for the rest of your app.";
            pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\App Transport Security";
            attrs = new List<Attribute>();
            pd.Resolvers.SetResolvers("PATTERN", "ATSAllowsLocalNetworking", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            // The only definition whose type is ExceptionDomains. The converter name is empty,
            // like the other custom types.
            pd = new PropDefinition("ATSExceptionDomains", "CaldaTro.Common.CustomTypes.ExceptionDomains, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            pd.DisplayName = "Exception Domains";
            pd.Description = "App Transport Security exceptions for specific domains";
            pd.ConverterTypeName = "";
            pd.Category = "\\PATTERN\\Main object properties\\iOS\\Permissions\\App Transport Security";
            attrs = new List<Attribute>();
            pd.Resolvers.SetResolvers("PATTERN", "ATSExceptionDomains", m_parentResolver, m_factory);
            pd.Attributes = attrs.ToArray();
            properties.Add(pd);

            #endregion
            #endregion

			#region Main objects - Windows8

			// Same pattern as the other platforms: string type, "1.0" default and
			// SerializeDefaultToMetadata. This platform defines no separate version name.
			pd = new PropDefinition("idWindows8APPVersionCode", typeof(System.String).FullName);
			pd.DisplayName = "Version Code";
			pd.Description = "A value that represents the version of the application code, relative to other versions";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			pd.DefaultValue="1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "idWindows8APPVersionCode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Has SerializeDefaultToMetadata "True" but no DefaultValue, like AndroidPackageName.
			pd = new PropDefinition("idWindows8DisplayName", typeof(System.String).FullName);
			pd.DisplayName = "Display name";
			pd.Description = "Windows 8 Tile display name";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "idWindows8DisplayName", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Records only ImageSize 50x50 and no ImageName. Every Windows 8 and Windows Phone
			// image in this method sets ImageSize alone.
			pd = new PropDefinition("idWin8StoreLogo", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Store Logo";
			pd.Description = "Windows 8 Store Logo (50x50)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "50x50");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8StoreLogo", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Chosen through StandardValuesConverter, with the string default Win8BaseStyleDark.
			pd = new PropDefinition("Win8BaseStyle", typeof(System.String).FullName);
			pd.DisplayName = "Base Style";
			pd.Description = "Base Style";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			pd.DefaultValue = "Win8BaseStyleDark";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "Win8BaseStyle", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The settings attribute text lists AllowedType twice, with two different identifiers.
			// SerializeToMetadata is "true" here, the opposite of the panel properties that set it
			// to "false".
			pd = new PropDefinition("searchResult", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Search Result Object";
			pd.Description = "Object where the search result from the Windows 8 Search Charm will be displayed.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			attrs = new List<Attribute>();
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=d82625fd-5892-40b0-99c9-5c8559c197fc,AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("SerializeToMetadata", "true");
			pd.Resolvers.SetResolvers("PATTERN", "searchResult", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The attribute text is identical to searchResult's, including both AllowedType
			// entries, and SerializeToMetadata is again "true".
			pd = new PropDefinition("settingsCharm", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Settings Object";
			pd.Description = "Object used by the Settings Charm.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			attrs = new List<Attribute>();
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=d82625fd-5892-40b0-99c9-5c8559c197fc,AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("SerializeToMetadata", "true");
			pd.Resolvers.SetResolvers("PATTERN", "settingsCharm", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Only one AllowedType here, and SerializeToMetadata "true". The display text, Source
			// DP, does not match the property name.
			pd = new PropDefinition("tileObject", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Source DP";
			pd.Description = "DataProvider taken as the source for the application's tile.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8";
			attrs = new List<Attribute>();
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2A9E9ABA-D2DE-4801-AE7F-5E3819222DAF),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("SerializeToMetadata", "true");
			pd.Resolvers.SetResolvers("PATTERN", "tileObject", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#region Windows 8 Tiles

			// Win8Logo
			pd = new PropDefinition("idWin8Logo", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// ImageSize is width x height. Medium is 150x150, the same size as the Windows Phone
			// Square 150 tile.
			pd.DisplayName = "Medium";
			pd.Description = "Medium tile image (150x150)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Live Tiles Images";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "150x150");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8Logo", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			
			// Win8WideLogo
			pd = new PropDefinition("idWin8WideLogo", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Wide is 310 wide by 150 high; the Large tile below shares the 310 width.
			pd.DisplayName = "Wide";
			pd.Description = "Wide tile image (310x150)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Live Tiles Images";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "310x150");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8WideLogo", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Win8SmallTile
			pd = new PropDefinition("idWin8SmallTile", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Small is 70x70, just under half of Medium's 150 in each dimension.
			pd.DisplayName = "Small";
			pd.Description = "Small tile image (70x70)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Live Tiles Images";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "70x70");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8SmallTile", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Win8LargeTile
			pd = new PropDefinition("idWin8LargeTile", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Large is 310x310, the Wide tile's width used for both dimensions.
			pd.DisplayName = "Large";
			pd.Description = "Large tile image (310x310)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Live Tiles Images";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "310x310");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8LargeTile", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Win8SmallLogo
			pd = new PropDefinition("idWin8SmallLogo", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Tiny is 30x30, the smallest Windows 8 image defined here.
			pd.DisplayName = "Tiny";
			pd.Description = "Tiny app image for toasts, notifications and task management (30x30)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Live Tiles Images";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "30x30");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8SmallLogo", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			// Windows 8 Splash
			pd = new PropDefinition("idWin8Splash", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// The splash image is 620x300 and has its own Splash category.
			pd.DisplayName = "Splash Screen";
			pd.Description = "Windows 8 app splash screen (620x300)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Splash";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "620x300");
			pd.Resolvers.SetResolvers("PATTERN", "idWin8Splash", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// A theme color type with an empty converter name. The default is the string #464646:
			// a hex RGB value with all three channels 0x46, which is 70 of 255, a gray.
			pd = new PropDefinition("idWin8SplashBackground", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Background Color";
			pd.Description = "Background color of the splash screen";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Splash";
			pd.DefaultValue="#464646";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "idWin8SplashBackground", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Defaults to true, in the same Splash category as the image and color above.
			pd = new PropDefinition("Win8ExtendedSplash", typeof(System.Boolean).FullName);
			pd.DisplayName = "Extended Splash";
			pd.Description = "Implement extended splash feature for long loading time apps.";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Splash";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "Win8ExtendedSplash", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The Windows 8 advertising strings have no defaults. Their Windows Phone twins
			// further down are separate definitions.
			pd = new PropDefinition("Win8AdApplicationId", typeof(System.String).FullName);
			pd.DisplayName = "Application ID";
			pd.Description = "Application ID";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Advertising";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "Win8AdApplicationId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Ad unit id, a string with no default and no flags.
			pd = new PropDefinition("Win8AdUnitId", typeof(System.String).FullName);
			pd.DisplayName = "Ad Unit ID";
			pd.Description = "Ad Unit ID";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows 8\\Advertising";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "Win8AdUnitId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Main objects - Windows Phone
			// Windows Phone version code: string type, "1.0" default, SerializeDefaultToMetadata
			// "True".
			pd = new PropDefinition("idWinPhoneAPPVersionCode", typeof(System.String).FullName);
			pd.DisplayName = "Windows Phone Version Code";
			pd.Description = "A value that represents the version of the application code, relative to other versions";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone";
			pd.DefaultValue = "1.0";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneAPPVersionCode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 50x50, the same size as the Windows 8 store logo, but a separate definition.
			pd = new PropDefinition("idWinPhoneStoreLogo", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Windows Phone Store Logo";
			pd.Description = "Windows Phone Store Logo (50x50)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "50x50");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneStoreLogo", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Chosen through StandardValuesConverter, with the string default
			// WinPhoneBaseStyleDark.
			pd = new PropDefinition("WinPhoneBaseStyle", typeof(System.String).FullName);
			pd.DisplayName = "Windows Phone Base Style";
			pd.Description = "Windows Phone Base Style";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone";
			pd.DefaultValue = "WinPhoneBaseStyleDark";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "WinPhoneBaseStyle", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Uses the CortanaCommands type with an empty converter name, the only definition of
			// that type here.
			pd = new PropDefinition("WinPhoneCortana", "CaldaTro.Common.CustomTypes.CortanaCommands, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Cortana integration";
			pd.Description = "Voice commands declarations for Cortana";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "WinPhoneCortana", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#region Windows Phone Tiles

			// The tile images and their show-title Booleans alternate in the same Windows Phone
			// Tiles category. Square 150 is 150x150.
			pd = new PropDefinition("idWinPhoneSquare150", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Square 150";
			pd.Description = "Square tile image (150x150)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "150x150");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneSquare150", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Defaults to true. It is paired with Square 150 only by name; nothing links the two
			// definitions.
			pd = new PropDefinition("ShowTitleSquare150", typeof(System.Boolean).FullName);
			pd.DisplayName = "Show title on Square tile";
			pd.Description = "Show title on Square tile";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			pd.DefaultValue = true;			
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "ShowTitleSquare150", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// 310x150, the same size as the Windows 8 Wide tile.
			pd = new PropDefinition("idWinPhoneWide", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Wide 310x150";
			pd.Description = "Wide tile image (310x150)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "310x150");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneWide", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Defaults to true. The name refers to the 310 width of the wide tile above.
			pd = new PropDefinition("ShowTitleWide310", typeof(System.Boolean).FullName);
			pd.DisplayName = "Show title on Wide tile";
			pd.Description = "Show title on Wide tile";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			pd.DefaultValue = true;			
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "ShowTitleWide310", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Square 71 is 71x71, not the 70x70 used by the Windows 8 Small tile.
			pd = new PropDefinition("idWinPhoneSquare71", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Square 71";
			pd.Description = "Square tile image (71x71)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "71x71");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneSquare71", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Square 44 is 44x44.
			pd = new PropDefinition("idWinPhoneSquare44", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Square 44";
			pd.Description = "Square tile image (44x44)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "44x44");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneSquare44", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The property name is used exactly as written as the resolver key, so it must stay
			// the same in both places. The badge image is 24x24.
			pd = new PropDefinition("idWinPhondeBadgeLogo", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Badge Logo";
			pd.Description = "Bandge image for toasts, notifications and task management (24x24)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Tiles";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "24x24");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhondeBadgeLogo", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			#region Windows Phone Splash

			// The Windows Phone splash image is 480x800, a portrait shape, unlike the 620x300
			// Windows 8 splash.
			pd = new PropDefinition("idWinPhoneSplash", "CaldaTro.Common.CustomTypes.LocalizableImageReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Windows Phone Splash Screen";
			pd.Description = "Windows Phone app splash screen (480x800)";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Splash";
			attrs = new List<Attribute>();
			pd.AddFlag("ImageSize", "480x800");
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneSplash", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same #464646 default as the Windows 8 splash color, but held in a separate
			// definition.
			pd = new PropDefinition("idWinPhoneSplashBackground", "CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Windows Phone Splash Color";
			pd.Description = "Background color of the splash screen";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Splash";
			pd.DefaultValue = "#464646";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "idWinPhoneSplashBackground", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Windows Phone Advertising
						
			// Windows Phone advertising ids: strings with no default, separate from the Windows 8
			// pair.
			pd = new PropDefinition("WinPhoneAdApplicationId", typeof(System.String).FullName);
			pd.DisplayName = "Windows Phone Application ID";
			pd.Description = "Windows Phone Application ID";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Advertising";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "WinPhoneAdApplicationId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Ad unit id, the last Windows Phone definition.
			pd = new PropDefinition("WinPhoneAdUnitId", typeof(System.String).FullName);
			pd.DisplayName = "Windows Phone Ad Unit ID";
			pd.Description = "Windows Phone Ad Unit ID";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Windows Phone\\Windows Phone Advertising";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "WinPhoneAdUnitId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);				

			#endregion


			#endregion

			#region Main objects - Notifications
			// A reference restricted by one AllowedType in its settings attribute. No flags and no
			// default.
			pd = new PropDefinition("notificationRegistrationHandler", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Registration Handler";
			pd.Description = "REST procedure to be called when smart device registration occurs.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84a12160-f59b-4ad7-a683-ea4481ac23e9),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.Resolvers.SetResolvers("PATTERN", "notificationRegistrationHandler", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			
			// Uses the FileType type. Its attribute's Filter value uses the file-dialog form of
			// display text, a bar, then the pattern: "PKCS12 files (*.p12)" is shown and *.p12 is
			// matched.
			pd = new PropDefinition("iOScertificate", "CaldaTro.Common.CustomTypes.FileType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "iOS PKCS12 Certificate";
			pd.Description = "iOS PKCS12 Certificate";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			attrs.Add( CustomAttributeFactory.Create("CaldaTro.Common.CustomTypes.FileTypeFilterAttribute(Filter=PKCS12 files (*.p12)|*.p12), CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("DisplayName", "iOS PKCS12 Certificate");			
			pd.Resolvers.SetResolvers("PATTERN", "iOScertificate", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// IsPasswordAttribute is created directly with new rather than through
			// CustomAttributeFactory. This is one of the two definitions in the method that
			// receive it.
			pd = new PropDefinition("iOScertificatePassword", typeof(System.String).FullName);
			pd.DisplayName = "iOS PKCS12 Password";
			pd.Description = "iOS PKCS12 Password";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			attrs.Add( new IsPasswordAttribute() );
			pd.AddFlag("DisplayName", "iOS PKCS12 Password");			
			pd.Resolvers.SetResolvers("PATTERN", "iOScertificatePassword", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Defaults to false and carries a DisplayName flag that repeats the display text.
			pd = new PropDefinition("iOSuseSandboxServer", typeof(System.Boolean).FullName);
			pd.DisplayName = "iOS use SandBox Server";
			pd.Description = "iOS use SandBox Server";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "iOS use SandBox Server");						
			pd.Resolvers.SetResolvers("PATTERN", "iOSuseSandboxServer", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);			

			// Defaults to false, with the same DisplayName flag pattern.
			pd = new PropDefinition("iOSSilentNotifAllowed", typeof(System.Boolean).FullName);
			pd.DisplayName = "iOS Silent Notifications allowed";
			pd.Description = "iOS Silent Notifications allowed";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "iOS Silent Notifications allowed");
			pd.Resolvers.SetResolvers("PATTERN", "iOSSilentNotifAllowed", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Chosen through StandardValuesConverter, with the string default auto.
			pd = new PropDefinition("iOSNotificationsRegistrationMode", typeof(System.String).FullName);
			pd.DisplayName = "iOS Device Registration Mode";
			pd.Description = "iOS Device Registration Mode";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			pd.DefaultValue = "auto";
			attrs = new List<Attribute>();
			pd.AddFlag("DisplayName", "iOS Device Registration Mode");
			pd.Resolvers.SetResolvers("PATTERN", "iOSNotificationsRegistrationMode", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// androidSenderId is a plain string with no default.
			pd = new PropDefinition("androidSenderId", typeof(System.String).FullName);
			pd.DisplayName = "Android Sender Id";
			pd.Description = "Android Sender Id";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "androidSenderId", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Plain string with no password attribute, unlike iOScertificatePassword above.
			pd = new PropDefinition("androidSenderAPIKey", typeof(System.String).FullName);
			pd.DisplayName = "Android Sender API Key";
			pd.Description = "Android Sender API Key";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "androidSenderAPIKey", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// WNS package identifier, a plain string with no default.
			pd = new PropDefinition("WNSPackageSecurityIdentifier", typeof(System.String).FullName);
			pd.DisplayName = "WNS Package Security Identifier";
			pd.Description = "WNS Package Security Identifier";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "WNSPackageSecurityIdentifier", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// WNS client secret, a plain string with an empty attribute list.
			pd = new PropDefinition("WNSClientSecret", typeof(System.String).FullName);
			pd.DisplayName = "WNS Client Secret";
			pd.Description = "WNS Client Secret";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Notifications";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "WNSClientSecret", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Main Object Properties - Logging

			// An Int32 with the int default 5000. Since the description gives kilobytes, that is
			// 5,000 KB, or 5,120,000 bytes if a kilobyte is 1,024 bytes.
			pd = new PropDefinition("LoggingMaxSize", typeof(System.Int32).FullName);
			pd.DisplayName = "Log Maximum Size in KBytes";
			pd.Description = "Log Maximum Size in KBytes";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Logging";
			pd.DefaultValue = 5000;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "LoggingMaxSize", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The only log level with a default, Off. The three per-area levels after it leave
			// DefaultValue unset and share this long description text.
			pd = new PropDefinition("LogLevelDefault", typeof(System.String).FullName);
			pd.DisplayName = "Default Log Level";
			pd.Description = "Off = No log is saved, Error = Only errors are saved, Warning = Error and warnings are saved, Info = Error, warnings and any other relevant information is saved, Debug = As info level plus usefull information for the developer";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Logging";
			pd.DefaultValue = "Off";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "LogLevelDefault", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Per-area level with no default, edited through the same StandardValuesConverter.
			pd = new PropDefinition("LogLevelOfflineSync", typeof(System.String).FullName);
			pd.DisplayName = "Offline Synchronization Log Level";
			pd.Description = "Off = No log is saved, Error = Only errors are saved, Warning = Error and warnings are saved, Info = Error, warnings and any other relevant information is saved, Debug = As info level plus usefull information for the developer";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Logging";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "LogLevelOfflineSync", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Same shape as the level above: no default, StandardValuesConverter.
			pd = new PropDefinition("LogLevelHttpConnections", typeof(System.String).FullName);
			pd.DisplayName = "Http Connections Log Level";
			pd.Description = "Off = No log is saved, Error = Only errors are saved, Warning = Error and warnings are saved, Info = Error, warnings and any other relevant information is saved, Debug = As info level plus usefull information for the developer";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Logging";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "LogLevelHttpConnections", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The last log level, with no default.
			pd = new PropDefinition("LogLevelOfflineDataBaseAccess", typeof(System.String).FullName);
			pd.DisplayName = "Offline Data Base Access Log Level";
			pd.Description = "Off = No log is saved, Error = Only errors are saved, Warning = Error and warnings are saved, Info = Error, warnings and any other relevant information is saved, Debug = As info level plus usefull information for the developer";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Main object properties\\Logging";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "LogLevelOfflineDataBaseAccess", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Main object properties - Miscellaneous
			// Defaults to true. It is the only definition with a RedundantValue flag, set to the
			// string "true".
			pd = new PropDefinition("GenerateObject", typeof(System.Boolean).FullName);
			pd.DisplayName = "GenerateObject";
			pd.Description = "Generate object";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Main object properties\\Miscellaneous";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.AddFlag("RedundantValue", "true");
			pd.Resolvers.SetResolvers("PATTERN", "GenerateObject", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Main Object Properties - Warning messages

			// A string with no default. Its Categories flag is "Output"; the only other Categories
			// flag, on STD_FUNC_OBJECT, is "Compatibility".
			pd = new PropDefinition("SPC_WARNINGS_DISABLED", typeof(System.String).FullName);
			pd.DisplayName = "Disabled warnings";
			pd.Description = "Type a space separated list of warning message codes you want to be disabled.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Warning messages";
			attrs = new List<Attribute>();
			pd.AddFlag("Categories", "Output");						
			pd.Resolvers.SetResolvers("PATTERN", "SPC_WARNINGS_DISABLED", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Panel properties - Appearance
			// Panel-level switch defaulting to true, with SerializeToMetadata "false" like the
			// other Appearance properties.
			pd = new PropDefinition("showApplicationBars", typeof(System.Boolean).FullName);
			pd.DisplayName = "Show Application Bars";
			pd.Description = "Show Application Bars";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Appearance";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "showApplicationBars", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Uses the ApplicationBarsThemeClassReference type with an empty converter name. No
			// default.
			pd = new PropDefinition("applicationBarsClass", "CaldaTro.Common.CustomTypes.ApplicationBarsThemeClassReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Application Bars Class";
			pd.Description = "Theme class for application bars.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Appearance";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "applicationBarsClass", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);			

			// Defaults to true, while AppEnableAds defaults to false; the two are independent
			// definitions.
			pd = new PropDefinition("showAds", typeof(System.Boolean).FullName);
			pd.DisplayName = "Show Ads";
			pd.Description = "Show ads in this panel";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Appearance";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "showAds", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Chosen through StandardValuesConverter, with the string default Bottom and
			// SerializeToMetadata "false".
			pd = new PropDefinition("adsPosition", typeof(System.String).FullName);
			pd.DisplayName = "Ads Position";
			pd.Description = "Ads position in this panel.";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Appearance";
			pd.DefaultValue = "Bottom";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");						
			pd.Resolvers.SetResolvers("PATTERN", "adsPosition", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region Panel properties - Data Selector
			// A reference limited by one AllowedType, marked SerializeToMetadata "false".
			pd = new PropDefinition("dataSelector", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Data Selector";
			pd.Description = "Data Selector for the panel.";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Data Selector";
			attrs = new List<Attribute>();
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=ffd44be7-3bb4-4d01-9e7e-d1c1a3c095af),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "dataSelector", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Uses the ObjectParametersType type, has no default, and is marked
			// SerializeToMetadata "false".
			pd = new PropDefinition("dataSelectorParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.DisplayName = "Data Selector Parameters";
			pd.Description = "Parameters for the Data Selector (optional).";
			pd.ConverterTypeName = "";
			pd.Category = "\\PATTERN\\Data Selector";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "dataSelectorParameters", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion
            
			#region Panel properties - Refresh timeout
			// An Int32 with no DefaultValue. The description gives the value in seconds, with 0
			// meaning off.
			pd = new PropDefinition("autoRefreshTime", typeof(System.Int32).FullName);
			pd.DisplayName = "Lapse";
			pd.Description = "Automatic refresh in seconds (0 = off)";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Refresh timeout";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeToMetadata", "false");
			pd.Resolvers.SetResolvers("PATTERN", "autoRefreshTime", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			#endregion

			#region Panel properties - Caching

			// Defaults to true. The two settings below only make sense with it, but nothing here
			// makes them depend on it.
			pd = new PropDefinition("CacheEnabled", typeof(System.Boolean).FullName);
			pd.DisplayName = "Enable Data Caching";
			pd.Description = "Enable data caching in the device";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Caching";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "CacheEnabled", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Chosen through StandardValuesConverter, with the string default
			// CacheCheckForNewDataEveryTime.
			pd = new PropDefinition("CacheCheckForNewData", typeof(System.String).FullName);
			pd.DisplayName = "Check For New Data";
			pd.Description = "Check For New Data";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Caching";
			pd.DefaultValue = "CacheCheckForNewDataEveryTime";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "CacheCheckForNewData", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The int default 5 matches the Int32 type. By the display text's unit, that is 5
			// minutes.
			pd = new PropDefinition("CacheCheckForNewDataLapse", typeof(System.Int32).FullName);
			pd.DisplayName = "Check For New Data After Minutes Elapsed";
			pd.Description = "Check For New Data After Minutes Elapsed";
			pd.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Caching";
			pd.DefaultValue = 5;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "CacheCheckForNewDataLapse", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);
			
			#endregion

			#region Main object properties - Integrated Security
			// A Boolean with no DefaultValue. It carries OnlyDefault (empty value) and Export
			// "false", one of four Integrated Security definitions with that Export flag.
			pd = new PropDefinition("EnableIntegratedSecurity", typeof(System.Boolean).FullName);
			pd.DisplayName = "Enable Integrated Security";
			pd.Description = "Enable Integrated Security";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			attrs = new List<Attribute>();
			pd.AddFlag("OnlyDefault", "");
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("PATTERN", "EnableIntegratedSecurity", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Has SerializeDefaultToMetadata "True" but no DefaultValue, and uses
			// StandardValuesConverter.
			pd = new PropDefinition("IntegratedSecurityLevel", typeof(System.String).FullName);
			pd.DisplayName = "Integrated Security Level";
			pd.Description = "Integrated Security Level";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Integrated Security";
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityLevel", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Defaults to true, with SerializeDefaultToMetadata "True".
			pd = new PropDefinition("IntegratedSecurityShowLogoutButton", typeof(System.Boolean).FullName);
			pd.DisplayName = "Show Logout Button";
			pd.Description = "Show Logout Button";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			pd.DefaultValue = true;
			attrs = new List<Attribute>();
			pd.AddFlag("SerializeDefaultToMetadata", "True");
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityShowLogoutButton", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// A plain string with no flags and no default.
			pd = new PropDefinition("IntegratedSecurityPermissionPrefix", typeof(System.String).FullName);
			pd.DisplayName = "Permission Prefix";
			pd.Description = "Permission Prefix";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityPermissionPrefix", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);


			// Defaults to false, with no flags.
			pd = new PropDefinition("IntegratedSecurityAnonymous", typeof(System.Boolean).FullName);
			pd.DisplayName = "Auto-register Anonymous User";
			pd.Description = "Auto-register Anonymous User";
			pd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			pd.DefaultValue = false;
			attrs = new List<Attribute>();
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityAnonymous", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);


			// The description is three joined literals. The UIValidResolver flag names a validator
			// type by its assembly-qualified name, and Export is "false".
			pd = new PropDefinition("IntegratedSecurityObjClientID", typeof(System.String).FullName);
			pd.DisplayName = "Security Client ID";
			pd.Description = "This property identifies an SD application in GAM. " +
						"The Client Id can be used by more than one SD application, note that " + 
						"to reuse the Client Id implies that just one application will exist in GAM.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			attrs = new List<Attribute>();
			pd.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientIdUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityObjClientID", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// Has its own UIValidResolver type name and Export "false". No password attribute.
			pd = new PropDefinition("IntegratedSecurityObjClientSecret", typeof(System.String).FullName);
			pd.DisplayName = "Security Client Secret";
			pd.Description = "The Client Secret is a key used, in conjuntion with Client Id, to identify and to authorize an application when an user is authenticated.";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			attrs = new List<Attribute>();
			pd.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientSecretUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityObjClientSecret", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			// The second definition with IsPasswordAttribute. It also has Export "false".
			pd = new PropDefinition("IntegratedSecurityObjClientEncriptionKey", typeof(System.String).FullName);
			pd.DisplayName = "Security Client Encription Key";
			pd.Description = "Security Client Encription Key";
			pd.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			pd.Category = "\\PATTERN\\Integrated Security";
			attrs = new List<Attribute>();
			attrs.Add(new IsPasswordAttribute());
			pd.AddFlag("Export", "false");
			pd.Resolvers.SetResolvers("PATTERN", "IntegratedSecurityObjClientEncriptionKey", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion

			#region  Main object Properties - Compatibility
			// The last definition added. It is chosen through StandardValuesConverter with a fixed
			// string default, and its Categories flag is "Compatibility".
			pd = new PropDefinition("STD_FUNC_OBJECT", typeof(System.String).FullName);
			pd.DisplayName = "Standard Functions";
			pd.Description = "Standard functions checking";
			pd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			pd.Category = "\\PATTERN\\Compatibility";
			pd.DefaultValue = "UMPV";
			attrs = new List<Attribute>();
			pd.AddFlag("Categories", "Compatibility");			
			pd.Resolvers.SetResolvers("PATTERN", "STD_FUNC_OBJECT", m_parentResolver, m_factory);
			pd.Attributes = attrs.ToArray();
			properties.Add(pd);

			#endregion
		}
	}
}
