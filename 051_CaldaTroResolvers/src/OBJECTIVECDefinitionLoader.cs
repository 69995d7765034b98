/*
 * Fills a property definition collection with fifteen settings for the OBJECTIVEC platform, each
 * with a name, value type, display text, type converter, category path and usually a default
 * value. The only entry point, Accept, first points the collection at the context resolver from a
 * static resolver factory, then builds each definition in turn. Each definition goes through the
 * same steps: set its metadata, attach resolvers keyed by "OBJECTIVEC" and the property name, set
 * an empty attribute array, then add it to the collection. The factory and parent resolver fields
 * are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
	#pragma warning disable 1591
	/// <summary>
	/// Carries no per-instance state; everything it uses comes from the two static fields at the
	/// end, so any number of instances give the same definitions.
	/// </summary>
	public sealed class OBJECTIVECDefinitionLoader : Jalnora.Common.Properties.IDefinitionLoader
	{
		/// <summary>
		/// Appends to the given collection in a fixed order, so a collection that already holds
		/// definitions gets these after them. Calling it twice on one collection adds each name a
		/// second time unless the collection itself rejects duplicates.
		/// </summary>
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{
			// Set before any definition is added, so the collection already has its resolver when
			// the definitions arrive.
			properties.ContextResolver = m_factory.GetContextResolver();
			// The second argument is the value type as a type name string, and it must agree with
			// the converter and the default value set below.
			Jalnora.Common.Properties.PropDefinition p = new Jalnora.Common.Properties.PropDefinition("MAIN_GEN", "System.Boolean");
			p.DisplayName = "Main generator";
			p.Description = "Main generator";
			// An assembly-qualified type name, so the converter is located by name and must
			// resolve against an assembly with exactly this identity.
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC";
			// Boxed as bool to match the System.Boolean type above; a string "true" would not
			// match that type.
			p.DefaultValue = true;
			// Stays empty for every definition here, since nothing is ever added before ToArray.
			List<Attribute> attributes = new List<Attribute>();
			// Every call passes "OBJECTIVEC" as the first key, the definition's own name as the
			// second, and false as the last argument. Only the name changes from one definition to
			// the next.
			p.Resolvers.SetResolvers("OBJECTIVEC", "MAIN_GEN", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			// No DefaultValue is set for this definition, and none is set for HelpKeyword or
			// SD_GENERATOR_ENABLED either.
			p = new Jalnora.Common.Properties.PropDefinition("MAIN_DBMS", "System.Int32");
			p.DisplayName = "Main DBMS";
			p.Description = "Main DBMS";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC";
			// A new list per definition keeps each attribute array separate from the one built for
			// the previous definition.
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "MAIN_DBMS", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("IS_WEB_GEN", "System.Boolean");
			p.DisplayName = "Is web generator";
			p.Description = "Is web generator";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC";
			p.DefaultValue = true;
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "IS_WEB_GEN", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("HelpKeyword", "System.Int32");
			p.DisplayName = "HelpKeyword";
			p.Description = "HelpKeyword";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "HelpKeyword", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("SD_GENERATOR_ENABLED", "System.Boolean");
			p.DisplayName = "Generator Enabled";
			p.Description = "True when the platform is enabled in SmartDevice generator";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC";
			attributes = new List<Attribute>();
			// This is the only definition in the method that gets a flag, and it is added before
			// the resolvers are attached.
			p.AddFlag("OnlyDefault", "");
			p.Resolvers.SetResolvers("OBJECTIVEC", "SD_GENERATOR_ENABLED", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("COMMITMENT", "System.String");
			p.DisplayName = "Transactional integrity";
			p.Description = "Transactional integrity";
			// String options with a fixed set of choices use the StandardValuesConverter from
			// Jalnora.Common.Properties; its assembly identity, including version and key token,
			// must match the loaded assembly for the type name to resolve.
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The doubled backslashes are C# escapes, so the category at runtime is
			// \OBJECTIVEC\Client server information, one level below the plain \OBJECTIVEC group.
			p.Category = "\\OBJECTIVEC\\Client server information";
			// A string default to match the System.String type; it must be spelled exactly as the
			// converter's choices spell it.
			p.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "COMMITMENT", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("INITIALIZE_NEW", "System.String");
			p.DisplayName = "Initialize not referenced attributes";
			p.Description = "Initialize not referenced attributes";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\OBJECTIVEC\\Client server information";
			p.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "INITIALIZE_NEW", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			// The name keeps its lowercase "id" prefix, and that exact string is also the resolver
			// key below.
			p = new Jalnora.Common.Properties.PropDefinition("idUSE_WEB_DATEPICKER", "System.String");
			p.DisplayName = "Enable Datepicker";
			p.Description = "Enable datepicker calendar generation";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\OBJECTIVEC\\User interface\\Web interface\\Datepicker";
			p.DefaultValue = "Yes";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "idUSE_WEB_DATEPICKER", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("WNUM_DATEPICKER", "System.String");
			p.DisplayName = "Show week numbers";
			p.Description = "Show calendar week numbers";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\OBJECTIVEC\\User interface\\Web interface\\Datepicker";
			// Unlike the datepicker switch above, this option defaults to "No".
			p.DefaultValue = "No";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "WNUM_DATEPICKER", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("FIRST_WD_DATEPICKER", "System.String");
			p.DisplayName = "First day of week";
			p.Description = "Select first day of week for calendar";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\OBJECTIVEC\\User interface\\Web interface\\Datepicker";
			// A day name held as plain text, so it has to match the converter's choice spelling
			// exactly.
			p.DefaultValue = "Sunday";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "FIRST_WD_DATEPICKER", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("CTOD_FMT", "System.String");
			p.DisplayName = "Date format in CTOD function";
			p.Description = "Date format in CTOD function";
			p.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			p.Category = "\\OBJECTIVEC\\User interface\\Format";
			// Stored as a one-character string, like the other StandardValuesConverter defaults
			// here.
			p.DefaultValue = "L";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "CTOD_FMT", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("YEAR_LIMIT", "System.Int32");
			p.DisplayName = "First year of 20th century";
			p.Description = "First year of 20th century";
			p.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC\\User interface\\Format";
			// The literal 40 boxes as an int, matching System.Int32; a long or a string here would
			// box to a different type.
			p.DefaultValue = 40;
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "YEAR_LIMIT", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("BLANK_EMPTY_DATE", "System.Boolean");
			p.DisplayName = "Blank when empty";
			p.Description = "Blank when empty";
			p.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC\\User interface\\Format";
			p.DefaultValue = false;
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "BLANK_EMPTY_DATE", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			// This uses the plain StringConverter rather than StandardValuesConverter, so the
			// value is free text instead of a pick from a list.
			p = new Jalnora.Common.Properties.PropDefinition("ReorganizationOptions", "System.String");
			p.DisplayName = "Reorganization Options";
			p.Description = "Reorganization Options";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC\\Build Process\\Advanced";
			p.DefaultValue = "-nogui";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "ReorganizationOptions", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
			p = new Jalnora.Common.Properties.PropDefinition("CreateDataBaseOptions", "System.String");
			p.DisplayName = "Create Database Options";
			p.Description = "Create Database Options";
			p.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			p.Category = "\\OBJECTIVEC\\Build Process\\Advanced";
			// Both switches sit in one space-separated string, so the value is a single property
			// rather than one entry per switch.
			p.DefaultValue = "-nogui -noverifydatabaseschema";
			attributes = new List<Attribute>();
			p.Resolvers.SetResolvers("OBJECTIVEC", "CreateDataBaseOptions", m_parentResolver, m_factory, false);
			p.Attributes = attributes.ToArray();
			properties.Add(p);
		}
		/// <summary>
		/// Created once when the type is initialised and shared by all instances. It supplies both
		/// the context resolver and the factory passed to every SetResolvers call.
		/// </summary>
		private static Jalnora.Common.Properties.IResolverFactory m_factory = new OBJECTIVECPropertyResolverFactory();
		/// <summary>
		/// Passed as the parent resolver in every SetResolvers call; nothing in this class assigns
		/// it, so each call receives null.
		/// </summary>
		private static Jalnora.Common.Properties.IParentResolver m_parentResolver = null;
	}
#pragma warning restore 1591
}
