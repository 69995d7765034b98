/*
 * Fills a PropDefinitionCollection with a fixed list of property definitions for the "ATT" kind of
 * object, as the one method of IDefinitionLoader. Accept first gives the collection a
 * ContextResolver taken from a shared static factory. It then builds one PropDefinition after
 * another, each from a key and a value type name, display strings, a converter type name, a
 * backslash-separated category, an optional default, optional string flags, resolvers and an
 * attribute array, and adds each one. The only state is two static fields, the resolver factory
 * and a parent resolver left at null, which are shared by all instances and handed to the
 * SetResolvers calls. Accept never reads from the collection it is given; it only assigns to it
 * and adds to it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The class is sealed and declares no instance fields, so every instance behaves the same way.
	/// Anything that differs between two calls comes from the collection passed to Accept. The
	/// resolver factory and the parent resolver sit in static fields, so all instances and all
	/// calls share them.
	/// </summary>
	public sealed class ATTDefinitionLoader:IDefinitionLoader
	{
		/// <summary>
		/// Accept writes into a collection owned by the caller: it makes one assignment and then
		/// calls Add once per definition, in source order. A null collection fails with a
		/// NullReferenceException at the first assignment, before any definition is built. Each
		/// block repeats the same sequence of steps, so a new property is added by copying a block
		/// and changing its literals. Where the block sits decides when its Add runs relative to
		/// the others.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// The context resolver comes from the same static factory that the SetResolvers calls
			// below receive. It is assigned before the first Add, so the collection already holds
			// it when any definition arrives. Calling Accept again on the same collection asks the
			// factory for a resolver again and assigns the result over the earlier one.
			properties.ContextResolver = m_factory.GetContextResolver();
			// Each PropDefinition starts from two strings: the key the property is known by and
			// the name of its value type. Here the key is "Name" and the type is System.String.
			// Because the type is given as text rather than through typeof, a misspelled type name
			// still compiles and only fails wherever that name is later resolved.
			PropDefinition _pname = new PropDefinition("Name", "System.String");
			_pname.DisplayName = "Name";
			_pname.Description = "Name";
			// ConverterTypeName is a full assembly-qualified name in a string; here it names
			// StringConverter in the framework's System assembly. The same literal is repeated on
			// most System.String definitions below. Some string-typed keys use
			// StandardValuesConverter instead, so the converter is chosen per block and not from
			// the value type.
			_pname.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The C# literal "\\General" holds a single backslash followed by General, so the
			// category seen at run time is \General. Later blocks add one more segment with the
			// same escaping, for example "\\General\\EditFlags" becomes \General\EditFlags.
			// Writing a single backslash in source would start an escape sequence and change the
			// text.
			_pname.Category = "\\General";
			// The list starts empty, and nothing is added to it before ToArray further down. The
			// Attributes property therefore gets a zero-length array, not null. Every block
			// creates a list like this, but only the DataProvider block puts an element into its
			// list.
			List<Attribute> _attsname = new List<Attribute>();
			

			// AddFlag takes a flag name and a value, both strings. Vallevan gets an empty string
			// here. Other blocks pass "true", "false" or label text such as "Empty as null", so a
			// flag value is always text and never a bool.
			_pname.AddFlag("Vallevan", "");
			// ShouldSerializeType is assigned the string "true", not the boolean literal true.
			// Blocks that omit this line leave the property at whatever PropDefinition starts
			// with. In this method the line appears only together with keys such as Name,
			// Description, Formula, Class, Type, Length and Decimals.
			_pname.ShouldSerializeType = "true";
			// SetResolvers receives "ATT", the key "Name" a second time, the static parent
			// resolver (null), the static factory and false. Nothing at compile time ties this key
			// literal to the one passed to the constructor, so renaming a property means editing
			// both strings in its block.
			_pname.Resolvers.SetResolvers("ATT", "Name", m_parentResolver, m_factory, false);

			// Attributes is assigned only after the flags and resolvers are set and just before
			// Add. The definition is therefore complete when the collection receives it. ToArray
			// copies the list at this moment, so adding to the list afterwards would not change
			// the array already assigned.
			_pname.Attributes = _attsname.ToArray();
			// Add hands the finished definition to the collection. The local variable is not used
			// again, and the next block builds a new PropDefinition instead of reusing this one.
			properties.Add(_pname);

			// Description is built the same way as Name: a string type, StringConverter, the
			// \General category, an empty-valued Vallevan flag, ShouldSerializeType "true", and
			// the key repeated to SetResolvers. Its display name and description are both just the
			// key.
			PropDefinition _pdescription = new PropDefinition("Description", "System.String");
			_pdescription.DisplayName = "Description";
			_pdescription.Description = "Description";
			_pdescription.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdescription.Category = "\\General";
			List<Attribute> _attsdescription = new List<Attribute>();
			

			_pdescription.AddFlag("Vallevan", "");
			_pdescription.ShouldSerializeType = "true";
			_pdescription.Resolvers.SetResolvers("ATT", "Description", m_parentResolver, m_factory, false);

			_pdescription.Attributes = _attsdescription.ToArray();
			properties.Add(_pdescription);

			// The key HORIZONTAL_DESCRIPTION appears to the user as "Title", so a search for the
			// visible label will not find the key string. Its Indexable flag carries the value
			// "true".
			PropDefinition _phorizontal_description = new PropDefinition("HORIZONTAL_DESCRIPTION", "System.String");
			_phorizontal_description.DisplayName = "Title";
			_phorizontal_description.Description = "Title";
			_phorizontal_description.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_phorizontal_description.Category = "\\General";
			List<Attribute> _attshorizontal_description = new List<Attribute>();
			

			_phorizontal_description.AddFlag("Indexable", "true");
			_phorizontal_description.Resolvers.SetResolvers("ATT", "HORIZONTAL_DESCRIPTION", m_parentResolver, m_factory, false);

			_phorizontal_description.Attributes = _attshorizontal_description.ToArray();
			properties.Add(_phorizontal_description);

			// VERTICAL_DESCRIPTION is shown as "Column title". It also gets an Indexable flag, but
			// with an empty string as its value, while the HORIZONTAL_DESCRIPTION block above
			// passes "true". Code that reads the value therefore sees different text for the two.
			PropDefinition _pvertical_description = new PropDefinition("VERTICAL_DESCRIPTION", "System.String");
			_pvertical_description.DisplayName = "Column title";
			_pvertical_description.Description = "Column title";
			_pvertical_description.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pvertical_description.Category = "\\General";
			List<Attribute> _attsvertical_description = new List<Attribute>();
			

			_pvertical_description.AddFlag("Indexable", "");
			_pvertical_description.Resolvers.SetResolvers("ATT", "VERTICAL_DESCRIPTION", m_parentResolver, m_factory, false);

			_pvertical_description.Attributes = _attsvertical_description.ToArray();
			properties.Add(_pvertical_description);

			// ContextualTitle keeps its key as both display name and description. Apart from the
			// usual steps, it carries only Indexable with the value "true".
			PropDefinition _pcontextual_title = new PropDefinition("ContextualTitle", "System.String");
			_pcontextual_title.DisplayName = "ContextualTitle";
			_pcontextual_title.Description = "ContextualTitle";
			_pcontextual_title.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcontextual_title.Category = "\\General";
			List<Attribute> _attscontextual_title = new List<Attribute>();
			

			_pcontextual_title.AddFlag("Indexable", "true");
			_pcontextual_title.Resolvers.SetResolvers("ATT", "ContextualTitle", m_parentResolver, m_factory, false);

			_pcontextual_title.Attributes = _attscontextual_title.ToArray();
			properties.Add(_pcontextual_title);

			// ExternalName and ExternalNamespace form a pair shown as "Exposed name" and "Exposed
			// namespace". Each gets the same two empty-valued flags, Specificable and
			// AssertSDTProperty, and neither sets a default.
			PropDefinition _pexternal_name = new PropDefinition("ExternalName", "System.String");
			_pexternal_name.DisplayName = "Exposed name";
			_pexternal_name.Description = "Exposed name";
			_pexternal_name.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pexternal_name.Category = "\\General";
			List<Attribute> _attsexternal_name = new List<Attribute>();
			

			_pexternal_name.AddFlag("Specificable", "");
			_pexternal_name.AddFlag("AssertSDTProperty", "");
			_pexternal_name.Resolvers.SetResolvers("ATT", "ExternalName", m_parentResolver, m_factory, false);

			_pexternal_name.Attributes = _attsexternal_name.ToArray();
			properties.Add(_pexternal_name);

			// Same flag set as ExternalName; the two blocks differ only in key, labels and the key
			// passed to SetResolvers.
			PropDefinition _pexternal_namespace = new PropDefinition("ExternalNamespace", "System.String");
			_pexternal_namespace.DisplayName = "Exposed namespace";
			_pexternal_namespace.Description = "Exposed namespace";
			_pexternal_namespace.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pexternal_namespace.Category = "\\General";
			List<Attribute> _attsexternal_namespace = new List<Attribute>();
			

			_pexternal_namespace.AddFlag("Specificable", "");
			_pexternal_namespace.AddFlag("AssertSDTProperty", "");
			_pexternal_namespace.Resolvers.SetResolvers("ATT", "ExternalNamespace", m_parentResolver, m_factory, false);

			_pexternal_namespace.Attributes = _attsexternal_namespace.ToArray();
			properties.Add(_pexternal_namespace);

			// Formula declares a custom Formula type from the Common assembly and sets
			// ConverterTypeName to an empty string instead of naming a converter. It carries
			// Indexable "true", Vallevan and ShouldSerializeType. ATT_INITIAL_VALUE further down
			// declares the same value type.
			PropDefinition _pformula = new PropDefinition("Formula", "CaldaTro.Common.Objects.Formula, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pformula.DisplayName = "Formula";
			_pformula.Description = "Formula";
			_pformula.ConverterTypeName = "";
			_pformula.Category = "\\General";
			List<Attribute> _attsformula = new List<Attribute>();
			

			_pformula.AddFlag("Indexable", "true");
			_pformula.AddFlag("Vallevan", "");
			_pformula.ShouldSerializeType = "true";
			_pformula.Resolvers.SetResolvers("ATT", "Formula", m_parentResolver, m_factory, false);

			_pformula.Attributes = _attsformula.ToArray();
			properties.Add(_pformula);

			// idATTISFORMULA is declared System.Boolean and gets the bool literal false as its
			// default, so the default's C# type matches the declared type. Its description,
			// "Attribute is formula", is the only place the label is spelled out in words.
			PropDefinition _pidattisformula = new PropDefinition("idATTISFORMULA", "System.Boolean");
			_pidattisformula.DisplayName = "AttIsFormula";
			_pidattisformula.Description = "Attribute is formula";
			_pidattisformula.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pidattisformula.Category = "\\General";
			_pidattisformula.DefaultValue = false;
			List<Attribute> _attsidattisformula = new List<Attribute>();
			

			_pidattisformula.AddFlag("Vallevan", "");
			_pidattisformula.Resolvers.SetResolvers("ATT", "idATTISFORMULA", m_parentResolver, m_factory, false);

			_pidattisformula.Attributes = _attsidattisformula.ToArray();
			properties.Add(_pidattisformula);

			// idIsSDControl has no AddFlag call and no ShouldSerializeType. It is one of the
			// plainest blocks: key, labels, BooleanConverter, category, a false default and
			// resolvers.
			PropDefinition _pidissdcontrol = new PropDefinition("idIsSDControl", "System.Boolean");
			_pidissdcontrol.DisplayName = "IsSmartDeviceControl";
			_pidissdcontrol.Description = "IsSmartDeviceControl";
			_pidissdcontrol.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pidissdcontrol.Category = "\\General";
			_pidissdcontrol.DefaultValue = false;
			List<Attribute> _attsidissdcontrol = new List<Attribute>();
			

			_pidissdcontrol.Resolvers.SetResolvers("ATT", "idIsSDControl", m_parentResolver, m_factory, false);

			_pidissdcontrol.Attributes = _attsidissdcontrol.ToArray();
			properties.Add(_pidissdcontrol);

			// Key is an Int32 shown as "Id" and defaults to the int literal 0. If the default were
			// written as another numeric type, it would no longer match the declared System.Int32.
			PropDefinition _pkey = new PropDefinition("Key", "System.Int32");
			_pkey.DisplayName = "Id";
			_pkey.Description = "Id";
			_pkey.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pkey.Category = "\\General";
			_pkey.DefaultValue = 0;
			List<Attribute> _attskey = new List<Attribute>();
			

			_pkey.Resolvers.SetResolvers("ATT", "Key", m_parentResolver, m_factory, false);

			_pkey.Attributes = _attskey.ToArray();
			properties.Add(_pkey);

			// Class is an Int32 with the int literal 2 as its default. It is shown as
			// "AttriClass", while the label "Class" belongs to the ATTThemeClass definition
			// further down.
			PropDefinition _pclass = new PropDefinition("Class", "System.Int32");
			_pclass.DisplayName = "AttriClass";
			_pclass.Description = "AttriClass";
			_pclass.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pclass.Category = "\\General";
			_pclass.DefaultValue = 2;
			List<Attribute> _attsclass = new List<Attribute>();
			

			// These flags take the value "false", as opposed to the empty marker used by flags
			// such as Vallevan.
			_pclass.AddFlag("Export", "false");
			_pclass.AddFlag("Import", "false");
			_pclass.ShouldSerializeType = "true";
			_pclass.Resolvers.SetResolvers("ATT", "Class", m_parentResolver, m_factory, false);

			_pclass.Attributes = _attsclass.ToArray();
			properties.Add(_pclass);

			// AttModelId is an Int32 with default 0 and no flags.
			PropDefinition _pattmodelid = new PropDefinition("AttModelId", "System.Int32");
			_pattmodelid.DisplayName = "AttModelId";
			_pattmodelid.Description = "AttModelId";
			_pattmodelid.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pattmodelid.Category = "\\General";
			_pattmodelid.DefaultValue = 0;
			List<Attribute> _attsattmodelid = new List<Attribute>();
			

			_pattmodelid.Resolvers.SetResolvers("ATT", "AttModelId", m_parentResolver, m_factory, false);

			_pattmodelid.Attributes = _attsattmodelid.ToArray();
			properties.Add(_pattmodelid);

			// AttType is an Int32 like AttModelId but has no DefaultValue line, unlike Key and
			// AttModelId just above.
			PropDefinition _patttype = new PropDefinition("AttType", "System.Int32");
			_patttype.DisplayName = "AttType";
			_patttype.Description = "AttType";
			_patttype.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patttype.Category = "\\General";
			List<Attribute> _attsatttype = new List<Attribute>();
			

			_patttype.Resolvers.SetResolvers("ATT", "AttType", m_parentResolver, m_factory, false);

			_patttype.Attributes = _attsatttype.ToArray();
			properties.Add(_patttype);

			// IsEnumerated carries a flag named DisplayName whose value is the spaced text "Based
			// on Enumerated". This is separate from the DisplayName property, which is set to
			// "BasedOnEnumerated" two lines earlier.
			PropDefinition _pisenumerated = new PropDefinition("IsEnumerated", "System.Boolean");
			_pisenumerated.DisplayName = "BasedOnEnumerated";
			_pisenumerated.Description = "BasedOnEnumerated";
			_pisenumerated.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pisenumerated.Category = "\\General";
			List<Attribute> _attsisenumerated = new List<Attribute>();
			

			_pisenumerated.AddFlag("DisplayName", "Based on Enumerated");
			_pisenumerated.Resolvers.SetResolvers("ATT", "IsEnumerated", m_parentResolver, m_factory, false);

			_pisenumerated.Attributes = _attsisenumerated.ToArray();
			properties.Add(_pisenumerated);

			// RowCount and ColCount are Int32 definitions without defaults. Only ColCount gets a
			// flag, an empty-valued Specificable.
			PropDefinition _prowcount = new PropDefinition("RowCount", "System.Int32");
			_prowcount.DisplayName = "RowCount";
			_prowcount.Description = "RowCount";
			_prowcount.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_prowcount.Category = "\\General";
			List<Attribute> _attsrowcount = new List<Attribute>();
			

			_prowcount.Resolvers.SetResolvers("ATT", "RowCount", m_parentResolver, m_factory, false);

			_prowcount.Attributes = _attsrowcount.ToArray();
			properties.Add(_prowcount);

			PropDefinition _pcolcount = new PropDefinition("ColCount", "System.Int32");
			_pcolcount.DisplayName = "ColCount";
			_pcolcount.Description = "ColCount";
			_pcolcount.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcolcount.Category = "\\General";
			List<Attribute> _attscolcount = new List<Attribute>();
			

			_pcolcount.AddFlag("Specificable", "");
			_pcolcount.Resolvers.SetResolvers("ATT", "ColCount", m_parentResolver, m_factory, false);

			_pcolcount.Attributes = _attscolcount.ToArray();
			properties.Add(_pcolcount);

			// HelpKeyword is declared System.Int32 with Int32Converter, despite what its name
			// suggests. It sets no default and no flags.
			PropDefinition _phelpkeyword = new PropDefinition("HelpKeyword", "System.Int32");
			_phelpkeyword.DisplayName = "HelpKeyword";
			_phelpkeyword.Description = "HelpKeyword";
			_phelpkeyword.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_phelpkeyword.Category = "\\General";
			List<Attribute> _attshelpkeyword = new List<Attribute>();

			_phelpkeyword.Resolvers.SetResolvers("ATT", "HelpKeyword", m_parentResolver, m_factory, false);

			_phelpkeyword.Attributes = _attshelpkeyword.ToArray();
			properties.Add(_phelpkeyword);

			// IS_DESIGN is one of the few Boolean definitions here whose default is true. Most
			// Booleans in this method default to false or set no default.
			PropDefinition _pis_design = new PropDefinition("IS_DESIGN", "System.Boolean");
			_pis_design.DisplayName = "Design";
			_pis_design.Description = "Design";
			_pis_design.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pis_design.Category = "\\General";
			_pis_design.DefaultValue = true;
			List<Attribute> _attsis_design = new List<Attribute>();
			

			_pis_design.Resolvers.SetResolvers("ATT", "IS_DESIGN", m_parentResolver, m_factory, false);

			_pis_design.Attributes = _attsis_design.ToArray();
			properties.Add(_pis_design);

			// OBJ_TYPE uses StandardValuesConverter from the Properties library rather than
			// StringConverter. Its default is the symbolic string "id_OTYPE_ATT", stored as given.
			// It is excluded from Export with the value "false" but sets no Import flag.
			PropDefinition _pobj_type = new PropDefinition("OBJ_TYPE", "System.String");
			_pobj_type.DisplayName = "Object type";
			_pobj_type.Description = "Object type";
			_pobj_type.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pobj_type.Category = "\\General";
			_pobj_type.DefaultValue = "id_OTYPE_ATT";
			List<Attribute> _attsobj_type = new List<Attribute>();
			

			_pobj_type.AddFlag("Export", "false");
			_pobj_type.Resolvers.SetResolvers("ATT", "OBJ_TYPE", m_parentResolver, m_factory, false);

			_pobj_type.Attributes = _attsobj_type.ToArray();
			properties.Add(_pobj_type);

			// ALLOWNULL is a Boolean defaulting to false with an empty Vallevan flag. It is
			// separate from EmptyAsNull, which follows and is declared as a string.
			PropDefinition _pallownull = new PropDefinition("ALLOWNULL", "System.Boolean");
			_pallownull.DisplayName = "AllowNull";
			_pallownull.Description = "AllowNull";
			_pallownull.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pallownull.Category = "\\General";
			_pallownull.DefaultValue = false;
			List<Attribute> _attsallownull = new List<Attribute>();
			

			_pallownull.AddFlag("Vallevan", "");
			_pallownull.Resolvers.SetResolvers("ATT", "ALLOWNULL", m_parentResolver, m_factory, false);

			_pallownull.Attributes = _attsallownull.ToArray();
			properties.Add(_pallownull);

			// EmptyAsNull is declared System.String yet uses StandardValuesConverter and has no
			// default. Its three flags are Vallevan, a DisplayName flag holding "Empty as null",
			// and WebLayoutProperty.
			PropDefinition _pemptyasnull = new PropDefinition("EmptyAsNull", "System.String");
			_pemptyasnull.DisplayName = "EmptyAsNull";
			_pemptyasnull.Description = "EmptyAsNull";
			_pemptyasnull.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pemptyasnull.Category = "\\General";
			List<Attribute> _attsemptyasnull = new List<Attribute>();
			

			_pemptyasnull.AddFlag("Vallevan", "");
			_pemptyasnull.AddFlag("DisplayName", "Empty as null");
			_pemptyasnull.AddFlag("WebLayoutProperty", "");
			_pemptyasnull.Resolvers.SetResolvers("ATT", "EmptyAsNull", m_parentResolver, m_factory, false);

			_pemptyasnull.Attributes = _attsemptyasnull.ToArray();
			properties.Add(_pemptyasnull);

			// ATT_TIMESTAMP is a plain string with StringConverter, no default and no flags.
			PropDefinition _patt_timestamp = new PropDefinition("ATT_TIMESTAMP", "System.String");
			_patt_timestamp.DisplayName = "ATT_TIMESTAMP";
			_patt_timestamp.Description = "ATT_TIMESTAMP";
			_patt_timestamp.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_timestamp.Category = "\\General";
			List<Attribute> _attsatt_timestamp = new List<Attribute>();
			

			_patt_timestamp.Resolvers.SetResolvers("ATT", "ATT_TIMESTAMP", m_parentResolver, m_factory, false);

			_patt_timestamp.Attributes = _attsatt_timestamp.ToArray();
			properties.Add(_patt_timestamp);

			// AttBaseClass and ATTThemeClass share the ThemeClassReferenceList type and leave
			// ConverterTypeName empty. Only ATTThemeClass adds NoSpecifyValue with the text
			// "(none)", and it is the definition shown as "Class".
			PropDefinition _patt_baseclass = new PropDefinition("AttBaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_patt_baseclass.DisplayName = "AttBaseClass";
			_patt_baseclass.Description = "AttBaseClass";
			_patt_baseclass.ConverterTypeName = "";
			_patt_baseclass.Category = "\\General";
			List<Attribute> _attsatt_baseclass = new List<Attribute>();
			

			_patt_baseclass.Resolvers.SetResolvers("ATT", "AttBaseClass", m_parentResolver, m_factory, false);

			_patt_baseclass.Attributes = _attsatt_baseclass.ToArray();
			properties.Add(_patt_baseclass);

			PropDefinition _patt_themeclass = new PropDefinition("ATTThemeClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_patt_themeclass.DisplayName = "Class";
			_patt_themeclass.Description = "Class";
			_patt_themeclass.ConverterTypeName = "";
			_patt_themeclass.Category = "\\General";
			List<Attribute> _attsatt_themeclass = new List<Attribute>();
			

			_patt_themeclass.AddFlag("NoSpecifyValue", "(none)");
			_patt_themeclass.Resolvers.SetResolvers("ATT", "ATTThemeClass", m_parentResolver, m_factory, false);

			_patt_themeclass.Attributes = _attsatt_themeclass.ToArray();
			properties.Add(_patt_themeclass);

			// idHELPSOURCE is a custom type that names its own converter,
			// HelpItemsPropertyValueConverter, instead of leaving ConverterTypeName empty as most
			// custom types in this method do. It is shown as "Help", with the description "Help
			// Source".
			PropDefinition _phelpsource = new PropDefinition("idHELPSOURCE", "CaldaTro.Common.Parts.Help.HelpItemsPropertyValue, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_phelpsource.DisplayName = "Help";
			_phelpsource.Description = "Help Source";
			_phelpsource.ConverterTypeName = "CaldaTro.Common.Parts.Help.HelpItemsPropertyValueConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_phelpsource.Category = "\\General";
			List<Attribute> _attshelpsource = new List<Attribute>();

			_phelpsource.Resolvers.SetResolvers("ATT", "idHELPSOURCE", m_parentResolver, m_factory, false);

			_phelpsource.Attributes = _attshelpsource.ToArray();
			properties.Add(_phelpsource);

			PropDefinition _pvallevan_metadata = new PropDefinition("VALLEVAN_METADATA", "System.String");
			_pvallevan_metadata.DisplayName = "VallevanMetadata";
			_pvallevan_metadata.Description = "VallevanMetadata";
			_pvallevan_metadata.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pvallevan_metadata.Category = "\\General";
			// An explicit empty-string default, as opposed to properties such as
			// VALLEVAN_METADATA's neighbours that set no DefaultValue at all.
			_pvallevan_metadata.DefaultValue = "";
			List<Attribute> _attsvallevan_metadata = new List<Attribute>();
			

			_pvallevan_metadata.Resolvers.SetResolvers("ATT", "VALLEVAN_METADATA", m_parentResolver, m_factory, false);

			_pvallevan_metadata.Attributes = _attsvallevan_metadata.ToArray();
			properties.Add(_pvallevan_metadata);

			// OBJECT_METADATA has an explicit empty-string default, as VALLEVAN_METADATA does, and
			// adds an empty-valued Specificable flag.
			PropDefinition _pobject_metadata = new PropDefinition("OBJECT_METADATA", "System.String");
			_pobject_metadata.DisplayName = "ObjectMetadata";
			_pobject_metadata.Description = "ObjectMetadata";
			_pobject_metadata.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pobject_metadata.Category = "\\General";
			_pobject_metadata.DefaultValue = "";
			List<Attribute> _attsobject_metadata = new List<Attribute>();
			

			_pobject_metadata.AddFlag("Specificable", "");
			_pobject_metadata.Resolvers.SetResolvers("ATT", "OBJECT_METADATA", m_parentResolver, m_factory, false);

			_pobject_metadata.Attributes = _attsobject_metadata.ToArray();
			properties.Add(_pobject_metadata);

			// DKL_RIGHT_TRIM starts a run of DKL_ keys. The Boolean ones (RIGHT_TRIM, ISROWGUID,
			// ENABLE_ATT_AUTH and ISPASSWORD) each default to false and carry an empty
			// NoSearchable flag. MIME_TYPE, ENCRYPTION and CASING carry no flags.
			PropDefinition _pdkl_right_trim = new PropDefinition("DKL_RIGHT_TRIM", "System.Boolean");
			_pdkl_right_trim.DisplayName = "Right Trim";
			_pdkl_right_trim.Description = "Right Trim";
			_pdkl_right_trim.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdkl_right_trim.Category = "\\General";
			_pdkl_right_trim.DefaultValue = false;
			List<Attribute> _attsdkl_right_trim = new List<Attribute>();
			

			_pdkl_right_trim.AddFlag("NoSearchable", "");
			_pdkl_right_trim.Resolvers.SetResolvers("ATT", "DKL_RIGHT_TRIM", m_parentResolver, m_factory, false);

			_pdkl_right_trim.Attributes = _attsdkl_right_trim.ToArray();
			properties.Add(_pdkl_right_trim);

			// DKL_ISROWGUID is labelled "Is Row Guid" but described as "Unique identifier". This
			// is one of the blocks where the description string differs from the display name.
			PropDefinition _pdkl_isrowguid = new PropDefinition("DKL_ISROWGUID", "System.Boolean");
			_pdkl_isrowguid.DisplayName = "Is Row Guid";
			_pdkl_isrowguid.Description = "Unique identifier";
			_pdkl_isrowguid.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdkl_isrowguid.Category = "\\General";
			_pdkl_isrowguid.DefaultValue = false;
			List<Attribute> _attsdkl_isrowguid = new List<Attribute>();
			

			_pdkl_isrowguid.AddFlag("NoSearchable", "");
			_pdkl_isrowguid.Resolvers.SetResolvers("ATT", "DKL_ISROWGUID", m_parentResolver, m_factory, false);

			_pdkl_isrowguid.Attributes = _attsdkl_isrowguid.ToArray();
			properties.Add(_pdkl_isrowguid);

			PropDefinition _pdkl_enable_att_auth = new PropDefinition("DKL_ENABLE_ATT_AUTH", "System.Boolean");
			_pdkl_enable_att_auth.DisplayName = "Enable Authorization";
			_pdkl_enable_att_auth.Description = "Enable Authorization";
			_pdkl_enable_att_auth.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdkl_enable_att_auth.Category = "\\General";
			_pdkl_enable_att_auth.DefaultValue = false;
			List<Attribute> _attsdkl_enable_att_auth = new List<Attribute>();
			

			_pdkl_enable_att_auth.AddFlag("NoSearchable", "");
			_pdkl_enable_att_auth.Resolvers.SetResolvers("ATT", "DKL_ENABLE_ATT_AUTH", m_parentResolver, m_factory, false);

			_pdkl_enable_att_auth.Attributes = _attsdkl_enable_att_auth.ToArray();
			properties.Add(_pdkl_enable_att_auth);

			// DKL_MIME_TYPE is a string with an explicit empty default and no flags.
			PropDefinition _pdkl_mime_type = new PropDefinition("DKL_MIME_TYPE", "System.String");
			_pdkl_mime_type.DisplayName = "Mime Type";
			_pdkl_mime_type.Description = "Mime Type";
			_pdkl_mime_type.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdkl_mime_type.Category = "\\General";
			_pdkl_mime_type.DefaultValue = "";
			List<Attribute> _attsdkl_mime_type = new List<Attribute>();
			

			_pdkl_mime_type.Resolvers.SetResolvers("ATT", "DKL_MIME_TYPE", m_parentResolver, m_factory, false);

			_pdkl_mime_type.Attributes = _attsdkl_mime_type.ToArray();
			properties.Add(_pdkl_mime_type);

			// DKL_ENCRYPTION and DKL_CASING are Int32 definitions that use StandardValuesConverter
			// and default to 0. The standard values that converter offers are not defined in this
			// method.
			PropDefinition _pdkl_encryption = new PropDefinition("DKL_ENCRYPTION", "System.Int32");
			_pdkl_encryption.DisplayName = "Encryption";
			_pdkl_encryption.Description = "Encryption";
			_pdkl_encryption.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pdkl_encryption.Category = "\\General";
			_pdkl_encryption.DefaultValue = 0;
			List<Attribute> _attsdkl_encryption = new List<Attribute>();
			

			_pdkl_encryption.Resolvers.SetResolvers("ATT", "DKL_ENCRYPTION", m_parentResolver, m_factory, false);

			_pdkl_encryption.Attributes = _attsdkl_encryption.ToArray();
			properties.Add(_pdkl_encryption);

			PropDefinition _pdkl_casing = new PropDefinition("DKL_CASING", "System.Int32");
			_pdkl_casing.DisplayName = "Casing";
			_pdkl_casing.Description = "Casing";
			_pdkl_casing.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pdkl_casing.Category = "\\General";
			_pdkl_casing.DefaultValue = 0;
			List<Attribute> _attsdkl_casing = new List<Attribute>();
			

			_pdkl_casing.Resolvers.SetResolvers("ATT", "DKL_CASING", m_parentResolver, m_factory, false);

			_pdkl_casing.Attributes = _attsdkl_casing.ToArray();
			properties.Add(_pdkl_casing);

			// DKL_ISPASSWORD is a separate key from IsPassword in the \General\Behavior group. The
			// two are declared independently: this one defaults to false with NoSearchable, and
			// the other has neither a default nor flags.
			PropDefinition _pdkl_ispassword = new PropDefinition("DKL_ISPASSWORD", "System.Boolean");
			_pdkl_ispassword.DisplayName = "Is Password";
			_pdkl_ispassword.Description = "Is Password";
			_pdkl_ispassword.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdkl_ispassword.Category = "\\General";
			_pdkl_ispassword.DefaultValue = false;
			List<Attribute> _attsdkl_ispassword = new List<Attribute>();
			

			_pdkl_ispassword.AddFlag("NoSearchable", "");
			_pdkl_ispassword.Resolvers.SetResolvers("ATT", "DKL_ISPASSWORD", m_parentResolver, m_factory, false);

			_pdkl_ispassword.Attributes = _attsdkl_ispassword.ToArray();
			properties.Add(_pdkl_ispassword);

			// This opens the \General\EditFlags group of six Boolean keys: AttEditNameProtected,
			// IsStandardVariable, idIsAutoDefinedVariable, AttEditDisableArrays,
			// AttEditNewVariable and AttEditDontAssign. None of them carries a flag, and only
			// idIsAutoDefinedVariable sets a default (false).
			PropDefinition _patt_edit_name_protected = new PropDefinition("AttEditNameProtected", "System.Boolean");
			_patt_edit_name_protected.DisplayName = "AttEditNameProtected";
			_patt_edit_name_protected.Description = "AttEditNameProtected";
			_patt_edit_name_protected.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_edit_name_protected.Category = "\\General\\EditFlags";
			List<Attribute> _attsatt_edit_name_protected = new List<Attribute>();
			

			_patt_edit_name_protected.Resolvers.SetResolvers("ATT", "AttEditNameProtected", m_parentResolver, m_factory, false);

			_patt_edit_name_protected.Attributes = _attsatt_edit_name_protected.ToArray();
			properties.Add(_patt_edit_name_protected);

			// IsStandardVariable and idIsAutoDefinedVariable have spelled-out descriptions; the
			// other EditFlags keys reuse the key as both label and description.
			PropDefinition _pisstandardvariable = new PropDefinition("IsStandardVariable", "System.Boolean");
			_pisstandardvariable.DisplayName = "IsStandardVariable";
			_pisstandardvariable.Description = "Is standard variable";
			_pisstandardvariable.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pisstandardvariable.Category = "\\General\\EditFlags";
			List<Attribute> _attsisstandardvariable = new List<Attribute>();
			

			_pisstandardvariable.Resolvers.SetResolvers("ATT", "IsStandardVariable", m_parentResolver, m_factory, false);

			_pisstandardvariable.Attributes = _attsisstandardvariable.ToArray();
			properties.Add(_pisstandardvariable);

			PropDefinition _pidisautodefinedvariable = new PropDefinition("idIsAutoDefinedVariable", "System.Boolean");
			_pidisautodefinedvariable.DisplayName = "IsAutoDefinedVariable";
			_pidisautodefinedvariable.Description = "Is autodefined variable";
			_pidisautodefinedvariable.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pidisautodefinedvariable.Category = "\\General\\EditFlags";
			_pidisautodefinedvariable.DefaultValue = false;
			List<Attribute> _attsidisautodefinedvariable = new List<Attribute>();
			

			_pidisautodefinedvariable.Resolvers.SetResolvers("ATT", "idIsAutoDefinedVariable", m_parentResolver, m_factory, false);

			_pidisautodefinedvariable.Attributes = _attsidisautodefinedvariable.ToArray();
			properties.Add(_pidisautodefinedvariable);

			PropDefinition _patteditdisablearrays = new PropDefinition("AttEditDisableArrays", "System.Boolean");
			_patteditdisablearrays.DisplayName = "AttEditDisableArrays";
			_patteditdisablearrays.Description = "AttEditDisableArrays";
			_patteditdisablearrays.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patteditdisablearrays.Category = "\\General\\EditFlags";
			List<Attribute> _attsatteditdisablearrays = new List<Attribute>();
			

			_patteditdisablearrays.Resolvers.SetResolvers("ATT", "AttEditDisableArrays", m_parentResolver, m_factory, false);

			_patteditdisablearrays.Attributes = _attsatteditdisablearrays.ToArray();
			properties.Add(_patteditdisablearrays);

			PropDefinition _patteditnewvariable = new PropDefinition("AttEditNewVariable", "System.Boolean");
			_patteditnewvariable.DisplayName = "AttEditNewVariable";
			_patteditnewvariable.Description = "AttEditNewVariable";
			_patteditnewvariable.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patteditnewvariable.Category = "\\General\\EditFlags";
			List<Attribute> _attsatteditnewvariable = new List<Attribute>();
			

			_patteditnewvariable.Resolvers.SetResolvers("ATT", "AttEditNewVariable", m_parentResolver, m_factory, false);

			_patteditnewvariable.Attributes = _attsatteditnewvariable.ToArray();
			properties.Add(_patteditnewvariable);

			PropDefinition _patteditdontassign = new PropDefinition("AttEditDontAssign", "System.Boolean");
			_patteditdontassign.DisplayName = "AttEditDontAssign";
			_patteditdontassign.Description = "AttEditDontAssign";
			_patteditdontassign.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patteditdontassign.Category = "\\General\\EditFlags";
			List<Attribute> _attsatteditdontassign = new List<Attribute>();
			

			_patteditdontassign.Resolvers.SetResolvers("ATT", "AttEditDontAssign", m_parentResolver, m_factory, false);

			_patteditdontassign.Attributes = _attsatteditdontassign.ToArray();
			properties.Add(_patteditdontassign);

			// This starts the \General\Type Definition group, which runs through DB_NLS_SUPPORT.
			// SuperTypeKey is a plain string shown as "Supertype" and described as "Name of
			// supertype".
			PropDefinition _psupertypekey = new PropDefinition("SuperTypeKey", "System.String");
			_psupertypekey.DisplayName = "Supertype";
			_psupertypekey.Description = "Name of supertype";
			_psupertypekey.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_psupertypekey.Category = "\\General\\Type Definition";
			List<Attribute> _attssupertypekey = new List<Attribute>();
			

			// SuperTypeKey is excluded from both Export and Import, and also carries Vallevan and
			// ShouldSerializeType.
			_psupertypekey.AddFlag("Export", "false");
			_psupertypekey.AddFlag("Import", "false");
			_psupertypekey.AddFlag("Vallevan", "");
			_psupertypekey.ShouldSerializeType = "true";
			_psupertypekey.Resolvers.SetResolvers("ATT", "SuperTypeKey", m_parentResolver, m_factory, false);

			_psupertypekey.Attributes = _attssupertypekey.ToArray();
			properties.Add(_psupertypekey);

			// DomainKey declares a custom Domain type with an empty converter name. It sets
			// ShouldSerializeType but adds no flags, unlike most definitions that set
			// ShouldSerializeType here, which also carry Vallevan.
			PropDefinition _pdomainkey = new PropDefinition("DomainKey", "CaldaTro.Common.Objects.Domain, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pdomainkey.DisplayName = "Domain";
			_pdomainkey.Description = "Domain";
			_pdomainkey.ConverterTypeName = "";
			_pdomainkey.Category = "\\General\\Type Definition";
			List<Attribute> _attsdomainkey = new List<Attribute>();
			

			_pdomainkey.ShouldSerializeType = "true";
			_pdomainkey.Resolvers.SetResolvers("ATT", "DomainKey", m_parentResolver, m_factory, false);

			_pdomainkey.Attributes = _attsdomainkey.ToArray();
			properties.Add(_pdomainkey);

			// AttEnumeratedDomain is a Boolean defaulting to false with Vallevan. It is shown as
			// "Enumerated domain", next to IsEnumerated, which is shown as "BasedOnEnumerated" in
			// \General.
			PropDefinition _patt_enumerated_domain = new PropDefinition("AttEnumeratedDomain", "System.Boolean");
			_patt_enumerated_domain.DisplayName = "Enumerated domain";
			_patt_enumerated_domain.Description = "Enumerated domain";
			_patt_enumerated_domain.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_enumerated_domain.Category = "\\General\\Type Definition";
			_patt_enumerated_domain.DefaultValue = false;
			List<Attribute> _attsatt_enumerated_domain = new List<Attribute>();
			

			_patt_enumerated_domain.AddFlag("Vallevan", "");
			_patt_enumerated_domain.Resolvers.SetResolvers("ATT", "AttEnumeratedDomain", m_parentResolver, m_factory, false);

			_patt_enumerated_domain.Attributes = _attsatt_enumerated_domain.ToArray();
			properties.Add(_patt_enumerated_domain);

			// VarBasedOn uses AttributeVariableReference with HideVariables "true". The same type
			// is used for AttFileTypeAtt, AttFileNameAtt, ControlItemValues and
			// ControlItemDescription. Of these, CanBeNone "true" is added only to AttFileTypeAtt,
			// AttFileNameAtt and ControlItemDescription.
			PropDefinition _pvarbasedon = new PropDefinition("VarBasedOn", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pvarbasedon.DisplayName = "Based on attribute";
			_pvarbasedon.Description = "Based on attribute";
			_pvarbasedon.ConverterTypeName = "";
			_pvarbasedon.Category = "\\General\\Type Definition";
			List<Attribute> _attsvarbasedon = new List<Attribute>();
			

			_pvarbasedon.AddFlag("HideVariables", "true");
			_pvarbasedon.Resolvers.SetResolvers("ATT", "VarBasedOn", m_parentResolver, m_factory, false);

			_pvarbasedon.Attributes = _attsvarbasedon.ToArray();
			properties.Add(_pvarbasedon);

			// idBasedOn declares BasedOnReference and carries AssertVARProperty and Vallevan, both
			// with empty values. It is shown as "Based on", next to VarBasedOn's "Based on
			// attribute".
			PropDefinition _pidbasedon = new PropDefinition("idBasedOn", "CaldaTro.Common.CustomTypes.BasedOnReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pidbasedon.DisplayName = "Based on";
			_pidbasedon.Description = "Based on";
			_pidbasedon.ConverterTypeName = "";
			_pidbasedon.Category = "\\General\\Type Definition";
			List<Attribute> _attsidbasedon = new List<Attribute>();
			

			_pidbasedon.AddFlag("AssertVARProperty", "");
			_pidbasedon.AddFlag("Vallevan", "");
			_pidbasedon.Resolvers.SetResolvers("ATT", "idBasedOn", m_parentResolver, m_factory, false);

			_pidbasedon.Attributes = _attsidbasedon.ToArray();
			properties.Add(_pidbasedon);

			// Three keys here relate to data type: ATTCUSTOMTYPE is shown as "Data Type", Type as
			// "Internal Data Type" and OBJ_DATATYPE as "Internal Data Type (String)". They are
			// independent definitions with their own defaults, and nothing in this method keeps
			// their values in step.
			PropDefinition _patt_custom_type = new PropDefinition("ATTCUSTOMTYPE", "CaldaTro.Common.CustomTypes.AttCustomType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_patt_custom_type.DisplayName = "Data Type";
			_patt_custom_type.Description = "Data Type";
			_patt_custom_type.ConverterTypeName = "";
			_patt_custom_type.Category = "\\General\\Type Definition";
			List<Attribute> _attsatt_custom_type = new List<Attribute>();
			

			_patt_custom_type.AddFlag("Vallevan", "");
			_patt_custom_type.Resolvers.SetResolvers("ATT", "ATTCUSTOMTYPE", m_parentResolver, m_factory, false);

			_patt_custom_type.Attributes = _attsatt_custom_type.ToArray();
			properties.Add(_patt_custom_type);

			// Type is a string defaulting to "NUMERIC". Its flags are Export "false" and Vallevan,
			// plus ShouldSerializeType. Unlike SuperTypeKey and Class, it has no Import flag.
			PropDefinition _ptype = new PropDefinition("Type", "System.String");
			_ptype.DisplayName = "Internal Data Type";
			_ptype.Description = "Data type";
			_ptype.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptype.Category = "\\General\\Type Definition";
			_ptype.DefaultValue = "NUMERIC";
			List<Attribute> _attstype = new List<Attribute>();
			

			_ptype.AddFlag("Export", "false");
			_ptype.AddFlag("Vallevan", "");
			_ptype.ShouldSerializeType = "true";
			_ptype.Resolvers.SetResolvers("ATT", "Type", m_parentResolver, m_factory, false);

			_ptype.Attributes = _attstype.ToArray();
			properties.Add(_ptype);

			// OBJ_DATATYPE defaults to "DT_NUMERIC" through StandardValuesConverter and is
			// excluded only from Export. Its default and the "NUMERIC" default of Type are
			// separate literals.
			PropDefinition _pobj_datatype = new PropDefinition("OBJ_DATATYPE", "System.String");
			_pobj_datatype.DisplayName = "Internal Data Type (String)";
			_pobj_datatype.Description = "Internal Data Type (String)";
			_pobj_datatype.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pobj_datatype.Category = "\\General\\Type Definition";
			_pobj_datatype.DefaultValue = "DT_NUMERIC";
			List<Attribute> _attsobj_datatype = new List<Attribute>();
			

			_pobj_datatype.AddFlag("Export", "false");
			_pobj_datatype.Resolvers.SetResolvers("ATT", "OBJ_DATATYPE", m_parentResolver, m_factory, false);

			_pobj_datatype.Attributes = _attsobj_datatype.ToArray();
			properties.Add(_pobj_datatype);

			PropDefinition _plength = new PropDefinition("Length", "System.Int32");
			_plength.DisplayName = "Length";
			_plength.Description = "Length";
			_plength.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_plength.Category = "\\General\\Type Definition";
			// Length defaults to 4 and has Vallevan and ShouldSerializeType; AttMaxLen and
			// AttAvgLen have no default.
			_plength.DefaultValue = 4;
			List<Attribute> _attslength = new List<Attribute>();
			

			_plength.AddFlag("Vallevan", "");
			_plength.ShouldSerializeType = "true";
			_plength.Resolvers.SetResolvers("ATT", "Length", m_parentResolver, m_factory, false);

			_plength.Attributes = _attslength.ToArray();
			properties.Add(_plength);

			// Decimals repeats the Length pattern: Int32, Int32Converter, Vallevan and
			// ShouldSerializeType. Its default is 0 where Length's is 4.
			PropDefinition _pdecimals = new PropDefinition("Decimals", "System.Int32");
			_pdecimals.DisplayName = "Decimals";
			_pdecimals.Description = "Decimals";
			_pdecimals.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdecimals.Category = "\\General\\Type Definition";
			_pdecimals.DefaultValue = 0;
			List<Attribute> _attsdecimals = new List<Attribute>();
			

			_pdecimals.AddFlag("Vallevan", "");
			_pdecimals.ShouldSerializeType = "true";
			_pdecimals.Resolvers.SetResolvers("ATT", "Decimals", m_parentResolver, m_factory, false);

			_pdecimals.Attributes = _attsdecimals.ToArray();
			properties.Add(_pdecimals);

			// AttMaxLen has no flags. AttAvgLen, which follows with the same type and converter,
			// adds an empty Vallevan flag.
			PropDefinition _pattmaxlen = new PropDefinition("AttMaxLen", "System.Int32");
			_pattmaxlen.DisplayName = "Maximum length";
			_pattmaxlen.Description = "Maximum length";
			_pattmaxlen.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pattmaxlen.Category = "\\General\\Type Definition";
			List<Attribute> _attsattmaxlen = new List<Attribute>();
			

			_pattmaxlen.Resolvers.SetResolvers("ATT", "AttMaxLen", m_parentResolver, m_factory, false);

			_pattmaxlen.Attributes = _attsattmaxlen.ToArray();
			properties.Add(_pattmaxlen);

			PropDefinition _pattavglen = new PropDefinition("AttAvgLen", "System.Int32");
			_pattavglen.DisplayName = "Average length";
			_pattavglen.Description = "Average length";
			_pattavglen.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pattavglen.Category = "\\General\\Type Definition";
			List<Attribute> _attsattavglen = new List<Attribute>();
			

			_pattavglen.AddFlag("Vallevan", "");
			_pattavglen.Resolvers.SetResolvers("ATT", "AttAvgLen", m_parentResolver, m_factory, false);

			_pattavglen.Attributes = _attsattavglen.ToArray();
			properties.Add(_pattavglen);

			// Signed is a Boolean defaulting to false that sets ShouldSerializeType without any
			// AddFlag call.
			PropDefinition _psigned = new PropDefinition("Signed", "System.Boolean");
			_psigned.DisplayName = "Signed";
			_psigned.Description = "Signed";
			_psigned.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_psigned.Category = "\\General\\Type Definition";
			_psigned.DefaultValue = false;
			List<Attribute> _attssigned = new List<Attribute>();
			

			_psigned.ShouldSerializeType = "true";
			_psigned.Resolvers.SetResolvers("ATT", "Signed", m_parentResolver, m_factory, false);

			_psigned.Attributes = _attssigned.ToArray();
			properties.Add(_psigned);

			// idATTEXT is shown as "FileType" and defaults to the string "Unknown". It carries an
			// empty AssertVARProperty flag, as idBasedOn does.
			PropDefinition _pidattext = new PropDefinition("idATTEXT", "System.String");
			_pidattext.DisplayName = "FileType";
			_pidattext.Description = "File type";
			_pidattext.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pidattext.Category = "\\General\\Type Definition";
			_pidattext.DefaultValue = "Unknown";
			List<Attribute> _attsidattext = new List<Attribute>();
			

			_pidattext.AddFlag("AssertVARProperty", "");
			_pidattext.Resolvers.SetResolvers("ATT", "idATTEXT", m_parentResolver, m_factory, false);

			_pidattext.Attributes = _attsidattext.ToArray();
			properties.Add(_pidattext);

			// AttFileTypeAtt and AttFileNameAtt are a matched pair of AttributeVariableReference
			// definitions, each with HideVariables "true" and CanBeNone "true". Only the keys and
			// labels differ.
			PropDefinition _patt_filetype_att = new PropDefinition("AttFileTypeAtt", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_patt_filetype_att.DisplayName = "FileTypeAttribute";
			_patt_filetype_att.Description = "File type attribute";
			_patt_filetype_att.ConverterTypeName = "";
			_patt_filetype_att.Category = "\\General\\Type Definition";
			List<Attribute> _attsatt_filetype_att = new List<Attribute>();
			

			_patt_filetype_att.AddFlag("HideVariables", "true");
			_patt_filetype_att.AddFlag("CanBeNone", "true");
			_patt_filetype_att.Resolvers.SetResolvers("ATT", "AttFileTypeAtt", m_parentResolver, m_factory, false);

			_patt_filetype_att.Attributes = _attsatt_filetype_att.ToArray();
			properties.Add(_patt_filetype_att);

			PropDefinition _patt_filename_att = new PropDefinition("AttFileNameAtt", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_patt_filename_att.DisplayName = "FileNameAttribute";
			_patt_filename_att.Description = "File name attribute";
			_patt_filename_att.ConverterTypeName = "";
			_patt_filename_att.Category = "\\General\\Type Definition";
			List<Attribute> _attsatt_filename_att = new List<Attribute>();
			

			_patt_filename_att.AddFlag("HideVariables", "true");
			_patt_filename_att.AddFlag("CanBeNone", "true");
			_patt_filename_att.Resolvers.SetResolvers("ATT", "AttFileNameAtt", m_parentResolver, m_factory, false);

			_patt_filename_att.Attributes = _attsatt_filename_att.ToArray();
			properties.Add(_patt_filename_att);

			// Nine media keys follow: TypeImage, TypeVideo and TypeAudio, each with Name, Type and
			// URI. Each carries an empty ShowAsTip flag, and only the three URI keys set a
			// DefaultValue, an empty string.
			PropDefinition _ptypeimagename = new PropDefinition("TypeImageName", "System.String");
			_ptypeimagename.DisplayName = "ImageName";
			_ptypeimagename.Description = "Image Name";
			_ptypeimagename.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypeimagename.Category = "\\General\\Type Definition";
			List<Attribute> _attstypeimagename = new List<Attribute>();
			

			_ptypeimagename.AddFlag("ShowAsTip", "");
			_ptypeimagename.Resolvers.SetResolvers("ATT", "TypeImageName", m_parentResolver, m_factory, false);

			_ptypeimagename.Attributes = _attstypeimagename.ToArray();
			properties.Add(_ptypeimagename);

			PropDefinition _ptypeimagetype = new PropDefinition("TypeImageType", "System.String");
			_ptypeimagetype.DisplayName = "ImageType";
			_ptypeimagetype.Description = "Image Type";
			_ptypeimagetype.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypeimagetype.Category = "\\General\\Type Definition";
			List<Attribute> _attstypeimagetype = new List<Attribute>();
			

			_ptypeimagetype.AddFlag("ShowAsTip", "");
			_ptypeimagetype.Resolvers.SetResolvers("ATT", "TypeImageType", m_parentResolver, m_factory, false);

			_ptypeimagetype.Attributes = _attstypeimagetype.ToArray();
			properties.Add(_ptypeimagetype);

			PropDefinition _ptypeimageuri = new PropDefinition("TypeImageURI", "System.String");
			_ptypeimageuri.DisplayName = "ImageURI";
			_ptypeimageuri.Description = "Image URI";
			_ptypeimageuri.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypeimageuri.Category = "\\General\\Type Definition";
			_ptypeimageuri.DefaultValue = "";
			List<Attribute> _attstypeimageuri = new List<Attribute>();
			

			_ptypeimageuri.AddFlag("ShowAsTip", "");
			_ptypeimageuri.Resolvers.SetResolvers("ATT", "TypeImageURI", m_parentResolver, m_factory, false);

			_ptypeimageuri.Attributes = _attstypeimageuri.ToArray();
			properties.Add(_ptypeimageuri);

			PropDefinition _ptypevideoname = new PropDefinition("TypeVideoName", "System.String");
			_ptypevideoname.DisplayName = "VideoName";
			_ptypevideoname.Description = "Video Name";
			_ptypevideoname.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypevideoname.Category = "\\General\\Type Definition";
			List<Attribute> _attstypevideoname = new List<Attribute>();
			

			_ptypevideoname.AddFlag("ShowAsTip", "");
			_ptypevideoname.Resolvers.SetResolvers("ATT", "TypeVideoName", m_parentResolver, m_factory, false);

			_ptypevideoname.Attributes = _attstypevideoname.ToArray();
			properties.Add(_ptypevideoname);

			PropDefinition _ptypevideotype = new PropDefinition("TypeVideoType", "System.String");
			_ptypevideotype.DisplayName = "VideoType";
			_ptypevideotype.Description = "Video Type";
			_ptypevideotype.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypevideotype.Category = "\\General\\Type Definition";
			List<Attribute> _attstypevideotype = new List<Attribute>();
			

			_ptypevideotype.AddFlag("ShowAsTip", "");
			_ptypevideotype.Resolvers.SetResolvers("ATT", "TypeVideoType", m_parentResolver, m_factory, false);

			_ptypevideotype.Attributes = _attstypevideotype.ToArray();
			properties.Add(_ptypevideotype);

			PropDefinition _ptypevideouri = new PropDefinition("TypeVideoURI", "System.String");
			_ptypevideouri.DisplayName = "VideoURI";
			_ptypevideouri.Description = "Video URI";
			_ptypevideouri.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypevideouri.Category = "\\General\\Type Definition";
			_ptypevideouri.DefaultValue = "";
			List<Attribute> _attstypevideouri = new List<Attribute>();
			

			_ptypevideouri.AddFlag("ShowAsTip", "");
			_ptypevideouri.Resolvers.SetResolvers("ATT", "TypeVideoURI", m_parentResolver, m_factory, false);

			_ptypevideouri.Attributes = _attstypevideouri.ToArray();
			properties.Add(_ptypevideouri);

			PropDefinition _ptypeaudioname = new PropDefinition("TypeAudioName", "System.String");
			_ptypeaudioname.DisplayName = "AudioName";
			_ptypeaudioname.Description = "Audio Name";
			_ptypeaudioname.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypeaudioname.Category = "\\General\\Type Definition";
			List<Attribute> _attstypeaudioname = new List<Attribute>();
			

			_ptypeaudioname.AddFlag("ShowAsTip", "");
			_ptypeaudioname.Resolvers.SetResolvers("ATT", "TypeAudioName", m_parentResolver, m_factory, false);

			_ptypeaudioname.Attributes = _attstypeaudioname.ToArray();
			properties.Add(_ptypeaudioname);

			PropDefinition _ptypeaudiotype = new PropDefinition("TypeAudioType", "System.String");
			_ptypeaudiotype.DisplayName = "AudioType";
			_ptypeaudiotype.Description = "Audio Type";
			_ptypeaudiotype.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypeaudiotype.Category = "\\General\\Type Definition";
			List<Attribute> _attstypeaudiotype = new List<Attribute>();
			

			_ptypeaudiotype.AddFlag("ShowAsTip", "");
			_ptypeaudiotype.Resolvers.SetResolvers("ATT", "TypeAudioType", m_parentResolver, m_factory, false);

			_ptypeaudiotype.Attributes = _attstypeaudiotype.ToArray();
			properties.Add(_ptypeaudiotype);

			PropDefinition _ptypeaudiouri = new PropDefinition("TypeAudioURI", "System.String");
			_ptypeaudiouri.DisplayName = "AudioURI";
			_ptypeaudiouri.Description = "Audio URI";
			_ptypeaudiouri.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptypeaudiouri.Category = "\\General\\Type Definition";
			_ptypeaudiouri.DefaultValue = "";
			List<Attribute> _attstypeaudiouri = new List<Attribute>();
			

			_ptypeaudiouri.AddFlag("ShowAsTip", "");
			_ptypeaudiouri.Resolvers.SetResolvers("ATT", "TypeAudioURI", m_parentResolver, m_factory, false);

			_ptypeaudiouri.Attributes = _attstypeaudiouri.ToArray();
			properties.Add(_ptypeaudiouri);

			// IDEnumDefinedValues declares EnumValues, leaves its converter empty, and carries the
			// same Indexable "true", Vallevan and ShouldSerializeType combination as Formula. It
			// is shown as "EnumValues".
			PropDefinition _pdefined_values = new PropDefinition("IDEnumDefinedValues", "CaldaTro.Common.CustomTypes.EnumValues, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pdefined_values.DisplayName = "EnumValues";
			_pdefined_values.Description = "EnumValues";
			_pdefined_values.ConverterTypeName = "";
			_pdefined_values.Category = "\\General\\Type Definition";
			List<Attribute> _attsdefined_values = new List<Attribute>();
			

			_pdefined_values.AddFlag("Indexable", "true");
			_pdefined_values.AddFlag("Vallevan", "");
			_pdefined_values.ShouldSerializeType = "true";
			_pdefined_values.Resolvers.SetResolvers("ATT", "IDEnumDefinedValues", m_parentResolver, m_factory, false);

			_pdefined_values.Attributes = _attsdefined_values.ToArray();
			properties.Add(_pdefined_values);

			// EnumCompatibility and ControlTypeCompatibility are Boolean keys defaulting to false,
			// with no flags. Their labels, Gx90Compatibility and Gx90CompatibilityControlType, are
			// used as given.
			PropDefinition _penumcompatibility = new PropDefinition("EnumCompatibility", "System.Boolean");
			_penumcompatibility.DisplayName = "Gx90Compatibility";
			_penumcompatibility.Description = "Gx90Compatibility";
			_penumcompatibility.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_penumcompatibility.Category = "\\General\\Type Definition";
			_penumcompatibility.DefaultValue = false;
			List<Attribute> _attsenumcompatibility = new List<Attribute>();
			

			_penumcompatibility.Resolvers.SetResolvers("ATT", "EnumCompatibility", m_parentResolver, m_factory, false);

			_penumcompatibility.Attributes = _attsenumcompatibility.ToArray();
			properties.Add(_penumcompatibility);

			PropDefinition _pcontroltypecompatibility = new PropDefinition("ControlTypeCompatibility", "System.Boolean");
			_pcontroltypecompatibility.DisplayName = "Gx90CompatibilityControlType";
			_pcontroltypecompatibility.Description = "Gx90CompatibilityControlType";
			_pcontroltypecompatibility.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcontroltypecompatibility.Category = "\\General\\Type Definition";
			_pcontroltypecompatibility.DefaultValue = false;
			List<Attribute> _attscontroltypecompatibility = new List<Attribute>();
			

			_pcontroltypecompatibility.Resolvers.SetResolvers("ATT", "ControlTypeCompatibility", m_parentResolver, m_factory, false);

			_pcontroltypecompatibility.Attributes = _attscontroltypecompatibility.ToArray();
			properties.Add(_pcontroltypecompatibility);

			// AttCollection is a Boolean shown as "Collection", defaulting to false with no flags.
			PropDefinition _pattcollection = new PropDefinition("AttCollection", "System.Boolean");
			_pattcollection.DisplayName = "Collection";
			_pattcollection.Description = "Collection";
			_pattcollection.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pattcollection.Category = "\\General\\Type Definition";
			_pattcollection.DefaultValue = false;
			List<Attribute> _attsattcollection = new List<Attribute>();
			

			_pattcollection.Resolvers.SetResolvers("ATT", "AttCollection", m_parentResolver, m_factory, false);

			_pattcollection.Attributes = _attsattcollection.ToArray();
			properties.Add(_pattcollection);

			// Five autonumber-related keys follow. AUTOGENERATE_GUID and AUTONUMBER_FORREPLICATION
			// default to true. AUTONUMBER, AUTONUMBER_START and AUTONUMBER_STEP set no default.
			// Vallevan is on every key in the run except AUTONUMBER_FORREPLICATION.
			PropDefinition _pautogenerate_guid = new PropDefinition("AUTOGENERATE_GUID", "System.Boolean");
			_pautogenerate_guid.DisplayName = "Autogenerate Guid";
			_pautogenerate_guid.Description = "Set Autogenerate for Guid";
			_pautogenerate_guid.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautogenerate_guid.Category = "\\General\\Type Definition";
			_pautogenerate_guid.DefaultValue = true;
			List<Attribute> _attsautogenerate_guid = new List<Attribute>();
			

			_pautogenerate_guid.AddFlag("Vallevan", "");
			_pautogenerate_guid.Resolvers.SetResolvers("ATT", "AUTOGENERATE_GUID", m_parentResolver, m_factory, false);

			_pautogenerate_guid.Attributes = _attsautogenerate_guid.ToArray();
			properties.Add(_pautogenerate_guid);

			PropDefinition _pautonumber = new PropDefinition("AUTONUMBER", "System.Boolean");
			_pautonumber.DisplayName = "Autonumber";
			_pautonumber.Description = "Set automatic numbering on/off";
			_pautonumber.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautonumber.Category = "\\General\\Type Definition";
			List<Attribute> _attsautonumber = new List<Attribute>();
			

			_pautonumber.AddFlag("Vallevan", "");
			_pautonumber.Resolvers.SetResolvers("ATT", "AUTONUMBER", m_parentResolver, m_factory, false);

			_pautonumber.Attributes = _attsautonumber.ToArray();
			properties.Add(_pautonumber);

			// AUTONUMBER_START and AUTONUMBER_STEP are Int32 with Int32Converter but no default.
			// Unlike most Int32 keys in this group, which do set one, their value is not filled in
			// here.
			PropDefinition _pautonumber_start = new PropDefinition("AUTONUMBER_START", "System.Int32");
			_pautonumber_start.DisplayName = "Autonumber start";
			_pautonumber_start.Description = "Set autonumbering starting value";
			_pautonumber_start.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautonumber_start.Category = "\\General\\Type Definition";
			List<Attribute> _attsautonumber_start = new List<Attribute>();
			

			_pautonumber_start.AddFlag("Vallevan", "");
			_pautonumber_start.Resolvers.SetResolvers("ATT", "AUTONUMBER_START", m_parentResolver, m_factory, false);

			_pautonumber_start.Attributes = _attsautonumber_start.ToArray();
			properties.Add(_pautonumber_start);

			PropDefinition _pautonumber_step = new PropDefinition("AUTONUMBER_STEP", "System.Int32");
			_pautonumber_step.DisplayName = "Autonumber step";
			_pautonumber_step.Description = "Set autonumbering step value";
			_pautonumber_step.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautonumber_step.Category = "\\General\\Type Definition";
			List<Attribute> _attsautonumber_step = new List<Attribute>();
			

			_pautonumber_step.AddFlag("Vallevan", "");
			_pautonumber_step.Resolvers.SetResolvers("ATT", "AUTONUMBER_STEP", m_parentResolver, m_factory, false);

			_pautonumber_step.Attributes = _attsautonumber_step.ToArray();
			properties.Add(_pautonumber_step);

			PropDefinition _pautonumber_forreplication = new PropDefinition("AUTONUMBER_FORREPLICATION", "System.Boolean");
			_pautonumber_forreplication.DisplayName = "Autonumber for replication";
			_pautonumber_forreplication.Description = "Enable/disable replication of autonumbering";
			_pautonumber_forreplication.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautonumber_forreplication.Category = "\\General\\Type Definition";
			_pautonumber_forreplication.DefaultValue = true;
			List<Attribute> _attsautonumber_forreplication = new List<Attribute>();
			

			_pautonumber_forreplication.Resolvers.SetResolvers("ATT", "AUTONUMBER_FORREPLICATION", m_parentResolver, m_factory, false);

			_pautonumber_forreplication.Attributes = _attsautonumber_forreplication.ToArray();
			properties.Add(_pautonumber_forreplication);

			// AttSubtype, HAS_DOMAIN and IS_SUBTYPE each set a default (0, false and false) and
			// carry no flags. IS_SUBTYPE keeps its key as its label.
			PropDefinition _pattsubtype = new PropDefinition("AttSubtype", "System.Int32");
			_pattsubtype.DisplayName = "AttSubtype";
			_pattsubtype.Description = "AttSubtype";
			_pattsubtype.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pattsubtype.Category = "\\General\\Type Definition";
			_pattsubtype.DefaultValue = 0;
			List<Attribute> _attsattsubtype = new List<Attribute>();
			

			_pattsubtype.Resolvers.SetResolvers("ATT", "AttSubtype", m_parentResolver, m_factory, false);

			_pattsubtype.Attributes = _attsattsubtype.ToArray();
			properties.Add(_pattsubtype);

			PropDefinition _phas_domain = new PropDefinition("HAS_DOMAIN", "System.Boolean");
			_phas_domain.DisplayName = "Has domain";
			_phas_domain.Description = "Has domain";
			_phas_domain.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_phas_domain.Category = "\\General\\Type Definition";
			_phas_domain.DefaultValue = false;
			List<Attribute> _attshas_domain = new List<Attribute>();
			

			_phas_domain.Resolvers.SetResolvers("ATT", "HAS_DOMAIN", m_parentResolver, m_factory, false);

			_phas_domain.Attributes = _attshas_domain.ToArray();
			properties.Add(_phas_domain);

			PropDefinition _pis_subtype = new PropDefinition("IS_SUBTYPE", "System.Boolean");
			_pis_subtype.DisplayName = "IS_SUBTYPE";
			_pis_subtype.Description = "IS_SUBTYPE";
			_pis_subtype.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pis_subtype.Category = "\\General\\Type Definition";
			_pis_subtype.DefaultValue = false;
			List<Attribute> _attsis_subtype = new List<Attribute>();
			

			_pis_subtype.Resolvers.SetResolvers("ATT", "IS_SUBTYPE", m_parentResolver, m_factory, false);

			_pis_subtype.Attributes = _attsis_subtype.ToArray();
			properties.Add(_pis_subtype);

			// AttNumDim is shown as "Dimensions". It is declared System.String with
			// StandardValuesConverter and Vallevan, and sets no default. The row and column counts
			// that follow are separate Int32 keys.
			PropDefinition _pattnumdim = new PropDefinition("AttNumDim", "System.String");
			_pattnumdim.DisplayName = "Dimensions";
			_pattnumdim.Description = "Dimensions";
			_pattnumdim.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pattnumdim.Category = "\\General\\Type Definition";
			List<Attribute> _attsattnumdim = new List<Attribute>();
			

			_pattnumdim.AddFlag("Vallevan", "");
			_pattnumdim.Resolvers.SetResolvers("ATT", "AttNumDim", m_parentResolver, m_factory, false);

			_pattnumdim.Attributes = _attsattnumdim.ToArray();
			properties.Add(_pattnumdim);

			// AttRows and AttCols each default to the int literal 3. They are distinct from
			// RowCount and ColCount in \General, which set no default.
			PropDefinition _pattrows = new PropDefinition("AttRows", "System.Int32");
			_pattrows.DisplayName = "Rows";
			_pattrows.Description = "Rows";
			_pattrows.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pattrows.Category = "\\General\\Type Definition";
			_pattrows.DefaultValue = 3;
			List<Attribute> _attsattrows = new List<Attribute>();
			

			_pattrows.Resolvers.SetResolvers("ATT", "AttRows", m_parentResolver, m_factory, false);

			_pattrows.Attributes = _attsattrows.ToArray();
			properties.Add(_pattrows);

			PropDefinition _patt_cols = new PropDefinition("AttCols", "System.Int32");
			_patt_cols.DisplayName = "Columns";
			_patt_cols.Description = "Columns";
			_patt_cols.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_cols.Category = "\\General\\Type Definition";
			_patt_cols.DefaultValue = 3;
			List<Attribute> _attsatt_cols = new List<Attribute>();
			

			_patt_cols.Resolvers.SetResolvers("ATT", "AttCols", m_parentResolver, m_factory, false);

			_patt_cols.Attributes = _attsatt_cols.ToArray();
			properties.Add(_patt_cols);

			// DataTypeString is a plain string with Vallevan and no default, placed after the
			// other data-type keys in this group.
			PropDefinition _pdatatypestring = new PropDefinition("DataTypeString", "System.String");
			_pdatatypestring.DisplayName = "DataTypeString";
			_pdatatypestring.Description = "DataTypeString";
			_pdatatypestring.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdatatypestring.Category = "\\General\\Type Definition";
			List<Attribute> _attsdatatypestring = new List<Attribute>();
			

			_pdatatypestring.AddFlag("Vallevan", "");
			_pdatatypestring.Resolvers.SetResolvers("ATT", "DataTypeString", m_parentResolver, m_factory, false);

			_pdatatypestring.Attributes = _attsdatatypestring.ToArray();
			properties.Add(_pdatatypestring);

			// ATT_INITIAL_VALUE reuses the Formula type and makes four AddFlag calls, more than
			// any other block in this method: Indexable "true", AssertSDTProperty,
			// AssertVARProperty and Vallevan.
			PropDefinition _patt_initial_value = new PropDefinition("ATT_INITIAL_VALUE", "CaldaTro.Common.Objects.Formula, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_patt_initial_value.DisplayName = "Initial value";
			_patt_initial_value.Description = "Initial value";
			_patt_initial_value.ConverterTypeName = "";
			_patt_initial_value.Category = "\\General\\Type Definition";
			List<Attribute> _attsatt_initial_value = new List<Attribute>();
			

			_patt_initial_value.AddFlag("Indexable", "true");
			_patt_initial_value.AddFlag("AssertSDTProperty", "");
			_patt_initial_value.AddFlag("AssertVARProperty", "");
			_patt_initial_value.AddFlag("Vallevan", "");
			_patt_initial_value.Resolvers.SetResolvers("ATT", "ATT_INITIAL_VALUE", m_parentResolver, m_factory, false);

			_patt_initial_value.Attributes = _attsatt_initial_value.ToArray();
			properties.Add(_patt_initial_value);

			// DB_NLS_SUPPORT is shown as "Enable national language support". It uses
			// StandardValuesConverter on a string type with Vallevan and no default.
			PropDefinition _pdb_nls_support = new PropDefinition("DB_NLS_SUPPORT", "System.String");
			_pdb_nls_support.DisplayName = "Enable national language support";
			_pdb_nls_support.Description = "National language support";
			_pdb_nls_support.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pdb_nls_support.Category = "\\General\\Type Definition";
			List<Attribute> _attsdb_nls_support = new List<Attribute>();
			

			_pdb_nls_support.AddFlag("Vallevan", "");
			_pdb_nls_support.Resolvers.SetResolvers("ATT", "DB_NLS_SUPPORT", m_parentResolver, m_factory, false);

			_pdb_nls_support.Attributes = _attsdb_nls_support.ToArray();
			properties.Add(_pdb_nls_support);

			// The \General\Validation group has three string keys, AttValueRange, AttRegEx and
			// AttValidationFailedMsg. Each carries Vallevan, and none sets a default.
			PropDefinition _patt_value_range = new PropDefinition("AttValueRange", "System.String");
			_patt_value_range.DisplayName = "Value range";
			_patt_value_range.Description = "Value range";
			_patt_value_range.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_value_range.Category = "\\General\\Validation";
			List<Attribute> _attsatt_value_range = new List<Attribute>();
			

			_patt_value_range.AddFlag("Vallevan", "");
			_patt_value_range.Resolvers.SetResolvers("ATT", "AttValueRange", m_parentResolver, m_factory, false);

			_patt_value_range.Attributes = _attsatt_value_range.ToArray();
			properties.Add(_patt_value_range);

			// The local variable is named for a validation pattern, but the key passed on is
			// "AttRegEx"; only the key and the other literals reach the collection. Specificable
			// here carries the text "IfApply" instead of the empty value other blocks use for it.
			PropDefinition _patt_validation_pattern = new PropDefinition("AttRegEx", "System.String");
			_patt_validation_pattern.DisplayName = "Regular Expression";
			_patt_validation_pattern.Description = "Regular Expression";
			_patt_validation_pattern.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_validation_pattern.Category = "\\General\\Validation";
			List<Attribute> _attsatt_validation_pattern = new List<Attribute>();
			

			_patt_validation_pattern.AddFlag("AssertVARProperty", "");
			_patt_validation_pattern.AddFlag("Specificable", "IfApply");
			_patt_validation_pattern.AddFlag("Vallevan", "");
			_patt_validation_pattern.Resolvers.SetResolvers("ATT", "AttRegEx", m_parentResolver, m_factory, false);

			_patt_validation_pattern.Attributes = _attsatt_validation_pattern.ToArray();
			properties.Add(_patt_validation_pattern);

			// AttValidationFailedMsg adds Indexable "true" and AssertVARProperty on top of
			// Vallevan. This makes it the only Validation key with three flags that include
			// Indexable.
			PropDefinition _patt_validation_failed_message = new PropDefinition("AttValidationFailedMsg", "System.String");
			_patt_validation_failed_message.DisplayName = "Validation Failed Message";
			_patt_validation_failed_message.Description = "Validation Failed Message";
			_patt_validation_failed_message.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_validation_failed_message.Category = "\\General\\Validation";
			List<Attribute> _attsatt_validation_failed_message = new List<Attribute>();
			

			_patt_validation_failed_message.AddFlag("Indexable", "true");
			_patt_validation_failed_message.AddFlag("AssertVARProperty", "");
			_patt_validation_failed_message.AddFlag("Vallevan", "");
			_patt_validation_failed_message.Resolvers.SetResolvers("ATT", "AttValidationFailedMsg", m_parentResolver, m_factory, false);

			_patt_validation_failed_message.Attributes = _attsatt_validation_failed_message.ToArray();
			properties.Add(_patt_validation_failed_message);

			// The \General\Picture group begins. The keys that use StandardValuesConverter default
			// to strings that repeat the key with a suffix, as idNUMNUMBERS defaults to
			// idNUMNUMBERS_BLANK, and idCHARCASE, idDATEFORMAT and idHOURFORMAT follow the same
			// pattern.
			PropDefinition _pidnumnumbers = new PropDefinition("idNUMNUMBERS", "System.String");
			_pidnumnumbers.DisplayName = "Left fill";
			_pidnumnumbers.Description = "Left fill";
			_pidnumnumbers.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pidnumnumbers.Category = "\\General\\Picture";
			_pidnumnumbers.DefaultValue = "idNUMNUMBERS_BLANK";
			List<Attribute> _attsidnumnumbers = new List<Attribute>();
			

			_pidnumnumbers.Resolvers.SetResolvers("ATT", "idNUMNUMBERS", m_parentResolver, m_factory, false);

			_pidnumnumbers.Attributes = _attsidnumnumbers.ToArray();
			properties.Add(_pidnumnumbers);

			// idTHOUSANDSEP is a Boolean defaulting to false with no flags.
			PropDefinition _pidthousandsep = new PropDefinition("idTHOUSANDSEP", "System.Boolean");
			_pidthousandsep.DisplayName = "Thousand separator";
			_pidthousandsep.Description = "Thousand separator";
			_pidthousandsep.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pidthousandsep.Category = "\\General\\Picture";
			_pidthousandsep.DefaultValue = false;
			List<Attribute> _attsidthousandsep = new List<Attribute>();
			

			_pidthousandsep.Resolvers.SetResolvers("ATT", "idTHOUSANDSEP", m_parentResolver, m_factory, false);

			_pidthousandsep.Attributes = _attsidthousandsep.ToArray();
			properties.Add(_pidthousandsep);

			// idNUMPREFIX is a plain string with no default and no flags, in between the
			// StandardValuesConverter keys of this group.
			PropDefinition _pidnumprefix = new PropDefinition("idNUMPREFIX", "System.String");
			_pidnumprefix.DisplayName = "Prefix";
			_pidnumprefix.Description = "Prefix";
			_pidnumprefix.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pidnumprefix.Category = "\\General\\Picture";
			List<Attribute> _attsidnumprefix = new List<Attribute>();
			

			_pidnumprefix.Resolvers.SetResolvers("ATT", "idNUMPREFIX", m_parentResolver, m_factory, false);

			_pidnumprefix.Attributes = _attsidnumprefix.ToArray();
			properties.Add(_pidnumprefix);

			PropDefinition _pidcharcase = new PropDefinition("idCHARCASE", "System.String");
			_pidcharcase.DisplayName = "Case";
			_pidcharcase.Description = "Case";
			_pidcharcase.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pidcharcase.Category = "\\General\\Picture";
			_pidcharcase.DefaultValue = "idCHARCASE_NONE";
			List<Attribute> _attsidcharcase = new List<Attribute>();
			

			_pidcharcase.Resolvers.SetResolvers("ATT", "idCHARCASE", m_parentResolver, m_factory, false);

			_pidcharcase.Attributes = _attsidcharcase.ToArray();
			properties.Add(_pidcharcase);

			PropDefinition _pid_dateformat = new PropDefinition("idDATEFORMAT", "System.String");
			_pid_dateformat.DisplayName = "Date format";
			_pid_dateformat.Description = "Date format";
			_pid_dateformat.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pid_dateformat.Category = "\\General\\Picture";
			_pid_dateformat.DefaultValue = "idDATEFORMAT_SHORT";
			List<Attribute> _attsid_dateformat = new List<Attribute>();
			

			_pid_dateformat.Resolvers.SetResolvers("ATT", "idDATEFORMAT", m_parentResolver, m_factory, false);

			_pid_dateformat.Attributes = _attsid_dateformat.ToArray();
			properties.Add(_pid_dateformat);

			PropDefinition _pidhourformat = new PropDefinition("idHOURFORMAT", "System.String");
			_pidhourformat.DisplayName = "Hour format";
			_pidhourformat.Description = "Hour format";
			_pidhourformat.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pidhourformat.Category = "\\General\\Picture";
			_pidhourformat.DefaultValue = "idHOURFORMAT_HOURMIN";
			List<Attribute> _attsidhourformat = new List<Attribute>();
			

			_pidhourformat.Resolvers.SetResolvers("ATT", "idHOURFORMAT", m_parentResolver, m_factory, false);

			_pidhourformat.Attributes = _attsidhourformat.ToArray();
			properties.Add(_pidhourformat);

			// ATT_PICTURE defaults to an empty string. It carries Specificable "IfApply" and
			// OnlyDefault "IfReadonly", the same value pair that GxWidth and GxHeight use for
			// OnlyDefault.
			PropDefinition _patt_picture = new PropDefinition("ATT_PICTURE", "System.String");
			_patt_picture.DisplayName = "Picture";
			_patt_picture.Description = "Picture";
			_patt_picture.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_patt_picture.Category = "\\General\\Picture";
			_patt_picture.DefaultValue = "";
			List<Attribute> _attsatt_picture = new List<Attribute>();
			

			_patt_picture.AddFlag("Specificable", "IfApply");
			_patt_picture.AddFlag("OnlyDefault", "IfReadonly");
			_patt_picture.Resolvers.SetResolvers("ATT", "ATT_PICTURE", m_parentResolver, m_factory, false);

			_patt_picture.Attributes = _attsatt_picture.ToArray();
			properties.Add(_patt_picture);

			// The \General\Control Info group starts with ControlType. It is an Int32 whose
			// converter is ControlTypeTypeConverter from the Common assembly rather than
			// Int32Converter, and its default is the int literal 2.
			PropDefinition _pcontroltype = new PropDefinition("ControlType", "System.Int32");
			_pcontroltype.DisplayName = "ControlType";
			_pcontroltype.Description = "ControlType";
			_pcontroltype.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pcontroltype.Category = "\\General\\Control Info";
			_pcontroltype.DefaultValue = 2;
			List<Attribute> _attscontroltype = new List<Attribute>();
			

			_pcontroltype.Resolvers.SetResolvers("ATT", "ControlType", m_parentResolver, m_factory, false);

			_pcontroltype.Attributes = _attscontroltype.ToArray();
			properties.Add(_pcontroltype);

			// IsUserControl has no flags. The three keys after it differ in name by FixedValues,
			// DynamicValues and CustomValues, and each carries SerializeToMetadata "false". Their
			// display names end in singular forms, for example IsUserControlWithFixedValue.
			PropDefinition _pisusercontrol = new PropDefinition("IsUserControl", "System.Boolean");
			_pisusercontrol.DisplayName = "IsUserControl";
			_pisusercontrol.Description = "IsUserControl";
			_pisusercontrol.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pisusercontrol.Category = "\\General\\Control Info";
			List<Attribute> _attsisusercontrol = new List<Attribute>();
			

			_pisusercontrol.Resolvers.SetResolvers("ATT", "IsUserControl", m_parentResolver, m_factory, false);

			_pisusercontrol.Attributes = _attsisusercontrol.ToArray();
			properties.Add(_pisusercontrol);

			PropDefinition _pisusercontrolwithfixedvalues = new PropDefinition("IsUserControlWithFixedValues", "System.Boolean");
			_pisusercontrolwithfixedvalues.DisplayName = "IsUserControlWithFixedValue";
			_pisusercontrolwithfixedvalues.Description = "IsUserControlWithFixedValue";
			_pisusercontrolwithfixedvalues.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pisusercontrolwithfixedvalues.Category = "\\General\\Control Info";
			List<Attribute> _attsisusercontrolwithfixedvalues = new List<Attribute>();
			

			_pisusercontrolwithfixedvalues.AddFlag("SerializeToMetadata", "false");
			_pisusercontrolwithfixedvalues.Resolvers.SetResolvers("ATT", "IsUserControlWithFixedValues", m_parentResolver, m_factory, false);

			_pisusercontrolwithfixedvalues.Attributes = _attsisusercontrolwithfixedvalues.ToArray();
			properties.Add(_pisusercontrolwithfixedvalues);

			PropDefinition _pisusercontrolwithdynamicvalues = new PropDefinition("IsUserControlWithDynamicValues", "System.Boolean");
			_pisusercontrolwithdynamicvalues.DisplayName = "IsUserControlWithDynamicValue";
			_pisusercontrolwithdynamicvalues.Description = "IsUserControlWithDynamicValue";
			_pisusercontrolwithdynamicvalues.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pisusercontrolwithdynamicvalues.Category = "\\General\\Control Info";
			List<Attribute> _attsisusercontrolwithdynamicvalues = new List<Attribute>();
			

			_pisusercontrolwithdynamicvalues.AddFlag("SerializeToMetadata", "false");
			_pisusercontrolwithdynamicvalues.Resolvers.SetResolvers("ATT", "IsUserControlWithDynamicValues", m_parentResolver, m_factory, false);

			_pisusercontrolwithdynamicvalues.Attributes = _attsisusercontrolwithdynamicvalues.ToArray();
			properties.Add(_pisusercontrolwithdynamicvalues);

			PropDefinition _pisusercontrolwithcustomvalues = new PropDefinition("IsUserControlWithCustomValues", "System.Boolean");
			_pisusercontrolwithcustomvalues.DisplayName = "IsUserControlWithCustomValues";
			_pisusercontrolwithcustomvalues.Description = "IsUserControlWithCustomValues";
			_pisusercontrolwithcustomvalues.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pisusercontrolwithcustomvalues.Category = "\\General\\Control Info";
			List<Attribute> _attsisusercontrolwithcustomvalues = new List<Attribute>();
			

			_pisusercontrolwithcustomvalues.AddFlag("SerializeToMetadata", "false");
			_pisusercontrolwithcustomvalues.Resolvers.SetResolvers("ATT", "IsUserControlWithCustomValues", m_parentResolver, m_factory, false);

			_pisusercontrolwithcustomvalues.Attributes = _attsisusercontrolwithcustomvalues.ToArray();
			properties.Add(_pisusercontrolwithcustomvalues);

			// DataSourceFrom is a string with its own DataSourceFromTypeConverter and defaults to
			// "Values".
			PropDefinition _pdatasourcefrom = new PropDefinition("DataSourceFrom", "System.String");
			_pdatasourcefrom.DisplayName = "Data Source From";
			_pdatasourcefrom.Description = "Data Source From";
			_pdatasourcefrom.ConverterTypeName = "CaldaTro.Common.Converters.DataSourceFromTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			_pdatasourcefrom.Category = "\\General\\Control Info";
			_pdatasourcefrom.DefaultValue = "Values";
			List<Attribute> _attsdatasourcefrom = new List<Attribute>();
			

			_pdatasourcefrom.Resolvers.SetResolvers("ATT", "DataSourceFrom", m_parentResolver, m_factory, false);

			_pdatasourcefrom.Attributes = _attsdatasourcefrom.ToArray();
			properties.Add(_pdatasourcefrom);

			// DataProvider declares KBObjectReference from the Architecture.Common assembly and
			// leaves its converter empty. It is the only block that fills its attribute list.
			PropDefinition _pdataprovider = new PropDefinition("DataProvider", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pdataprovider.DisplayName = "Data Provider";
			_pdataprovider.Description = "Data Provider";
			_pdataprovider.ConverterTypeName = "";
			_pdataprovider.Category = "\\General\\Control Info";
			List<Attribute> _attsdataprovider = new List<Attribute>();

			// CustomAttributeFactory.Create gets a single string naming
			// KBObjectReferenceSettingsAttribute with an AllowedType argument and its assembly.
			// The attribute it returns is the list's only element, so ToArray below yields a
			// one-element array. The argument text is passed through unchanged.
			_attsdataprovider.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2a9e9aba-d2de-4801-ae7f-5e3819222daf),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			_pdataprovider.Resolvers.SetResolvers("ATT", "DataProvider", m_parentResolver, m_factory, false);

			_pdataprovider.Attributes = _attsdataprovider.ToArray();
			properties.Add(_pdataprovider);

			// DataProviderParameters declares ObjectParametersType, shown as "Parameters", with an
			// empty converter and no flags.
			PropDefinition _pdataproviderparameters = new PropDefinition("DataProviderParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pdataproviderparameters.DisplayName = "Parameters";
			_pdataproviderparameters.Description = "Parameters";
			_pdataproviderparameters.ConverterTypeName = "";
			_pdataproviderparameters.Category = "\\General\\Control Info";
			List<Attribute> _attsdataproviderparameters = new List<Attribute>();
			

			_pdataproviderparameters.Resolvers.SetResolvers("ATT", "DataProviderParameters", m_parentResolver, m_factory, false);

			_pdataproviderparameters.Attributes = _attsdataproviderparameters.ToArray();
			properties.Add(_pdataproviderparameters);

			// ControlValues declares a custom values type shown as "Values" and carries
			// OnlyDefault "IfReadonly".
			PropDefinition _pcontrolvalues = new PropDefinition("ControlValues", "CaldaTro.Common.CustomTypes.CT_GXTXVAL_type, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pcontrolvalues.DisplayName = "Values";
			_pcontrolvalues.Description = "Values";
			_pcontrolvalues.ConverterTypeName = "";
			_pcontrolvalues.Category = "\\General\\Control Info";
			List<Attribute> _attscontrolvalues = new List<Attribute>();
			

			_pcontrolvalues.AddFlag("OnlyDefault", "IfReadonly");
			_pcontrolvalues.Resolvers.SetResolvers("ATT", "ControlValues", m_parentResolver, m_factory, false);

			_pcontrolvalues.Attributes = _attscontrolvalues.ToArray();
			properties.Add(_pcontrolvalues);

			// InputType and EditAutocomplete are Int32 keys using StandardValuesConverter with
			// default 0. EditAutocomplete is the one shown as "Suggest".
			PropDefinition _pinputtype = new PropDefinition("InputType", "System.Int32");
			_pinputtype.DisplayName = "InputType";
			_pinputtype.Description = "Enter and show data as values or as descriptions";
			_pinputtype.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pinputtype.Category = "\\General\\Control Info";
			_pinputtype.DefaultValue = 0;
			List<Attribute> _attsinputtype = new List<Attribute>();
			

			_pinputtype.Resolvers.SetResolvers("ATT", "InputType", m_parentResolver, m_factory, false);

			_pinputtype.Attributes = _attsinputtype.ToArray();
			properties.Add(_pinputtype);

			PropDefinition _peditautocomplete = new PropDefinition("EditAutocomplete", "System.Int32");
			_peditautocomplete.DisplayName = "Suggest";
			_peditautocomplete.Description = "Offer suggestions while editing";
			_peditautocomplete.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_peditautocomplete.Category = "\\General\\Control Info";
			_peditautocomplete.DefaultValue = 0;
			List<Attribute> _attseditautocomplete = new List<Attribute>();
			

			_peditautocomplete.Resolvers.SetResolvers("ATT", "EditAutocomplete", m_parentResolver, m_factory, false);

			_peditautocomplete.Attributes = _attseditautocomplete.ToArray();
			properties.Add(_peditautocomplete);

			// ControlItemValues and DPItemValuesFieldSpecifier share the display name
			// "ItemValues", and ControlItemDescription and DPItemDescriptionFieldSpecifier share
			// "ItemDescriptions". Within each pair only the key and the description text tell them
			// apart: one loads from an attribute, the other from a data provider field specifier.
			PropDefinition _pitemvalues = new PropDefinition("ControlItemValues", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pitemvalues.DisplayName = "ItemValues";
			_pitemvalues.Description = "Load Values from this attribute";
			_pitemvalues.ConverterTypeName = "";
			_pitemvalues.Category = "\\General\\Control Info";
			List<Attribute> _attsitemvalues = new List<Attribute>();
			

			_pitemvalues.AddFlag("HideVariables", "true");
			_pitemvalues.Resolvers.SetResolvers("ATT", "ControlItemValues", m_parentResolver, m_factory, false);

			_pitemvalues.Attributes = _attsitemvalues.ToArray();
			properties.Add(_pitemvalues);

			PropDefinition _pdpitemvaluesfieldspecifier = new PropDefinition("DPItemValuesFieldSpecifier", "System.String");
			_pdpitemvaluesfieldspecifier.DisplayName = "ItemValues";
			_pdpitemvaluesfieldspecifier.Description = "Load Values from dataprovider using this field specifier";
			_pdpitemvaluesfieldspecifier.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdpitemvaluesfieldspecifier.Category = "\\General\\Control Info";
			List<Attribute> _attsdpitemvaluesfieldspecifier = new List<Attribute>();
			

			_pdpitemvaluesfieldspecifier.Resolvers.SetResolvers("ATT", "DPItemValuesFieldSpecifier", m_parentResolver, m_factory, false);

			_pdpitemvaluesfieldspecifier.Attributes = _attsdpitemvaluesfieldspecifier.ToArray();
			properties.Add(_pdpitemvaluesfieldspecifier);

			PropDefinition _pdpitemdescriptionfieldspecifier = new PropDefinition("DPItemDescriptionFieldSpecifier", "System.String");
			_pdpitemdescriptionfieldspecifier.DisplayName = "ItemDescriptions";
			_pdpitemdescriptionfieldspecifier.Description = "Load Descriptions from dataprovider using this field specifier";
			_pdpitemdescriptionfieldspecifier.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pdpitemdescriptionfieldspecifier.Category = "\\General\\Control Info";
			List<Attribute> _attsdpitemdescriptionfieldspecifier = new List<Attribute>();
			

			_pdpitemdescriptionfieldspecifier.Resolvers.SetResolvers("ATT", "DPItemDescriptionFieldSpecifier", m_parentResolver, m_factory, false);

			_pdpitemdescriptionfieldspecifier.Attributes = _attsdpitemdescriptionfieldspecifier.ToArray();
			properties.Add(_pdpitemdescriptionfieldspecifier);

			PropDefinition _pitemdescription = new PropDefinition("ControlItemDescription", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pitemdescription.DisplayName = "ItemDescriptions";
			_pitemdescription.Description = "Load Descriptions from this attribute";
			_pitemdescription.ConverterTypeName = "";
			_pitemdescription.Category = "\\General\\Control Info";
			List<Attribute> _attsitemdescription = new List<Attribute>();
			

			_pitemdescription.AddFlag("HideVariables", "true");
			_pitemdescription.AddFlag("CanBeNone", "true");
			_pitemdescription.Resolvers.SetResolvers("ATT", "ControlItemDescription", m_parentResolver, m_factory, false);

			_pitemdescription.Attributes = _attsitemdescription.ToArray();
			properties.Add(_pitemdescription);

			// FilterOperator is an Int32 with StandardValuesConverter and default 0, described by
			// how suggestions relate to the edit contents.
			PropDefinition _pfilteroperator = new PropDefinition("FilterOperator", "System.Int32");
			_pfilteroperator.DisplayName = "FilterOperator";
			_pfilteroperator.Description = "How the suggestions relate to the edit contents";
			_pfilteroperator.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pfilteroperator.Category = "\\General\\Control Info";
			_pfilteroperator.DefaultValue = 0;
			List<Attribute> _attsfilteroperator = new List<Attribute>();
			

			_pfilteroperator.Resolvers.SetResolvers("ATT", "FilterOperator", m_parentResolver, m_factory, false);

			_pfilteroperator.Attributes = _attsfilteroperator.ToArray();
			properties.Add(_pfilteroperator);

			// MaxItems is shown as "SuggestMaxItems" and defaults to the int literal 5.
			PropDefinition _pmaxitems = new PropDefinition("MaxItems", "System.Int32");
			_pmaxitems.DisplayName = "SuggestMaxItems";
			_pmaxitems.Description = "Maximum number of items in the suggestion list";
			_pmaxitems.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pmaxitems.Category = "\\General\\Control Info";
			_pmaxitems.DefaultValue = 5;
			List<Attribute> _attsmaxitems = new List<Attribute>();
			

			_pmaxitems.Resolvers.SetResolvers("ATT", "MaxItems", m_parentResolver, m_factory, false);

			_pmaxitems.Attributes = _attsmaxitems.ToArray();
			properties.Add(_pmaxitems);

			// ControlSortDescription defaults to true, and CaseSensitive after it defaults to
			// false; neither carries a flag.
			PropDefinition _pcontrolsortdescription = new PropDefinition("ControlSortDescription", "System.Boolean");
			_pcontrolsortdescription.DisplayName = "SortDescriptions";
			_pcontrolsortdescription.Description = "SortDescriptions";
			_pcontrolsortdescription.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcontrolsortdescription.Category = "\\General\\Control Info";
			_pcontrolsortdescription.DefaultValue = true;
			List<Attribute> _attscontrolsortdescription = new List<Attribute>();
			

			_pcontrolsortdescription.Resolvers.SetResolvers("ATT", "ControlSortDescription", m_parentResolver, m_factory, false);

			_pcontrolsortdescription.Attributes = _attscontrolsortdescription.ToArray();
			properties.Add(_pcontrolsortdescription);

			PropDefinition _pcasesensitive = new PropDefinition("CaseSensitive", "System.Boolean");
			_pcasesensitive.DisplayName = "CaseSensitive";
			_pcasesensitive.Description = "Whether to consider case when filtering suggestions";
			_pcasesensitive.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcasesensitive.Category = "\\General\\Control Info";
			_pcasesensitive.DefaultValue = false;
			List<Attribute> _attscasesensitive = new List<Attribute>();
			

			_pcasesensitive.Resolvers.SetResolvers("ATT", "CaseSensitive", m_parentResolver, m_factory, false);

			_pcasesensitive.Attributes = _attscasesensitive.ToArray();
			properties.Add(_pcasesensitive);

			// ControlDirection is shown as "RadioDirection" and defaults to the int literal 1
			// through StandardValuesConverter.
			PropDefinition _pcontroldirection = new PropDefinition("ControlDirection", "System.Int32");
			_pcontroldirection.DisplayName = "RadioDirection";
			_pcontroldirection.Description = "RadioDirection";
			_pcontroldirection.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pcontroldirection.Category = "\\General\\Control Info";
			_pcontroldirection.DefaultValue = 1;
			List<Attribute> _attscontroldirection = new List<Attribute>();
			

			_pcontroldirection.Resolvers.SetResolvers("ATT", "ControlDirection", m_parentResolver, m_factory, false);

			_pcontroldirection.Attributes = _attscontroldirection.ToArray();
			properties.Add(_pcontroldirection);

			// ControlTitle, ControlCheckValue and ControlUnCheckValue are plain strings with
			// StringConverter and no defaults. The check pair is shown as "CheckedValue" and
			// "UncheckedValue".
			PropDefinition _pcontroltitle = new PropDefinition("ControlTitle", "System.String");
			_pcontroltitle.DisplayName = "ControlTitle";
			_pcontroltitle.Description = "ControlTitle";
			_pcontroltitle.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcontroltitle.Category = "\\General\\Control Info";
			List<Attribute> _attscontroltitle = new List<Attribute>();
			

			_pcontroltitle.Resolvers.SetResolvers("ATT", "ControlTitle", m_parentResolver, m_factory, false);

			_pcontroltitle.Attributes = _attscontroltitle.ToArray();
			properties.Add(_pcontroltitle);

			PropDefinition _pcontrolcheckvalue = new PropDefinition("ControlCheckValue", "System.String");
			_pcontrolcheckvalue.DisplayName = "CheckedValue";
			_pcontrolcheckvalue.Description = "CheckedValue";
			_pcontrolcheckvalue.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcontrolcheckvalue.Category = "\\General\\Control Info";
			List<Attribute> _attscontrolcheckvalue = new List<Attribute>();
			

			_pcontrolcheckvalue.Resolvers.SetResolvers("ATT", "ControlCheckValue", m_parentResolver, m_factory, false);

			_pcontrolcheckvalue.Attributes = _attscontrolcheckvalue.ToArray();
			properties.Add(_pcontrolcheckvalue);

			PropDefinition _pcontrolUnCheckValue = new PropDefinition("ControlUnCheckValue", "System.String");
			_pcontrolUnCheckValue.DisplayName = "UncheckedValue";
			_pcontrolUnCheckValue.Description = "UncheckedValue";
			_pcontrolUnCheckValue.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcontrolUnCheckValue.Category = "\\General\\Control Info";
			List<Attribute> _attscontrolUnCheckValue = new List<Attribute>();
			

			_pcontrolUnCheckValue.Resolvers.SetResolvers("ATT", "ControlUnCheckValue", m_parentResolver, m_factory, false);

			_pcontrolUnCheckValue.Attributes = _attscontrolUnCheckValue.ToArray();
			properties.Add(_pcontrolUnCheckValue);

			// ControlWhere declares ConditionType, shown as "Conditions", with Indexable "true".
			// ControlRestrictedBy after it declares ParseAttributesList with no flags.
			PropDefinition _pcontrolwhere = new PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pcontrolwhere.DisplayName = "Conditions";
			_pcontrolwhere.Description = "Filter conditions";
			_pcontrolwhere.ConverterTypeName = "";
			_pcontrolwhere.Category = "\\General\\Control Info";
			List<Attribute> _attscontrolwhere = new List<Attribute>();
			

			_pcontrolwhere.AddFlag("Indexable", "true");
			_pcontrolwhere.Resolvers.SetResolvers("ATT", "ControlWhere", m_parentResolver, m_factory, false);

			_pcontrolwhere.Attributes = _attscontrolwhere.ToArray();
			properties.Add(_pcontrolwhere);

			PropDefinition _pcontrolrestrictedby = new PropDefinition("ControlRestrictedBy", "CaldaTro.Common.CustomTypes.ParseAttributesList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			_pcontrolrestrictedby.DisplayName = "InstantiatedAttributes";
			_pcontrolrestrictedby.Description = "Additional restrictions by instantiated attributes list";
			_pcontrolrestrictedby.ConverterTypeName = "";
			_pcontrolrestrictedby.Category = "\\General\\Control Info";
			List<Attribute> _attscontrolrestrictedby = new List<Attribute>();
			

			_pcontrolrestrictedby.Resolvers.SetResolvers("ATT", "ControlRestrictedBy", m_parentResolver, m_factory, false);

			_pcontrolrestrictedby.Attributes = _attscontrolrestrictedby.ToArray();
			properties.Add(_pcontrolrestrictedby);

			// The key "count" is lowercase while its label is "Count"; the key string is kept
			// exactly as written, including case.
			PropDefinition _pcount = new PropDefinition("count", "System.Int32");
			_pcount.DisplayName = "Count";
			_pcount.Description = "Count";
			_pcount.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pcount.Category = "\\General\\Control Info";
			List<Attribute> _attscount = new List<Attribute>();
			

			_pcount.Resolvers.SetResolvers("ATT", "count", m_parentResolver, m_factory, false);

			_pcount.Attributes = _attscount.ToArray();
			properties.Add(_pcount);

			// AddEmptyItem defaults to false. EmptyItemText, which follows, defaults to the
			// symbolic string "GX_EmptyItemText" and carries an empty TranslatableString flag.
			PropDefinition _paddemptyitemvalue = new PropDefinition("AddEmptyItem", "System.Boolean");
			_paddemptyitemvalue.DisplayName = "EmptyItem";
			_paddemptyitemvalue.Description = "Adds an item for 'none/all' selection";
			_paddemptyitemvalue.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_paddemptyitemvalue.Category = "\\General\\Control Info";
			_paddemptyitemvalue.DefaultValue = false;
			List<Attribute> _attsaddemptyitemvalue = new List<Attribute>();
			

			_paddemptyitemvalue.Resolvers.SetResolvers("ATT", "AddEmptyItem", m_parentResolver, m_factory, false);

			_paddemptyitemvalue.Attributes = _attsaddemptyitemvalue.ToArray();
			properties.Add(_paddemptyitemvalue);

			PropDefinition _pemptyitemtextvalue = new PropDefinition("EmptyItemText", "System.String");
			_pemptyitemtextvalue.DisplayName = "EmptyItemText";
			_pemptyitemtextvalue.Description = "Text associated with the empty item";
			_pemptyitemtextvalue.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pemptyitemtextvalue.Category = "\\General\\Control Info";
			_pemptyitemtextvalue.DefaultValue = "GX_EmptyItemText";
			List<Attribute> _attsemptyitemtextvalue = new List<Attribute>();
			

			_pemptyitemtextvalue.AddFlag("TranslatableString", "");
			_pemptyitemtextvalue.Resolvers.SetResolvers("ATT", "EmptyItemText", m_parentResolver, m_factory, false);

			_pemptyitemtextvalue.Attributes = _attsemptyitemtextvalue.ToArray();
			properties.Add(_pemptyitemtextvalue);

			// AutoCorrection defaults to true. AutoCapitalization is a string with
			// StandardValuesConverter defaulting to "FirstWord".
			PropDefinition _padwautocorrect = new PropDefinition("AutoCorrection", "System.Boolean");
			_padwautocorrect.DisplayName = "Auto correction";
			_padwautocorrect.Description = "Auto correction";
			_padwautocorrect.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_padwautocorrect.Category = "\\General\\Control Info";
			_padwautocorrect.DefaultValue = true;
			List<Attribute> _attsadwautocorrect = new List<Attribute>();
			

			_padwautocorrect.Resolvers.SetResolvers("ATT", "AutoCorrection", m_parentResolver, m_factory, false);

			_padwautocorrect.Attributes = _attsadwautocorrect.ToArray();
			properties.Add(_padwautocorrect);

			PropDefinition _padwautocapitalization = new PropDefinition("AutoCapitalization", "System.String");
			_padwautocapitalization.DisplayName = "Auto capitalization";
			_padwautocapitalization.Description = "Auto capitalization";
			_padwautocapitalization.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_padwautocapitalization.Category = "\\General\\Control Info";
			_padwautocapitalization.DefaultValue = "FirstWord";
			List<Attribute> _attsadwautocapitalization = new List<Attribute>();
			

			_padwautocapitalization.Resolvers.SetResolvers("ATT", "AutoCapitalization", m_parentResolver, m_factory, false);

			_padwautocapitalization.Attributes = _attsadwautocapitalization.ToArray();
			properties.Add(_padwautocapitalization);

			// NotifyContextChange is a Boolean with no default and no flags.
			PropDefinition _pnotifycontextchange = new PropDefinition("NotifyContextChange", "System.Boolean");
			_pnotifycontextchange.DisplayName = "NotifyContextChange";
			_pnotifycontextchange.Description = "NotifyContextChange";
			_pnotifycontextchange.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pnotifycontextchange.Category = "\\General\\Control Info";
			List<Attribute> _attsnotifycontextchange = new List<Attribute>();
			

			_pnotifycontextchange.Resolvers.SetResolvers("ATT", "NotifyContextChange", m_parentResolver, m_factory, false);

			_pnotifycontextchange.Attributes = _attsnotifycontextchange.ToArray();
			properties.Add(_pnotifycontextchange);


			// MaximumUploadSize is declared as a string with StandardValuesConverter and defaults
			// to the word "large" rather than a number.
			PropDefinition _pmaximumuploadsize = new PropDefinition("MaximumUploadSize", "System.String");
			_pmaximumuploadsize.DisplayName = "MaximumUploadSize";
			_pmaximumuploadsize.Description = "Size of the image transfered to the server";
			_pmaximumuploadsize.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pmaximumuploadsize.Category = "\\General\\Control Info";
			_pmaximumuploadsize.DefaultValue = "large";
			List<Attribute> _attsmaximumuploadsize = new List<Attribute>();
			

			_pmaximumuploadsize.Resolvers.SetResolvers("ATT", "MaximumUploadSize", m_parentResolver, m_factory, false);

			_pmaximumuploadsize.Attributes = _attsmaximumuploadsize.ToArray();
			properties.Add(_pmaximumuploadsize);

			// The \General\Behavior group holds Autocomplete and IsPassword. Autocomplete is shown
			// as "InputHistory", which keeps it apart from EditAutocomplete ("Suggest") even
			// though the key names are close. Its only flag is an empty Specificable.
			PropDefinition _pautocomplete = new PropDefinition("Autocomplete", "System.Boolean");
			_pautocomplete.DisplayName = "InputHistory";
			_pautocomplete.Description = "InputHistory";
			_pautocomplete.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautocomplete.Category = "\\General\\Behavior";
			_pautocomplete.DefaultValue = false;
			List<Attribute> _attsautocomplete = new List<Attribute>();
			

			_pautocomplete.AddFlag("Specificable", "");
			_pautocomplete.Resolvers.SetResolvers("ATT", "Autocomplete", m_parentResolver, m_factory, false);

			_pautocomplete.Attributes = _attsautocomplete.ToArray();
			properties.Add(_pautocomplete);

			PropDefinition _pispassword = new PropDefinition("IsPassword", "System.Boolean");
			_pispassword.DisplayName = "IsPassword";
			_pispassword.Description = "IsPassword";
			_pispassword.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pispassword.Category = "\\General\\Behavior";
			List<Attribute> _attsispassword = new List<Attribute>();
			

			_pispassword.Resolvers.SetResolvers("ATT", "IsPassword", m_parentResolver, m_factory, false);

			_pispassword.Attributes = _attsispassword.ToArray();
			properties.Add(_pispassword);

			// The \General\Appearance group starts with AttWidthScale. It is declared
			// System.String, so its default "1" is text and not a number.
			PropDefinition _pattwidthscale = new PropDefinition("AttWidthScale", "System.String");
			_pattwidthscale.DisplayName = "Automatic width scale factor";
			_pattwidthscale.Description = "Automatic width scale factor";
			_pattwidthscale.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pattwidthscale.Category = "\\General\\Appearance";
			_pattwidthscale.DefaultValue = "1";
			List<Attribute> _attsattwidthscale = new List<Attribute>();
			

			_pattwidthscale.Resolvers.SetResolvers("ATT", "AttWidthScale", m_parentResolver, m_factory, false);

			_pattwidthscale.Attributes = _attsattwidthscale.ToArray();
			properties.Add(_pattwidthscale);

			// PROP_BLOB_DISPLAY is an Int32 defaulting to 0 with WebLayoutProperty. That flag also
			// appears on EmptyAsNull and on most keys in this group, but not on AttWidthScale,
			// Fill, Font or TooltipText.
			PropDefinition _pblobdisplay = new PropDefinition("PROP_BLOB_DISPLAY", "System.Int32");
			_pblobdisplay.DisplayName = "Display";
			_pblobdisplay.Description = "Defines how control is displayed on screen";
			_pblobdisplay.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pblobdisplay.Category = "\\General\\Appearance";
			_pblobdisplay.DefaultValue = 0;
			List<Attribute> _attsblobdisplay = new List<Attribute>();
			

			_pblobdisplay.AddFlag("WebLayoutProperty", "");
			_pblobdisplay.Resolvers.SetResolvers("ATT", "PROP_BLOB_DISPLAY", m_parentResolver, m_factory, false);

			_pblobdisplay.Attributes = _attsblobdisplay.ToArray();
			properties.Add(_pblobdisplay);

			PropDefinition _pblobcontenttype = new PropDefinition("PROP_BLOB_CONTENTTYPE", "System.String");
			_pblobcontenttype.DisplayName = "ContentType";
			_pblobcontenttype.Description = "Content type";
			_pblobcontenttype.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pblobcontenttype.Category = "\\General\\Appearance";
			List<Attribute> _attsblobcontenttype = new List<Attribute>();
			

			_pblobcontenttype.AddFlag("WebLayoutProperty", "");
			_pblobcontenttype.Resolvers.SetResolvers("ATT", "PROP_BLOB_CONTENTTYPE", m_parentResolver, m_factory, false);

			_pblobcontenttype.Attributes = _attsblobcontenttype.ToArray();
			properties.Add(_pblobcontenttype);

			PropDefinition _pautoresize = new PropDefinition("AutoResize", "System.Boolean");
			_pautoresize.DisplayName = "AutoResize";
			_pautoresize.Description = "AutoResize";
			_pautoresize.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pautoresize.Category = "\\General\\Appearance";
			List<Attribute> _attsautoresize = new List<Attribute>();
			

			_pautoresize.AddFlag("WebLayoutProperty", "");
			_pautoresize.Resolvers.SetResolvers("ATT", "AutoResize", m_parentResolver, m_factory, false);

			_pautoresize.Attributes = _attsautoresize.ToArray();
			properties.Add(_pautoresize);

			// GxWidth and GxHeight are strings with three flags each: SpecificationFormat
			// "measure", OnlyDefault "IfReadonly" and WebLayoutProperty. Neither sets a default.
			PropDefinition _pgxwidth = new PropDefinition("GxWidth", "System.String");
			_pgxwidth.DisplayName = "Width";
			_pgxwidth.Description = "Calculated width of the element";
			_pgxwidth.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pgxwidth.Category = "\\General\\Appearance";
			List<Attribute> _attsgxwidth = new List<Attribute>();
			

			_pgxwidth.AddFlag("SpecificationFormat", "measure");
			_pgxwidth.AddFlag("OnlyDefault", "IfReadonly");
			_pgxwidth.AddFlag("WebLayoutProperty", "");
			_pgxwidth.Resolvers.SetResolvers("ATT", "GxWidth", m_parentResolver, m_factory, false);

			_pgxwidth.Attributes = _attsgxwidth.ToArray();
			properties.Add(_pgxwidth);

			PropDefinition _pgxheight = new PropDefinition("GxHeight", "System.String");
			_pgxheight.DisplayName = "Height";
			_pgxheight.Description = "Calculated height of the element";
			_pgxheight.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pgxheight.Category = "\\General\\Appearance";
			List<Attribute> _attsgxheight = new List<Attribute>();
			

			_pgxheight.AddFlag("SpecificationFormat", "measure");
			_pgxheight.AddFlag("OnlyDefault", "IfReadonly");
			_pgxheight.AddFlag("WebLayoutProperty", "");
			_pgxheight.Resolvers.SetResolvers("ATT", "GxHeight", m_parentResolver, m_factory, false);

			_pgxheight.Attributes = _attsgxheight.ToArray();
			properties.Add(_pgxheight);

			// Fill is a Boolean defaulting to true with no flags.
			PropDefinition _pfill = new PropDefinition("Fill", "System.Boolean");
			_pfill.DisplayName = "Fill";
			_pfill.Description = "Fill";
			_pfill.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pfill.Category = "\\General\\Appearance";
			_pfill.DefaultValue = true;
			List<Attribute> _attsfill = new List<Attribute>();
			

			_pfill.Resolvers.SetResolvers("ATT", "Fill", m_parentResolver, m_factory, false);

			_pfill.Attributes = _attsfill.ToArray();
			properties.Add(_pfill);

			// BackColor and ForeColor name System.Drawing.Color and ColorConverter only as
			// strings. The file has no using directive for System.Drawing, so nothing here needs a
			// compile-time reference to that assembly.
			PropDefinition _pbackcolor = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			_pbackcolor.DisplayName = "BackColor";
			_pbackcolor.Description = "BackColor";
			_pbackcolor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			_pbackcolor.Category = "\\General\\Appearance";
			List<Attribute> _attsbackcolor = new List<Attribute>();
			

			_pbackcolor.AddFlag("WebLayoutProperty", "");
			_pbackcolor.Resolvers.SetResolvers("ATT", "BackColor", m_parentResolver, m_factory, false);

			_pbackcolor.Attributes = _attsbackcolor.ToArray();
			properties.Add(_pbackcolor);

			PropDefinition _pforecolor = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			_pforecolor.DisplayName = "ForeColor";
			_pforecolor.Description = "ForeColor";
			_pforecolor.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
			_pforecolor.Category = "\\General\\Appearance";
			List<Attribute> _attsforecolor = new List<Attribute>();
			

			_pforecolor.AddFlag("WebLayoutProperty", "");
			_pforecolor.Resolvers.SetResolvers("ATT", "ForeColor", m_parentResolver, m_factory, false);

			_pforecolor.Attributes = _attsforecolor.ToArray();
			properties.Add(_pforecolor);

			// Font names System.Drawing.Font with an empty converter and no flags. Unlike the two
			// colours before it, it has no WebLayoutProperty.
			PropDefinition _font = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
			_font.DisplayName = "Font";
			_font.Description = "Font";
			_font.ConverterTypeName = "";
			_font.Category = "\\General\\Appearance";
			List<Attribute> _attsfont = new List<Attribute>();
			

			_font.Resolvers.SetResolvers("ATT", "Font", m_parentResolver, m_factory, false);

			_font.Attributes = _attsfont.ToArray();
			properties.Add(_font);

			// HorizontalAlignment defaults to "left" and carries OldId with the value "Alignment".
			// This records a second identifier next to the key, which itself stays
			// HorizontalAlignment.
			PropDefinition _pgx_alignment = new PropDefinition("HorizontalAlignment", "System.String");
			_pgx_alignment.DisplayName = "HorizontalAlignment";
			_pgx_alignment.Description = "HorizontalAlignment";
			_pgx_alignment.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pgx_alignment.Category = "\\General\\Appearance";
			_pgx_alignment.DefaultValue = "left";
			List<Attribute> _attsgx_alignment = new List<Attribute>();
			

			_pgx_alignment.AddFlag("OldId", "Alignment");
			_pgx_alignment.AddFlag("WebLayoutProperty", "");
			_pgx_alignment.Resolvers.SetResolvers("ATT", "HorizontalAlignment", m_parentResolver, m_factory, false);

			_pgx_alignment.Attributes = _attsgx_alignment.ToArray();
			properties.Add(_pgx_alignment);

			// GxFormat is an Int32 with StandardValuesConverter and WebLayoutProperty but no
			// default.
			PropDefinition _pgxformat = new PropDefinition("GxFormat", "System.Int32");
			_pgxformat.DisplayName = "Format";
			_pgxformat.Description = "Format";
			_pgxformat.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			_pgxformat.Category = "\\General\\Appearance";
			List<Attribute> _attsgxformat = new List<Attribute>();
			

			_pgxformat.AddFlag("WebLayoutProperty", "");
			_pgxformat.Resolvers.SetResolvers("ATT", "GxFormat", m_parentResolver, m_factory, false);

			_pgxformat.Attributes = _attsgxformat.ToArray();
			properties.Add(_pgxformat);

			PropDefinition _ptooltiptext = new PropDefinition("TooltipText", "System.String");
			_ptooltiptext.DisplayName = "TooltipText";
			_ptooltiptext.Description = "TooltipText";
			_ptooltiptext.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_ptooltiptext.Category = "\\General\\Appearance";
			List<Attribute> _attstooltiptext = new List<Attribute>();
			

			_ptooltiptext.Resolvers.SetResolvers("ATT", "TooltipText", m_parentResolver, m_factory, false);

			_ptooltiptext.Attributes = _attstooltiptext.ToArray();
			properties.Add(_ptooltiptext);

			// invitemsg is the last definition added. Its lowercase key is shown as
			// "InviteMessage", and it carries Indexable "true" and an empty TranslatableString
			// flag.
			PropDefinition _pinvitemsg = new PropDefinition("invitemsg", "System.String");
			_pinvitemsg.DisplayName = "InviteMessage";
			_pinvitemsg.Description = "Text to invite the user to interact with the object";
			_pinvitemsg.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			_pinvitemsg.Category = "\\General\\Appearance";
			List<Attribute> _attsinvitemsg = new List<Attribute>();
			

			_pinvitemsg.AddFlag("Indexable", "true");
			_pinvitemsg.AddFlag("TranslatableString", "");
			_pinvitemsg.Resolvers.SetResolvers("ATT", "invitemsg", m_parentResolver, m_factory, false);

			_pinvitemsg.Attributes = _attsinvitemsg.ToArray();
			properties.Add(_pinvitemsg);
		} //Accept
		/// <summary>
		/// The factory is a static field created once, before its first use, and shared by all
		/// instances and all Accept calls. The ContextResolver assignment and the SetResolvers
		/// calls therefore all receive this same object. Nothing in this class assigns the field
		/// again.
		/// </summary>
		private static IResolverFactory m_factory = new ATTPropertyResolverFactory();

		/// <summary>
		/// The parent resolver is explicitly null and is never assigned in this class, so the
		/// SetResolvers calls above receive null as their parent resolver argument. Writing = null
		/// is the same as the default for a reference field.
		/// </summary>
		private static IParentResolver m_parentResolver = null;
	} //ATTDefinitionLoader
}
