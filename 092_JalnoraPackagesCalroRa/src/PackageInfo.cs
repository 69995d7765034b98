using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using Jalnora.Common.Helpers.Build;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Objects.Translations;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.Structure;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using CaldaTro.Common.Wiki;
using Jalnora.Packages.CalroRa.Conversion;
using Jalnora.Packages.CalroRa.Helpers;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Packages.CalroRa.Services;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Microsoft.Practices.CompositeUI.EventBroker;
using Attribute = CaldaTro.Common.Objects.Attribute;
using KMW = CaldaTro.Common.KMW;


// Marks this assembly as the core objects' package, so the package manager's assembly scan finds it
// and creates Jalnora.Packages.CalroRa.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.CalroRa.Package), IsUIPackage = false, Description = "Core objects")]
// The GAM package (089 + 090) builds 092's run helpers (DeployCloudHelper) instead of its own copies.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Jalnora.Packages.GAM.UI")]

// The types the package adds (Initialize: InitObjectTypes, InitCustomObjectTypes, InitModelParts; GetModelDescriptors
// reads the model's), declared for the assembly as every package declares its types: the package manager reads their
// descriptors from these declarations.
[assembly: KBModelDeclaration(typeof(KBModel))]
[assembly: KBModelPartsDeclaration(typeof(EnvironmentsPart), typeof(DataStoresPart))]
[assembly: KBObjectsDeclaration(typeof(Jalnora.Architecture.Common.Objects.Folder), typeof(ThemeClass), typeof(ThemeTransformation), typeof(ThemeColor), typeof(WikiPageKBObject), typeof(WikiFileKBObject), typeof(Diagram), typeof(Attribute), typeof(DataProvider), typeof(DataSelector), typeof(DataView), typeof(DataViewIndex), typeof(Domain), typeof(ExternalObject), typeof(Group), typeof(Index), typeof(Language), typeof(Procedure), typeof(Report), typeof(SDT), typeof(Table), typeof(Theme), typeof(Transaction), typeof(Menu), typeof(Menubar), typeof(OfflineDatabase), typeof(TransactionStyle), typeof(WebPanel), typeof(WorkPanel), typeof(Image), typeof(GeneratorCategory), typeof(DataStoreCategory))]
[assembly: KBObjectPartsDeclaration(typeof(WikiBlobPart), typeof(DiagramPart), typeof(VirtualInterfacePart), typeof(ConditionsPart), typeof(DataSelectorStructurePart), typeof(DataViewIndexStructurePart), typeof(DataViewIndexesPart), typeof(DataViewStructurePart), typeof(DocumentationPart), typeof(LocalizableImagePart), typeof(EventsPart), typeof(HelpPart), typeof(DataProviderSourcePart), typeof(ProcedurePart), typeof(TableStructurePart), typeof(RulesPart), typeof(SDTStructurePart), typeof(StructurePart), typeof(VariablesPart), typeof(WinFormPart), typeof(WebFormPart), typeof(XmlPart), typeof(ThemeStylesPart), typeof(ThemeFontsPart), typeof(ThemeDependantImagesVirtualPart), typeof(ThemeColorsPart), typeof(GroupStructurePart), typeof(IndexStructurePart), typeof(LNGStructurePart), typeof(TableIndexesPart), typeof(LayoutPart), typeof(EXOStructurePart), typeof(MenubarPart), typeof(MenuPart), typeof(SynchronizerSourceVirtualPart))]
[assembly: KBEntitiesDeclaration(typeof(CaldaTro.Common.Parts.Form.FormClassEntity), typeof(CaldaTro.Common.Parts.SDT.SDTLevelEntity), typeof(CaldaTro.Common.Parts.SDT.SDTItemEntity),
	typeof(CaldaTro.Common.Entities.CustomThemeStyleEntity), typeof(CaldaTro.Common.Entities.ThemeClassesInfo), typeof(CaldaTro.Common.Entities.TranslationMessage))]
