/*
 * Builds the whole list of property definitions for one element kind, tagged "HTMLATT", and adds
 * them to a PropDefinitionCollection that the caller supplies. The single method Accept first
 * installs a context resolver taken from the shared factory. It then runs one fixed block per
 * property: create a PropDefinition from an id and a type name, fill in the display name,
 * description, converter, category path and an optional default, add flags, wire up the resolvers,
 * copy any extra attributes, and add the definition. Two static objects, the resolver factory and
 * the parent resolver, are shared by every definition and by every call. Nothing is read back from
 * the collection, so the order of the Add calls is exactly the order of the blocks.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Apart from its two static fields the class holds no state, so every instance behaves the
    /// same. Its only member with behaviour is Accept, the IDefinitionLoader entry point, and each
    /// call to Accept rebuilds every definition from literals.
    /// </summary>
    public sealed class HTMLATTDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// The static initializer creates this once for the type, before its first use. Accept asks
        /// it for the collection-level context resolver, and every SetResolvers call receives this
        /// same instance. Swapping it for another object therefore changes what is passed for all
        /// properties at once, not for a single one.
        /// </summary>
        static IResolverFactory m_factory = new HTMLATTPropertyResolverFactory();
        /// <summary>
        /// Shared parent resolver given to every SetResolvers call. Like the factory it is static,
        /// so all loader instances and all calls to Accept pass the very same object; no block
        /// creates a resolver of its own.
        /// </summary>
        static IParentResolver m_parentResolver = new ControlParentResolver();

        /// <summary>
        /// Fills the given collection in place and returns nothing. The argument must not be null:
        /// the first statement assigns to properties.ContextResolver, and on null that throws
        /// NullReferenceException before any definition is built. A second call on the same
        /// collection repeats every Add with new PropDefinition objects; what happens to repeated
        /// ids is left to the collection.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // Runs before any definition is added, so the collection already holds its context
            // resolver when the first Add runs. If this line moved below the blocks, every Add
            // would see a collection with no context resolver set yet.
            properties.ContextResolver = m_factory.GetContextResolver();
            // One variable serves every block. Each block first assigns a new PropDefinition to
            // it, and only then sets fields, so changes made in one block never touch a definition
            // that an earlier block has already added. A copied block that drops its "new" line
            // would overwrite the previous property instead.
            PropDefinition prop;
            // Reused as well. Each block starts by assigning a fresh empty list, so attributes
            // from one block cannot carry over into the next. Only four blocks put anything in it
            // (CaptionValue, DataProvider, visible and enabled). Every other definition receives
            // an empty array from ToArray, never null.
            List<Attribute> attributes;

            // The first argument is the property id and the second names the value type as a
            // string, here plain "System.Int32". Every block passes this same id again as the
            // second argument of SetResolvers, so when renaming a property, both strings must
            // change together.
            prop = new PropDefinition("HelpKeyword", "System.Int32");
            prop.DisplayName = "HelpKeyword";
            prop.Description = "HelpKeyword";
            // Converters are named by assembly-qualified strings, not by typeof, so the compiler
            // checks nothing about them and a misspelt name stays hidden until something resolves
            // the string. The Int32Converter here matches the System.Int32 value type, and the
            // pairings Boolean/BooleanConverter and String/StringConverter follow the same rule in
            // later blocks.
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // The C# literal "\\General" holds the text \General, one backslash per escape. A
            // deeper category such as "\\General\\Control Info" becomes \General\Control Info,
            // with one backslash before each level. In this method every category starts with
            // \General.
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // The arguments, in order, are the element tag "HTMLATT" (the same in every block),
            // the property id again, the static parent resolver, the static factory and false.
            // Every block in the method uses this exact shape, and only the id changes.
            prop.Resolvers.SetResolvers("HTMLATT", "HelpKeyword", m_parentResolver, m_factory, false);
            // ToArray copies the list at this moment. Anything added to the list after this line
            // would not reach the definition, so attribute additions must stay above it, as they
            // do in the four blocks that use them.
            prop.Attributes = attributes.ToArray();
            // Adds the finished definition. HelpKeyword is the first Add and AttEditDontAssign the
            // last, and the order in between follows the blocks exactly.
            properties.Add(prop);

            // The id idIsSDControl is not the same as the display name IsSmartDeviceControl.
            // SetResolvers receives the id, while the friendlier name goes only into DisplayName
            // and Description.
            prop = new PropDefinition("idIsSDControl", "System.Boolean");
            prop.DisplayName = "IsSmartDeviceControl";
            prop.Description = "IsSmartDeviceControl";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            // A Boolean default is given as a bool literal, boxed into DefaultValue. In most
            // blocks the default's runtime type follows the declared type name: bool for
            // System.Boolean, int for System.Int32 (for example -1 or 5), and string for
            // System.String.
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "idIsSDControl", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Same shape as the block above: a Boolean with an explicit false default and the id
            // reused unchanged as display name and description.
            prop = new PropDefinition("IsAbstractLayoutControl", "System.Boolean");
            prop.DisplayName = "IsAbstractLayoutControl";
            prop.Description = "IsAbstractLayoutControl";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "IsAbstractLayoutControl", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // AttType and the next block, BaseAttType, are Int32 values with no DefaultValue line,
            // unlike the Boolean blocks just above, which set false explicitly.
            prop = new PropDefinition("AttType", "System.Int32");
            prop.DisplayName = "AttType";
            prop.Description = "AttType";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttType", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("BaseAttType", "System.Int32");
            prop.DisplayName = "BaseAttType";
            prop.Description = "BaseAttType";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "BaseAttType", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A constant-style upper-case id reused unchanged as display name and description. It
            // is declared System.Boolean but, unlike AttCollection further down, it has no
            // DefaultValue line.
            prop = new PropDefinition("PROP_EXT_BASE_ATT_COLLECTION", "System.Boolean");
            prop.DisplayName = "PROP_EXT_BASE_ATT_COLLECTION";
            prop.Description = "PROP_EXT_BASE_ATT_COLLECTION";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "PROP_EXT_BASE_ATT_COLLECTION", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The first String property. StringConverter pairs with System.String, and no default
            // is assigned. AttName, FieldSpecName and AttDateFormat all follow this plain string
            // template.
            prop = new PropDefinition("AttName", "System.String");
            prop.DisplayName = "AttName";
            prop.Description = "AttName";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttName", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("FieldSpecName", "System.String");
            prop.DisplayName = "FieldSpecName";
            prop.Description = "FieldSpecName";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "FieldSpecName", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("AttDateFormat", "System.String");
            prop.DisplayName = "AttDateFormat";
            prop.Description = "AttDateFormat";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttDateFormat", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The default -1 is an int literal, so the boxed value is an Int32 and matches the
            // declared type. No other block in the method sets a negative default.
            prop = new PropDefinition("GxObjClass", "System.Int32");
            prop.DisplayName = "GxObjClass";
            prop.Description = "GxObjClass";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = -1;
            attributes = new List<Attribute>();
            // This is the first AddFlag call in the method. AddFlag appears in two forms: a name
            // alone, as here, or a name plus a string value, as with "OnlyDefault", "IfReadonly"
            // later. Every block that adds flags does so before SetResolvers.
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "GxObjClass", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("isVariable", "System.Boolean");
            prop.DisplayName = "isVariable";
            prop.Description = "isVariable";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "isVariable", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("isAttribute", "System.Boolean");
            prop.DisplayName = "isAttribute";
            prop.Description = "isAttribute";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "isAttribute", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // ColCount carries the Specificable flag, but RowCount in the next block does not,
            // even though the two match in type, converter and category. When using either one as
            // a template for a new block, check the flags as well.
            prop = new PropDefinition("ColCount", "System.Int32");
            prop.DisplayName = "ColCount";
            prop.Description = "ColCount";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("Specificable");
            prop.Resolvers.SetResolvers("HTMLATT", "ColCount", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Identical to ColCount except that it has no Specificable flag.
            prop = new PropDefinition("RowCount", "System.Int32");
            prop.DisplayName = "RowCount";
            prop.Description = "RowCount";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "RowCount", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is a custom type named only by assembly and public key token, with no
            // Version or Culture parts, unlike the System type names. As in every block with a
            // custom value type here, ConverterTypeName is set to the empty string rather than
            // left unassigned. The display name is simply "Attribute".
            prop = new PropDefinition("AttID", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Attribute";
            prop.Description = "Attribute";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttID", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is the IPropertyBag interface, named the same way as the custom
            // types.
            prop = new PropDefinition("PROP_SDT_ITEM_OBJECT", "Jalnora.Common.Properties.IPropertyBag, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "SdtItemObject";
            prop.Description = "SdtItemObject";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // OnlyDefault is added here with no value. ControlName, ControlValues, GxWidth and
            // GxHeight add it with the value "IfReadonly" instead, so copying a block copies
            // whichever form it uses.
            prop.AddFlag("OnlyDefault");
            prop.Resolvers.SetResolvers("HTMLATT", "PROP_SDT_ITEM_OBJECT", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // BaseClass and Class (next block) share the value type ThemeClassReferenceList and
            // the empty converter name. They differ only in their ids and in the flag that Class
            // adds.
            prop = new PropDefinition("BaseClass", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "BaseClass";
            prop.Description = "BaseClass";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "BaseClass", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("Class", "CaldaTro.Common.CustomTypes.ThemeClassReferenceList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Class";
            prop.Description = "Class";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // The flag value is the literal text "(none)", parentheses included. Of the two
            // class-list properties, only Class carries this flag.
            prop.AddFlag("NoSpecifyValue", "(none)");
            prop.Resolvers.SetResolvers("HTMLATT", "Class", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id IsEnumerated, the DisplayName BasedOnEnumerated and the DisplayName flag
            // value "Based on Enumerated" are three different strings. This block sets both the
            // property and the flag, and nothing here decides which one is shown.
            prop = new PropDefinition("IsEnumerated", "System.Boolean");
            prop.DisplayName = "BasedOnEnumerated";
            prop.Description = "BasedOnEnumerated";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("DisplayName", "Based on Enumerated");
            prop.Resolvers.SetResolvers("HTMLATT", "IsEnumerated", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is EnumValues. This is the only block in the method that assigns
            // ShouldSerializeType.
            prop = new PropDefinition("IDEnumDefinedValues", "CaldaTro.Common.CustomTypes.EnumValues, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "EnumValues";
            prop.Description = "EnumValues";
            prop.ConverterTypeName = "";
            // Set as the string "true", not a bool. It is a string assignment, so a maintainer
            // adding it to another block should keep the same form.
            prop.ShouldSerializeType = "true";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // The Indexable flag with value "true" appears on four properties in the method:
            // IDEnumDefinedValues, ControlWhere, title and invitemsg.
            prop.AddFlag("Indexable", "true");
            // The Vallevan flag is added with no value. It also appears on AttNumDim and
            // EmptyAsNull.
            prop.AddFlag("Vallevan");
            prop.Resolvers.SetResolvers("HTMLATT", "IDEnumDefinedValues", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // One of the few blocks with a real sentence as its description rather than a copy of
            // the id. It also stacks three flags, more than most blocks.
            prop = new PropDefinition("ControlName", "System.String");
            prop.DisplayName = "ControlName";
            prop.Description = "Name of the control to refer from the code, can be any alphanumeric string that begins with a letter, and can include the underscore (_) character";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // The flag value "normalizeControlName" is passed as plain text. Nothing in this
            // method acts on it; it only goes onto the definition.
            prop.AddFlag("SpecificationFormat", "normalizeControlName"); 
            prop.AddFlag("Specificable");
            // The two-argument form of OnlyDefault, with the value "IfReadonly", which
            // ControlValues, GxWidth and GxHeight also use.
            prop.AddFlag("OnlyDefault", "IfReadonly");
            prop.Resolvers.SetResolvers("HTMLATT", "ControlName", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is IndexExpression, but the default is the string "1", not an
            // IndexExpression object. ColIndex in the next block uses the same pairing.
            prop = new PropDefinition("RowIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "RowIndex";
            prop.Description = "RowIndex";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            prop.DefaultValue = "1";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "RowIndex", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Mirrors RowIndex exactly, apart from the id, and has the same string default "1".
            prop = new PropDefinition("ColIndex", "CaldaTro.Common.CustomTypes.IndexExpression, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "ColIndex";
            prop.Description = "ColIndex";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            prop.DefaultValue = "1";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ColIndex", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The description "Field Specifier", with a space, differs from the display name
            // FieldSpecifier. The value type is SDTItemType and the converter name is empty.
            prop = new PropDefinition("FieldSpecifier", "CaldaTro.Common.CustomTypes.SDTItemType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "FieldSpecifier";
            prop.Description = "Field Specifier";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "FieldSpecifier", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The declared type is String, but the converter is StandardValuesConverter from the
            // properties library. That library's name carries Version and Culture parts, like the
            // System names and unlike the custom value types. The display name is "Dimensions".
            prop = new PropDefinition("AttNumDim", "System.String");
            prop.DisplayName = "Dimensions";
            prop.Description = "Dimensions";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("Vallevan");
            prop.Resolvers.SetResolvers("HTMLATT", "AttNumDim", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // AttCollection has an explicit false default, while the Boolean
            // PROP_EXT_BASE_ATT_COLLECTION earlier has none. The display name is shortened to
            // "Collection".
            prop = new PropDefinition("AttCollection", "System.Boolean");
            prop.DisplayName = "Collection";
            prop.Description = "Collection";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttCollection", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // BackStyle is a Boolean whose default is true, not false, and it also carries
            // WebLayoutProperty.
            prop = new PropDefinition("BackStyle", "System.Boolean");
            prop.DisplayName = "BackStyle";
            prop.Description = "BackStyle";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "BackStyle", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A plain Boolean block with default false and no flags.
            prop = new PropDefinition("ReturnOnClick", "System.Boolean");
            prop.DisplayName = "ReturnOnClick";
            prop.Description = "ReturnOnClick";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ReturnOnClick", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name OnClickEvent differs from the id eventGX, and the value type is
            // GxEventReference.
            prop = new PropDefinition("eventGX", "CaldaTro.Common.CustomTypes.GxEventReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "OnClickEvent";
            // The braces and pipes are ordinary characters. The string is assigned directly, with
            // no formatting call, so the braces need no escaping.
            prop.Description = "{ Cancel | Help | Refresh | 'User Event' | ... }";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "eventGX", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // CaptionClass and CaptionPosition are String properties built the same way, and both
            // carry Specificable.
            prop = new PropDefinition("CaptionClass", "System.String");
            prop.DisplayName = "CaptionClass";
            prop.Description = "CaptionClass";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("Specificable");
            prop.Resolvers.SetResolvers("HTMLATT", "CaptionClass", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("CaptionPosition", "System.String");
            prop.DisplayName = "CaptionPosition";
            prop.Description = "CaptionPosition";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("Specificable");
            prop.Resolvers.SetResolvers("HTMLATT", "CaptionPosition", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name is Caption and the value type TextExpressionType. The next block
            // refers to this property by its id, so renaming CaptionExpression means updating two
            // strings there as well.
            prop = new PropDefinition("CaptionExpression", "CaldaTro.Common.CustomTypes.TextExpressionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Caption";
            prop.Description = "Caption";
            prop.ConverterTypeName = "";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // NoSpecify is added here without a value. It is separate from the NoSpecifyValue flag
            // used on Class.
            prop.AddFlag("NoSpecify");
            prop.Resolvers.SetResolvers("HTMLATT", "CaptionExpression", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A String property with a StringConverter. Its binding points back to the
            // CaptionExpression definition added just before it.
            prop = new PropDefinition("CaptionValue", "System.String");
            prop.DisplayName = "CaptionValue";
            prop.Description = "CaptionValue";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            // CustomAttributeFactory.Create gets the attribute type, one named argument and the
            // assembly, all in one string. The argument Property=CaptionExpression must keep
            // matching the id in the previous block, as must the PropertyBind flag below.
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.PropertyBindingAttribute(Property=CaptionExpression), Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
            // The PropertyBind value repeats the id that the attribute above names. Both strings
            // point at CaptionExpression and must change together if it is renamed.
            prop.AddFlag("PropertyBind", "CaptionExpression");
            prop.AddFlag("Specificable");
            // TranslatableString is added with no value. It appears on CaptionValue,
            // EmptyItemText, title and invitemsg.
            prop.AddFlag("TranslatableString");
            prop.Resolvers.SetResolvers("HTMLATT", "CaptionValue", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The font attributes bold, italic, strikethru and underline are separate Int32
            // properties, with FontName as a string and FontSize as an Int32. All six carry
            // WebLayoutProperty. They are independent of the Font property defined near the end,
            // which holds a System.Drawing.Font.
            prop = new PropDefinition("FontBold", "System.Int32");
            prop.DisplayName = "FontBold";
            prop.Description = "FontBold";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FontBold", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("FontItalic", "System.Int32");
            prop.DisplayName = "FontItalic";
            prop.Description = "FontItalic";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FontItalic", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The only String among the font settings. Every other font field in this run is Int32
            // with an Int32Converter.
            prop = new PropDefinition("FontName", "System.String");
            prop.DisplayName = "FontName";
            prop.Description = "FontName";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FontName", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("FontSize", "System.Int32");
            prop.DisplayName = "FontSize";
            prop.Description = "FontSize";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FontSize", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("FontStrikethru", "System.Int32");
            prop.DisplayName = "FontStrikethru";
            prop.Description = "FontStrikethru";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FontStrikethru", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("FontUnderline", "System.Int32");
            prop.DisplayName = "FontUnderline";
            prop.Description = "FontUnderline";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FontUnderline", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Link is a plain String with WebLayoutProperty and no default. LinkTarget, defined
            // much later, is built the same way.
            prop = new PropDefinition("Link", "System.String");
            prop.DisplayName = "Link";
            prop.Description = "Link";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "Link", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id Text gets the display name InternalCaption, and its default is also the
            // string "Text", the same text as the id.
            prop = new PropDefinition("Text", "System.String");
            prop.DisplayName = "InternalCaption";
            prop.Description = "InternalCaption";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            prop.DefaultValue = "Text";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "Text", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id spells Internalname with a lower-case n, while the display name is
            // InternalName. SetResolvers gets the exact id string, so its casing must stay in step
            // with the constructor argument.
            prop = new PropDefinition("Internalname", "System.String");
            prop.DisplayName = "InternalName";
            prop.Description = "Control name in Form";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "Internalname", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The category changes here to \General\Control Info, and stays that way until the
            // File settings. ControlType uses the custom ControlTypeTypeConverter, and its default
            // is the int 2.
            prop = new PropDefinition("ControlType", "System.Int32");
            prop.DisplayName = "ControlType";
            prop.Description = "ControlType";
            prop.ConverterTypeName = "CaldaTro.Common.Converters.ControlTypeTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = 2;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlType", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("IsUserControl", "System.Boolean");
            prop.DisplayName = "IsUserControl";
            prop.Description = "IsUserControl";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "IsUserControl", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name IsUserControlWithFixedValue drops the trailing s of the id. The
            // Dynamic block does the same, while the Custom block keeps the s in both.
            prop = new PropDefinition("IsUserControlWithFixedValues", "System.Boolean");
            prop.DisplayName = "IsUserControlWithFixedValue";
            prop.Description = "IsUserControlWithFixedValue";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            // The value "false" is a string, not a bool. The same flag and value appear on all
            // three IsUserControlWith blocks.
            prop.AddFlag("SerializeToMetadata", "false");
            prop.Resolvers.SetResolvers("HTMLATT", "IsUserControlWithFixedValues", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("IsUserControlWithDynamicValues", "System.Boolean");
            prop.DisplayName = "IsUserControlWithDynamicValue";
            prop.Description = "IsUserControlWithDynamicValue";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.AddFlag("SerializeToMetadata", "false");
            prop.Resolvers.SetResolvers("HTMLATT", "IsUserControlWithDynamicValues", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("IsUserControlWithCustomValues", "System.Boolean");
            prop.DisplayName = "IsUserControlWithCustomValues";
            prop.Description = "IsUserControlWithCustomValues";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.AddFlag("SerializeToMetadata", "false");
            prop.Resolvers.SetResolvers("HTMLATT", "IsUserControlWithCustomValues", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A String with its own DataSourceFromTypeConverter and the string default "Values".
            prop = new PropDefinition("DataSourceFrom", "System.String");
            prop.DisplayName = "Data Source From";
            prop.Description = "Data Source From";
            prop.ConverterTypeName = "CaldaTro.Common.Converters.DataSourceFromTypeConverter, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = "Values";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "DataSourceFrom", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is KBObjectReference from a third assembly. The display name "Data
            // Provider" contains a space.
            prop = new PropDefinition("DataProvider", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Data Provider";
            prop.Description = "Data Provider";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            // The attribute text is split over two literals joined with +. The compiler joins them
            // into one constant, and the result has no space between the comma and the assembly
            // name. The AllowedType value is passed through unchanged inside that text.
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=2a9e9aba-d2de-4801-ae7f-5e3819222daf)," +
                                       "Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.Resolvers.SetResolvers("HTMLATT", "DataProvider", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Holds the parameter list for the data provider above, typed ObjectParametersType,
            // and uses the shorter display name "Parameters".
            prop = new PropDefinition("DataProviderParameters", "CaldaTro.Common.CustomTypes.ObjectParametersType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Parameters";
            prop.Description = "Parameters";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "DataProviderParameters", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name is "Values". Like ControlName, it carries the OnlyDefault flag with
            // value "IfReadonly".
            prop = new PropDefinition("ControlValues", "CaldaTro.Common.CustomTypes.CT_GXTXVAL_type, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Values";
            prop.Description = "Values";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.AddFlag("OnlyDefault", "IfReadonly");
            prop.Resolvers.SetResolvers("HTMLATT", "ControlValues", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // An Int32 with StandardValuesConverter and the int default 0. EditAutocomplete and
            // FilterOperator below use the same pairing.
            prop = new PropDefinition("InputType", "System.Int32");
            prop.DisplayName = "InputType";
            prop.Description = "Enter and show data as values or as descriptions";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = 0;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "InputType", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name "Suggest" differs from the id EditAutocomplete. The Boolean
            // Autocomplete under Behavior, shown as InputHistory, is a separate property with its
            // own id.
            prop = new PropDefinition("EditAutocomplete", "System.Int32");
            prop.DisplayName = "Suggest";
            prop.Description = "Offer suggestions while editing";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = 0;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "EditAutocomplete", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // ControlItemValues and the next block, DPItemValuesFieldSpecifier, share the display
            // name "ItemValues" but differ in id and in type (AttributeVariableReference and
            // String). Resolution goes by id, so the matching display names do not merge them.
            prop = new PropDefinition("ControlItemValues", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "ItemValues";
            prop.Description = "Load Values from this attribute";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            // HideVariables with value "true" appears only on ControlItemValues and
            // ControlItemDescription.
            prop.AddFlag("HideVariables", "true");
            prop.Resolvers.SetResolvers("HTMLATT", "ControlItemValues", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("DPItemValuesFieldSpecifier", "System.String");
            prop.DisplayName = "ItemValues";
            prop.Description = "Load Values from dataprovider using this field specifier";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "DPItemValuesFieldSpecifier", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Shares the display name "ItemDescriptions" with ControlItemDescription in the next
            // block, mirroring the ItemValues pair above.
            prop = new PropDefinition("DPItemDescriptionFieldSpecifier", "System.String");
            prop.DisplayName = "ItemDescriptions";
            prop.Description = "Load Descriptions from dataprovider using this field specifier";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "DPItemDescriptionFieldSpecifier", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ControlItemDescription", "CaldaTro.Common.CustomTypes.AttributeVariableReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "ItemDescriptions";
            prop.Description = "Load Descriptions from this attribute";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.AddFlag("HideVariables", "true");
            // CanBeNone with value "true" is on the descriptions reference only. The matching
            // values reference, ControlItemValues, has HideVariables but not CanBeNone.
            prop.AddFlag("CanBeNone", "true");
            prop.Resolvers.SetResolvers("HTMLATT", "ControlItemDescription", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Another Int32 with StandardValuesConverter and the int default 0.
            prop = new PropDefinition("FilterOperator", "System.Int32");
            prop.DisplayName = "FilterOperator";
            prop.Description = "How the suggestions relate to the edit contents";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = 0;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "FilterOperator", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // An Int32 with a plain Int32Converter and the int default 5. It uses a plain
            // converter instead of the standard-values one that the Suggest settings around it
            // use.
            prop = new PropDefinition("MaxItems", "System.Int32");
            prop.DisplayName = "SuggestMaxItems";
            prop.Description = "Maximum number of items in the suggestion list";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = 5;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "MaxItems", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name SortDescriptions, and the Boolean default is true.
            prop = new PropDefinition("ControlSortDescription", "System.Boolean");
            prop.DisplayName = "SortDescriptions";
            prop.Description = "SortDescriptions";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlSortDescription", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // CaseSensitive has the Boolean default false. Its description ties it to filtering
            // the suggestions.
            prop = new PropDefinition("CaseSensitive", "System.Boolean");
            prop.DisplayName = "CaseSensitive";
            prop.Description = "Whether to consider case when filtering suggestions";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "CaseSensitive", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name RadioDirection differs from the id ControlDirection. It is an Int32
            // with StandardValuesConverter and the int default 1.
            prop = new PropDefinition("ControlDirection", "System.Int32");
            prop.DisplayName = "RadioDirection";
            prop.Description = "RadioDirection";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = 1;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlDirection", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A plain String with no flags and no default.
            prop = new PropDefinition("ControlTitle", "System.String");
            prop.DisplayName = "ControlTitle";
            prop.Description = "ControlTitle";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlTitle", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // ControlCheckValue and ControlUnCheckValue are plain Strings with no defaults, shown
            // as CheckedValue and UncheckedValue.
            prop = new PropDefinition("ControlCheckValue", "System.String");
            prop.DisplayName = "CheckedValue";
            prop.Description = "CheckedValue";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlCheckValue", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ControlUnCheckValue", "System.String");
            prop.DisplayName = "UncheckedValue";
            prop.Description = "UncheckedValue";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlUnCheckValue", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is ConditionType, shown as "Conditions", with the Indexable flag.
            prop = new PropDefinition("ControlWhere", "CaldaTro.Common.CustomTypes.ConditionType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "Conditions";
            prop.Description = "Filter conditions";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.AddFlag("Indexable", "true");
            prop.Resolvers.SetResolvers("HTMLATT", "ControlWhere", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is ParseAttributesList and the display name InstantiatedAttributes.
            // No flags are added.
            prop = new PropDefinition("ControlRestrictedBy", "CaldaTro.Common.CustomTypes.ParseAttributesList, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            prop.DisplayName = "InstantiatedAttributes";
            prop.Description = "Additional restrictions by instantiated attributes list";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ControlRestrictedBy", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id is the lower-case "count" while the display name is "Count". SetResolvers
            // receives the lower-case form.
            prop = new PropDefinition("count", "System.Int32");
            prop.DisplayName = "Count";
            prop.Description = "Count";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "count", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A Boolean with default false. EmptyItemText in the next block supplies the text for
            // that item.
            prop = new PropDefinition("AddEmptyItem", "System.Boolean");
            prop.DisplayName = "EmptyItem";
            prop.Description = "Adds an item for 'none/all' selection";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AddEmptyItem", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("EmptyItemText", "System.String");
            prop.DisplayName = "EmptyItemText";
            prop.Description = "Text associated with the empty item";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            // The default is the literal string "GX_EmptyItemText", and the block marks the value
            // with TranslatableString.
            prop.DefaultValue = "GX_EmptyItemText";
            attributes = new List<Attribute>();
            prop.AddFlag("TranslatableString");
            prop.Resolvers.SetResolvers("HTMLATT", "EmptyItemText", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display names "Auto correction" and, in the next block, "Auto capitalization"
            // contain spaces, unlike most display names here.
            prop = new PropDefinition("AutoCorrection", "System.Boolean");
            prop.DisplayName = "Auto correction";
            prop.Description = "Auto correction";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AutoCorrection", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A String with StandardValuesConverter and the string default "FirstWord".
            prop = new PropDefinition("AutoCapitalization", "System.String");
            prop.DisplayName = "Auto capitalization";
            prop.Description = "Auto capitalization";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Control Info";
            prop.DefaultValue = "FirstWord";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AutoCapitalization", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A Boolean left without a default.
            prop = new PropDefinition("NotifyContextChange", "System.Boolean");
            prop.DisplayName = "NotifyContextChange";
            prop.Description = "NotifyContextChange";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Control Info";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "NotifyContextChange", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The category changes to \General\File. PROP_BLOB_FILENAME and PROP_BLOB_FILETYPE are
            // plain Strings with WebLayoutProperty.
            prop = new PropDefinition("PROP_BLOB_FILENAME", "System.String");
            prop.DisplayName = "FileName";
            prop.Description = "File name";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\File";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "PROP_BLOB_FILENAME", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("PROP_BLOB_FILETYPE", "System.String");
            prop.DisplayName = "FileType";
            prop.Description = "File type";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\File";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "PROP_BLOB_FILETYPE", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The category changes to \General\Behavior. A String with StandardValuesConverter and
            // no default.
            prop = new PropDefinition("EmptyAsNull", "System.String");
            prop.DisplayName = "EmptyAsNull";
            prop.Description = "EmptyAsNull";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Behavior";
            attributes = new List<Attribute>();
            prop.AddFlag("Vallevan");
            // As on IsEnumerated, a DisplayName flag ("Empty as null") sits alongside the
            // DisplayName property ("EmptyAsNull"). Both are kept.
            prop.AddFlag("DisplayName", "Empty as null");
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "EmptyAsNull", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // ReadOnly is a Boolean with default false and no flags.
            prop = new PropDefinition("ReadOnly", "System.Boolean");
            prop.DisplayName = "ReadOnly";
            prop.Description = "ReadOnly";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Behavior";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "ReadOnly", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The display name InputHistory differs from the id Autocomplete. Default false, with
            // Specificable.
            prop = new PropDefinition("Autocomplete", "System.Boolean");
            prop.DisplayName = "InputHistory";
            prop.Description = "InputHistory";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Behavior";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.AddFlag("Specificable");
            prop.Resolvers.SetResolvers("HTMLATT", "Autocomplete", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // IsPassword is a Boolean left without a default, unlike ReadOnly just above.
            prop = new PropDefinition("IsPassword", "System.Boolean");
            prop.DisplayName = "IsPassword";
            prop.Description = "IsPassword";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Behavior";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "IsPassword", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The category changes to \General\Appearance. An Int32 with StandardValuesConverter
            // and the int default 0.
            prop = new PropDefinition("PROP_BLOB_DISPLAY", "System.Int32");
            prop.DisplayName = "Display";
            prop.Description = "Defines how control is displayed on screen";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = 0;
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "PROP_BLOB_DISPLAY", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // PROP_BLOB_CONTENTTYPE is a plain String with WebLayoutProperty.
            prop = new PropDefinition("PROP_BLOB_CONTENTTYPE", "System.String");
            prop.DisplayName = "ContentType";
            prop.Description = "Content type";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "PROP_BLOB_CONTENTTYPE", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // AutoResize is a Boolean with no default and with WebLayoutProperty.
            prop = new PropDefinition("AutoResize", "System.Boolean");
            prop.DisplayName = "AutoResize";
            prop.Description = "AutoResize";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "AutoResize", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The width is held as a String, not a number. GxWidth and GxHeight share this block
            // shape exactly, apart from the id, the display name and the description.
            prop = new PropDefinition("GxWidth", "System.String");
            prop.DisplayName = "Width";
            prop.Description = "Calculated width of the element";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            // The flag value "measure" goes with the string type above. The height block repeats
            // the same three flags in the same order.
            prop.AddFlag("SpecificationFormat", "measure");
            prop.AddFlag("OnlyDefault", "IfReadonly");
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "GxWidth", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("GxHeight", "System.String");
            prop.DisplayName = "Height";
            prop.Description = "Calculated height of the element";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("SpecificationFormat", "measure");
            prop.AddFlag("OnlyDefault", "IfReadonly");
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "GxHeight", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // IsMultiline is a Boolean with Specificable and no default.
            prop = new PropDefinition("IsMultiline", "System.Boolean");
            prop.DisplayName = "IsMultiline";
            prop.Description = "IsMultiline";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("Specificable");
            prop.Resolvers.SetResolvers("HTMLATT", "IsMultiline", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Fill is a Boolean with default true and no flags.
            prop = new PropDefinition("Fill", "System.Boolean");
            prop.DisplayName = "Fill";
            prop.Description = "Fill";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "Fill", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is System.Drawing.Color, given by its strong name, with the matching
            // ColorConverter from the same assembly. ForeColor below is identical apart from its
            // id.
            prop = new PropDefinition("BackColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            prop.DisplayName = "BackColor";
            prop.Description = "BackColor";
            prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "BackColor", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("ForeColor", "System.Drawing.Color, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            prop.DisplayName = "ForeColor";
            prop.Description = "ForeColor";
            prop.ConverterTypeName = "System.Drawing.ColorConverter, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "ForeColor", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The value type is System.Drawing.Font, but ConverterTypeName is empty. BackColor and
            // ForeColor name a converter, this block does not.
            prop = new PropDefinition("Font", "System.Drawing.Font, System.Drawing, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            prop.DisplayName = "Font";
            prop.Description = "Font";
            prop.ConverterTypeName = "";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "Font", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // A String with StandardValuesConverter and the lower-case default "left".
            prop = new PropDefinition("HorizontalAlignment", "System.String");
            prop.DisplayName = "HorizontalAlignment";
            prop.Description = "HorizontalAlignment";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = "left";
            attributes = new List<Attribute>();
            // OldId records the text "Alignment" on the definition. It is the only OldId flag in
            // the method.
            prop.AddFlag("OldId", "Alignment");
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "HorizontalAlignment", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // GxFormat is an Int32 with StandardValuesConverter, WebLayoutProperty and no default.
            prop = new PropDefinition("GxFormat", "System.Int32");
            prop.DisplayName = "Format";
            prop.Description = "Format";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "GxFormat", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // BorderStyle defaults to the int 2, while Border in the next block defaults to the
            // string "2". The literals follow each property's declared type (Int32 and String), so
            // they are not interchangeable when copying a block.
            prop = new PropDefinition("BorderStyle", "System.Int32");
            prop.DisplayName = "BorderStyle";
            prop.Description = "BorderStyle";
            prop.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = 2;
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "BorderStyle", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id Border is shown as BorderWidth. Its value is text with the default "2".
            prop = new PropDefinition("Border", "System.String");
            prop.DisplayName = "BorderWidth";
            prop.Description = "Width of the border to be drawn around the control";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = "2";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "Border", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id alt is shown as AlternateText. A String with WebLayoutProperty.
            prop = new PropDefinition("alt", "System.String");
            prop.DisplayName = "AlternateText";
            prop.Description = "Optional text as an alternative to the graphic for rendering in nongraphical environments";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "alt", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id title is shown as Tooltiptext and carries three flags: Indexable "true",
            // WebLayoutProperty and TranslatableString.
            prop = new PropDefinition("title", "System.String");
            prop.DisplayName = "Tooltiptext";
            prop.Description = "Advisory information (a ToolTip) for the object";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("Indexable", "true");
            prop.AddFlag("WebLayoutProperty");
            prop.AddFlag("TranslatableString");
            prop.Resolvers.SetResolvers("HTMLATT", "title", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
            
            // Like title it is Indexable and a TranslatableString, but it has no WebLayoutProperty
            // flag.
            prop = new PropDefinition("invitemsg", "System.String");
            prop.DisplayName = "InviteMessage";
            prop.Description = "Text to invite the user to interact with the object";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("Indexable", "true");
            prop.AddFlag("TranslatableString");
            prop.Resolvers.SetResolvers("HTMLATT", "invitemsg", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The ids hspace and vspace are lower-case, while the display names HSpace and VSpace
            // are not. Both are Int32 with WebLayoutProperty.
            prop = new PropDefinition("hspace", "System.Int32");
            prop.DisplayName = "HSpace";
            prop.Description = "Horizontal margins for the element in pixels";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "hspace", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("vspace", "System.Int32");
            prop.DisplayName = "VSpace";
            prop.Description = "Vertical margins for the element in pixels";
            prop.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "vspace", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // LinkTarget is a plain String with WebLayoutProperty, built like Link near the top.
            prop = new PropDefinition("LinkTarget", "System.String");
            prop.DisplayName = "LinkTarget";
            prop.Description = "LinkTarget";
            prop.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "LinkTarget", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id and display name are both lower-case "visible", while the DisplayName flags
            // below carry "Visible". It is a Boolean with default true.
            prop = new PropDefinition("visible", "System.Boolean");
            prop.DisplayName = "visible";
            prop.Description = "visible";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            // RuntimePropertiesAttribute is created with no arguments. The same attribute is added
            // to enabled in the next block.
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
            // The two-argument form WebLayoutProperty "Override" is used only for visible and
            // enabled. Every other block uses the one-argument form.
            prop.AddFlag("WebLayoutProperty", "Override");
            prop.AddFlag("DisplayName", "Visible");
            // The flag UserControls_ari_DisplayName is set to the same text, "Visible", as the
            // plain DisplayName flag above.
            prop.AddFlag("UserControls_ari_DisplayName", "Visible");
            prop.Resolvers.SetResolvers("HTMLATT", "visible", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // Mirrors visible exactly, with "enabled" and "Enabled" in place of the visible
            // strings.
            prop = new PropDefinition("enabled", "System.Boolean");
            prop.DisplayName = "enabled";
            prop.Description = "enabled";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            attributes.Add(CustomAttributeFactory.Create("Jalnora.Common.Properties.RuntimePropertiesAttribute, Jalnora.Common.Properties, PublicKeyToken=6f5bf81c27b6b8aa"));
            prop.AddFlag("WebLayoutProperty", "Override");
            prop.AddFlag("DisplayName", "Enabled");
            prop.AddFlag("UserControls_ari_DisplayName", "Enabled");
            prop.Resolvers.SetResolvers("HTMLATT", "enabled", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The category \General\Appearance\Date/DateTime specific has three levels. The
            // forward slash is part of the last level's name, because only backslashes separate
            // levels.
            prop = new PropDefinition("USE_DATEPICKER", "System.Boolean");
            prop.DisplayName = "DatePicker";
            prop.Description = "Use date picker for selection";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance\\Date/DateTime specific";
            prop.DefaultValue = true;
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "USE_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // FLAT_DATEPICKER is a Boolean with default false, in the same category as
            // USE_DATEPICKER, which defaults to true.
            prop = new PropDefinition("FLAT_DATEPICKER", "System.Boolean");
            prop.DisplayName = "DisplayFlat";
            prop.Description = "Show calendar always open";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\Appearance\\Date/DateTime specific";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.AddFlag("WebLayoutProperty");
            prop.Resolvers.SetResolvers("HTMLATT", "FLAT_DATEPICKER", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The category changes to \General\EditFlags for the last six properties. All of them
            // are Booleans with no flags.
            prop = new PropDefinition("AttEditNameProtected", "System.Boolean");
            prop.DisplayName = "AttEditNameProtected";
            prop.Description = "AttEditNameProtected";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\EditFlags";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttEditNameProtected", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // IsStandardVariable is a Boolean left without a default.
            prop = new PropDefinition("IsStandardVariable", "System.Boolean");
            prop.DisplayName = "IsStandardVariable";
            prop.Description = "Is standard variable";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\EditFlags";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "IsStandardVariable", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The id idIsAutoDefinedVariable is shown as IsAutoDefinedVariable. It is the only
            // property in EditFlags with an explicit default (false).
            prop = new PropDefinition("idIsAutoDefinedVariable", "System.Boolean");
            prop.DisplayName = "IsAutoDefinedVariable";
            prop.Description = "Is autodefined variable";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\EditFlags";
            prop.DefaultValue = false;
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "idIsAutoDefinedVariable", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // AttEditDisableArrays and AttEditNewVariable are plain Booleans with no default, the
            // id reused as both display name and description.
            prop = new PropDefinition("AttEditDisableArrays", "System.Boolean");
            prop.DisplayName = "AttEditDisableArrays";
            prop.Description = "AttEditDisableArrays";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\EditFlags";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttEditDisableArrays", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            prop = new PropDefinition("AttEditNewVariable", "System.Boolean");
            prop.DisplayName = "AttEditNewVariable";
            prop.Description = "AttEditNewVariable";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\EditFlags";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttEditNewVariable", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);

            // The last block, so AttEditDontAssign is the last Add in the collection. Any new
            // block placed after it extends the order from here.
            prop = new PropDefinition("AttEditDontAssign", "System.Boolean");
            prop.DisplayName = "AttEditDontAssign";
            prop.Description = "AttEditDontAssign";
            prop.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            prop.Category = "\\General\\EditFlags";
            attributes = new List<Attribute>();
            prop.Resolvers.SetResolvers("HTMLATT", "AttEditDontAssign", m_parentResolver, m_factory, false);
            prop.Attributes = attributes.ToArray();
            properties.Add(prop);
		}
    }
}
