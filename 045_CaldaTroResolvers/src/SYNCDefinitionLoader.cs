/*
 * Describes the SYNC property set to a PropDefinitionCollection. Accept installs the factory's
 * context resolver, then appends fourteen definitions in a fixed order under base, general,
 * integrated-security, receive and send categories. Each definition gets a type name, display
 * text, a converter name and optional default, string flags, attributes, and a binding to one
 * static SYNCPropertyResolverFactory under its own name. Conditional behaviour is not written
 * here; each property receives it through its SetResolvers call.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class SYNCDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once by the static initializer and shared by all instances and Accept calls.
		/// Every SetResolvers call below passes this same factory.
		/// </summary>
		private static IResolverFactory m_factory = new SYNCPropertyResolverFactory();
		/// <summary>
		/// Never assigned, so all fourteen properties are bound without a parent resolver.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();
			PropDefinition p;
			p = new PropDefinition("Name", "System.String");
			p.DisplayName = "Name";
			p.Description = "Name";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// Set to the string "true", not a bool, and only for Name and Description.
			p.ShouldSerializeType = "true";
			p.Category = "\\Base properties";
			System.Collections.Generic.List<System.Attribute> attrs;
			// A fresh list for each property, so attributes never carry over. Only
			// idEventReplicator and the encryption key add to theirs; every other Attributes array
			// is empty.
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			// Flags are name/value string pairs, and several of them carry an empty value.
			p.AddFlag("Specificable", "");
			// Name and Description carry the same four flags and differ only in SpecificationName:
			// ObjName here, ObjDesc below.
			p.AddFlag("SpecificationName", "ObjName");
			p.AddFlag("AssertSDTProperty", "");
			p.AddFlag("Vallevan", "");
			p.Resolvers.SetResolvers("SYNC", "Name", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("Description", "System.String");
			p.DisplayName = "Description";
			p.Description = "Description";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.ShouldSerializeType = "true";
			p.Category = "\\Base properties";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("Specificable", "");
			p.AddFlag("SpecificationName", "ObjDesc");
			p.AddFlag("AssertSDTProperty", "");
			p.AddFlag("Vallevan", "");
			p.Resolvers.SetResolvers("SYNC", "Description", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("Signatures", "System.String");
			p.DisplayName = "Signatures";
			p.Description = "Signatures";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General";
			// The default is set directly on the definition, as it is for the five receive and
			// send properties. The other properties leave DefaultValue unset.
			p.DefaultValue = "";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.Resolvers.SetResolvers("SYNC", "Signatures", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			// The property type is an assembly-qualified reference type given as a string, like
			// the converter names.
			p = new PropDefinition("idEventReplicator", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.DisplayName = "Event Replicator";
			p.Description = "Defines the event replicator object to be used when synchronizing data";
			p.ConverterTypeName = "";
			p.Category = "\\General";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			// The only attribute built from a string. CustomAttributeFactory receives the
			// attribute type, its named arguments, including AllowNone=false, and its assembly in
			// one text.
			attrs.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9,AllowNone=false),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			p.Resolvers.SetResolvers("SYNC", "idEventReplicator", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("IntegratedSecurityLevel", "System.String");
			p.DisplayName = "Integrated Security Level";
			p.Description = "Integrated Security Level";
			// StandardValuesConverter with a pinned version. It is used for four string
			// properties: this one, idDataSyncCriteria, idDataSyncGranularity and
			// LocalChangesProcessing.
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\General\\Integrated Security";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			// NoCacheDefault appears on this property only.
			p.AddFlag("NoCacheDefault", "");
			// SerializeToMetadata is set to false on the security level and the permission prefix
			// only.
			p.AddFlag("SerializeToMetadata", "false");
			p.Resolvers.SetResolvers("SYNC", "IntegratedSecurityLevel", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("IntegratedSecurityPermissionPrefix", "System.String");
			p.DisplayName = "Permission Prefix";
			p.Description = "Permission Prefix";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Integrated Security";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("SerializeToMetadata", "false");
			p.Resolvers.SetResolvers("SYNC", "IntegratedSecurityPermissionPrefix", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("IntegratedSecurityObjClientID", "System.String");
			p.DisplayName = "Security Client ID";
			p.Description = "This property identifies an SD application in GAM. The Client Id can be used by more than one SD application, note that to reuse the Client Id implies that just one application will exist in GAM.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Integrated Security";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			// The client ID and client secret each name a UI validator type through the
			// UIValidResolver flag, given as an assembly-qualified string.
			p.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientIdUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			// Export is set to false on the three client properties: ID, secret and encryption
			// key.
			p.AddFlag("Export", "false");
			p.Resolvers.SetResolvers("SYNC", "IntegratedSecurityObjClientID", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("IntegratedSecurityObjClientSecret", "System.String");
			p.DisplayName = "Security Client Secret";
			p.Description = "The Client Secret is a key used, in conjuntion with Client Id, to identify and to authorize an application when an user is authenticated.";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Integrated Security";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("UIValidResolver", "CaldaTro.Common.Resolvers.IntegratedSecurityClientSecretUIValidator, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			p.AddFlag("Export", "false");
			p.Resolvers.SetResolvers("SYNC", "IntegratedSecurityObjClientSecret", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("IntegratedSecurityObjClientEncriptionKey", "System.String");
			p.DisplayName = "Security Client Encription Key";
			p.Description = "Security Client Encription Key";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Integrated Security";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			// The only attribute instance constructed directly. It makes this the second non-empty
			// attribute list, besides idEventReplicator's.
			attrs.Add(new IsPasswordAttribute());
			p.AddFlag("Export", "false");
			p.Resolvers.SetResolvers("SYNC", "IntegratedSecurityObjClientEncriptionKey", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("idDataSyncCriteria", "System.String");
			p.DisplayName = "Data Receive Criteria";
			p.Description = "Defines the criteria for synchronizing from the server to the local database";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\General\\Receive";
			// Each receive and send property gets a default and the SerializeDefaultToMetadata
			// flag set to the string True.
			p.DefaultValue = "OnAppLaunch";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("SerializeDefaultToMetadata", "True");
			p.Resolvers.SetResolvers("SYNC", "idDataSyncCriteria", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("idMinTimeBetweenSync", "System.Int32");
			p.DisplayName = "Minimum Time Between Receives";
			p.Description = "Specifies the time (in seconds) to wait between database receives";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Receive";
			// An int default of 600. The description gives the unit as seconds, so this is ten
			// minutes between receives.
			p.DefaultValue = 600;
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("SerializeDefaultToMetadata", "True");
			p.Resolvers.SetResolvers("SYNC", "idMinTimeBetweenSync", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("idDataSyncGranularity", "System.String");
			p.DisplayName = "Data Receive Granularity";
			p.Description = "Defines the granularity level for synchronizing from the server to the local database";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\General\\Receive";
			p.DefaultValue = "idByRow";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("SerializeDefaultToMetadata", "True");
			// RedundantValue appears on the granularity property only.
			p.AddFlag("RedundantValue", "true");
			p.Resolvers.SetResolvers("SYNC", "idDataSyncGranularity", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("LocalChangesProcessing", "System.String");
			p.DisplayName = "Send Changes";
			p.Description = "Defines when to send the updates to the server";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\General\\Send";
			p.DefaultValue = "WhenConnected";
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("SerializeDefaultToMetadata", "True");
			p.Resolvers.SetResolvers("SYNC", "LocalChangesProcessing", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
			p = new PropDefinition("MinTimeBetweenSends", "System.Int32");
			p.DisplayName = "Minimum Time Between Sends";
			p.Description = "Specifies the time (in seconds) to wait between updates sended to the server";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\General\\Send";
			// An int default of zero seconds between sends.
			p.DefaultValue = 0;
			attrs = new	System.Collections.Generic.List<System.Attribute>();
			p.AddFlag("SerializeDefaultToMetadata", "True");
			p.Resolvers.SetResolvers("SYNC", "MinTimeBetweenSends", m_parentResolver, m_factory, false);
			p.Attributes = attrs.ToArray();
			properties.Add(p);
		}
	}
}
