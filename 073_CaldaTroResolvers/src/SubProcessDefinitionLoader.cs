/*
 * Fills a PropDefinitionCollection with the property definitions of a sub-process element. Accept
 * first sets the collection's context resolver from a shared static factory. It then builds one
 * PropDefinition per property in a fixed sequence: name and type string, display text, converter
 * or editor name, category path, optional default, optional flags and attributes, resolver wiring,
 * attribute array. Each definition is added to the collection as soon as it is complete. The two
 * static fields are the only state kept between calls, and every call of Accept reads them without
 * changing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Implements IDefinitionLoader with Accept as its only member. The class has no instance
    /// fields, so all instances behave the same and share the two static fields below.
    /// </summary>
    public sealed class SubProcessDefinitionLoader : IDefinitionLoader
    {
        /// <summary>
        /// Created once when the type is initialised and shared by every instance and every Accept
        /// call. This one object supplies the collection's context resolver and is also passed to
        /// every SetResolvers call, so replacing it changes the resolver source for all properties
        /// together.
        /// </summary>
        private static IResolverFactory m_factory = new SubProcessPropertyResolverFactory();
        /// <summary>
        /// Holds null and is never assigned anywhere in this class, so every SetResolvers call in
        /// Accept passes null for its parent-resolver argument. Because the field is static,
        /// assigning it would change the argument for every later Accept call on every instance.
        /// </summary>
        private static IParentResolver m_parentResolver = null;

        /// <summary>
        /// Mutates the collection it is given and returns nothing: it overwrites ContextResolver,
        /// then appends definitions with Add in the order written below. A null argument throws
        /// NullReferenceException at the first assignment, before any definition is added. A second
        /// call on the same collection passes definitions with the same names to Add again; what
        /// Add does with repeated names is up to the collection.
        /// </summary>
        public void Accept(PropDefinitionCollection properties)
        {
            // The context resolver comes from the same factory as the per-property resolvers. It
            // replaces whatever the collection held before, so if several loaders run Accept on
            // one collection, the last one decides the context resolver.
            properties.ContextResolver = m_factory.GetContextResolver();
                                   
            // Every block below repeats this shape: construct with the property name and its type
            // as a string, set display text, converter or editor name and category, optionally set
            // a default, then fill the attribute list, wire resolvers, copy the attributes and
            // Add. Types are given only as strings, so the compiler does not catch a misspelled
            // type name.
            PropDefinition propertyResolversTrigger = new PropDefinition("ResolversTrigger", "System.Boolean");
            // DisplayName and Description repeat the internal name for this trigger, while most
            // later definitions give readable text. Both values are plain strings passed through
            // unchanged.
            propertyResolversTrigger.DisplayName = "ResolversTrigger";
            propertyResolversTrigger.Description = "ResolversTrigger";
            // Names the framework's BooleanConverter by a full assembly-qualified string in the
            // System assembly. The identical string recurs on every Boolean definition below, so a
            // change to the assembly version or token has to be made in each copy.
            propertyResolversTrigger.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // Only this definition sets ShouldSerializeType, and it uses the string "false" rather
            // than a bool. All other definitions leave the property at whatever value
            // PropDefinition starts with.
            propertyResolversTrigger.ShouldSerializeType = "false";
            // C# source doubles the backslash, so this literal is the runtime text \FlowElement.
            // Later categories build deeper backslash-separated paths the same way; for example
            // "\\SubProcess\\Advanced Properties\\Deadline" becomes \SubProcess\Advanced
            // Properties\Deadline at runtime.
            propertyResolversTrigger.Category = "\\FlowElement";


            // Nothing is added to this list, so the Attributes assignment below stores a
            // zero-length array rather than null. Lists only receive an element for
            // reference-typed properties that carry an object-reference settings attribute.
            List<Attribute> attrsResolversTrigger = new List<Attribute>();

            // Passes the element key "SubProcess", the property's own name, the static parent
            // resolver (null), the shared factory and false. Every block in Accept uses this same
            // call shape, changing only the second argument, which each block sets to the same
            // string it gave the PropDefinition constructor.
            propertyResolversTrigger.Resolvers.SetResolvers("SubProcess", "ResolversTrigger", m_parentResolver, m_factory, false);
            // List.ToArray copies the elements into a new array, so the definition keeps its own
            // array. The local list is never used again after this assignment.
            propertyResolversTrigger.Attributes = attrsResolversTrigger.ToArray();
            // This trigger is added without a DefaultValue. Most Boolean definitions later in the
            // method set one explicitly as a boxed bool.
            properties.Add( propertyResolversTrigger );

            // Int32-typed definitions pair System.Int32 with the framework's Int32Converter. The
            // int literal default gives DefaultValue a boxed int, which matches the declared type;
            // for example 0 here is stored as an int, not a string.
            PropDefinition propertyPWFPrcId = new PropDefinition("PWFPrcId", "System.Int32");
            propertyPWFPrcId.DisplayName = "Diagram Code";
            propertyPWFPrcId.Description = "Diagram Code";
            propertyPWFPrcId.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            // A second top-level category path, \FlowNode, groups the diagram code, name and
            // description. It is separate from \FlowElement above and from the \SubProcess paths
            // used by all later definitions.
            propertyPWFPrcId.Category = "\\FlowNode";
            propertyPWFPrcId.DefaultValue = 0;

            List<Attribute> attrsPWFPrcId = new List<Attribute>();

            propertyPWFPrcId.Resolvers.SetResolvers("SubProcess", "PWFPrcId", m_parentResolver, m_factory, false);
            propertyPWFPrcId.Attributes = attrsPWFPrcId.ToArray();
            properties.Add(propertyPWFPrcId);
			
			// String-typed definitions use StringConverter with an empty-string default, so
			// DefaultValue is "" rather than null. The name and the description below share this
			// pairing.
			PropDefinition propertyPWFTaskName = new PropDefinition("PWFTaskName", "System.String");
            propertyPWFTaskName.DisplayName = "Name";
            propertyPWFTaskName.Description = "Name";
            propertyPWFTaskName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskName.Category = "\\FlowNode";
            propertyPWFTaskName.DefaultValue = "";

            List<Attribute> attrsPWFTaskName = new List<Attribute>();

            propertyPWFTaskName.Resolvers.SetResolvers("SubProcess", "PWFTaskName", m_parentResolver, m_factory, false);
            propertyPWFTaskName.Attributes = attrsPWFTaskName.ToArray();
            properties.Add(propertyPWFTaskName);
			
			PropDefinition propertyPWFTaskDsc = new PropDefinition("PWFTaskDsc", "System.String");
            propertyPWFTaskDsc.DisplayName = "Description";
            propertyPWFTaskDsc.Description = "Description";
            propertyPWFTaskDsc.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskDsc.Category = "\\FlowNode";
            propertyPWFTaskDsc.DefaultValue = "";

            List<Attribute> attrsPWFTaskDsc = new List<Attribute>();

            propertyPWFTaskDsc.Resolvers.SetResolvers("SubProcess", "PWFTaskDsc", m_parentResolver, m_factory, false);
            propertyPWFTaskDsc.Attributes = attrsPWFTaskDsc.ToArray();
            properties.Add(propertyPWFTaskDsc);
			
			// Unlike the free-text string properties above, this one uses the library's
			// StandardValuesConverter instead of StringConverter. It defaults to the single-letter
			// code "R". This class supplies only the default, not the set of codes the converter
			// offers.
			PropDefinition propertyPWFSubProcessType = new PropDefinition("PWFSubProcessType", "System.String");
            propertyPWFSubProcessType.DisplayName = "Type";
            propertyPWFSubProcessType.Description = "Type";
            propertyPWFSubProcessType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFSubProcessType.Category = "\\SubProcess";
            propertyPWFSubProcessType.DefaultValue = "R";


            List<Attribute> attrsPWFSubProcessType = new List<Attribute>();

            propertyPWFSubProcessType.Resolvers.SetResolvers("SubProcess", "PWFSubProcessType", m_parentResolver, m_factory, false);
            propertyPWFSubProcessType.Attributes = attrsPWFSubProcessType.ToArray();
            properties.Add(propertyPWFSubProcessType);
			
			// Custom value types are named by an assembly-qualified string without Version or
			// Culture parts, unlike the framework converter strings. ConverterTypeName is the
			// empty string and no DefaultValue is set, so this class leaves both choices open for
			// such types.
			PropDefinition propertyPWFTaskSubprocess = new PropDefinition("PWFTaskSubprocess", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskSubprocess.DisplayName = "ProcessDecl";
            propertyPWFTaskSubprocess.Description = "ProcessDecl";
            propertyPWFTaskSubprocess.ConverterTypeName = "";
            propertyPWFTaskSubprocess.Category = "\\SubProcess";

            List<Attribute> attrsPWFTaskSubprocess = new List<Attribute>();

	        // The RefProp flag names the companion text property by string, and that companion's
	        // block sets RefProp back to this name, so the two definitions point at each other.
	        // Renaming either one means editing both the constructor names and both flag values,
	        // since no symbol ties them together.
	        propertyPWFTaskSubprocess.AddFlag("RefProp", "PWFTaskSubprocessTxt");
            propertyPWFTaskSubprocess.Resolvers.SetResolvers("SubProcess", "PWFTaskSubprocess", m_parentResolver, m_factory, false);
            propertyPWFTaskSubprocess.Attributes = attrsPWFTaskSubprocess.ToArray();
            properties.Add(propertyPWFTaskSubprocess);
			
			// Text companion of the declaration property above. It uses a separate custom type
			// whose name ends in Text, and it shares the same \SubProcess category.
			PropDefinition propertyPWFTaskSubprocessTxt = new PropDefinition("PWFTaskSubprocessTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskSubprocessTxt.DisplayName = "Process";
            propertyPWFTaskSubprocessTxt.Description = "Process";
            propertyPWFTaskSubprocessTxt.ConverterTypeName = "";
            propertyPWFTaskSubprocessTxt.Category = "\\SubProcess";

            List<Attribute> attrsPWFTaskSubprocessTxt = new List<Attribute>();

			// CustomAttributeFactory.Create builds the attribute from a single text spec naming
			// the attribute type, its AllowedType and UseDesignModel settings, and its assembly.
			// One element is added, so Attributes becomes a one-element array. The AllowedType
			// value is an opaque identifier, and a typo in this text is not caught by the
			// compiler.
			attrsPWFTaskSubprocessTxt.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=B5F00807-9DA8-4cf9-B408-7554F2B6A8EE, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
	        // Flags are string pairs, and their values are the text "false", not bools. This text
	        // property is the first to carry both Export and Import flags. The declaration it
	        // points to sets only RefProp.
	        propertyPWFTaskSubprocessTxt.AddFlag("Export", "false");
	        propertyPWFTaskSubprocessTxt.AddFlag("Import", "false");
	        propertyPWFTaskSubprocessTxt.AddFlag("RefProp", "PWFTaskSubprocess");
            propertyPWFTaskSubprocessTxt.Resolvers.SetResolvers("SubProcess", "PWFTaskSubprocessTxt", m_parentResolver, m_factory, false);
            propertyPWFTaskSubprocessTxt.Attributes = attrsPWFTaskSubprocessTxt.ToArray();
            properties.Add(propertyPWFTaskSubprocessTxt);
			
			// Another Int32 definition with a 0 default, in the \SubProcess category. It has the
			// same converter pairing as the diagram code above.
			PropDefinition propertyPWFTaskPrcDefURN = new PropDefinition("PWFTaskPrcDefURN", "System.Int32");
            propertyPWFTaskPrcDefURN.DisplayName = "Process Definition URN";
            propertyPWFTaskPrcDefURN.Description = "Process Definition URN";
            propertyPWFTaskPrcDefURN.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskPrcDefURN.Category = "\\SubProcess";
            propertyPWFTaskPrcDefURN.DefaultValue = 0;

            List<Attribute> attrsPWFTaskPrcDefURN = new List<Attribute>();

            propertyPWFTaskPrcDefURN.Resolvers.SetResolvers("SubProcess", "PWFTaskPrcDefURN", m_parentResolver, m_factory, false);
            propertyPWFTaskPrcDefURN.Attributes = attrsPWFTaskPrcDefURN.ToArray();
            properties.Add(propertyPWFTaskPrcDefURN);
			
			// Pairs a single-letter string default, "L", with StandardValuesConverter, the same
			// pairing as the Type property. The default is plain text because the declared type is
			// System.String.
			PropDefinition propertyPWFTaskLoc = new PropDefinition("PWFTaskLoc", "System.String");
            propertyPWFTaskLoc.DisplayName = "Subprocess location";
            propertyPWFTaskLoc.Description = "Subprocess location";
            propertyPWFTaskLoc.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskLoc.Category = "\\SubProcess";
            propertyPWFTaskLoc.DefaultValue = "L";


            List<Attribute> attrsPWFTaskLoc = new List<Attribute>();

            propertyPWFTaskLoc.Resolvers.SetResolvers("SubProcess", "PWFTaskLoc", m_parentResolver, m_factory, false);
            propertyPWFTaskLoc.Attributes = attrsPWFTaskLoc.ToArray();
            properties.Add(propertyPWFTaskLoc);
			
			// This name has no PWF prefix, unlike most of its neighbours. Its default "idActivity"
			// is a multi-character code rather than a single letter. The resolver call passes the
			// same unprefixed name.
			PropDefinition propertySymbolType = new PropDefinition("SymbolType", "System.String");
            propertySymbolType.DisplayName = "Symbol Type";
            propertySymbolType.Description = "Symbol Type";
            propertySymbolType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertySymbolType.Category = "\\SubProcess";
            propertySymbolType.DefaultValue = "idActivity";


            List<Attribute> attrsSymbolType = new List<Attribute>();

            propertySymbolType.Resolvers.SetResolvers("SubProcess", "SymbolType", m_parentResolver, m_factory, false);
            propertySymbolType.Attributes = attrsSymbolType.ToArray();
            properties.Add(propertySymbolType);
			
			// This Boolean default is true. Most Boolean defaults later in the method are false,
			// apart from the ad-hoc selectable flag.
			PropDefinition propertyPWFTaskVisible = new PropDefinition("PWFTaskVisible", "System.Boolean");
            propertyPWFTaskVisible.DisplayName = "Visible in history";
            propertyPWFTaskVisible.Description = "Visible in history";
            propertyPWFTaskVisible.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskVisible.Category = "\\SubProcess";
            propertyPWFTaskVisible.DefaultValue = true;

            List<Attribute> attrsPWFTaskVisible = new List<Attribute>();

            propertyPWFTaskVisible.Resolvers.SetResolvers("SubProcess", "PWFTaskVisible", m_parentResolver, m_factory, false);
            propertyPWFTaskVisible.Attributes = attrsPWFTaskVisible.ToArray();
            properties.Add(propertyPWFTaskVisible);
			
			// The value type is a list of object references. The definition names a UI type editor
			// through EditorTypeName and leaves ConverterTypeName empty. Both are unchecked
			// strings, so the editor's assembly must be loadable under exactly this name.
			PropDefinition propertyPWFTaskRoles = new PropDefinition("PWFTaskRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskRoles.DisplayName = "Roles";
            propertyPWFTaskRoles.Description = "Roles";
            propertyPWFTaskRoles.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskRoles.ConverterTypeName = "";
            propertyPWFTaskRoles.Category = "\\SubProcess";

            List<Attribute> attrsPWFTaskRoles = new List<Attribute>();

			// The same AllowedType text appears on SecurityInHistoryRoles, and both lists use the
			// same editor. The two role lists are therefore configured identically, and editing
			// one spec without the other makes them differ.
			attrsPWFTaskRoles.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskRoles.Resolvers.SetResolvers("SubProcess", "PWFTaskRoles", m_parentResolver, m_factory, false);
            propertyPWFTaskRoles.Attributes = attrsPWFTaskRoles.ToArray();
            properties.Add(propertyPWFTaskRoles);
			
			// Opens the \SubProcess\Advanced Properties category. This Boolean leaves DefaultValue
			// unset, while most Boolean definitions in the method assign one.
			PropDefinition propertyPWFTaskPrcIsTrn = new PropDefinition("PWFTaskPrcIsTrn", "System.Boolean");
            propertyPWFTaskPrcIsTrn.DisplayName = "Is transaction";
            propertyPWFTaskPrcIsTrn.Description = "Is transaction";
            propertyPWFTaskPrcIsTrn.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskPrcIsTrn.Category = "\\SubProcess\\Advanced Properties";

            List<Attribute> attrsPWFTaskPrcIsTrn = new List<Attribute>();

            propertyPWFTaskPrcIsTrn.Resolvers.SetResolvers("SubProcess", "PWFTaskPrcIsTrn", m_parentResolver, m_factory, false);
            propertyPWFTaskPrcIsTrn.Attributes = attrsPWFTaskPrcIsTrn.ToArray();
            properties.Add(propertyPWFTaskPrcIsTrn);
			
			// Processing mode is another coded string with StandardValuesConverter, defaulting to
			// "N". It shares the Advanced Properties path with the transaction flag above.
			PropDefinition propertyPWFTaskPrcNested = new PropDefinition("PWFTaskPrcNested", "System.String");
            propertyPWFTaskPrcNested.DisplayName = "Processing mode";
            propertyPWFTaskPrcNested.Description = "Processing mode";
            propertyPWFTaskPrcNested.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskPrcNested.Category = "\\SubProcess\\Advanced Properties";
            propertyPWFTaskPrcNested.DefaultValue = "N";


            List<Attribute> attrsPWFTaskPrcNested = new List<Attribute>();

            propertyPWFTaskPrcNested.Resolvers.SetResolvers("SubProcess", "PWFTaskPrcNested", m_parentResolver, m_factory, false);
            propertyPWFTaskPrcNested.Attributes = attrsPWFTaskPrcNested.ToArray();
            properties.Add(propertyPWFTaskPrcNested);
			
			// Holds a single object reference rather than a list, restricted by its own
			// AllowedType spec. No default is set, so the starting value is whatever the
			// collection uses when DefaultValue is absent.
			PropDefinition propertyPWFTaskCal = new PropDefinition("PWFTaskCal", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskCal.DisplayName = "Calendar";
            propertyPWFTaskCal.Description = "Calendar";
            propertyPWFTaskCal.ConverterTypeName = "";
            propertyPWFTaskCal.Category = "\\SubProcess\\Advanced Properties";

            List<Attribute> attrsPWFTaskCal = new List<Attribute>();

			attrsPWFTaskCal.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskCal.Resolvers.SetResolvers("SubProcess", "PWFTaskCal", m_parentResolver, m_factory, false);
            propertyPWFTaskCal.Attributes = attrsPWFTaskCal.ToArray();
            properties.Add(propertyPWFTaskCal);
			
			// Custom metadata type with an empty converter name, no default and no attributes. It
			// is the only definition of this type in the method.
			PropDefinition propertyPWFTaskMetadata = new PropDefinition("PWFTaskMetadata", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityMetadata, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMetadata.DisplayName = "Metadata";
            propertyPWFTaskMetadata.Description = "Metadata";
            propertyPWFTaskMetadata.ConverterTypeName = "";
            propertyPWFTaskMetadata.Category = "\\SubProcess\\Advanced Properties";

            List<Attribute> attrsPWFTaskMetadata = new List<Attribute>();

            propertyPWFTaskMetadata.Resolvers.SetResolvers("SubProcess", "PWFTaskMetadata", m_parentResolver, m_factory, false);
            propertyPWFTaskMetadata.Attributes = attrsPWFTaskMetadata.ToArray();
            properties.Add(propertyPWFTaskMetadata);
			
			// The path gains a third level, \SubProcess\Advanced Properties\Statistics, and this
			// estimated duration is the only definition placed under it. Its Int32 default is 0.
			PropDefinition propertyPWFTaskEstDur = new PropDefinition("PWFTaskEstDur", "System.Int32");
            propertyPWFTaskEstDur.DisplayName = "Estimated activity duration";
            propertyPWFTaskEstDur.Description = "Estimated activity duration";
            propertyPWFTaskEstDur.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskEstDur.Category = "\\SubProcess\\Advanced Properties\\Statistics";
            propertyPWFTaskEstDur.DefaultValue = 0;

            List<Attribute> attrsPWFTaskEstDur = new List<Attribute>();

            propertyPWFTaskEstDur.Resolvers.SetResolvers("SubProcess", "PWFTaskEstDur", m_parentResolver, m_factory, false);
            propertyPWFTaskEstDur.Attributes = attrsPWFTaskEstDur.ToArray();
            properties.Add(propertyPWFTaskEstDur);
			
			// Opens the Deadline group. Every Boolean in \SubProcess\Advanced Properties\Deadline
			// defaults to false, and the group also holds a time unit, two time spans and a
			// relevant-data reference.
			PropDefinition propertyPWFTaskDead = new PropDefinition("PWFTaskDead", "System.Boolean");
            propertyPWFTaskDead.DisplayName = "Available deadline";
            propertyPWFTaskDead.Description = "Available deadline";
            propertyPWFTaskDead.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskDead.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskDead.DefaultValue = false;

            List<Attribute> attrsPWFTaskDead = new List<Attribute>();

            propertyPWFTaskDead.Resolvers.SetResolvers("SubProcess", "PWFTaskDead", m_parentResolver, m_factory, false);
            propertyPWFTaskDead.Attributes = attrsPWFTaskDead.ToArray();
            properties.Add(propertyPWFTaskDead);
			
			PropDefinition propertyPWFTaskSndEml = new PropDefinition("PWFTaskSndEml", "System.Boolean");
            propertyPWFTaskSndEml.DisplayName = "Send e-mail when time expire";
            propertyPWFTaskSndEml.Description = "Send e-mail when time expire";
            propertyPWFTaskSndEml.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskSndEml.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskSndEml.DefaultValue = false;

            List<Attribute> attrsPWFTaskSndEml = new List<Attribute>();

            propertyPWFTaskSndEml.Resolvers.SetResolvers("SubProcess", "PWFTaskSndEml", m_parentResolver, m_factory, false);
            propertyPWFTaskSndEml.Attributes = attrsPWFTaskSndEml.ToArray();
            properties.Add(propertyPWFTaskSndEml);
			
			PropDefinition propertyPWFTaskRolUp = new PropDefinition("PWFTaskRolUp", "System.Boolean");
            propertyPWFTaskRolUp.DisplayName = "When time is expired role up";
            propertyPWFTaskRolUp.Description = "When time is expired role up";
            propertyPWFTaskRolUp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskRolUp.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskRolUp.DefaultValue = false;

            List<Attribute> attrsPWFTaskRolUp = new List<Attribute>();

            propertyPWFTaskRolUp.Resolvers.SetResolvers("SubProcess", "PWFTaskRolUp", m_parentResolver, m_factory, false);
            propertyPWFTaskRolUp.Attributes = attrsPWFTaskRolUp.ToArray();
            properties.Add(propertyPWFTaskRolUp);
			
			// The time unit is a coded string defaulting to "M" through StandardValuesConverter.
			// The time-span definitions that follow sit in the same Deadline path.
			PropDefinition propertyPWFTaskTimUnt = new PropDefinition("PWFTaskTimUnt", "System.String");
            propertyPWFTaskTimUnt.DisplayName = "Time Unit";
            propertyPWFTaskTimUnt.Description = "Time Unit";
            propertyPWFTaskTimUnt.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskTimUnt.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskTimUnt.DefaultValue = "M";


            List<Attribute> attrsPWFTaskTimUnt = new List<Attribute>();

            propertyPWFTaskTimUnt.Resolvers.SetResolvers("SubProcess", "PWFTaskTimUnt", m_parentResolver, m_factory, false);
            propertyPWFTaskTimUnt.Attributes = attrsPWFTaskTimUnt.ToArray();
            properties.Add(propertyPWFTaskTimUnt);
			
			// SimpleTimeSpan definitions set DefaultValue to the text "0,0,0", not to an instance
			// of the declared type. DefaultValue therefore holds a string, and Warning and
			// Deadline use identical default text.
			PropDefinition propertyPWFTaskWrn = new PropDefinition("PWFTaskWrn", "Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskWrn.DisplayName = "Warning";
            propertyPWFTaskWrn.Description = "Warning";
            propertyPWFTaskWrn.ConverterTypeName = "";
            propertyPWFTaskWrn.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskWrn.DefaultValue = "0,0,0";

            List<Attribute> attrsPWFTaskWrn = new List<Attribute>();

            propertyPWFTaskWrn.Resolvers.SetResolvers("SubProcess", "PWFTaskWrn", m_parentResolver, m_factory, false);
            propertyPWFTaskWrn.Attributes = attrsPWFTaskWrn.ToArray();
            properties.Add(propertyPWFTaskWrn);
			
			PropDefinition propertyPWFTaskDln = new PropDefinition("PWFTaskDln", "Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskDln.DisplayName = "Deadline";
            propertyPWFTaskDln.Description = "Deadline";
            propertyPWFTaskDln.ConverterTypeName = "";
            propertyPWFTaskDln.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskDln.DefaultValue = "0,0,0";

            List<Attribute> attrsPWFTaskDln = new List<Attribute>();

            propertyPWFTaskDln.Resolvers.SetResolvers("SubProcess", "PWFTaskDln", m_parentResolver, m_factory, false);
            propertyPWFTaskDln.Attributes = attrsPWFTaskDln.ToArray();
            properties.Add(propertyPWFTaskDln);
			
			// Another false-defaulted Boolean in the Deadline group. It uses the same converter
			// string as every other Boolean definition.
			PropDefinition propertyPWFTaskSbmCal = new PropDefinition("PWFTaskSbmCal", "System.Boolean");
            propertyPWFTaskSbmCal.DisplayName = "Submit to calendar";
            propertyPWFTaskSbmCal.Description = "Submit to calendar";
            propertyPWFTaskSbmCal.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskSbmCal.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskSbmCal.DefaultValue = false;

            List<Attribute> attrsPWFTaskSbmCal = new List<Attribute>();

            propertyPWFTaskSbmCal.Resolvers.SetResolvers("SubProcess", "PWFTaskSbmCal", m_parentResolver, m_factory, false);
            propertyPWFTaskSbmCal.Attributes = attrsPWFTaskSbmCal.ToArray();
            properties.Add(propertyPWFTaskSbmCal);
			
			// DisplayName and Description differ here, with the description being the shorter
			// text; most definitions repeat one string in both. The value type is a relevant-data
			// reference, the same custom type used later for the task-count source.
			PropDefinition propertyPWFTaskDlnIdData = new PropDefinition("PWFTaskDlnIdData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskDlnIdData.DisplayName = "Take deadline from a relevant data";
            propertyPWFTaskDlnIdData.Description = "Relevant data";
            propertyPWFTaskDlnIdData.ConverterTypeName = "";
            propertyPWFTaskDlnIdData.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskDlnIdData.DefaultValue = "";

            List<Attribute> attrsPWFTaskDlnIdData = new List<Attribute>();

            propertyPWFTaskDlnIdData.Resolvers.SetResolvers("SubProcess", "PWFTaskDlnIdData", m_parentResolver, m_factory, false);
            propertyPWFTaskDlnIdData.Attributes = attrsPWFTaskDlnIdData.ToArray();
            properties.Add(propertyPWFTaskDlnIdData);
			
			// Last Boolean of the Deadline group, also defaulting to false. Its category string
			// matches the other Deadline members character for character, which keeps it on the
			// same backslash-separated path.
			PropDefinition propertyPWFTaskConAftDln = new PropDefinition("PWFTaskConAftDln", "System.Boolean");
            propertyPWFTaskConAftDln.DisplayName = "Continue after deadline";
            propertyPWFTaskConAftDln.Description = "Continue after deadline";
            propertyPWFTaskConAftDln.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskConAftDln.Category = "\\SubProcess\\Advanced Properties\\Deadline";
            propertyPWFTaskConAftDln.DefaultValue = false;

            List<Attribute> attrsPWFTaskConAftDln = new List<Attribute>();

            propertyPWFTaskConAftDln.Resolvers.SetResolvers("SubProcess", "PWFTaskConAftDln", m_parentResolver, m_factory, false);
            propertyPWFTaskConAftDln.Attributes = attrsPWFTaskConAftDln.ToArray();
            properties.Add(propertyPWFTaskConAftDln);
			
			// Opens \SubProcess\Advanced Properties\History Security. The coded string defaults to
			// "A" through StandardValuesConverter, and the role list that follows sits in the same
			// path.
			PropDefinition propertyPWFTaskVisType = new PropDefinition("PWFTaskVisType", "System.String");
            propertyPWFTaskVisType.DisplayName = "Security in history";
            propertyPWFTaskVisType.Description = "Security in history";
            propertyPWFTaskVisType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskVisType.Category = "\\SubProcess\\Advanced Properties\\History Security";
            propertyPWFTaskVisType.DefaultValue = "A";


            List<Attribute> attrsPWFTaskVisType = new List<Attribute>();

            propertyPWFTaskVisType.Resolvers.SetResolvers("SubProcess", "PWFTaskVisType", m_parentResolver, m_factory, false);
            propertyPWFTaskVisType.Attributes = attrsPWFTaskVisType.ToArray();
            properties.Add(propertyPWFTaskVisType);
			
			// Like SymbolType, this name lacks the PWF prefix, and its resolver call uses the same
			// unprefixed string. It reuses the role-list value type and the editor of
			// PWFTaskRoles.
			PropDefinition propertySecurityInHistoryRoles = new PropDefinition("SecurityInHistoryRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertySecurityInHistoryRoles.DisplayName = "Selected roles";
            propertySecurityInHistoryRoles.Description = "Selected roles";
            propertySecurityInHistoryRoles.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
            propertySecurityInHistoryRoles.ConverterTypeName = "";
            propertySecurityInHistoryRoles.Category = "\\SubProcess\\Advanced Properties\\History Security";

            List<Attribute> attrsSecurityInHistoryRoles = new List<Attribute>();

			attrsSecurityInHistoryRoles.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertySecurityInHistoryRoles.Resolvers.SetResolvers("SubProcess", "SecurityInHistoryRoles", m_parentResolver, m_factory, false);
            propertySecurityInHistoryRoles.Attributes = attrsSecurityInHistoryRoles.ToArray();
            properties.Add(propertySecurityInHistoryRoles);
			
			// Opens the Adaptability group. All of its Booleans default to false except the ad-hoc
			// selectable flag, which defaults to true; the rest of the group holds single object
			// references.
			PropDefinition propertyPWFTaskUndo = new PropDefinition("PWFTaskUndo", "System.Boolean");
            propertyPWFTaskUndo.DisplayName = "Undoable";
            propertyPWFTaskUndo.Description = "Undoable";
            propertyPWFTaskUndo.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskUndo.Category = "\\SubProcess\\Advanced Properties\\Adaptability";
            propertyPWFTaskUndo.DefaultValue = false;

            List<Attribute> attrsPWFTaskUndo = new List<Attribute>();

            propertyPWFTaskUndo.Resolvers.SetResolvers("SubProcess", "PWFTaskUndo", m_parentResolver, m_factory, false);
            propertyPWFTaskUndo.Attributes = attrsPWFTaskUndo.ToArray();
            properties.Add(propertyPWFTaskUndo);
			
			// DisplayName and Description are spelled differently here, and both are shown text
			// only; the property name passed to the constructor is PWFTaskComTrn. Its AllowedType
			// spec is textually identical to the one on the loop and expression procedures and on
			// every event-handling list.
			PropDefinition propertyPWFTaskComTrn = new PropDefinition("PWFTaskComTrn", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskComTrn.DisplayName = "Compensation application";
            propertyPWFTaskComTrn.Description = "Compensation aplication";
            propertyPWFTaskComTrn.ConverterTypeName = "";
            propertyPWFTaskComTrn.Category = "\\SubProcess\\Advanced Properties\\Adaptability";

            List<Attribute> attrsPWFTaskComTrn = new List<Attribute>();

			attrsPWFTaskComTrn.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskComTrn.Resolvers.SetResolvers("SubProcess", "PWFTaskComTrn", m_parentResolver, m_factory, false);
            propertyPWFTaskComTrn.Attributes = attrsPWFTaskComTrn.ToArray();
            properties.Add(propertyPWFTaskComTrn);
			
			PropDefinition propertyPWFTaskRev = new PropDefinition("PWFTaskRev", "System.Boolean");
            propertyPWFTaskRev.DisplayName = "Has compensation application";
            propertyPWFTaskRev.Description = "Has compensation application";
            propertyPWFTaskRev.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskRev.Category = "\\SubProcess\\Advanced Properties\\Adaptability";
            propertyPWFTaskRev.DefaultValue = false;

            List<Attribute> attrsPWFTaskRev = new List<Attribute>();

            propertyPWFTaskRev.Resolvers.SetResolvers("SubProcess", "PWFTaskRev", m_parentResolver, m_factory, false);
            propertyPWFTaskRev.Attributes = attrsPWFTaskRev.ToArray();
            properties.Add(propertyPWFTaskRev);
			
			PropDefinition propertyPWFTaskSkip = new PropDefinition("PWFTaskSkip", "System.Boolean");
            propertyPWFTaskSkip.DisplayName = "Enable skip";
            propertyPWFTaskSkip.Description = "Enable skip";
            propertyPWFTaskSkip.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskSkip.Category = "\\SubProcess\\Advanced Properties\\Adaptability";
            propertyPWFTaskSkip.DefaultValue = false;

            List<Attribute> attrsPWFTaskSkip = new List<Attribute>();

            propertyPWFTaskSkip.Resolvers.SetResolvers("SubProcess", "PWFTaskSkip", m_parentResolver, m_factory, false);
            propertyPWFTaskSkip.Attributes = attrsPWFTaskSkip.ToArray();
            properties.Add(propertyPWFTaskSkip);
			
			// Default true, the only true default in the Adaptability group. The other true
			// default in the method belongs to the history-visibility flag.
			PropDefinition propertyPWFTaskAHSel = new PropDefinition("PWFTaskAHSel", "System.Boolean");
            propertyPWFTaskAHSel.DisplayName = "Selectable for ad-hoc";
            propertyPWFTaskAHSel.Description = "Selectable for ad-hoc";
            propertyPWFTaskAHSel.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskAHSel.Category = "\\SubProcess\\Advanced Properties\\Adaptability";
            propertyPWFTaskAHSel.DefaultValue = true;

            List<Attribute> attrsPWFTaskAHSel = new List<Attribute>();

            propertyPWFTaskAHSel.Resolvers.SetResolvers("SubProcess", "PWFTaskAHSel", m_parentResolver, m_factory, false);
            propertyPWFTaskAHSel.Attributes = attrsPWFTaskAHSel.ToArray();
            properties.Add(propertyPWFTaskAHSel);
			
			PropDefinition propertyPWFTaskAdHoc = new PropDefinition("PWFTaskAdHoc", "System.Boolean");
            propertyPWFTaskAdHoc.DisplayName = "Is ad-hoc";
            propertyPWFTaskAdHoc.Description = "Is ad-hoc";
            propertyPWFTaskAdHoc.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskAdHoc.Category = "\\SubProcess\\Advanced Properties\\Adaptability";
            propertyPWFTaskAdHoc.DefaultValue = false;

            List<Attribute> attrsPWFTaskAdHoc = new List<Attribute>();

            propertyPWFTaskAdHoc.Resolvers.SetResolvers("SubProcess", "PWFTaskAdHoc", m_parentResolver, m_factory, false);
            propertyPWFTaskAdHoc.Attributes = attrsPWFTaskAdHoc.ToArray();
            properties.Add(propertyPWFTaskAdHoc);
			
			PropDefinition propertyPWFTaskMulChoice = new PropDefinition("PWFTaskMulChoice", "System.Boolean");
            propertyPWFTaskMulChoice.DisplayName = "Multiple choice";
            propertyPWFTaskMulChoice.Description = "Multiple choice";
            propertyPWFTaskMulChoice.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskMulChoice.Category = "\\SubProcess\\Advanced Properties\\Adaptability";
            propertyPWFTaskMulChoice.DefaultValue = false;

            List<Attribute> attrsPWFTaskMulChoice = new List<Attribute>();

            propertyPWFTaskMulChoice.Resolvers.SetResolvers("SubProcess", "PWFTaskMulChoice", m_parentResolver, m_factory, false);
            propertyPWFTaskMulChoice.Attributes = attrsPWFTaskMulChoice.ToArray();
            properties.Add(propertyPWFTaskMulChoice);
			
			// The ad-hoc and assign win applications share one AllowedType spec. The two custom
			// applications share a different one, so these four references form two pairs with
			// matching restrictions.
			PropDefinition propertyPWFTaskAHApp = new PropDefinition("PWFTaskAHApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskAHApp.DisplayName = "Ad-hoc win application";
            propertyPWFTaskAHApp.Description = "Ad-hoc win application";
            propertyPWFTaskAHApp.ConverterTypeName = "";
            propertyPWFTaskAHApp.Category = "\\SubProcess\\Advanced Properties\\Adaptability";

            List<Attribute> attrsPWFTaskAHApp = new List<Attribute>();

			attrsPWFTaskAHApp.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskAHApp.Resolvers.SetResolvers("SubProcess", "PWFTaskAHApp", m_parentResolver, m_factory, false);
            propertyPWFTaskAHApp.Attributes = attrsPWFTaskAHApp.ToArray();
            properties.Add(propertyPWFTaskAHApp);
			
			PropDefinition propertyPWFTaskAHHTMLApp = new PropDefinition("PWFTaskAHHTMLApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskAHHTMLApp.DisplayName = "Custom ad-hoc application";
            propertyPWFTaskAHHTMLApp.Description = "Custom ad-hoc application";
            propertyPWFTaskAHHTMLApp.ConverterTypeName = "";
            propertyPWFTaskAHHTMLApp.Category = "\\SubProcess\\Advanced Properties\\Adaptability";

            List<Attribute> attrsPWFTaskAHHTMLApp = new List<Attribute>();

			attrsPWFTaskAHHTMLApp.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskAHHTMLApp.Resolvers.SetResolvers("SubProcess", "PWFTaskAHHTMLApp", m_parentResolver, m_factory, false);
            propertyPWFTaskAHHTMLApp.Attributes = attrsPWFTaskAHHTMLApp.ToArray();
            properties.Add(propertyPWFTaskAHHTMLApp);
			
			PropDefinition propertyPWFTaskAssApp = new PropDefinition("PWFTaskAssApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskAssApp.DisplayName = "Assign win application";
            propertyPWFTaskAssApp.Description = "Assign win application";
            propertyPWFTaskAssApp.ConverterTypeName = "";
            propertyPWFTaskAssApp.Category = "\\SubProcess\\Advanced Properties\\Adaptability";

            List<Attribute> attrsPWFTaskAssApp = new List<Attribute>();

			attrsPWFTaskAssApp.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskAssApp.Resolvers.SetResolvers("SubProcess", "PWFTaskAssApp", m_parentResolver, m_factory, false);
            propertyPWFTaskAssApp.Attributes = attrsPWFTaskAssApp.ToArray();
            properties.Add(propertyPWFTaskAssApp);
			
			PropDefinition propertyPWFTaskAssHTMLApp = new PropDefinition("PWFTaskAssHTMLApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskAssHTMLApp.DisplayName = "Custom assign application";
            propertyPWFTaskAssHTMLApp.Description = "Custom assign application";
            propertyPWFTaskAssHTMLApp.ConverterTypeName = "";
            propertyPWFTaskAssHTMLApp.Category = "\\SubProcess\\Advanced Properties\\Adaptability";

            List<Attribute> attrsPWFTaskAssHTMLApp = new List<Attribute>();

			attrsPWFTaskAssHTMLApp.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskAssHTMLApp.Resolvers.SetResolvers("SubProcess", "PWFTaskAssHTMLApp", m_parentResolver, m_factory, false);
            propertyPWFTaskAssHTMLApp.Attributes = attrsPWFTaskAssHTMLApp.ToArray();
            properties.Add(propertyPWFTaskAssHTMLApp);
			
			// Opens \SubProcess\Advanced Properties\Looping. Loop type, test time and condition
			// type are coded strings with defaults "N", "B" and "R", each converted through
			// StandardValuesConverter.
			PropDefinition propertyPWFTaskLopType = new PropDefinition("PWFTaskLopType", "System.String");
            propertyPWFTaskLopType.DisplayName = "Loop type";
            propertyPWFTaskLopType.Description = "Loop type";
            propertyPWFTaskLopType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskLopType.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskLopType.DefaultValue = "N";


            List<Attribute> attrsPWFTaskLopType = new List<Attribute>();

            propertyPWFTaskLopType.Resolvers.SetResolvers("SubProcess", "PWFTaskLopType", m_parentResolver, m_factory, false);
            propertyPWFTaskLopType.Attributes = attrsPWFTaskLopType.ToArray();
            properties.Add(propertyPWFTaskLopType);
			
			PropDefinition propertyPWFTaskLopTestTime = new PropDefinition("PWFTaskLopTestTime", "System.String");
            propertyPWFTaskLopTestTime.DisplayName = "Test time";
            propertyPWFTaskLopTestTime.Description = "Test time";
            propertyPWFTaskLopTestTime.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskLopTestTime.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskLopTestTime.DefaultValue = "B";


            List<Attribute> attrsPWFTaskLopTestTime = new List<Attribute>();

            propertyPWFTaskLopTestTime.Resolvers.SetResolvers("SubProcess", "PWFTaskLopTestTime", m_parentResolver, m_factory, false);
            propertyPWFTaskLopTestTime.Attributes = attrsPWFTaskLopTestTime.ToArray();
            properties.Add(propertyPWFTaskLopTestTime);
			
			PropDefinition propertyPWFTaskLopCndType = new PropDefinition("PWFTaskLopCndType", "System.String");
            propertyPWFTaskLopCndType.DisplayName = "Condition type";
            propertyPWFTaskLopCndType.Description = "Condition type";
            propertyPWFTaskLopCndType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskLopCndType.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskLopCndType.DefaultValue = "R";


            List<Attribute> attrsPWFTaskLopCndType = new List<Attribute>();

            propertyPWFTaskLopCndType.Resolvers.SetResolvers("SubProcess", "PWFTaskLopCndType", m_parentResolver, m_factory, false);
            propertyPWFTaskLopCndType.Attributes = attrsPWFTaskLopCndType.ToArray();
            properties.Add(propertyPWFTaskLopCndType);
			
			PropDefinition propertyPWFTaskLopApp = new PropDefinition("PWFTaskLopApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskLopApp.DisplayName = "Condition procedure";
            propertyPWFTaskLopApp.Description = "Condition procedure";
            propertyPWFTaskLopApp.ConverterTypeName = "";
            propertyPWFTaskLopApp.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskLopApp = new List<Attribute>();

			attrsPWFTaskLopApp.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskLopApp.Resolvers.SetResolvers("SubProcess", "PWFTaskLopApp", m_parentResolver, m_factory, false);
            propertyPWFTaskLopApp.Attributes = attrsPWFTaskLopApp.ToArray();
            properties.Add(propertyPWFTaskLopApp);
			
			// Rule source declaration. Only its text companion carries a RefProp flag naming it;
			// this definition adds no flag of its own, so the link runs one way, from text to
			// source.
			PropDefinition propertyPWFTaskLopRule = new PropDefinition("PWFTaskLopRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskLopRule.DisplayName = "Condition rule src";
            propertyPWFTaskLopRule.Description = "Condition rule src";
            propertyPWFTaskLopRule.ConverterTypeName = "";
            propertyPWFTaskLopRule.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskLopRule = new List<Attribute>();

            propertyPWFTaskLopRule.Resolvers.SetResolvers("SubProcess", "PWFTaskLopRule", m_parentResolver, m_factory, false);
            propertyPWFTaskLopRule.Attributes = attrsPWFTaskLopRule.ToArray();
            properties.Add(propertyPWFTaskLopRule);
			
			// Text form of the loop rule, defaulting to an empty string, while the source
			// declaration above has no default.
			PropDefinition propertyPWFTaskLopRuleTxt = new PropDefinition("PWFTaskLopRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskLopRuleTxt.DisplayName = "Condition rule";
            propertyPWFTaskLopRuleTxt.Description = "Condition rule";
            propertyPWFTaskLopRuleTxt.ConverterTypeName = "";
            propertyPWFTaskLopRuleTxt.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskLopRuleTxt.DefaultValue = "";

            List<Attribute> attrsPWFTaskLopRuleTxt = new List<Attribute>();

	        // The same three flags as the process text companion: Export and Import as "false",
	        // and RefProp naming the source declaration. They are added before the resolvers are
	        // wired, following the order used for the earlier flagged definition.
	        propertyPWFTaskLopRuleTxt.AddFlag("Export", "false");
	        propertyPWFTaskLopRuleTxt.AddFlag("Import", "false");
	        propertyPWFTaskLopRuleTxt.AddFlag("RefProp", "PWFTaskLopRule");
            propertyPWFTaskLopRuleTxt.Resolvers.SetResolvers("SubProcess", "PWFTaskLopRuleTxt", m_parentResolver, m_factory, false);
            propertyPWFTaskLopRuleTxt.Attributes = attrsPWFTaskLopRuleTxt.ToArray();
            properties.Add(propertyPWFTaskLopRuleTxt);
			
			PropDefinition propertyPWFTaskLopRuleApp = new PropDefinition("PWFTaskLopRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskLopRuleApp.DisplayName = "Auto-generated loop condition rule procedure";
            propertyPWFTaskLopRuleApp.Description = "Auto-generated loop condition rule procedure";
            propertyPWFTaskLopRuleApp.ConverterTypeName = "";
            propertyPWFTaskLopRuleApp.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskLopRuleApp = new List<Attribute>();

            propertyPWFTaskLopRuleApp.Resolvers.SetResolvers("SubProcess", "PWFTaskLopRuleApp", m_parentResolver, m_factory, false);
            propertyPWFTaskLopRuleApp.Attributes = attrsPWFTaskLopRuleApp.ToArray();
            properties.Add(propertyPWFTaskLopRuleApp);
			
			// The only Int32 definition without a DefaultValue line. The other Int32 definitions
			// set 0, except the fixed count, which sets 1.
			PropDefinition propertyPWFTaskLopMax = new PropDefinition("PWFTaskLopMax", "System.Int32");
            propertyPWFTaskLopMax.DisplayName = "Maximum iterations";
            propertyPWFTaskLopMax.Description = "Maximum iterations";
            propertyPWFTaskLopMax.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskLopMax.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskLopMax = new List<Attribute>();

            propertyPWFTaskLopMax.Resolvers.SetResolvers("SubProcess", "PWFTaskLopMax", m_parentResolver, m_factory, false);
            propertyPWFTaskLopMax.Attributes = attrsPWFTaskLopMax.ToArray();
            properties.Add(propertyPWFTaskLopMax);
			
			// Multi-instance expression settings begin here, still in the Looping path. The
			// expression type defaults to "R", the same code as the loop condition type.
			PropDefinition propertyPWFTaskMIExprType = new PropDefinition("PWFTaskMIExprType", "System.String");
            propertyPWFTaskMIExprType.DisplayName = "Expression type";
            propertyPWFTaskMIExprType.Description = "Expression type";
            propertyPWFTaskMIExprType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskMIExprType.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskMIExprType.DefaultValue = "R";


            List<Attribute> attrsPWFTaskMIExprType = new List<Attribute>();

            propertyPWFTaskMIExprType.Resolvers.SetResolvers("SubProcess", "PWFTaskMIExprType", m_parentResolver, m_factory, false);
            propertyPWFTaskMIExprType.Attributes = attrsPWFTaskMIExprType.ToArray();
            properties.Add(propertyPWFTaskMIExprType);
			
			PropDefinition propertyPWFTaskMIApp = new PropDefinition("PWFTaskMIApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMIApp.DisplayName = "Expression procedure";
            propertyPWFTaskMIApp.Description = "Expression procedure";
            propertyPWFTaskMIApp.ConverterTypeName = "";
            propertyPWFTaskMIApp.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskMIApp = new List<Attribute>();

			attrsPWFTaskMIApp.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskMIApp.Resolvers.SetResolvers("SubProcess", "PWFTaskMIApp", m_parentResolver, m_factory, false);
            propertyPWFTaskMIApp.Attributes = attrsPWFTaskMIApp.ToArray();
            properties.Add(propertyPWFTaskMIApp);
			
			PropDefinition propertyPWFTaskMIRule = new PropDefinition("PWFTaskMIRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMIRule.DisplayName = "Expression rule src";
            propertyPWFTaskMIRule.Description = "Expression rule src";
            propertyPWFTaskMIRule.ConverterTypeName = "";
            propertyPWFTaskMIRule.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskMIRule = new List<Attribute>();

            propertyPWFTaskMIRule.Resolvers.SetResolvers("SubProcess", "PWFTaskMIRule", m_parentResolver, m_factory, false);
            propertyPWFTaskMIRule.Attributes = attrsPWFTaskMIRule.ToArray();
            properties.Add(propertyPWFTaskMIRule);
			
			PropDefinition propertyPWFTaskMIRuleTxt = new PropDefinition("PWFTaskMIRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMIRuleTxt.DisplayName = "Expression rule";
            propertyPWFTaskMIRuleTxt.Description = "Expression rule";
            propertyPWFTaskMIRuleTxt.ConverterTypeName = "";
            propertyPWFTaskMIRuleTxt.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskMIRuleTxt.DefaultValue = "";

            List<Attribute> attrsPWFTaskMIRuleTxt = new List<Attribute>();

	        propertyPWFTaskMIRuleTxt.AddFlag("Export", "false");
	        propertyPWFTaskMIRuleTxt.AddFlag("Import", "false");
	        // RefProp points back to the math rule source, keeping the same one-way text-to-source
	        // link used for the loop rule.
	        propertyPWFTaskMIRuleTxt.AddFlag("RefProp", "PWFTaskMIRule");
            propertyPWFTaskMIRuleTxt.Resolvers.SetResolvers("SubProcess", "PWFTaskMIRuleTxt", m_parentResolver, m_factory, false);
            propertyPWFTaskMIRuleTxt.Attributes = attrsPWFTaskMIRuleTxt.ToArray();
            properties.Add(propertyPWFTaskMIRuleTxt);
			
			PropDefinition propertyPWFTaskMIRuleApp = new PropDefinition("PWFTaskMIRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMIRuleApp.DisplayName = "Auto-generated expression rule procedure";
            propertyPWFTaskMIRuleApp.Description = "Auto-generated expression rule procedure";
            propertyPWFTaskMIRuleApp.ConverterTypeName = "";
            propertyPWFTaskMIRuleApp.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskMIRuleApp = new List<Attribute>();

            propertyPWFTaskMIRuleApp.Resolvers.SetResolvers("SubProcess", "PWFTaskMIRuleApp", m_parentResolver, m_factory, false);
            propertyPWFTaskMIRuleApp.Attributes = attrsPWFTaskMIRuleApp.ToArray();
            properties.Add(propertyPWFTaskMIRuleApp);
			
			// Ordering and flow condition are coded strings defaulting to "S" and "A". The complex
			// flow condition type after them defaults to "R".
			PropDefinition propertyPWFTaskMIOrd = new PropDefinition("PWFTaskMIOrd", "System.String");
            propertyPWFTaskMIOrd.DisplayName = "Ordering";
            propertyPWFTaskMIOrd.Description = "Ordering";
            propertyPWFTaskMIOrd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskMIOrd.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskMIOrd.DefaultValue = "S";


            List<Attribute> attrsPWFTaskMIOrd = new List<Attribute>();

            propertyPWFTaskMIOrd.Resolvers.SetResolvers("SubProcess", "PWFTaskMIOrd", m_parentResolver, m_factory, false);
            propertyPWFTaskMIOrd.Attributes = attrsPWFTaskMIOrd.ToArray();
            properties.Add(propertyPWFTaskMIOrd);
			
			PropDefinition propertyPWFTaskMIFlowCond = new PropDefinition("PWFTaskMIFlowCond", "System.String");
            propertyPWFTaskMIFlowCond.DisplayName = "Flow condition";
            propertyPWFTaskMIFlowCond.Description = "Flow condition";
            propertyPWFTaskMIFlowCond.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskMIFlowCond.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskMIFlowCond.DefaultValue = "A";


            List<Attribute> attrsPWFTaskMIFlowCond = new List<Attribute>();

            propertyPWFTaskMIFlowCond.Resolvers.SetResolvers("SubProcess", "PWFTaskMIFlowCond", m_parentResolver, m_factory, false);
            propertyPWFTaskMIFlowCond.Attributes = attrsPWFTaskMIFlowCond.ToArray();
            properties.Add(propertyPWFTaskMIFlowCond);
			
			PropDefinition propertyPWFTaskMICpxExprType = new PropDefinition("PWFTaskMICpxExprType", "System.String");
            propertyPWFTaskMICpxExprType.DisplayName = "Complex flow condition type";
            propertyPWFTaskMICpxExprType.Description = "Complex flow condition type";
            propertyPWFTaskMICpxExprType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskMICpxExprType.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskMICpxExprType.DefaultValue = "R";


            List<Attribute> attrsPWFTaskMICpxExprType = new List<Attribute>();

            propertyPWFTaskMICpxExprType.Resolvers.SetResolvers("SubProcess", "PWFTaskMICpxExprType", m_parentResolver, m_factory, false);
            propertyPWFTaskMICpxExprType.Attributes = attrsPWFTaskMICpxExprType.ToArray();
            properties.Add(propertyPWFTaskMICpxExprType);
			
			// Procedure reference for the complex flow condition, carrying the same AllowedType
			// spec as the other procedure references in Looping.
			PropDefinition propertyPWFTaskMICpxFlowCnd = new PropDefinition("PWFTaskMICpxFlowCnd", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMICpxFlowCnd.DisplayName = "Complex flow condition procedure";
            propertyPWFTaskMICpxFlowCnd.Description = "Complex flow condition procedure";
            propertyPWFTaskMICpxFlowCnd.ConverterTypeName = "";
            propertyPWFTaskMICpxFlowCnd.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskMICpxFlowCnd = new List<Attribute>();

			attrsPWFTaskMICpxFlowCnd.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFTaskMICpxFlowCnd.Resolvers.SetResolvers("SubProcess", "PWFTaskMICpxFlowCnd", m_parentResolver, m_factory, false);
            propertyPWFTaskMICpxFlowCnd.Attributes = attrsPWFTaskMICpxFlowCnd.ToArray();
            properties.Add(propertyPWFTaskMICpxFlowCnd);
			
			// Complex flow rule source reuses the conditional rule declaration type of the loop
			// rule. Its text companion follows with the same Export, Import and RefProp flags.
			PropDefinition propertyPWFTaskMICpxFlowRule = new PropDefinition("PWFTaskMICpxFlowRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMICpxFlowRule.DisplayName = "Complex flow condition rule src";
            propertyPWFTaskMICpxFlowRule.Description = "Complex flow condition rule src";
            propertyPWFTaskMICpxFlowRule.ConverterTypeName = "";
            propertyPWFTaskMICpxFlowRule.Category = "\\SubProcess\\Advanced Properties\\Looping";

            List<Attribute> attrsPWFTaskMICpxFlowRule = new List<Attribute>();

            propertyPWFTaskMICpxFlowRule.Resolvers.SetResolvers("SubProcess", "PWFTaskMICpxFlowRule", m_parentResolver, m_factory, false);
            propertyPWFTaskMICpxFlowRule.Attributes = attrsPWFTaskMICpxFlowRule.ToArray();
            properties.Add(propertyPWFTaskMICpxFlowRule);
			
			PropDefinition propertyPWFTaskMICpxFlowRuleTxt = new PropDefinition("PWFTaskMICpxFlowRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskMICpxFlowRuleTxt.DisplayName = "Complex flow condition rule";
            propertyPWFTaskMICpxFlowRuleTxt.Description = "Complex flow condition rule";
            propertyPWFTaskMICpxFlowRuleTxt.ConverterTypeName = "";
            propertyPWFTaskMICpxFlowRuleTxt.Category = "\\SubProcess\\Advanced Properties\\Looping";
            propertyPWFTaskMICpxFlowRuleTxt.DefaultValue = "";

            List<Attribute> attrsPWFTaskMICpxFlowRuleTxt = new List<Attribute>();

	        propertyPWFTaskMICpxFlowRuleTxt.AddFlag("Export", "false");
	        propertyPWFTaskMICpxFlowRuleTxt.AddFlag("Import", "false");
	        propertyPWFTaskMICpxFlowRuleTxt.AddFlag("RefProp", "PWFTaskMICpxFlowRule");
            propertyPWFTaskMICpxFlowRuleTxt.Resolvers.SetResolvers("SubProcess", "PWFTaskMICpxFlowRuleTxt", m_parentResolver, m_factory, false);
            propertyPWFTaskMICpxFlowRuleTxt.Attributes = attrsPWFTaskMICpxFlowRuleTxt.ToArray();
            properties.Add(propertyPWFTaskMICpxFlowRuleTxt);
			
			// Opens \SubProcess\Advanced Properties\Task Dimension. Dimension and its discriminant
			// are strings whose default is the text "0", not the int 0, matching their
			// System.String type.
			PropDefinition propertyPWFTaskDim = new PropDefinition("PWFTaskDim", "System.String");
            propertyPWFTaskDim.DisplayName = "Dimension";
            propertyPWFTaskDim.Description = "Dimension";
            propertyPWFTaskDim.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskDim.Category = "\\SubProcess\\Advanced Properties\\Task Dimension";
            propertyPWFTaskDim.DefaultValue = "0";


            List<Attribute> attrsPWFTaskDim = new List<Attribute>();

            propertyPWFTaskDim.Resolvers.SetResolvers("SubProcess", "PWFTaskDim", m_parentResolver, m_factory, false);
            propertyPWFTaskDim.Attributes = attrsPWFTaskDim.ToArray();
            properties.Add(propertyPWFTaskDim);
			
			PropDefinition propertyPWFTaskDimDiscriminant = new PropDefinition("PWFTaskDimDiscriminant", "System.String");
            propertyPWFTaskDimDiscriminant.DisplayName = "Dimension type";
            propertyPWFTaskDimDiscriminant.Description = "Dimension type";
            propertyPWFTaskDimDiscriminant.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFTaskDimDiscriminant.Category = "\\SubProcess\\Advanced Properties\\Task Dimension";
            propertyPWFTaskDimDiscriminant.DefaultValue = "0";


            List<Attribute> attrsPWFTaskDimDiscriminant = new List<Attribute>();

            propertyPWFTaskDimDiscriminant.Resolvers.SetResolvers("SubProcess", "PWFTaskDimDiscriminant", m_parentResolver, m_factory, false);
            propertyPWFTaskDimDiscriminant.Attributes = attrsPWFTaskDimDiscriminant.ToArray();
            properties.Add(propertyPWFTaskDimDiscriminant);
			
			// Fixed count with Int32 default 1, the only Int32 definition whose default is not 0.
			// The relevant-data source for the number follows without a default.
			PropDefinition propertyPWFTaskCnt = new PropDefinition("PWFTaskCnt", "System.Int32");
            propertyPWFTaskCnt.DisplayName = "Fixed number";
            propertyPWFTaskCnt.Description = "Fixed number";
            propertyPWFTaskCnt.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
            propertyPWFTaskCnt.Category = "\\SubProcess\\Advanced Properties\\Task Dimension";
            propertyPWFTaskCnt.DefaultValue = 1;

            List<Attribute> attrsPWFTaskCnt = new List<Attribute>();

            propertyPWFTaskCnt.Resolvers.SetResolvers("SubProcess", "PWFTaskCnt", m_parentResolver, m_factory, false);
            propertyPWFTaskCnt.Attributes = attrsPWFTaskCnt.ToArray();
            properties.Add(propertyPWFTaskCnt);
			
			PropDefinition propertyPWFTaskCntData = new PropDefinition("PWFTaskCntData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFTaskCntData.DisplayName = "Take number from relevant data";
            propertyPWFTaskCntData.Description = "Take number from relevant data";
            propertyPWFTaskCntData.ConverterTypeName = "";
            propertyPWFTaskCntData.Category = "\\SubProcess\\Advanced Properties\\Task Dimension";

            List<Attribute> attrsPWFTaskCntData = new List<Attribute>();

            propertyPWFTaskCntData.Resolvers.SetResolvers("SubProcess", "PWFTaskCntData", m_parentResolver, m_factory, false);
            propertyPWFTaskCntData.Attributes = attrsPWFTaskCntData.ToArray();
            properties.Add(propertyPWFTaskCntData);
			
			// Opens \SubProcess\Advanced Properties\Event Handling. Every definition in this group
			// is a reference list with the event-handlers type editor, which differs from the
			// role-list editor, and the same AllowedType spec.
			PropDefinition propertyPWFOnAssignmentChange = new PropDefinition("PWFOnAssignmentChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnAssignmentChange.DisplayName = "On assignment change";
            propertyPWFOnAssignmentChange.Description = "On assignment change";
            propertyPWFOnAssignmentChange.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnAssignmentChange.ConverterTypeName = "";
            propertyPWFOnAssignmentChange.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnAssignmentChange = new List<Attribute>();

			attrsPWFOnAssignmentChange.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnAssignmentChange.Resolvers.SetResolvers("SubProcess", "PWFOnAssignmentChange", m_parentResolver, m_factory, false);
            propertyPWFOnAssignmentChange.Attributes = attrsPWFOnAssignmentChange.ToArray();
            properties.Add(propertyPWFOnAssignmentChange);
			
			PropDefinition propertyPWFOnDeadline = new PropDefinition("PWFOnDeadline", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnDeadline.DisplayName = "On deadline";
            // DisplayName and Description hold different texts for this handler list. Only
            // DisplayName matches the property's name.
            propertyPWFOnDeadline.Description = "On data change";
            propertyPWFOnDeadline.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnDeadline.ConverterTypeName = "";
            propertyPWFOnDeadline.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnDeadline = new List<Attribute>();

			attrsPWFOnDeadline.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnDeadline.Resolvers.SetResolvers("SubProcess", "PWFOnDeadline", m_parentResolver, m_factory, false);
            propertyPWFOnDeadline.Attributes = attrsPWFOnDeadline.ToArray();
            properties.Add(propertyPWFOnDeadline);
			
			PropDefinition propertyPWFOnWarning = new PropDefinition("PWFOnWarning", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnWarning.DisplayName = "On warning";
            propertyPWFOnWarning.Description = "On warning";
            propertyPWFOnWarning.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnWarning.ConverterTypeName = "";
            propertyPWFOnWarning.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnWarning = new List<Attribute>();

			attrsPWFOnWarning.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnWarning.Resolvers.SetResolvers("SubProcess", "PWFOnWarning", m_parentResolver, m_factory, false);
            propertyPWFOnWarning.Attributes = attrsPWFOnWarning.ToArray();
            properties.Add(propertyPWFOnWarning);
			
			PropDefinition propertyPWFOnNewInstance = new PropDefinition("PWFOnNewInstance", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnNewInstance.DisplayName = "On new instance";
            propertyPWFOnNewInstance.Description = "On new instance";
            propertyPWFOnNewInstance.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnNewInstance.ConverterTypeName = "";
            propertyPWFOnNewInstance.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnNewInstance = new List<Attribute>();

			attrsPWFOnNewInstance.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnNewInstance.Resolvers.SetResolvers("SubProcess", "PWFOnNewInstance", m_parentResolver, m_factory, false);
            propertyPWFOnNewInstance.Attributes = attrsPWFOnNewInstance.ToArray();
            properties.Add(propertyPWFOnNewInstance);
			
			PropDefinition propertyPWFOnPriorityChange = new PropDefinition("PWFOnPriorityChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnPriorityChange.DisplayName = "On priority change";
            propertyPWFOnPriorityChange.Description = "On priority change";
            propertyPWFOnPriorityChange.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnPriorityChange.ConverterTypeName = "";
            propertyPWFOnPriorityChange.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnPriorityChange = new List<Attribute>();

			attrsPWFOnPriorityChange.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnPriorityChange.Resolvers.SetResolvers("SubProcess", "PWFOnPriorityChange", m_parentResolver, m_factory, false);
            propertyPWFOnPriorityChange.Attributes = attrsPWFOnPriorityChange.ToArray();
            properties.Add(propertyPWFOnPriorityChange);
			
			PropDefinition propertyPWFOnResourceNonAvailable = new PropDefinition("PWFOnResourceNonAvailable", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnResourceNonAvailable.DisplayName = "On resource non available";
            propertyPWFOnResourceNonAvailable.Description = "On resource non available";
            propertyPWFOnResourceNonAvailable.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnResourceNonAvailable.ConverterTypeName = "";
            propertyPWFOnResourceNonAvailable.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnResourceNonAvailable = new List<Attribute>();

			attrsPWFOnResourceNonAvailable.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnResourceNonAvailable.Resolvers.SetResolvers("SubProcess", "PWFOnResourceNonAvailable", m_parentResolver, m_factory, false);
            propertyPWFOnResourceNonAvailable.Attributes = attrsPWFOnResourceNonAvailable.ToArray();
            properties.Add(propertyPWFOnResourceNonAvailable);
			
			// Final definition of the Event Handling group, built exactly like its siblings apart
			// from its name and display text.
			PropDefinition propertyPWFOnStateChange = new PropDefinition("PWFOnStateChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
            propertyPWFOnStateChange.DisplayName = "On state change";
            propertyPWFOnStateChange.Description = "On state change";
            propertyPWFOnStateChange.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
            propertyPWFOnStateChange.ConverterTypeName = "";
            propertyPWFOnStateChange.Category = "\\SubProcess\\Advanced Properties\\Event Handling";

            List<Attribute> attrsPWFOnStateChange = new List<Attribute>();

			attrsPWFOnStateChange.Add(Jalnora.Common.Properties.CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
            propertyPWFOnStateChange.Resolvers.SetResolvers("SubProcess", "PWFOnStateChange", m_parentResolver, m_factory, false);
            propertyPWFOnStateChange.Attributes = attrsPWFOnStateChange.ToArray();
            // After this Add, Accept returns. The collection now holds the context resolver and
            // every definition built above, in the order they were added.
            properties.Add(propertyPWFOnStateChange);
        }
    }
}
