/*
 * Builds every property definition that a task node exposes by filling a PropDefinitionCollection
 * supplied by the caller. Accept first gives the collection a context resolver taken from the
 * shared static factory. It then builds one PropDefinition at a time: display text, a converter or
 * editor type name, a backslash-separated category path, an optional default, string flags and
 * attributes, and finally resolvers keyed by "Task" and the property's own name. Each definition
 * is appended to the collection in source order. Every definition is wired to the same two static
 * fields, so they are shared by all definitions and all loader instances.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no instance fields. Everything Accept uses comes from the two static fields below and
	/// from literal values written inline, so any instance can do the loading.
	/// </summary>
	public sealed class TaskDefinitionLoader : IDefinitionLoader
	{
		/// <summary>
		/// Created once during type initialization and shared by all loaders. It provides the
		/// collection's context resolver and is passed to every SetResolvers call, so replacing it
		/// changes resolver creation for every task property at once.
		/// </summary>
		private static IResolverFactory m_factory = new TaskPropertyResolverFactory();
		/// <summary>
		/// Not assigned anywhere in this class, so each SetResolvers call below gets null as its
		/// parent-resolver argument. How a null parent is treated is decided inside the resolver
		/// set, not here.
		/// </summary>
		private static IParentResolver m_parentResolver = null;

		/// <summary>
		/// Returns nothing and works only by mutating the collection passed in. A null collection
		/// fails at the first statement with a NullReferenceException, before anything is added. A
		/// second call on the same collection calls Add again with the same property names, and the
		/// collection's Add decides what happens to those duplicates.
		/// </summary>
		public void Accept(PropDefinitionCollection properties)
		{
			// Assigned before the first definition is built, so the collection already carries its
			// context resolver when the first Add runs.
			properties.ContextResolver = m_factory.GetContextResolver();

			// Declared as System.Boolean but given no DefaultValue, unlike the other Boolean
			// definitions in this method. It is also the only definition placed under the
			// FlowElement category.
			PropDefinition process = new PropDefinition("ResolversTrigger", "System.Boolean");
			process.DisplayName = "ResolversTrigger";
			process.Description = "ResolversTrigger";
			// Converters are named by assembly-qualified type-name strings, not Type objects, so
			// the compiler cannot check them. Assigning a wrong name cannot fail here; any problem
			// appears only where the string is later turned into a type.
			process.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			// The only definition that sets ShouldSerializeType. The value is the string "false",
			// not a bool literal.
			process.ShouldSerializeType = "false";
			// In C#, the literal "\\FlowElement" contains a single backslash, so the stored
			// category is \FlowElement. The leading backslash marks the path root, and the same
			// form is used by every category below.
			process.Category = "\\FlowElement";
			// This list is left empty, so Attributes becomes a zero-length array rather than null.
			// Most definitions below follow the same pattern, and only the reference-typed ones
			// add a settings attribute.
			List<Attribute> attributes = new List<Attribute>();
			// Resolvers are keyed by the pair ("Task", property name), and the name repeats the
			// constructor's first argument. If one is renamed without the other, the resolvers
			// would be keyed to a name that no definition carries.
			process.Resolvers.SetResolvers("Task", "ResolversTrigger", m_parentResolver, m_factory, false);
			// ToArray copies the list into a new array. Later changes to the attributes variable
			// or its list therefore cannot reach this definition's Attributes.
			process.Attributes = attributes.ToArray();
			// Add runs only after every setting on the definition is in place, and the Add calls
			// follow the order of the blocks in this method.
			properties.Add(process);

			// Diagram code is declared as System.Int32. It is grouped under FlowNode together with
			// the name and description that follow.
			PropDefinition diagramID = new PropDefinition("PWFPrcId", "System.Int32");
			diagramID.DisplayName = "Diagram Code";
			diagramID.Description = "Diagram Code";
			diagramID.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			diagramID.Category = "\\FlowNode";
			// The default is a boxed int, which matches the declared System.Int32. Writing 0L or
			// "0" would give the default a runtime type different from the declared one.
			diagramID.DefaultValue = 0;
			// A fresh list is allocated rather than clearing the old one. Each definition
			// therefore starts with an empty list, and no attribute from a previous block can
			// carry over into this one's array.
			attributes = new List<Attribute>();
			diagramID.Resolvers.SetResolvers("Task", "PWFPrcId", m_parentResolver, m_factory, false);
			diagramID.Attributes = attributes.ToArray();
			properties.Add(diagramID);

			// A plain string property edited through StringConverter, with no fixed list of
			// choices.
			PropDefinition taskName = new PropDefinition("PWFTaskName", "System.String");
			taskName.DisplayName = "Name";
			taskName.Description = "Name";
			taskName.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskName.Category = "\\FlowNode";
			// The default is an empty string, not null, so anything that reads the default gets a
			// string of length zero.
			taskName.DefaultValue = "";
			attributes = new List<Attribute>();
			taskName.Resolvers.SetResolvers("Task", "PWFTaskName", m_parentResolver, m_factory, false);
			taskName.Attributes = attributes.ToArray();
			properties.Add(taskName);

			// Built the same way as the name property: a string type, StringConverter, the
			// FlowNode category and an empty-string default.
			PropDefinition taskDescription = new PropDefinition("PWFTaskDsc", "System.String");
			taskDescription.DisplayName = "Description";
			taskDescription.Description = "Description";
			taskDescription.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskDescription.Category = "\\FlowNode";
			taskDescription.DefaultValue = "";
			attributes = new List<Attribute>();
			taskDescription.Resolvers.SetResolvers("Task", "PWFTaskDsc", m_parentResolver, m_factory, false);
			taskDescription.Attributes = attributes.ToArray();
			properties.Add(taskDescription);

			// This is the first string property that uses StandardValuesConverter. The choices it
			// offers are not listed in this file, and the default is the single-letter string "N".
			PropDefinition taskType = new PropDefinition("PWFTaskType", "System.String");
			taskType.DisplayName = "Type";
			taskType.Description = "Type";
			// The same converter name is repeated for every coded string property below, such as
			// location, symbol type, routing type, processing mode, time unit and loop settings.
			// Changing the assembly reference means editing each occurrence.
			taskType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			taskType.Category = "\\Task";
			// The default is stored as the plain one-letter string "N". It is not validated
			// against the converter's choices at this point.
			taskType.DefaultValue = "N";
			attributes = new List<Attribute>();
			taskType.Resolvers.SetResolvers("Task", "PWFTaskType", m_parentResolver, m_factory, false);
			taskType.Attributes = attributes.ToArray();
			properties.Add(taskType);

			// This is the declaration half of a declaration/text pair. The declared type is
			// ApplicationDeclaration, and its visible companion PWFTaskHTMLAppTxt is added right
			// after it.
			PropDefinition taskHTMLApp = new PropDefinition("PWFTaskHTMLApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskHTMLApp.DisplayName = "WebAppDecl";
			taskHTMLApp.Description = "WebAppDecl";
			taskHTMLApp.ConverterTypeName = "";
			taskHTMLApp.Category = "\\Task";
			attributes = new List<Attribute>();
			// RefProp names the text companion, and that companion's RefProp names this property
			// back, forming a two-way link. Renaming either property means updating both flag
			// values as well as both SetResolvers calls.
			taskHTMLApp.AddFlag("RefProp", "PWFTaskHTMLAppTxt");
			taskHTMLApp.Resolvers.SetResolvers("Task", "PWFTaskHTMLApp", m_parentResolver, m_factory, false);
			taskHTMLApp.Attributes = attributes.ToArray();
			properties.Add(taskHTMLApp);

			// The text half of the pair, declared as ApplicationDeclarationText. It carries the
			// reference-settings attribute, while its declaration partner carries none.
			PropDefinition taskHTMLAppTxt = new PropDefinition("PWFTaskHTMLAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskHTMLAppTxt.DisplayName = "Application";
			taskHTMLAppTxt.Description = "Application";
			taskHTMLAppTxt.ConverterTypeName = "";
			taskHTMLAppTxt.Category = "\\Task";
			attributes = new List<Attribute>();
			// Type name, settings and assembly all travel in one string: two AllowedType entries
			// plus UseDesignModel=true. The consult and preview HTML application text properties
			// below reuse this exact string.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6,AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			// Export is set to the string "false". Each text companion in this method gets this
			// flag, and no declaration partner does.
			taskHTMLAppTxt.AddFlag("Export", "false");
			// Import is set to "false" as a pair with Export above. Both are string values passed
			// through AddFlag, not booleans.
			taskHTMLAppTxt.AddFlag("Import", "false");
			// This back-link completes the two-way RefProp with PWFTaskHTMLApp.
			taskHTMLAppTxt.AddFlag("RefProp", "PWFTaskHTMLApp");
			taskHTMLAppTxt.Resolvers.SetResolvers("Task", "PWFTaskHTMLAppTxt", m_parentResolver, m_factory, false);
			taskHTMLAppTxt.Attributes = attributes.ToArray();
			properties.Add(taskHTMLAppTxt);

			// Unlike the HTML pair, here the text property is added before its declaration
			// PWFTaskSDApp. The RefProp values of the two still name each other.
			PropDefinition taskSinDatApp = new PropDefinition("PWFTaskSDAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskSinDatApp.DisplayName = "SD Application";
			taskSinDatApp.Description = "SD Application";
			taskSinDatApp.ConverterTypeName = "";
			taskSinDatApp.Category = "\\Task";
			attributes = new List<Attribute>();
			// This string differs from the HTML text's only in its two AllowedType entries. The
			// consult and preview SD text properties below repeat it character for character.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889,AllowedType=d82625fd-5892-40b0-99c9-5c8559c197fc, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskSinDatApp.AddFlag("Export", "false");
			taskSinDatApp.AddFlag("Import", "false");
			// Points at PWFTaskSDApp, which is defined in the next block. No lookup happens here,
			// so naming a property that is added later is fine for this call.
			taskSinDatApp.AddFlag("RefProp", "PWFTaskSDApp");
			taskSinDatApp.Resolvers.SetResolvers("Task", "PWFTaskSDAppTxt", m_parentResolver, m_factory, false);
			taskSinDatApp.Attributes = attributes.ToArray();
			properties.Add(taskSinDatApp);

			// The SD declaration half, typed ApplicationDeclaration. It links back to
			// PWFTaskSDAppTxt through RefProp.
			PropDefinition taskSinDatAppDecl = new PropDefinition("PWFTaskSDApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskSinDatAppDecl.DisplayName = "SDAppDecl";
			taskSinDatAppDecl.Description = "SDAppDecl";
			taskSinDatAppDecl.ConverterTypeName = "";
			taskSinDatAppDecl.Category = "\\Task";
			attributes = new List<Attribute>();
			// The back-link that makes the SD pair two-way, matching the flag set on the text
			// companion above.
			taskSinDatAppDecl.AddFlag("RefProp", "PWFTaskSDAppTxt");
			taskSinDatAppDecl.Resolvers.SetResolvers("Task", "PWFTaskSDApp", m_parentResolver, m_factory, false);
			taskSinDatAppDecl.Attributes = attributes.ToArray();
			properties.Add(taskSinDatAppDecl);

			// The batch declaration half. Like the other application declarations, it has no
			// attribute and only a RefProp flag pointing at its text companion.
			PropDefinition taskBatchPrc = new PropDefinition("PWFTaskBatchPrc", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskBatchPrc.DisplayName = "BatchAppDecl";
			taskBatchPrc.Description = "BatchAppDecl";
			taskBatchPrc.ConverterTypeName = "";
			taskBatchPrc.Category = "\\Task";
			attributes = new List<Attribute>();
			// Names PWFTaskBatchPrcTxt, which is added in the next block and points back here.
			taskBatchPrc.AddFlag("RefProp", "PWFTaskBatchPrcTxt");
			taskBatchPrc.Resolvers.SetResolvers("Task", "PWFTaskBatchPrc", m_parentResolver, m_factory, false);
			taskBatchPrc.Attributes = attributes.ToArray();
			properties.Add(taskBatchPrc);

			// The batch text companion, shown as "Procedure". It follows the same text-companion
			// pattern: a settings attribute, Export and Import set to "false", and a RefProp back
			// to its declaration.
			PropDefinition taskBatchPrcTxt = new PropDefinition("PWFTaskBatchPrcTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskBatchPrcTxt.DisplayName = "Procedure";
			taskBatchPrcTxt.Description = "Procedure";
			taskBatchPrcTxt.ConverterTypeName = "";
			taskBatchPrcTxt.Category = "\\Task";
			attributes = new List<Attribute>();
			// Only one AllowedType is given here. The same string is reused by the post-condition,
			// compensation, loop condition, expression, complex flow condition and event-handler
			// references further down.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskBatchPrcTxt.AddFlag("Export", "false");
			taskBatchPrcTxt.AddFlag("Import", "false");
			taskBatchPrcTxt.AddFlag("RefProp", "PWFTaskBatchPrc");
			taskBatchPrcTxt.Resolvers.SetResolvers("Task", "PWFTaskBatchPrcTxt", m_parentResolver, m_factory, false);
			taskBatchPrcTxt.Attributes = attributes.ToArray();
			properties.Add(taskBatchPrcTxt);

			// A coded string with the default "L". It shares the StandardValuesConverter pattern
			// used by the task type.
			PropDefinition taskLoc = new PropDefinition("PWFTaskLoc", "System.String");
			taskLoc.DisplayName = "Subprocess location";
			taskLoc.Description = "Subprocess location";
			taskLoc.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			taskLoc.Category = "\\Task";
			taskLoc.DefaultValue = "L";
			attributes = new List<Attribute>();
			taskLoc.Resolvers.SetResolvers("Task", "PWFTaskLoc", m_parentResolver, m_factory, false);
			taskLoc.Attributes = attributes.ToArray();
			properties.Add(taskLoc);

			// The only name in this group without the PWF prefix. Its default, "idActivity", is a
			// multi-letter code rather than a single letter.
			PropDefinition symbolType = new PropDefinition("SymbolType", "System.String");
			symbolType.DisplayName = "Symbol Type";
			symbolType.Description = "Symbol Type";
			symbolType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			symbolType.Category = "\\Task";
			// A whole identifier is stored as the default string. Whatever reads this property has
			// to handle a code longer than one character.
			symbolType.DefaultValue = "idActivity";
			attributes = new List<Attribute>();
			symbolType.Resolvers.SetResolvers("Task", "SymbolType", m_parentResolver, m_factory, false);
			symbolType.Attributes = attributes.ToArray();
			properties.Add(symbolType);

			// One of the few Boolean definitions whose default is true. The others are
			// PWFTaskLevAsd, PWFTaskCmpAsync, PWFTaskAutRsgn and PWFTaskAHSel.
			PropDefinition taskVisible = new PropDefinition("PWFTaskVisible", "System.Boolean");
			taskVisible.DisplayName = "Visible in history";
			taskVisible.Description = "Visible in history";
			taskVisible.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskVisible.Category = "\\Task";
			taskVisible.DefaultValue = true;
			attributes = new List<Attribute>();
			taskVisible.Resolvers.SetResolvers("Task", "PWFTaskVisible", m_parentResolver, m_factory, false);
			taskVisible.Attributes = attributes.ToArray();
			properties.Add(taskVisible);

			// A list of references rather than a single one. Its value type is
			// KBObjectReferenceList, and a custom editor is named for it.
			PropDefinition taskRoles = new PropDefinition("PWFTaskRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskRoles.DisplayName = "Roles";
			taskRoles.Description = "Roles";
			// EditorTypeName names a UI type editor by assembly-qualified string. The same editor
			// is named again for the history-security, collaboration and delegation role lists,
			// each with the same allowed-type string.
			taskRoles.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			taskRoles.ConverterTypeName = "";
			taskRoles.Category = "\\Task";
			attributes = new List<Attribute>();
			// A single AllowedType limits which objects the role list accepts. The three other
			// role-list properties below carry this identical string.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskRoles.Resolvers.SetResolvers("Task", "PWFTaskRoles", m_parentResolver, m_factory, false);
			taskRoles.Attributes = attributes.ToArray();
			properties.Add(taskRoles);

			// The source half of a subject rule, typed StringRuleDeclaration. Unlike the
			// application declarations, it has no RefProp flag of its own.
			PropDefinition taskSubjectRule = new PropDefinition("PWFTaskSbjRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.StringRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskSubjectRule.DisplayName = "Subject rule src";
			taskSubjectRule.Description = "Subject rule src";
			taskSubjectRule.ConverterTypeName = "";
			taskSubjectRule.Category = "\\Task";
			attributes = new List<Attribute>();
			taskSubjectRule.Resolvers.SetResolvers("Task", "PWFTaskSbjRule", m_parentResolver, m_factory, false);
			taskSubjectRule.Attributes = attributes.ToArray();
			properties.Add(taskSubjectRule);

			// The text companion of the subject rule. It gets Export and Import set to "false" and
			// a one-way RefProp to the rule source.
			PropDefinition taskSubjectRuleTxt = new PropDefinition("PWFTaskSbjRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.StringRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskSubjectRuleTxt.DisplayName = "Subject rule";
			taskSubjectRuleTxt.Description = "Subject rule";
			taskSubjectRuleTxt.ConverterTypeName = "";
			taskSubjectRuleTxt.Category = "\\Task";
			attributes = new List<Attribute>();
			taskSubjectRuleTxt.AddFlag("Export", "false");
			taskSubjectRuleTxt.AddFlag("Import", "false");
			// Only the text side carries RefProp here; PWFTaskSbjRule has no flag pointing back.
			// The same one-way form is used for documents, dynamic forms and the rule pairs under
			// Looping.
			taskSubjectRuleTxt.AddFlag("RefProp", "PWFTaskSbjRule");
			taskSubjectRuleTxt.Resolvers.SetResolvers("Task", "PWFTaskSbjRuleTxt", m_parentResolver, m_factory, false);
			taskSubjectRuleTxt.Attributes = attributes.ToArray();
			properties.Add(taskSubjectRuleTxt);

			PropDefinition taskSubjectRuleProcedure = new PropDefinition("PWFTaskSbjRulePrc", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskSubjectRuleProcedure.DisplayName = "Auto-generated subject rule procedure";
			taskSubjectRuleProcedure.Description = "Auto-generated subject rule procedure";
			taskSubjectRuleProcedure.ConverterTypeName = "";
			taskSubjectRuleProcedure.Category = "\\Task";
			attributes = new List<Attribute>();
			taskSubjectRuleProcedure.Resolvers.SetResolvers("Task", "PWFTaskSbjRulePrc", m_parentResolver, m_factory, false);
			taskSubjectRuleProcedure.Attributes = attributes.ToArray();
			properties.Add(taskSubjectRuleProcedure);

			// This is the first definition placed under Advanced Properties. Its default is the
			// code "B".
			PropDefinition routeType = new PropDefinition("PWFNetOptType", "System.String");
			routeType.DisplayName = "Optional routing type";
			routeType.Description = "Optional routing type";
			routeType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The literal "\\Task\\Advanced Properties" yields \Task\Advanced Properties, one
			// level below \Task. Every definition from here until the final roles count sits at
			// this path or deeper.
			routeType.Category = "\\Task\\Advanced Properties";
			routeType.DefaultValue = "B";
			attributes = new List<Attribute>();
			routeType.Resolvers.SetResolvers("Task", "PWFNetOptType", m_parentResolver, m_factory, false);
			routeType.Attributes = attributes.ToArray();
			properties.Add(routeType);

			// This name uses a different naming style from the PWF-prefixed ones. It is used
			// as-is, both in the constructor and in the SetResolvers key.
			PropDefinition isRouteActivity = new PropDefinition("ROUTE_ACTIVITY", "System.Boolean");
			isRouteActivity.DisplayName = "IsRouteActivity";
			isRouteActivity.Description = "IsRouteActivity";
			isRouteActivity.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			isRouteActivity.Category = "\\Task\\Advanced Properties";
			// The default is a boxed bool false, matching the declared System.Boolean.
			isRouteActivity.DefaultValue = false;
			attributes = new List<Attribute>();
			isRouteActivity.Resolvers.SetResolvers("Task", "ROUTE_ACTIVITY", m_parentResolver, m_factory, false);
			isRouteActivity.Attributes = attributes.ToArray();
			properties.Add(isRouteActivity);

			// A Boolean switch with the default false. It is built with the same five-step pattern
			// as the other flags in this category.
			PropDefinition requestComments = new PropDefinition("PWFTaskComm", "System.Boolean");
			requestComments.DisplayName = "Request comments";
			requestComments.Description = "Request comments";
			requestComments.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			requestComments.Category = "\\Task\\Advanced Properties";
			requestComments.DefaultValue = false;
			attributes = new List<Attribute>();
			requestComments.Resolvers.SetResolvers("Task", "PWFTaskComm", m_parentResolver, m_factory, false);
			requestComments.Attributes = attributes.ToArray();
			properties.Add(requestComments);

			// A Boolean that sits directly before the two document-list definitions in the same
			// category.
			PropDefinition workWithDocuments = new PropDefinition("PWFTaskObj", "System.Boolean");
			workWithDocuments.DisplayName = "Work with documents";
			workWithDocuments.Description = "Work with documents";
			workWithDocuments.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			workWithDocuments.Category = "\\Task\\Advanced Properties";
			workWithDocuments.DefaultValue = false;
			attributes = new List<Attribute>();
			workWithDocuments.Resolvers.SetResolvers("Task", "PWFTaskObj", m_parentResolver, m_factory, false);
			workWithDocuments.Attributes = attributes.ToArray();
			properties.Add(workWithDocuments);

			// The source half of the document list, typed ActivityDocumentList. It has no RefProp,
			// no attribute and no default.
			PropDefinition taskDocuments = new PropDefinition("PWFTaskDocuments", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityDocumentList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskDocuments.DisplayName = "DocumentList";
			taskDocuments.Description = "DocumentList";
			taskDocuments.ConverterTypeName = "";
			taskDocuments.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			taskDocuments.Resolvers.SetResolvers("Task", "PWFTaskDocuments", m_parentResolver, m_factory, false);
			taskDocuments.Attributes = attributes.ToArray();
			properties.Add(taskDocuments);

			// The text form of the document list. It links one way to PWFTaskDocuments and is
			// excluded through the Export and Import flags.
			PropDefinition taskDocumentsTxt = new PropDefinition("PWFTaskDocumentsTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityDocumentListText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskDocumentsTxt.DisplayName = "Documents";
			taskDocumentsTxt.Description = "Documents";
			taskDocumentsTxt.ConverterTypeName = "";
			taskDocumentsTxt.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			taskDocumentsTxt.AddFlag("Export", "false");
			taskDocumentsTxt.AddFlag("Import", "false");
			taskDocumentsTxt.AddFlag("RefProp", "PWFTaskDocuments");
			taskDocumentsTxt.Resolvers.SetResolvers("Task", "PWFTaskDocumentsTxt", m_parentResolver, m_factory, false);
			taskDocumentsTxt.Attributes = attributes.ToArray();
			properties.Add(taskDocumentsTxt);

			// A Boolean with the default false, added just before the notification template
			// reference.
			PropDefinition sendEmail = new PropDefinition("PWFTaskEMail", "System.Boolean");
			sendEmail.DisplayName = "Send e-mail";
			sendEmail.Description = "Send e-mail";
			sendEmail.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			sendEmail.Category = "\\Task\\Advanced Properties";
			sendEmail.DefaultValue = false;
			attributes = new List<Attribute>();
			sendEmail.Resolvers.SetResolvers("Task", "PWFTaskEMail", m_parentResolver, m_factory, false);
			sendEmail.Attributes = attributes.ToArray();
			properties.Add(sendEmail);

			// A single KBObjectReference whose settings name one AllowedType. No other definition
			// in this method uses that type string.
			PropDefinition DefaultNotificationTemplate = new PropDefinition("PWFTaskDefaultNotificationTemplate", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DefaultNotificationTemplate.DisplayName = "Email notification template";
			DefaultNotificationTemplate.Description = "Email notification template";
			DefaultNotificationTemplate.ConverterTypeName = "";
			DefaultNotificationTemplate.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			// This allowed-type string appears only here. Any reuse would have to copy it exactly.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=BA9530D1-01AD-4042-A0A7-AE72924F20AB, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			DefaultNotificationTemplate.Resolvers.SetResolvers("Task", "PWFTaskDefaultNotificationTemplate", m_parentResolver, m_factory, false);
			DefaultNotificationTemplate.Attributes = attributes.ToArray();
			properties.Add(DefaultNotificationTemplate);

			// The property is PWFTaskWait, and "Strong synchronization" is only its display label.
			// Resolvers are keyed by the PWF name, not by the label.
			PropDefinition waitForCompletion = new PropDefinition("PWFTaskWait", "System.Boolean");
			waitForCompletion.DisplayName = "Strong synchronization";
			waitForCompletion.Description = "Strong synchronization";
			waitForCompletion.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			waitForCompletion.Category = "\\Task\\Advanced Properties";
			waitForCompletion.DefaultValue = false;
			attributes = new List<Attribute>();
			waitForCompletion.Resolvers.SetResolvers("Task", "PWFTaskWait", m_parentResolver, m_factory, false);
			waitForCompletion.Attributes = attributes.ToArray();
			properties.Add(waitForCompletion);

			// A Boolean default false. It is defined independently of PWFTaskEMail above, and no
			// link between the two is set up here.
			PropDefinition sendEmailHTML = new PropDefinition("PWFTaskSndEmlHTML", "System.Boolean");
			sendEmailHTML.DisplayName = "Send HTML e-mail";
			sendEmailHTML.Description = "Send HTML e-mail";
			sendEmailHTML.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			sendEmailHTML.Category = "\\Task\\Advanced Properties";
			sendEmailHTML.DefaultValue = false;
			attributes = new List<Attribute>();
			sendEmailHTML.Resolvers.SetResolvers("Task", "PWFTaskSndEmlHTML", m_parentResolver, m_factory, false);
			sendEmailHTML.Attributes = attributes.ToArray();
			properties.Add(sendEmailHTML);

			// The default is true, one of the five Boolean definitions here that start as true.
			PropDefinition tasklevAsd = new PropDefinition("PWFTaskLevAsd", "System.Boolean");
			tasklevAsd.DisplayName = "Skip predecessors";
			tasklevAsd.Description = "Skip predecessors";
			tasklevAsd.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			tasklevAsd.Category = "\\Task\\Advanced Properties";
			tasklevAsd.DefaultValue = true;
			attributes = new List<Attribute>();
			tasklevAsd.Resolvers.SetResolvers("Task", "PWFTaskLevAsd", m_parentResolver, m_factory, false);
			tasklevAsd.Attributes = attributes.ToArray();
			properties.Add(tasklevAsd);

			// Also defaults to true. The next definition, PWFTaskBchAsync, is a coded string
			// rather than a Boolean.
			PropDefinition DeferredCompletion = new PropDefinition("PWFTaskCmpAsync", "System.Boolean");
			DeferredCompletion.DisplayName = "Enable deferred completion";
			DeferredCompletion.Description = "Enable deferred completion";
			DeferredCompletion.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			DeferredCompletion.Category = "\\Task\\Advanced Properties";
			DeferredCompletion.DefaultValue = true;
			attributes = new List<Attribute>();
			DeferredCompletion.Resolvers.SetResolvers("Task", "PWFTaskCmpAsync", m_parentResolver, m_factory, false);
			DeferredCompletion.Attributes = attributes.ToArray();
			properties.Add(DeferredCompletion);

			// The name suggests a flag, but the property is a coded string with
			// StandardValuesConverter and the default "N".
			PropDefinition BatchAsync = new PropDefinition("PWFTaskBchAsync", "System.String");
			BatchAsync.DisplayName = "Processing mode";
			BatchAsync.Description = "Processing mode";
			BatchAsync.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			BatchAsync.Category = "\\Task\\Advanced Properties";
			BatchAsync.DefaultValue = "N";
			attributes = new List<Attribute>();
			BatchAsync.Resolvers.SetResolvers("Task", "PWFTaskBchAsync", m_parentResolver, m_factory, false);
			BatchAsync.Attributes = attributes.ToArray();
			properties.Add(BatchAsync);

			// The consult declaration half. It follows the same two-way RefProp pattern as the
			// HTML application pair, but under Advanced Properties.
			PropDefinition taskConsultDecl = new PropDefinition("PWFTaskCnsHTMLApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskConsultDecl.DisplayName = "Consult App Decl";
			taskConsultDecl.Description = "Consult App Decl";
			taskConsultDecl.ConverterTypeName = "";
			taskConsultDecl.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			// Names PWFTaskCnsHTMLAppTxt, which points back here from the next block.
			taskConsultDecl.AddFlag("RefProp", "PWFTaskCnsHTMLAppTxt");
			taskConsultDecl.Resolvers.SetResolvers("Task", "PWFTaskCnsHTMLApp", m_parentResolver, m_factory, false);
			taskConsultDecl.Attributes = attributes.ToArray();
			properties.Add(taskConsultDecl);

			// The consult text companion. Its settings attribute is copied from the HTML
			// application text.
			PropDefinition taskConsultDeclTxt = new PropDefinition("PWFTaskCnsHTMLAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskConsultDeclTxt.DisplayName = "Consult application";
			taskConsultDeclTxt.Description = "Consult application";
			taskConsultDeclTxt.ConverterTypeName = "";
			taskConsultDeclTxt.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			// This string is character-for-character the same as the HTML application text's. A
			// change to one does not propagate to the other.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6,AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskConsultDeclTxt.AddFlag("Export", "false");
			taskConsultDeclTxt.AddFlag("Import", "false");
			taskConsultDeclTxt.AddFlag("RefProp", "PWFTaskCnsHTMLApp");
			taskConsultDeclTxt.Resolvers.SetResolvers("Task", "PWFTaskCnsHTMLAppTxt", m_parentResolver, m_factory, false);
			taskConsultDeclTxt.Attributes = attributes.ToArray();
			properties.Add(taskConsultDeclTxt);

			// The consult SD declaration. The two-way RefProp pairs it with PWFTaskCnsSDAppTxt.
			PropDefinition taskConsultDModel = new PropDefinition("PWFTaskCnsSDApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskConsultDModel.DisplayName = "Consult SD App Decl";
			taskConsultDModel.Description = "Consult SD App Decl";
			taskConsultDModel.ConverterTypeName = "";
			taskConsultDModel.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			taskConsultDModel.AddFlag("RefProp", "PWFTaskCnsSDAppTxt");
			taskConsultDModel.Resolvers.SetResolvers("Task", "PWFTaskCnsSDApp", m_parentResolver, m_factory, false);
			taskConsultDModel.Attributes = attributes.ToArray();
			properties.Add(taskConsultDModel);

			// The consult SD text. Its allowed types match the SD application text above.
			PropDefinition taskConsultDModelTxt = new PropDefinition("PWFTaskCnsSDAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskConsultDModelTxt.DisplayName = "Consult SD application";
			taskConsultDModelTxt.Description = "Consult SD application";
			taskConsultDModelTxt.ConverterTypeName = "";
			taskConsultDModelTxt.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			// Same string as PWFTaskSDAppTxt. Both lists must be edited together if the accepted
			// types change.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889,AllowedType=d82625fd-5892-40b0-99c9-5c8559c197fc, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskConsultDModelTxt.AddFlag("Export", "false");
			taskConsultDModelTxt.AddFlag("Import", "false");
			taskConsultDModelTxt.AddFlag("RefProp", "PWFTaskCnsSDApp");
			taskConsultDModelTxt.Resolvers.SetResolvers("Task", "PWFTaskCnsSDAppTxt", m_parentResolver, m_factory, false);
			taskConsultDModelTxt.Attributes = attributes.ToArray();
			properties.Add(taskConsultDModelTxt);

			// The preview declaration half. Its RefProp names PWFTaskPreHTMLAppTxt.
			PropDefinition taskPreviewDecl = new PropDefinition("PWFTaskPreHTMLApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskPreviewDecl.DisplayName = "Preview App Decl";
			taskPreviewDecl.Description = "Preview App Decl";
			taskPreviewDecl.ConverterTypeName = "";
			taskPreviewDecl.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			taskPreviewDecl.AddFlag("RefProp", "PWFTaskPreHTMLAppTxt");
			taskPreviewDecl.Resolvers.SetResolvers("Task", "PWFTaskPreHTMLApp", m_parentResolver, m_factory, false);
			taskPreviewDecl.Attributes = attributes.ToArray();
			properties.Add(taskPreviewDecl);

			// The preview text companion, with the same attribute as the HTML application text.
			PropDefinition taskPreviewDeclTxt = new PropDefinition("PWFTaskPreHTMLAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskPreviewDeclTxt.DisplayName = "Preview application";
			taskPreviewDeclTxt.Description = "Preview application";
			taskPreviewDeclTxt.ConverterTypeName = "";
			taskPreviewDeclTxt.Category = "\\Task\\Advanced Properties";
			// This is the only text companion with a non-empty string default. The literal
			// "(none)" is stored as a string even though the declared type is
			// ApplicationDeclarationText.
			taskPreviewDeclTxt.DefaultValue = "(none)";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=1DB606F2-AF09-4cf9-A3B5-B481519D28F6,AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskPreviewDeclTxt.AddFlag("Export", "false");
			taskPreviewDeclTxt.AddFlag("Import", "false");
			taskPreviewDeclTxt.AddFlag("RefProp", "PWFTaskPreHTMLApp");
			taskPreviewDeclTxt.Resolvers.SetResolvers("Task", "PWFTaskPreHTMLAppTxt", m_parentResolver, m_factory, false);
			taskPreviewDeclTxt.Attributes = attributes.ToArray();
			properties.Add(taskPreviewDeclTxt);

			// The preview SD declaration, linked two-way to PWFTaskPreSDAppTxt.
			PropDefinition taskPreviewDModel = new PropDefinition("PWFTaskPreSDApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskPreviewDModel.DisplayName = "Preview SD App Decl";
			taskPreviewDModel.Description = "Preview SD App Decl";
			taskPreviewDModel.ConverterTypeName = "";
			taskPreviewDModel.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			taskPreviewDModel.AddFlag("RefProp", "PWFTaskPreSDAppTxt");
			taskPreviewDModel.Resolvers.SetResolvers("Task", "PWFTaskPreSDApp", m_parentResolver, m_factory, false);
			taskPreviewDModel.Attributes = attributes.ToArray();
			properties.Add(taskPreviewDModel);

			// The preview SD text. It is the last of the two-way application declaration pairs in
			// this method.
			PropDefinition taskPreviewDModelTxt = new PropDefinition("PWFTaskPreSDAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ApplicationDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskPreviewDModelTxt.DisplayName = "Preview SD application";
			taskPreviewDModelTxt.Description = "Preview SD application";
			taskPreviewDModelTxt.ConverterTypeName = "";
			taskPreviewDModelTxt.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=15CF49B5-FC38-4899-91B5-395D02D79889,AllowedType=d82625fd-5892-40b0-99c9-5c8559c197fc, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskPreviewDModelTxt.AddFlag("Export", "false");
			taskPreviewDModelTxt.AddFlag("Import", "false");
			taskPreviewDModelTxt.AddFlag("RefProp", "PWFTaskPreSDApp");
			taskPreviewDModelTxt.Resolvers.SetResolvers("Task", "PWFTaskPreSDAppTxt", m_parentResolver, m_factory, false);
			taskPreviewDModelTxt.Attributes = attributes.ToArray();
			properties.Add(taskPreviewDModelTxt);

			// A calendar reference limited by its own AllowedType, a string that appears nowhere
			// else in this method.
			PropDefinition calendar = new PropDefinition("PWFTaskCal", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			calendar.DisplayName = "Calendar";
			calendar.Description = "Calendar";
			calendar.ConverterTypeName = "";
			calendar.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C958E293-099C-47fb-A32A-E6CA419B13B9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			calendar.Resolvers.SetResolvers("Task", "PWFTaskCal", m_parentResolver, m_factory, false);
			calendar.Attributes = attributes.ToArray();
			properties.Add(calendar);

			// Typed ActivityMetadata, with no default, no flags and no attribute.
			PropDefinition taskMetadata = new PropDefinition("PWFTaskMetadata", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ActivityMetadata, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskMetadata.DisplayName = "Metadata";
			taskMetadata.Description = "Metadata";
			taskMetadata.ConverterTypeName = "";
			taskMetadata.Category = "\\Task\\Advanced Properties";
			attributes = new List<Attribute>();
			taskMetadata.Resolvers.SetResolvers("Task", "PWFTaskMetadata", m_parentResolver, m_factory, false);
			taskMetadata.Attributes = attributes.ToArray();
			properties.Add(taskMetadata);

			// This is the first definition under the Dynamic forms subcategory. Its default is the
			// code "F".
			PropDefinition DynFormsDecl = new PropDefinition("PWFTaskDynFormDeclType", "System.String");
			DynFormsDecl.DisplayName = "Dynamic forms declaration type";
			DynFormsDecl.Description = "Dynamic forms declaration type";
			DynFormsDecl.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			// The stored path is \Task\Advanced Properties\Dynamic forms, three levels deep,
			// because each doubled backslash in the literal becomes one.
			DynFormsDecl.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			DynFormsDecl.DefaultValue = "F";
			attributes = new List<Attribute>();
			DynFormsDecl.Resolvers.SetResolvers("Task", "PWFTaskDynFormDeclType", m_parentResolver, m_factory, false);
			DynFormsDecl.Attributes = attributes.ToArray();
			properties.Add(DynFormsDecl);

			// The application form declaration, typed DynamicFormDeclaration. As with the other
			// dynamic-form sources, it has no RefProp flag.
			PropDefinition DynFormsDeclApp = new PropDefinition("PWFTaskDynFormApp", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DynamicFormDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsDeclApp.DisplayName = "Application form declaration";
			DynFormsDeclApp.Description = "Application form declaration";
			DynFormsDeclApp.ConverterTypeName = "";
			DynFormsDeclApp.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			attributes = new List<Attribute>();
			DynFormsDeclApp.Resolvers.SetResolvers("Task", "PWFTaskDynFormApp", m_parentResolver, m_factory, false);
			DynFormsDeclApp.Attributes = attributes.ToArray();
			properties.Add(DynFormsDeclApp);

			// The application form text. Its RefProp points only at PWFTaskDynFormApp.
			PropDefinition DynFormsDeclAppTxt = new PropDefinition("PWFTaskDynFormAppTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DynamicFormDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsDeclAppTxt.DisplayName = "Application form";
			DynFormsDeclAppTxt.Description = "Application form";
			DynFormsDeclAppTxt.ConverterTypeName = "";
			DynFormsDeclAppTxt.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			attributes = new List<Attribute>();
			DynFormsDeclAppTxt.AddFlag("Export", "false");
			DynFormsDeclAppTxt.AddFlag("Import", "false");
			DynFormsDeclAppTxt.AddFlag("RefProp", "PWFTaskDynFormApp");
			DynFormsDeclAppTxt.Resolvers.SetResolvers("Task", "PWFTaskDynFormAppTxt", m_parentResolver, m_factory, false);
			DynFormsDeclAppTxt.Attributes = attributes.ToArray();
			properties.Add(DynFormsDeclAppTxt);

			// Typed RelevantDataReference, but its default is the string "". Each form kind in
			// this group (application, preview, consult) gets one relevant-data property like
			// this.
			PropDefinition DynFormsDeclRD = new PropDefinition("PWFTaskDynFormAppRelevantData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsDeclRD.DisplayName = "Application form relevant data";
			DynFormsDeclRD.Description = "Application form relevant data";
			DynFormsDeclRD.ConverterTypeName = "";
			DynFormsDeclRD.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			DynFormsDeclRD.DefaultValue="";
			attributes = new List<Attribute>();
			DynFormsDeclRD.Resolvers.SetResolvers("Task", "PWFTaskDynFormAppRelevantData", m_parentResolver, m_factory, false);
			DynFormsDeclRD.Attributes = attributes.ToArray();
			properties.Add(DynFormsDeclRD);

			// The preview form source. It starts the second of three identical
			// declaration/text/relevant-data triples.
			PropDefinition DynFormsPreviewDeclApp = new PropDefinition("PWFTaskDynFormPreview", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DynamicFormDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsPreviewDeclApp.DisplayName = "Preview form declaration";
			DynFormsPreviewDeclApp.Description = "Preview form declaration";
			DynFormsPreviewDeclApp.ConverterTypeName = "";
			DynFormsPreviewDeclApp.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			attributes = new List<Attribute>();
			DynFormsPreviewDeclApp.Resolvers.SetResolvers("Task", "PWFTaskDynFormPreview", m_parentResolver, m_factory, false);
			DynFormsPreviewDeclApp.Attributes = attributes.ToArray();
			properties.Add(DynFormsPreviewDeclApp);

			// The preview form text, linked one way to PWFTaskDynFormPreview.
			PropDefinition DynFormsPreviewDeclAppTxt = new PropDefinition("PWFTaskDynFormPreviewTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DynamicFormDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsPreviewDeclAppTxt.DisplayName = "Preview form";
			DynFormsPreviewDeclAppTxt.Description = "Preview form";
			DynFormsPreviewDeclAppTxt.ConverterTypeName = "";
			DynFormsPreviewDeclAppTxt.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			attributes = new List<Attribute>();
			DynFormsPreviewDeclAppTxt.AddFlag("Export", "false");
			DynFormsPreviewDeclAppTxt.AddFlag("Import", "false");
			DynFormsPreviewDeclAppTxt.AddFlag("RefProp", "PWFTaskDynFormPreview");
			DynFormsPreviewDeclAppTxt.Resolvers.SetResolvers("Task", "PWFTaskDynFormPreviewTxt", m_parentResolver, m_factory, false);
			DynFormsPreviewDeclAppTxt.Attributes = attributes.ToArray();
			properties.Add(DynFormsPreviewDeclAppTxt);

			// The relevant-data property for the preview form, again with a string default.
			PropDefinition DynFormsPreviewRD = new PropDefinition("PWFTaskDynFormPreviewRelevantData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsPreviewRD.DisplayName = "Preview form relevant data";
			DynFormsPreviewRD.Description = "Preview form relevant data";
			DynFormsPreviewRD.ConverterTypeName = "";
			DynFormsPreviewRD.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			DynFormsPreviewRD.DefaultValue="";
			attributes = new List<Attribute>();
			DynFormsPreviewRD.Resolvers.SetResolvers("Task", "PWFTaskDynFormPreviewRelevantData", m_parentResolver, m_factory, false);
			DynFormsPreviewRD.Attributes = attributes.ToArray();
			properties.Add(DynFormsPreviewRD);

			// The consult form source. It starts the last of the three dynamic-form triples.
			PropDefinition DynFormsConsultDeclApp = new PropDefinition("PWFTaskDynFormConsult", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DynamicFormDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsConsultDeclApp.DisplayName = "Consult form declaration";
			DynFormsConsultDeclApp.Description = "Consult form declaration";
			DynFormsConsultDeclApp.ConverterTypeName = "";
			DynFormsConsultDeclApp.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			attributes = new List<Attribute>();
			DynFormsConsultDeclApp.Resolvers.SetResolvers("Task", "PWFTaskDynFormConsult", m_parentResolver, m_factory, false);
			DynFormsConsultDeclApp.Attributes = attributes.ToArray();
			properties.Add(DynFormsConsultDeclApp);

			// The consult form text, linked one way to PWFTaskDynFormConsult.
			PropDefinition DynFormsConsultDeclAppTxt = new PropDefinition("PWFTaskDynFormConsultTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.DynamicFormDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsConsultDeclAppTxt.DisplayName = "Consult form";
			DynFormsConsultDeclAppTxt.Description = "Consult form";
			DynFormsConsultDeclAppTxt.ConverterTypeName = "";
			DynFormsConsultDeclAppTxt.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			attributes = new List<Attribute>();
			DynFormsConsultDeclAppTxt.AddFlag("Export", "false");
			DynFormsConsultDeclAppTxt.AddFlag("Import", "false");
			DynFormsConsultDeclAppTxt.AddFlag("RefProp", "PWFTaskDynFormConsult");
			DynFormsConsultDeclAppTxt.Resolvers.SetResolvers("Task", "PWFTaskDynFormConsultTxt", m_parentResolver, m_factory, false);
			DynFormsConsultDeclAppTxt.Attributes = attributes.ToArray();
			properties.Add(DynFormsConsultDeclAppTxt);

			// The relevant-data property for the consult form. It closes the Dynamic forms
			// subcategory.
			PropDefinition DynFormsConsultRD = new PropDefinition("PWFTaskDynFormConsultRelevantData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			DynFormsConsultRD.DisplayName = "Consult form relevant data";
			DynFormsConsultRD.Description = "Consult form relevant data";
			DynFormsConsultRD.ConverterTypeName = "";
			DynFormsConsultRD.Category = "\\Task\\Advanced Properties\\Dynamic forms";
			DynFormsConsultRD.DefaultValue="";
			attributes = new List<Attribute>();
			DynFormsConsultRD.Resolvers.SetResolvers("Task", "PWFTaskDynFormConsultRelevantData", m_parentResolver, m_factory, false);
			DynFormsConsultRD.Attributes = attributes.ToArray();
			properties.Add(DynFormsConsultRD);

			// The only definition under Statistics: an Int32 with the boxed int default 0.
			PropDefinition estimatedDuration = new PropDefinition("PWFTaskEstDur", "System.Int32");
			estimatedDuration.DisplayName = "Estimated activity duration";
			estimatedDuration.Description = "Estimated activity duration";
			estimatedDuration.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			estimatedDuration.Category = "\\Task\\Advanced Properties\\Statistics";
			estimatedDuration.DefaultValue = 0;
			attributes = new List<Attribute>();
			estimatedDuration.Resolvers.SetResolvers("Task", "PWFTaskEstDur", m_parentResolver, m_factory, false);
			estimatedDuration.Attributes = attributes.ToArray();
			properties.Add(estimatedDuration);

			// This opens the Deadline subcategory, which runs through PWFTaskConAftDln. The
			// Boolean defaults to false.
			PropDefinition TaskDead = new PropDefinition("PWFTaskDead", "System.Boolean");
			TaskDead.DisplayName = "Available deadline";
			TaskDead.Description = "Available deadline";
			TaskDead.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskDead.Category = "\\Task\\Advanced Properties\\Deadline";
			TaskDead.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskDead.Resolvers.SetResolvers("Task", "PWFTaskDead", m_parentResolver, m_factory, false);
			TaskDead.Attributes = attributes.ToArray();
			properties.Add(TaskDead);

			// A deadline-related Boolean. It is defined separately from PWFTaskEMail in the parent
			// category.
			PropDefinition sendEml = new PropDefinition("PWFTaskSndEml", "System.Boolean");
			sendEml.DisplayName = "Send e-mail when time expire";
			sendEml.Description = "Send e-mail when time expire";
			sendEml.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			sendEml.Category = "\\Task\\Advanced Properties\\Deadline";
			sendEml.DefaultValue = false;
			attributes = new List<Attribute>();
			sendEml.Resolvers.SetResolvers("Task", "PWFTaskSndEml", m_parentResolver, m_factory, false);
			sendEml.Attributes = attributes.ToArray();
			properties.Add(sendEml);

			// A Boolean defaulting to false, still under \Task\Advanced Properties\Deadline.
			PropDefinition taskRol = new PropDefinition("PWFTaskRolUp", "System.Boolean");
			taskRol.DisplayName = "When time is expired role up";
			taskRol.Description = "When time is expired role up";
			taskRol.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskRol.Category = "\\Task\\Advanced Properties\\Deadline";
			taskRol.DefaultValue = false;
			attributes = new List<Attribute>();
			taskRol.Resolvers.SetResolvers("Task", "PWFTaskRolUp", m_parentResolver, m_factory, false);
			taskRol.Attributes = attributes.ToArray();
			properties.Add(taskRol);

			// A coded string with the default "M". It sits next to the two SimpleTimeSpan values
			// that follow.
			PropDefinition deadlineTimeUnit = new PropDefinition("PWFTaskTimUnt", "System.String");
			deadlineTimeUnit.DisplayName = "Time Unit";
			deadlineTimeUnit.Description = "Time Unit";
			deadlineTimeUnit.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			deadlineTimeUnit.Category = "\\Task\\Advanced Properties\\Deadline";
			deadlineTimeUnit.DefaultValue = "M";
			attributes = new List<Attribute>();
			deadlineTimeUnit.Resolvers.SetResolvers("Task", "PWFTaskTimUnt", m_parentResolver, m_factory, false);
			deadlineTimeUnit.Attributes = attributes.ToArray();
			properties.Add(deadlineTimeUnit);

			// Declared as SimpleTimeSpan, but the default is the string "0,0,0" with three
			// comma-separated parts. The deadline property below uses the same literal.
			PropDefinition TaskWrn = new PropDefinition("PWFTaskWrn", "Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskWrn.DisplayName = "Warning";
			TaskWrn.Description = "Warning";
			TaskWrn.ConverterTypeName = "";
			TaskWrn.Category = "\\Task\\Advanced Properties\\Deadline";
			// The default stays a string, so whatever consumes it must turn "0,0,0" into the
			// declared type.
			TaskWrn.DefaultValue="0,0,0";
			attributes = new List<Attribute>();
			TaskWrn.Resolvers.SetResolvers("Task", "PWFTaskWrn", m_parentResolver, m_factory, false);
			TaskWrn.Attributes = attributes.ToArray();
			properties.Add(TaskWrn);

			// Same type and same "0,0,0" default as the warning property above.
			PropDefinition TaskDln = new PropDefinition("PWFTaskDln", "Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskDln.DisplayName = "Deadline";
			TaskDln.Description = "Deadline";
			TaskDln.ConverterTypeName = "";
			TaskDln.Category = "\\Task\\Advanced Properties\\Deadline";
			TaskDln.DefaultValue="0,0,0";
			attributes = new List<Attribute>();
			TaskDln.Resolvers.SetResolvers("Task", "PWFTaskDln", m_parentResolver, m_factory, false);
			TaskDln.Attributes = attributes.ToArray();
			properties.Add(TaskDln);

			// A Boolean defaulting to false, added between the time spans and the relevant-data
			// reference.
			PropDefinition SbmCal = new PropDefinition("PWFTaskSbmCal", "System.Boolean");
			SbmCal.DisplayName = "Submit to calendar";
			SbmCal.Description = "Submit to calendar";
			SbmCal.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			SbmCal.Category = "\\Task\\Advanced Properties\\Deadline";
			SbmCal.DefaultValue = false;
			attributes = new List<Attribute>();
			SbmCal.Resolvers.SetResolvers("Task", "PWFTaskSbmCal", m_parentResolver, m_factory, false);
			SbmCal.Attributes = attributes.ToArray();
			properties.Add(SbmCal);

			// DisplayName and Description differ here ("Take deadline from a relevant data" versus
			// "Relevant data"). Most definitions in this method use one text for both.
			PropDefinition TaskDlnIdData = new PropDefinition("PWFTaskDlnIdData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskDlnIdData.DisplayName = "Take deadline from a relevant data";
			TaskDlnIdData.Description = "Relevant data";
			TaskDlnIdData.ConverterTypeName = "";
			TaskDlnIdData.Category = "\\Task\\Advanced Properties\\Deadline";
			TaskDlnIdData.DefaultValue="";
			attributes = new List<Attribute>();
			TaskDlnIdData.Resolvers.SetResolvers("Task", "PWFTaskDlnIdData", m_parentResolver, m_factory, false);
			TaskDlnIdData.Attributes = attributes.ToArray();
			properties.Add(TaskDlnIdData);

			// The last definition in the Deadline subcategory.
			PropDefinition taskConAftDln = new PropDefinition("PWFTaskConAftDln", "System.Boolean");
			taskConAftDln.DisplayName = "Continue after deadline";
			taskConAftDln.Description = "Continue after deadline";
			taskConAftDln.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskConAftDln.Category = "\\Task\\Advanced Properties\\Deadline";
			taskConAftDln.DefaultValue = false;
			attributes = new List<Attribute>();
			taskConAftDln.Resolvers.SetResolvers("Task", "PWFTaskConAftDln", m_parentResolver, m_factory, false);
			taskConAftDln.Attributes = attributes.ToArray();
			properties.Add(taskConAftDln);

			// This opens Automatic Assignment Conditions. Its default of true is unusual among the
			// Boolean definitions here.
			PropDefinition taskAutRsgn = new PropDefinition("PWFTaskAutRsgn", "System.Boolean");
			taskAutRsgn.DisplayName = "Reassign when loop";
			taskAutRsgn.Description = "Reassign when loop";
			taskAutRsgn.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskAutRsgn.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			taskAutRsgn.DefaultValue = true;
			attributes = new List<Attribute>();
			taskAutRsgn.Resolvers.SetResolvers("Task", "PWFTaskAutRsgn", m_parentResolver, m_factory, false);
			taskAutRsgn.Attributes = attributes.ToArray();
			properties.Add(taskAutRsgn);

			// A Boolean defaulting to false in the assignment group.
			PropDefinition taskAssingToApplicationOwner = new PropDefinition("PWFTaskAAPO", "System.Boolean");
			taskAssingToApplicationOwner.DisplayName = "Assign to process owner";
			taskAssingToApplicationOwner.Description = "Assign to process owner";
			taskAssingToApplicationOwner.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskAssingToApplicationOwner.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			taskAssingToApplicationOwner.DefaultValue = false;
			attributes = new List<Attribute>();
			taskAssingToApplicationOwner.Resolvers.SetResolvers("Task", "PWFTaskAAPO", m_parentResolver, m_factory, false);
			taskAssingToApplicationOwner.Attributes = attributes.ToArray();
			properties.Add(taskAssingToApplicationOwner);

			// Shown as "Load balancing" but keyed as PWFTaskAAULW. The resolvers use the key, not
			// the label.
			PropDefinition TaskAAULW = new PropDefinition("PWFTaskAAULW", "System.Boolean");
			TaskAAULW.DisplayName = "Load balancing";
			TaskAAULW.Description = "Load balancing";
			TaskAAULW.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskAAULW.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			TaskAAULW.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskAAULW.Resolvers.SetResolvers("Task", "PWFTaskAAULW", m_parentResolver, m_factory, false);
			TaskAAULW.Attributes = attributes.ToArray();
			properties.Add(TaskAAULW);


			// A Boolean defaulting to false; the assignment group continues with two
			// reference-typed entries.
			PropDefinition taskAssingToPreviousUser = new PropDefinition("PWFTaskAAPUsr", "System.Boolean");
			taskAssingToPreviousUser.DisplayName = "Assign to previous user";
			taskAssingToPreviousUser.Description = "Assign to previous user";
			taskAssingToPreviousUser.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			taskAssingToPreviousUser.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			taskAssingToPreviousUser.DefaultValue = false;
			attributes = new List<Attribute>();
			taskAssingToPreviousUser.Resolvers.SetResolvers("Task", "PWFTaskAAPUsr", m_parentResolver, m_factory, false);
			taskAssingToPreviousUser.Attributes = attributes.ToArray();
			properties.Add(taskAssingToPreviousUser);

			// A RelevantDataReference with the string default "", built like the other
			// relevant-data properties.
			PropDefinition TaskAAAttId = new PropDefinition("PWFTaskAAAttId", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskAAAttId.DisplayName = "Assign from a user in a relevant data";
			TaskAAAttId.Description = "Assign from a user in a relevant data";
			TaskAAAttId.ConverterTypeName = "";
			TaskAAAttId.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			TaskAAAttId.DefaultValue="";
			attributes = new List<Attribute>();
			TaskAAAttId.Resolvers.SetResolvers("Task", "PWFTaskAAAttId", m_parentResolver, m_factory, false);
			TaskAAAttId.Attributes = attributes.ToArray();
			properties.Add(TaskAAAttId);

			// The only UserTaskReference property in this method. It has no default, no flags and
			// no attribute.
			PropDefinition TaskAAPTaskCod = new PropDefinition("PWFTaskAAPTaskCod", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.UserTaskReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskAAPTaskCod.DisplayName = "Assign to the same user who executes a previous task";
			TaskAAPTaskCod.Description = "Assign to the same user who executes a previous task";
			TaskAAPTaskCod.ConverterTypeName = "";
			TaskAAPTaskCod.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			attributes = new List<Attribute>();
			TaskAAPTaskCod.Resolvers.SetResolvers("Task", "PWFTaskAAPTaskCod", m_parentResolver, m_factory, false);
			TaskAAPTaskCod.Attributes = attributes.ToArray();
			properties.Add(TaskAAPTaskCod);

			// The last assignment condition, a Boolean defaulting to false.
			PropDefinition TaskAAOne = new PropDefinition("PWFTaskAAOne", "System.Boolean");
			TaskAAOne.DisplayName = "Assign to default user";
			TaskAAOne.Description = "Assign to default user";
			TaskAAOne.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskAAOne.Category = "\\Task\\Advanced Properties\\Automatic Assignment Conditions";
			TaskAAOne.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskAAOne.Resolvers.SetResolvers("Task", "PWFTaskAAOne", m_parentResolver, m_factory, false);
			TaskAAOne.Attributes = attributes.ToArray();
			properties.Add(TaskAAOne);

			// This opens Inbox Behaviour, which holds four Booleans that all default to false.
			PropDefinition TaskExeAuto = new PropDefinition("PWFTaskExeAuto", "System.Boolean");
			TaskExeAuto.DisplayName = "Automatic execute";
			TaskExeAuto.Description = "Automatic execute";
			TaskExeAuto.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskExeAuto.Category = "\\Task\\Advanced Properties\\Inbox Behaviour";
			TaskExeAuto.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskExeAuto.Resolvers.SetResolvers("Task", "PWFTaskExeAuto", m_parentResolver, m_factory, false);
			TaskExeAuto.Attributes = attributes.ToArray();
			properties.Add(TaskExeAuto);

			// The second Inbox Behaviour switch.
			PropDefinition TaskNxtAuto = new PropDefinition("PWFTaskNxtAuto", "System.Boolean");
			TaskNxtAuto.DisplayName = "Automatic next";
			TaskNxtAuto.Description = "Automatic next";
			TaskNxtAuto.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskNxtAuto.Category = "\\Task\\Advanced Properties\\Inbox Behaviour";
			TaskNxtAuto.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskNxtAuto.Resolvers.SetResolvers("Task", "PWFTaskNxtAuto", m_parentResolver, m_factory, false);
			TaskNxtAuto.Attributes = attributes.ToArray();
			properties.Add(TaskNxtAuto);

			// The third Inbox Behaviour switch.
			PropDefinition TaskDesNxt = new PropDefinition("PWFTaskDesNxt", "System.Boolean");
			TaskDesNxt.DisplayName = "Disabled next";
			TaskDesNxt.Description = "Disabled next";
			TaskDesNxt.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskDesNxt.Category = "\\Task\\Advanced Properties\\Inbox Behaviour";
			TaskDesNxt.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskDesNxt.Resolvers.SetResolvers("Task", "PWFTaskDesNxt", m_parentResolver, m_factory, false);
			TaskDesNxt.Attributes = attributes.ToArray();
			properties.Add(TaskDesNxt);

			// The last Inbox Behaviour switch.
			PropDefinition TaskMasOp = new PropDefinition("PWFTaskMasOp", "System.Boolean");
			TaskMasOp.DisplayName = "Massive operation support";
			TaskMasOp.Description = "Massive operation support";
			TaskMasOp.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskMasOp.Category = "\\Task\\Advanced Properties\\Inbox Behaviour";
			TaskMasOp.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskMasOp.Resolvers.SetResolvers("Task", "PWFTaskMasOp", m_parentResolver, m_factory, false);
			TaskMasOp.Attributes = attributes.ToArray();
			properties.Add(TaskMasOp);

			// The post-condition procedure reference. It uses the single-AllowedType string shared
			// with the batch procedure text.
			PropDefinition TaskPCApp = new PropDefinition("PWFTaskPCApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskPCApp.DisplayName = "PostConditional procedure";
			TaskPCApp.Description = "PostConditional procedure";
			TaskPCApp.ConverterTypeName = "";
			TaskPCApp.Category = "\\Task\\Advanced Properties\\Post Conditions";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskPCApp.Resolvers.SetResolvers("Task", "PWFTaskPCApp", m_parentResolver, m_factory, false);
			TaskPCApp.Attributes = attributes.ToArray();
			properties.Add(TaskPCApp);

			// A free-text message with StringConverter and an empty-string default, paired by
			// category with the procedure above.
			PropDefinition TaskPCMsg = new PropDefinition("PWFTaskPCMsg", "System.String");
			TaskPCMsg.DisplayName = "Message";
			TaskPCMsg.Description = "Message";
			TaskPCMsg.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskPCMsg.Category = "\\Task\\Advanced Properties\\Post Conditions";
			TaskPCMsg.DefaultValue = "";
			attributes = new List<Attribute>();
			TaskPCMsg.Resolvers.SetResolvers("Task", "PWFTaskPCMsg", m_parentResolver, m_factory, false);
			TaskPCMsg.Attributes = attributes.ToArray();
			properties.Add(TaskPCMsg);

			// A coded string with the default "A". It is placed alone with the role list below in
			// the History Security subcategory.
			PropDefinition TaskVisType = new PropDefinition("PWFTaskVisType", "System.String");
			TaskVisType.DisplayName = "Security in history";
			TaskVisType.Description = "Security in history";
			TaskVisType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskVisType.Category = "\\Task\\Advanced Properties\\History Security";
			TaskVisType.DefaultValue = "A";
			attributes = new List<Attribute>();
			TaskVisType.Resolvers.SetResolvers("Task", "PWFTaskVisType", m_parentResolver, m_factory, false);
			TaskVisType.Attributes = attributes.ToArray();
			properties.Add(TaskVisType);

			// Keyed SecurityInHistoryRoles, without the PWF prefix. It uses the same editor and
			// allowed-type string as the task roles list.
			PropDefinition TaskVisibleTo = new PropDefinition("SecurityInHistoryRoles", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskVisibleTo.DisplayName = "Selected roles";
			TaskVisibleTo.Description = "Selected roles";
			TaskVisibleTo.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskVisibleTo.ConverterTypeName = "";
			TaskVisibleTo.Category = "\\Task\\Advanced Properties\\History Security";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskVisibleTo.Resolvers.SetResolvers("Task", "SecurityInHistoryRoles", m_parentResolver, m_factory, false);
			TaskVisibleTo.Attributes = attributes.ToArray();
			properties.Add(TaskVisibleTo);

			// This opens Collaboration: a Boolean defaulting to false.
			PropDefinition TaskAloClb = new PropDefinition("PWFTaskAloClb", "System.Boolean");
			TaskAloClb.DisplayName = "Allow collaboration";
			TaskAloClb.Description = "Allow collaboration";
			TaskAloClb.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskAloClb.Category = "\\Task\\Advanced Properties\\Collaboration";
			TaskAloClb.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskAloClb.Resolvers.SetResolvers("Task", "PWFTaskAloClb", m_parentResolver, m_factory, false);
			TaskAloClb.Attributes = attributes.ToArray();
			properties.Add(TaskAloClb);

			// A coded string with the default "A". The delegation mode below mirrors it.
			PropDefinition TaskClbType = new PropDefinition("PWFTaskClbType", "System.String");
			TaskClbType.DisplayName = "Collaboration mode";
			TaskClbType.Description = "Collaboration mode";
			TaskClbType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskClbType.Category = "\\Task\\Advanced Properties\\Collaboration";
			TaskClbType.DefaultValue = "A";
			attributes = new List<Attribute>();
			TaskClbType.Resolvers.SetResolvers("Task", "PWFTaskClbType", m_parentResolver, m_factory, false);
			TaskClbType.Attributes = attributes.ToArray();
			properties.Add(TaskClbType);

			// The collaboration role list, configured like the other role lists.
			PropDefinition TaskClbRolCod = new PropDefinition("PWFTaskClbRolCod", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskClbRolCod.DisplayName = "Collaboration roles";
			TaskClbRolCod.Description = "Collaboration roles";
			TaskClbRolCod.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskClbRolCod.ConverterTypeName = "";
			TaskClbRolCod.Category = "\\Task\\Advanced Properties\\Collaboration";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskClbRolCod.Resolvers.SetResolvers("Task", "PWFTaskClbRolCod", m_parentResolver, m_factory, false);
			TaskClbRolCod.Attributes = attributes.ToArray();
			properties.Add(TaskClbRolCod);

			// A Boolean defaulting to false. The delegation group has a matching PWFTaskDlgPRst.
			PropDefinition TaskClbPRst = new PropDefinition("PWFTaskClbPRst", "System.Boolean");
			TaskClbPRst.DisplayName = "Filter by organizational unit in collaboration";
			TaskClbPRst.Description = "Filter by organizational unit in collaboration";
			TaskClbPRst.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskClbPRst.Category = "\\Task\\Advanced Properties\\Collaboration";
			TaskClbPRst.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskClbPRst.Resolvers.SetResolvers("Task", "PWFTaskClbPRst", m_parentResolver, m_factory, false);
			TaskClbPRst.Attributes = attributes.ToArray();
			properties.Add(TaskClbPRst);

			// A KBObjectReference whose AllowedType string is shared with the delegation, ad-hoc
			// and assign win applications below.
			PropDefinition taskClbApp = new PropDefinition("PWFTaskClbApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskClbApp.DisplayName = "Custom collaboration win application";
			taskClbApp.Description = "Custom collaboration win application";
			taskClbApp.ConverterTypeName = "";
			taskClbApp.Category = "\\Task\\Advanced Properties\\Collaboration";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskClbApp.Resolvers.SetResolvers("Task", "PWFTaskClbApp", m_parentResolver, m_factory, false);
			taskClbApp.Attributes = attributes.ToArray();
			properties.Add(taskClbApp);


			// This AllowedType string equals the second AllowedType entry in the HTML application
			// text settings. It is reused by the delegation, ad-hoc and assign HTML applications.
			PropDefinition taskClbHTMLApp = new PropDefinition("PWFTaskClbHTMLApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskClbHTMLApp.DisplayName = "Custom collaboration application";
			taskClbHTMLApp.Description = "Custom collaboration application";
			taskClbHTMLApp.ConverterTypeName = "";
			taskClbHTMLApp.Category = "\\Task\\Advanced Properties\\Collaboration";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskClbHTMLApp.Resolvers.SetResolvers("Task", "PWFTaskClbHTMLApp", m_parentResolver, m_factory, false);
			taskClbHTMLApp.Attributes = attributes.ToArray();
			properties.Add(taskClbHTMLApp);

			// This opens Delegation, which mirrors the collaboration group's structure property
			// for property.
			PropDefinition TaskAloDlg = new PropDefinition("PWFTaskAloDlg", "System.Boolean");
			TaskAloDlg.DisplayName = "Allow delegation";
			TaskAloDlg.Description = "Allow delegation";
			TaskAloDlg.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskAloDlg.Category = "\\Task\\Advanced Properties\\Delegation";
			TaskAloDlg.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskAloDlg.Resolvers.SetResolvers("Task", "PWFTaskAloDlg", m_parentResolver, m_factory, false);
			TaskAloDlg.Attributes = attributes.ToArray();
			properties.Add(TaskAloDlg);

			// A coded string with the default "A", like the collaboration mode.
			PropDefinition TaskDlgType = new PropDefinition("PWFTaskDlgType", "System.String");
			TaskDlgType.DisplayName = "Delegation mode";
			TaskDlgType.Description = "Delegation mode";
			TaskDlgType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskDlgType.Category = "\\Task\\Advanced Properties\\Delegation";
			TaskDlgType.DefaultValue = "A";
			attributes = new List<Attribute>();
			TaskDlgType.Resolvers.SetResolvers("Task", "PWFTaskDlgType", m_parentResolver, m_factory, false);
			TaskDlgType.Attributes = attributes.ToArray();
			properties.Add(TaskDlgType);

			// The delegation role list; its editor and attribute string are identical to the
			// collaboration roles.
			PropDefinition TaskDlgRolCod = new PropDefinition("PWFTaskDlgRolCod", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskDlgRolCod.DisplayName = "Delegation roles";
			TaskDlgRolCod.Description = "Delegation roles";
			TaskDlgRolCod.EditorTypeName = "Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.RolesListUITypeEditor, Jalnora.Aldanix.UI.BPMNEditor, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskDlgRolCod.ConverterTypeName = "";
			TaskDlgRolCod.Category = "\\Task\\Advanced Properties\\Delegation";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=3E62F22C-A0DB-476e-915B-9F06DDE83F4D, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskDlgRolCod.Resolvers.SetResolvers("Task", "PWFTaskDlgRolCod", m_parentResolver, m_factory, false);
			TaskDlgRolCod.Attributes = attributes.ToArray();
			properties.Add(TaskDlgRolCod);

			// A Boolean defaulting to false, the counterpart of PWFTaskClbPRst.
			PropDefinition TaskDlgPRst = new PropDefinition("PWFTaskDlgPRst", "System.Boolean");
			TaskDlgPRst.DisplayName = "Filter by organizational unit in delegation";
			TaskDlgPRst.Description = "Filter by organizational unit in delegation";
			TaskDlgPRst.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskDlgPRst.Category = "\\Task\\Advanced Properties\\Delegation";
			TaskDlgPRst.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskDlgPRst.Resolvers.SetResolvers("Task", "PWFTaskDlgPRst", m_parentResolver, m_factory, false);
			TaskDlgPRst.Attributes = attributes.ToArray();
			properties.Add(TaskDlgPRst);

			// A win application reference, using the same allowed-type string as the collaboration
			// win application.
			PropDefinition taskDlgApp = new PropDefinition("PWFTaskDlgApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskDlgApp.DisplayName = "Custom delegation win application";
			taskDlgApp.Description = "Custom delegation win application";
			taskDlgApp.ConverterTypeName = "";
			taskDlgApp.Category = "\\Task\\Advanced Properties\\Delegation";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskDlgApp.Resolvers.SetResolvers("Task", "PWFTaskDlgApp", m_parentResolver, m_factory, false);
			taskDlgApp.Attributes = attributes.ToArray();
			properties.Add(taskDlgApp);


			// An HTML application reference with the single allowed type shared by the other
			// custom HTML applications.
			PropDefinition taskDlgHTMLApp = new PropDefinition("PWFTaskDlgHTMLApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			taskDlgHTMLApp.DisplayName = "Custom delegation application";
			taskDlgHTMLApp.Description = "Custom delegation application";
			taskDlgHTMLApp.ConverterTypeName = "";
			taskDlgHTMLApp.Category = "\\Task\\Advanced Properties\\Delegation";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			taskDlgHTMLApp.Resolvers.SetResolvers("Task", "PWFTaskDlgHTMLApp", m_parentResolver, m_factory, false);
			taskDlgHTMLApp.Attributes = attributes.ToArray();
			properties.Add(taskDlgHTMLApp);

			// An Int32 whose default is the boxed int 1. It is the only numeric property in the
			// delegation group.
			PropDefinition TaskDlgMax = new PropDefinition("PWFTaskDlgMax", "System.Int32");
			TaskDlgMax.DisplayName = "Maximum length of delegation chain";
			TaskDlgMax.Description = "Maximum length of delegation chain";
			TaskDlgMax.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskDlgMax.Category = "\\Task\\Advanced Properties\\Delegation";
			TaskDlgMax.DefaultValue = 1;
			attributes = new List<Attribute>();
			TaskDlgMax.Resolvers.SetResolvers("Task", "PWFTaskDlgMax", m_parentResolver, m_factory, false);
			TaskDlgMax.Attributes = attributes.ToArray();
			properties.Add(TaskDlgMax);

			// This opens Adaptability, which holds the remaining Booleans and application
			// references through PWFTaskAHAdHoc.
			PropDefinition TaskUndo = new PropDefinition("PWFTaskUndo", "System.Boolean");
			TaskUndo.DisplayName = "Undoable";
			TaskUndo.Description = "Undoable";
			TaskUndo.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskUndo.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskUndo.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskUndo.Resolvers.SetResolvers("Task", "PWFTaskUndo", m_parentResolver, m_factory, false);
			TaskUndo.Attributes = attributes.ToArray();
			properties.Add(TaskUndo);

			// A procedure reference under the shared single-AllowedType string. Its Description
			// text differs slightly from its DisplayName.
			PropDefinition TaskComTrn = new PropDefinition("PWFTaskComTrn", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskComTrn.DisplayName = "Compensation application";
			TaskComTrn.Description = "Compensation aplication";
			TaskComTrn.ConverterTypeName = "";
			TaskComTrn.Category = "\\Task\\Advanced Properties\\Adaptability";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskComTrn.Resolvers.SetResolvers("Task", "PWFTaskComTrn", m_parentResolver, m_factory, false);
			TaskComTrn.Attributes = attributes.ToArray();
			properties.Add(TaskComTrn);

			// A Boolean defaulting to false, defined independently of the compensation reference
			// above.
			PropDefinition TaskRev = new PropDefinition("PWFTaskRev", "System.Boolean");
			TaskRev.DisplayName = "Has compensation application";
			TaskRev.Description = "Has compensation application";
			TaskRev.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskRev.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskRev.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskRev.Resolvers.SetResolvers("Task", "PWFTaskRev", m_parentResolver, m_factory, false);
			TaskRev.Attributes = attributes.ToArray();
			properties.Add(TaskRev);

			// A Boolean defaulting to false.
			PropDefinition TaskSkip = new PropDefinition("PWFTaskSkip", "System.Boolean");
			TaskSkip.DisplayName = "Enable skip";
			TaskSkip.Description = "Enable skip";
			TaskSkip.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskSkip.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskSkip.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskSkip.Resolvers.SetResolvers("Task", "PWFTaskSkip", m_parentResolver, m_factory, false);
			TaskSkip.Attributes = attributes.ToArray();
			properties.Add(TaskSkip);

			// Defaults to true, the last of the Boolean definitions that start as true.
			PropDefinition TaskAHSel = new PropDefinition("PWFTaskAHSel", "System.Boolean");
			TaskAHSel.DisplayName = "Selectable for ad-hoc";
			TaskAHSel.Description = "Selectable for ad-hoc";
			TaskAHSel.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskAHSel.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskAHSel.DefaultValue = true;
			attributes = new List<Attribute>();
			TaskAHSel.Resolvers.SetResolvers("Task", "PWFTaskAHSel", m_parentResolver, m_factory, false);
			TaskAHSel.Attributes = attributes.ToArray();
			properties.Add(TaskAHSel);

			// A Boolean defaulting to false.
			PropDefinition TaskAdhoc = new PropDefinition("PWFTaskAdHoc", "System.Boolean");
			TaskAdhoc.DisplayName = "Is ad-hoc";
			TaskAdhoc.Description = "Is ad-hoc";
			TaskAdhoc.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskAdhoc.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskAdhoc.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskAdhoc.Resolvers.SetResolvers("Task", "PWFTaskAdHoc", m_parentResolver, m_factory, false);
			TaskAdhoc.Attributes = attributes.ToArray();
			properties.Add(TaskAdhoc);

			// A Boolean defaulting to false, placed before the four ad-hoc and assign application
			// references.
			PropDefinition TaskMulChoice = new PropDefinition("PWFTaskMulChoice", "System.Boolean");
			TaskMulChoice.DisplayName = "Multiple choice";
			TaskMulChoice.Description = "Multiple choice";
			TaskMulChoice.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskMulChoice.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskMulChoice.DefaultValue = false;
			attributes = new List<Attribute>();
			TaskMulChoice.Resolvers.SetResolvers("Task", "PWFTaskMulChoice", m_parentResolver, m_factory, false);
			TaskMulChoice.Attributes = attributes.ToArray();
			properties.Add(TaskMulChoice);

			// A win application reference for ad-hoc, under the win-application allowed-type
			// string.
			PropDefinition TaskAHApp = new PropDefinition("PWFTaskAHApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskAHApp.DisplayName = "Ad-hoc win application";
			TaskAHApp.Description = "Ad-hoc win application";
			TaskAHApp.ConverterTypeName = "";
			TaskAHApp.Category = "\\Task\\Advanced Properties\\Adaptability";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskAHApp.Resolvers.SetResolvers("Task", "PWFTaskAHApp", m_parentResolver, m_factory, false);
			TaskAHApp.Attributes = attributes.ToArray();
			properties.Add(TaskAHApp);

			// An HTML application reference for ad-hoc, under the HTML-application allowed-type
			// string.
			PropDefinition TaskAHHTMLApp = new PropDefinition("PWFTaskAHHTMLApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskAHHTMLApp.DisplayName = "Custom ad-hoc application";
			TaskAHHTMLApp.Description = "Custom ad-hoc application";
			TaskAHHTMLApp.ConverterTypeName = "";
			TaskAHHTMLApp.Category = "\\Task\\Advanced Properties\\Adaptability";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskAHHTMLApp.Resolvers.SetResolvers("Task", "PWFTaskAHHTMLApp", m_parentResolver, m_factory, false);
			TaskAHHTMLApp.Attributes = attributes.ToArray();
			properties.Add(TaskAHHTMLApp);

			// A win application reference for assignment, configured like the ad-hoc one.
			PropDefinition TaskAssApp = new PropDefinition("PWFTaskAssApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskAssApp.DisplayName = "Assign win application";
			TaskAssApp.Description = "Assign win application";
			TaskAssApp.ConverterTypeName = "";
			TaskAssApp.Category = "\\Task\\Advanced Properties\\Adaptability";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=198E8EA4-1D49-4c9c-8A9A-417024BAA9D1, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskAssApp.Resolvers.SetResolvers("Task", "PWFTaskAssApp", m_parentResolver, m_factory, false);
			TaskAssApp.Attributes = attributes.ToArray();
			properties.Add(TaskAssApp);

			// An HTML application reference for assignment, configured like the ad-hoc one.
			PropDefinition TaskAssHTMLApp = new PropDefinition("PWFTaskAssHTMLApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskAssHTMLApp.DisplayName = "Custom assign application";
			TaskAssHTMLApp.Description = "Custom assign application";
			TaskAssHTMLApp.ConverterTypeName = "";
			TaskAssHTMLApp.Category = "\\Task\\Advanced Properties\\Adaptability";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=C9584656-94B6-4ccd-890F-332D11FC2C25, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskAssHTMLApp.Resolvers.SetResolvers("Task", "PWFTaskAssHTMLApp", m_parentResolver, m_factory, false);
			TaskAssHTMLApp.Attributes = attributes.ToArray();
			properties.Add(TaskAssHTMLApp);

			// A coded string with the default "S". The multi-instance ordering under Looping also
			// uses "S".
			PropDefinition TaskAHAdHoc = new PropDefinition("PWFTaskAHAdHoc", "System.String");
			TaskAHAdHoc.DisplayName = "Ad-hoc ordering";
			TaskAHAdHoc.Description = "Ad-hoc ordering";
			TaskAHAdHoc.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskAHAdHoc.Category = "\\Task\\Advanced Properties\\Adaptability";
			TaskAHAdHoc.DefaultValue = "S";
			attributes = new List<Attribute>();
			TaskAHAdHoc.Resolvers.SetResolvers("Task", "PWFTaskAHAdHoc", m_parentResolver, m_factory, false);
			TaskAHAdHoc.Attributes = attributes.ToArray();
			properties.Add(TaskAHAdHoc);

			// This opens Looping, the largest subcategory, which runs through
			// PWFTaskMICpxFlowRuleTxt. The default is "N".
			PropDefinition TaskLopType = new PropDefinition("PWFTaskLopType", "System.String");
			TaskLopType.DisplayName = "Loop type";
			TaskLopType.Description = "Loop type";
			TaskLopType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskLopType.Category = "\\Task\\Advanced Properties\\Looping";
			TaskLopType.DefaultValue = "N";
			attributes = new List<Attribute>();
			TaskLopType.Resolvers.SetResolvers("Task", "PWFTaskLopType", m_parentResolver, m_factory, false);
			TaskLopType.Attributes = attributes.ToArray();
			properties.Add(TaskLopType);

			// A coded string with the default "B".
			PropDefinition TaskLopTestTime = new PropDefinition("PWFTaskLopTestTime", "System.String");
			TaskLopTestTime.DisplayName = "Test time";
			TaskLopTestTime.Description = "Test time";
			TaskLopTestTime.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskLopTestTime.Category = "\\Task\\Advanced Properties\\Looping";
			TaskLopTestTime.DefaultValue = "B";
			attributes = new List<Attribute>();
			TaskLopTestTime.Resolvers.SetResolvers("Task", "PWFTaskLopTestTime", m_parentResolver, m_factory, false);
			TaskLopTestTime.Attributes = attributes.ToArray();
			properties.Add(TaskLopTestTime);

			// A coded string with the default "R". The expression type and complex flow condition
			// type below start with the same code.
			PropDefinition TaskLopCndType = new PropDefinition("PWFTaskLopCndType", "System.String");
			TaskLopCndType.DisplayName = "Condition type";
			TaskLopCndType.Description = "Condition type";
			TaskLopCndType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskLopCndType.Category = "\\Task\\Advanced Properties\\Looping";
			TaskLopCndType.DefaultValue = "R";
			attributes = new List<Attribute>();
			TaskLopCndType.Resolvers.SetResolvers("Task", "PWFTaskLopCndType", m_parentResolver, m_factory, false);
			TaskLopCndType.Attributes = attributes.ToArray();
			properties.Add(TaskLopCndType);

			// The condition procedure, under the shared single-AllowedType settings string.
			PropDefinition TaskLopApp = new PropDefinition("PWFTaskLopApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskLopApp.DisplayName = "Condition procedure";
			TaskLopApp.Description = "Condition procedure";
			TaskLopApp.ConverterTypeName = "";
			TaskLopApp.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskLopApp.Resolvers.SetResolvers("Task", "PWFTaskLopApp", m_parentResolver, m_factory, false);
			TaskLopApp.Attributes = attributes.ToArray();
			properties.Add(TaskLopApp);

			// The loop condition rule source, typed ConditionalRuleDeclaration. Like the other
			// rule sources, it has no RefProp of its own.
			PropDefinition TaskLopRule = new PropDefinition("PWFTaskLopRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskLopRule.DisplayName = "Condition rule src";
			TaskLopRule.Description = "Condition rule src";
			TaskLopRule.ConverterTypeName = "";
			TaskLopRule.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			TaskLopRule.Resolvers.SetResolvers("Task", "PWFTaskLopRule", m_parentResolver, m_factory, false);
			TaskLopRule.Attributes = attributes.ToArray();
			properties.Add(TaskLopRule);

			// The rule text companion. It has an empty-string default, Export and Import set to
			// "false", and a one-way RefProp to PWFTaskLopRule.
			PropDefinition TaskLopRuleTxt = new PropDefinition("PWFTaskLopRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskLopRuleTxt.DisplayName = "Condition rule";
			TaskLopRuleTxt.Description = "Condition rule";
			TaskLopRuleTxt.ConverterTypeName = "";
			TaskLopRuleTxt.Category = "\\Task\\Advanced Properties\\Looping";
			TaskLopRuleTxt.DefaultValue = "";
			attributes = new List<Attribute>();
			TaskLopRuleTxt.AddFlag("Export", "false");
			TaskLopRuleTxt.AddFlag("Import", "false");
			TaskLopRuleTxt.AddFlag("RefProp", "PWFTaskLopRule");
			TaskLopRuleTxt.Resolvers.SetResolvers("Task", "PWFTaskLopRuleTxt", m_parentResolver, m_factory, false);
			TaskLopRuleTxt.Attributes = attributes.ToArray();
			properties.Add(TaskLopRuleTxt);

			PropDefinition TaskLopRuleApp = new PropDefinition("PWFTaskLopRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskLopRuleApp.DisplayName = "Auto-generated loop condition rule procedure";
			TaskLopRuleApp.Description = "Auto-generated loop condition rule procedure";
			TaskLopRuleApp.ConverterTypeName = "";
			TaskLopRuleApp.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			TaskLopRuleApp.Resolvers.SetResolvers("Task", "PWFTaskLopRuleApp", m_parentResolver, m_factory, false);
			TaskLopRuleApp.Attributes = attributes.ToArray();
			properties.Add(TaskLopRuleApp);

			// An Int32 edited through Int32Converter, and the only numeric property in Looping.
			PropDefinition TaskLopMax = new PropDefinition("PWFTaskLopMax", "System.Int32");
			TaskLopMax.DisplayName = "Maximum iterations";
			TaskLopMax.Description = "Maximum iterations";
			TaskLopMax.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskLopMax.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			TaskLopMax.Resolvers.SetResolvers("Task", "PWFTaskLopMax", m_parentResolver, m_factory, false);
			TaskLopMax.Attributes = attributes.ToArray();
			properties.Add(TaskLopMax);

			// A coded string with the default "R". It starts the multi-instance expression
			// settings.
			PropDefinition TaskMIExprType = new PropDefinition("PWFTaskMIExprType", "System.String");
			TaskMIExprType.DisplayName = "Expression type";
			TaskMIExprType.Description = "Expression type";
			TaskMIExprType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskMIExprType.Category = "\\Task\\Advanced Properties\\Looping";
			TaskMIExprType.DefaultValue = "R";
			attributes = new List<Attribute>();
			TaskMIExprType.Resolvers.SetResolvers("Task", "PWFTaskMIExprType", m_parentResolver, m_factory, false);
			TaskMIExprType.Attributes = attributes.ToArray();
			properties.Add(TaskMIExprType);

			// The expression procedure, using the same settings string as the condition procedure.
			PropDefinition TaskMIApp = new PropDefinition("PWFTaskMIApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMIApp.DisplayName = "Expression procedure";
			TaskMIApp.Description = "Expression procedure";
			TaskMIApp.ConverterTypeName = "";
			TaskMIApp.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskMIApp.Resolvers.SetResolvers("Task", "PWFTaskMIApp", m_parentResolver, m_factory, false);
			TaskMIApp.Attributes = attributes.ToArray();
			properties.Add(TaskMIApp);

			// The expression rule source, typed MathRuleDeclaration rather than a conditional
			// rule.
			PropDefinition TaskMIRule = new PropDefinition("PWFTaskMIRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMIRule.DisplayName = "Expression rule src";
			TaskMIRule.Description = "Expression rule src";
			TaskMIRule.ConverterTypeName = "";
			TaskMIRule.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			TaskMIRule.Resolvers.SetResolvers("Task", "PWFTaskMIRule", m_parentResolver, m_factory, false);
			TaskMIRule.Attributes = attributes.ToArray();
			properties.Add(TaskMIRule);

			// The expression rule text, with a one-way RefProp to PWFTaskMIRule and an
			// empty-string default.
			PropDefinition TaskMIRuleTxt = new PropDefinition("PWFTaskMIRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.MathRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMIRuleTxt.DisplayName = "Expression rule";
			TaskMIRuleTxt.Description = "Expression rule";
			TaskMIRuleTxt.ConverterTypeName = "";
			TaskMIRuleTxt.Category = "\\Task\\Advanced Properties\\Looping";
			TaskMIRuleTxt.DefaultValue = "";
			attributes = new List<Attribute>();
			TaskMIRuleTxt.AddFlag("Export", "false");
			TaskMIRuleTxt.AddFlag("Import", "false");
			TaskMIRuleTxt.AddFlag("RefProp", "PWFTaskMIRule");
			TaskMIRuleTxt.Resolvers.SetResolvers("Task", "PWFTaskMIRuleTxt", m_parentResolver, m_factory, false);
			TaskMIRuleTxt.Attributes = attributes.ToArray();
			properties.Add(TaskMIRuleTxt);

			PropDefinition TaskMIRuleApp = new PropDefinition("PWFTaskMIRuleApp", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMIRuleApp.DisplayName = "Auto-generated expression rule procedure";
			TaskMIRuleApp.Description = "Auto-generated expression rule procedure";
			TaskMIRuleApp.ConverterTypeName = "";
			TaskMIRuleApp.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			TaskMIRuleApp.Resolvers.SetResolvers("Task", "PWFTaskMIRuleApp", m_parentResolver, m_factory, false);
			TaskMIRuleApp.Attributes = attributes.ToArray();
			properties.Add(TaskMIRuleApp);

			// A coded string with the default "S".
			PropDefinition TaskMIOrd = new PropDefinition("PWFTaskMIOrd", "System.String");
			TaskMIOrd.DisplayName = "Ordering";
			TaskMIOrd.Description = "Ordering";
			TaskMIOrd.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskMIOrd.Category = "\\Task\\Advanced Properties\\Looping";
			TaskMIOrd.DefaultValue = "S";
			attributes = new List<Attribute>();
			TaskMIOrd.Resolvers.SetResolvers("Task", "PWFTaskMIOrd", m_parentResolver, m_factory, false);
			TaskMIOrd.Attributes = attributes.ToArray();
			properties.Add(TaskMIOrd);

			// A coded string with the default "A".
			PropDefinition TaskMIFlowCond = new PropDefinition("PWFTaskMIFlowCond", "System.String");
			TaskMIFlowCond.DisplayName = "Flow condition";
			TaskMIFlowCond.Description = "Flow condition";
			TaskMIFlowCond.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskMIFlowCond.Category = "\\Task\\Advanced Properties\\Looping";
			TaskMIFlowCond.DefaultValue = "A";
			attributes = new List<Attribute>();
			TaskMIFlowCond.Resolvers.SetResolvers("Task", "PWFTaskMIFlowCond", m_parentResolver, m_factory, false);
			TaskMIFlowCond.Attributes = attributes.ToArray();
			properties.Add(TaskMIFlowCond);

			// A coded string with the default "R", which selects how the complex flow condition
			// below is given.
			PropDefinition TaskMICpxExprType = new PropDefinition("PWFTaskMICpxExprType", "System.String");
			TaskMICpxExprType.DisplayName = "Complex flow condition type";
			TaskMICpxExprType.Description = "Complex flow condition type";
			TaskMICpxExprType.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskMICpxExprType.Category = "\\Task\\Advanced Properties\\Looping";
			TaskMICpxExprType.DefaultValue = "R";
			attributes = new List<Attribute>();
			TaskMICpxExprType.Resolvers.SetResolvers("Task", "PWFTaskMICpxExprType", m_parentResolver, m_factory, false);
			TaskMICpxExprType.Attributes = attributes.ToArray();
			properties.Add(TaskMICpxExprType);

			// The complex flow condition procedure, under the shared procedure settings string.
			PropDefinition TaskMICpxFlowCnd = new PropDefinition("PWFTaskMICpxFlowCnd", "Jalnora.Architecture.Common.Objects.KBObjectReference, Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMICpxFlowCnd.DisplayName = "Complex flow condition procedure";
			TaskMICpxFlowCnd.Description = "Complex flow condition procedure";
			TaskMICpxFlowCnd.ConverterTypeName = "";
			TaskMICpxFlowCnd.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskMICpxFlowCnd.Resolvers.SetResolvers("Task", "PWFTaskMICpxFlowCnd", m_parentResolver, m_factory, false);
			TaskMICpxFlowCnd.Attributes = attributes.ToArray();
			properties.Add(TaskMICpxFlowCnd);

			// The complex flow condition rule source, typed ConditionalRuleDeclaration like the
			// loop condition rule.
			PropDefinition TaskMICpxFlowRule = new PropDefinition("PWFTaskMICpxFlowRule", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclaration, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMICpxFlowRule.DisplayName = "Complex flow condition rule src";
			TaskMICpxFlowRule.Description = "Complex flow condition rule src";
			TaskMICpxFlowRule.ConverterTypeName = "";
			TaskMICpxFlowRule.Category = "\\Task\\Advanced Properties\\Looping";
			attributes = new List<Attribute>();
			TaskMICpxFlowRule.Resolvers.SetResolvers("Task", "PWFTaskMICpxFlowRule", m_parentResolver, m_factory, false);
			TaskMICpxFlowRule.Attributes = attributes.ToArray();
			properties.Add(TaskMICpxFlowRule);

			// The matching rule text. It is the last text companion in this method, with a one-way
			// RefProp.
			PropDefinition TaskMICpxFlowRuleTxt = new PropDefinition("PWFTaskMICpxFlowRuleTxt", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConditionalRuleDeclarationText, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskMICpxFlowRuleTxt.DisplayName = "Complex flow condition rule";
			TaskMICpxFlowRuleTxt.Description = "Complex flow condition rule";
			TaskMICpxFlowRuleTxt.ConverterTypeName = "";
			TaskMICpxFlowRuleTxt.Category = "\\Task\\Advanced Properties\\Looping";
			TaskMICpxFlowRuleTxt.DefaultValue = "";
			attributes = new List<Attribute>();
			TaskMICpxFlowRuleTxt.AddFlag("Export", "false");
			TaskMICpxFlowRuleTxt.AddFlag("Import", "false");
			TaskMICpxFlowRuleTxt.AddFlag("RefProp", "PWFTaskMICpxFlowRule");
			TaskMICpxFlowRuleTxt.Resolvers.SetResolvers("Task", "PWFTaskMICpxFlowRuleTxt", m_parentResolver, m_factory, false);
			TaskMICpxFlowRuleTxt.Attributes = attributes.ToArray();
			properties.Add(TaskMICpxFlowRuleTxt);

			// Task Dimension begins here. The default is the string "0", not the int 0, because
			// the property is declared as System.String.
			PropDefinition TaskDim = new PropDefinition("PWFTaskDim", "System.String");
			TaskDim.DisplayName = "Dimension";
			TaskDim.Description = "Dimension";
			TaskDim.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskDim.Category = "\\Task\\Advanced Properties\\Task Dimension";
			TaskDim.DefaultValue = "0";
			attributes = new List<Attribute>();
			TaskDim.Resolvers.SetResolvers("Task", "PWFTaskDim", m_parentResolver, m_factory, false);
			TaskDim.Attributes = attributes.ToArray();
			properties.Add(TaskDim);

			// Also a coded string whose default is the string "0".
			PropDefinition TaskDimDiscriminant = new PropDefinition("PWFTaskDimDiscriminant", "System.String");
			TaskDimDiscriminant.DisplayName = "Dimension type";
			TaskDimDiscriminant.Description = "Dimension type";
			TaskDimDiscriminant.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskDimDiscriminant.Category = "\\Task\\Advanced Properties\\Task Dimension";
			TaskDimDiscriminant.DefaultValue = "0";
			attributes = new List<Attribute>();
			TaskDimDiscriminant.Resolvers.SetResolvers("Task", "PWFTaskDimDiscriminant", m_parentResolver, m_factory, false);
			TaskDimDiscriminant.Attributes = attributes.ToArray();
			properties.Add(TaskDimDiscriminant);

			// An Int32 whose default is the boxed int 1, giving a fixed count of one.
			PropDefinition TaskCnt = new PropDefinition("PWFTaskCnt", "System.Int32");
			TaskCnt.DisplayName = "Fixed number";
			TaskCnt.Description = "Fixed number";
			TaskCnt.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			TaskCnt.Category = "\\Task\\Advanced Properties\\Task Dimension";
			TaskCnt.DefaultValue = 1;
			attributes = new List<Attribute>();
			TaskCnt.Resolvers.SetResolvers("Task", "PWFTaskCnt", m_parentResolver, m_factory, false);
			TaskCnt.Attributes = attributes.ToArray();
			properties.Add(TaskCnt);

			// A RelevantDataReference with no DefaultValue assignment, unlike the other
			// relevant-data properties.
			PropDefinition TaskCntData = new PropDefinition("PWFTaskCntData", "Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RelevantDataReference, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskCntData.DisplayName = "Take number from relevant data";
			TaskCntData.Description = "Take number from relevant data";
			TaskCntData.ConverterTypeName = "";
			TaskCntData.Category = "\\Task\\Advanced Properties\\Task Dimension";
			attributes = new List<Attribute>();
			TaskCntData.Resolvers.SetResolvers("Task", "PWFTaskCntData", m_parentResolver, m_factory, false);
			TaskCntData.Attributes = attributes.ToArray();
			properties.Add(TaskCntData);

			// This opens Event Handling. Each handler list uses the EventHandlersUITypeEditor and
			// the shared single-AllowedType procedure settings.
			PropDefinition TaskEvtAsspC = new PropDefinition("PWFOnAssignmentChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEvtAsspC.DisplayName = "On assignment change";
			TaskEvtAsspC.Description = "On assignment change";
			TaskEvtAsspC.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEvtAsspC.ConverterTypeName = "";
			TaskEvtAsspC.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			// The same string is used by all six event-handler lists. Changing the accepted type
			// means editing each copy.
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEvtAsspC.Resolvers.SetResolvers("Task", "PWFOnAssignmentChange", m_parentResolver, m_factory, false);
			TaskEvtAsspC.Attributes = attributes.ToArray();
			properties.Add(TaskEvtAsspC);

			// A handler list built the same way as the one above, keyed PWFOnDeadline.
			PropDefinition TaskEDln = new PropDefinition("PWFOnDeadline", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEDln.DisplayName = "On deadline";
			TaskEDln.Description = "On data change";
			TaskEDln.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEDln.ConverterTypeName = "";
			TaskEDln.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEDln.Resolvers.SetResolvers("Task", "PWFOnDeadline", m_parentResolver, m_factory, false);
			TaskEDln.Attributes = attributes.ToArray();
			properties.Add(TaskEDln);

			// A handler list keyed PWFOnWarning.
			PropDefinition TaskEWrn = new PropDefinition("PWFOnWarning", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEWrn.DisplayName = "On warning";
			TaskEWrn.Description = "On warning";
			TaskEWrn.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEWrn.ConverterTypeName = "";
			TaskEWrn.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEWrn.Resolvers.SetResolvers("Task", "PWFOnWarning", m_parentResolver, m_factory, false);
			TaskEWrn.Attributes = attributes.ToArray();
			properties.Add(TaskEWrn);

			// A handler list keyed PWFOnNewInstance.
			PropDefinition TaskEvtNewInst = new PropDefinition("PWFOnNewInstance", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEvtNewInst.DisplayName = "On new instance";
			TaskEvtNewInst.Description = "On new instance";
			TaskEvtNewInst.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEvtNewInst.ConverterTypeName = "";
			TaskEvtNewInst.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEvtNewInst.Resolvers.SetResolvers("Task", "PWFOnNewInstance", m_parentResolver, m_factory, false);
			TaskEvtNewInst.Attributes = attributes.ToArray();
			properties.Add(TaskEvtNewInst);

			// A handler list keyed PWFOnPriorityChange.
			PropDefinition TaskEvtPrnC = new PropDefinition("PWFOnPriorityChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEvtPrnC.DisplayName = "On priority change";
			TaskEvtPrnC.Description = "On priority change";
			TaskEvtPrnC.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEvtPrnC.ConverterTypeName = "";
			TaskEvtPrnC.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEvtPrnC.Resolvers.SetResolvers("Task", "PWFOnPriorityChange", m_parentResolver, m_factory, false);
			TaskEvtPrnC.Attributes = attributes.ToArray();
			properties.Add(TaskEvtPrnC);

			// A handler list keyed PWFOnResourceNonAvailable.
			PropDefinition TaskEvtSRNA = new PropDefinition("PWFOnResourceNonAvailable", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEvtSRNA.DisplayName = "On resource non available";
			TaskEvtSRNA.Description = "On resource non available";
			TaskEvtSRNA.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEvtSRNA.ConverterTypeName = "";
			TaskEvtSRNA.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEvtSRNA.Resolvers.SetResolvers("Task", "PWFOnResourceNonAvailable", m_parentResolver, m_factory, false);
			TaskEvtSRNA.Attributes = attributes.ToArray();
			properties.Add(TaskEvtSRNA);

			// The last handler list, keyed PWFOnStateChange.
			PropDefinition TaskEvtStaC = new PropDefinition("PWFOnStateChange", "Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			TaskEvtStaC.DisplayName = "On state change";
			TaskEvtStaC.Description = "On state change";
			TaskEvtStaC.EditorTypeName = "Jalnora.Aldanix.Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa";
			TaskEvtStaC.ConverterTypeName = "";
			TaskEvtStaC.Category = "\\Task\\Advanced Properties\\Event Handling";
			attributes = new List<Attribute>();
			attributes.Add(CustomAttributeFactory.Create("Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(AllowedType=84A12160-F59B-4ad7-A683-EA4481AC23E9, UseDesignModel=true),Jalnora.Architecture.Common, PublicKeyToken=6f5bf81c27b6b8aa"));
			TaskEvtStaC.Resolvers.SetResolvers("Task", "PWFOnStateChange", m_parentResolver, m_factory, false);
			TaskEvtStaC.Attributes = attributes.ToArray();
			properties.Add(TaskEvtStaC);

			// The only definition under \Task\Calculated. It is an Int32 with the boxed int
			// default 1, and its Description differs from its DisplayName.
			PropDefinition rolesCount = new PropDefinition("PWFTaskAmtRoles", "System.Int32");
			rolesCount.DisplayName = "Roles count";
			rolesCount.Description = "Number of roles assigned to this task";
			rolesCount.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			rolesCount.Category = "\\Task\\Calculated";
			rolesCount.DefaultValue = 1;
			attributes = new List<Attribute>();
			rolesCount.Resolvers.SetResolvers("Task", "PWFTaskAmtRoles", m_parentResolver, m_factory, false);
			rolesCount.Attributes = attributes.ToArray();
			properties.Add(rolesCount);
		}
	}
}
