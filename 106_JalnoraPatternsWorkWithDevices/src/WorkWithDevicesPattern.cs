/*
 * Connects a device-oriented pattern to the pattern engine. Initialize registers property editors,
 * type converters, typed-object resolvers, comparer and merge helpers and diff views, enlists this
 * instance for event subscriptions, and hooks assembly resolution. Before a WorkWithDevices object
 * is saved, each of its panels drops auto-defined variables that the panel no longer references.
 * After a WorkWithDevices or SDPanel object is saved, a generator is added for that object's
 * model. The Get* overrides hand the engine a new helper object on every call, except the
 * extension package, which is created once and then reused.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Events;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Core;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.Patterns.UI.Instance;
using Jalnora.Architecture.Common.Environment;
using Jalnora.Packages.Patterns.Instance;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Symbols;
using ActiproSoftware.SyntaxEditor;
using Jalnora.Patterns.WorkWithDevices.AssemblyResolver;
using Jalnora.Editors.Common.HtmlTextEditor;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Language.Parser;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Patterns.WorkWithDevices.Editor.Comparer;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Patterns.WorkWithDevices.Editor;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Editors.Common.ObjectsReference;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.FrameworkDE.Comparer;

namespace Jalnora.Patterns.WorkWithDevices
{
    public partial class WorkWithDevicesPattern : PatternImplementation
    {
        /// <summary>
        /// Created lazily by GetExtensionPackage and stays null until its first call.
        /// </summary>
        private WorkWithDevicesPackage m_ExtensionPackage;

        /// <summary>
        /// Builds a new Guid on each access, but the value never changes, so the Definition lookup
        /// and the ListAndDetail diff view registration share the same key.
        /// </summary>
        public static Guid Id
        {
            get
            {
                return new Guid("15CF49B5-FC38-4899-91B5-395D02D79889");
            }
        }

        public override void Initialize()
        {
            // The base setup runs first, before any of this pattern's own registrations.
            base.Initialize();

            // Enlists this instance so that its methods marked with EventSubscription receive the
            // knowledge base events they name.
            EventsService.Events.Participate(this);

            // Attaches custom property-grid editors to these property types, and the converters
            // below to theirs.
            DescriptionProvider.AddUITypeEditor<TableStyleCollection, ColumnStyleUITypeEditor>();
            DescriptionProvider.AddUITypeEditor<PatternTreeProperty, PatternTreeUITypeEditor>();
            DescriptionProvider.AddUITypeEditor<ResponsiveSizes, ResponsiveSizesUITypeEditor>();
            DescriptionProvider.AddUITypeEditor<CortanaCommands, CortanaCommandsUITypeEditor>();
            DescriptionProvider.AddTypeConverter<TableStyleCollection, ColumnStyleConverter>();
            DescriptionProvider.AddTypeConverter<ElementStyle, ElementStyleConverter>();
            DescriptionProvider.AddTypeConverter<CodeString, CustomCodeStringConverter>();

            // All three parser types resolve through the same resolver class, but each
            // registration gets its own instance.
            DataTypeProvider.RegisterTypedObjectResolver(ParserType.WorkWithDevicesPanel, new WorkWithDevicesTypedObjectResolver());
            DataTypeProvider.RegisterTypedObjectResolver(ParserType.SDPanel, new WorkWithDevicesTypedObjectResolver());
            DataTypeProvider.RegisterTypedObjectResolver(ParserType.WorkWithDevicesParm, new WorkWithDevicesTypedObjectResolver());

            // The comparer and merge helpers for the pattern part are registered only when those
            // services exist; otherwise this is skipped without error.
            if (BLServices.IsComparerAvailable)
                BLServices.Comparer.RegisterPartHelper<WorkWithDevicesPatternPart>(new WorkWithDevicesPatternPartComparer());

            if (BLServices.IsMergeAvailable)
                BLServices.Merge.RegisterPartHelper<WorkWithDevicesPatternPart>(new WorkWithDevicesPatternPartMerger());

            if (UIServices.IsComparerAvailable)
            {
                // Each virtual panel part gets a diff view built from the same comparer class;
                // only the ComparerHelper frame selector passed in differs.
                UIServices.Comparer.RegisterDiffView<VirtualLayoutPart>("Layout", (v, l, r) => new SDPanelPartComparer(v, l, r, ComparerHelper.GetLayoutFrame));
                UIServices.Comparer.RegisterDiffView<VirtualRulesPart>("Rules", (v,l, r) => new SDPanelPartComparer(v, l, r, ComparerHelper.GetRulesFrame));
                UIServices.Comparer.RegisterDiffView<VirtualConditionsPart>("Conditons", (v, l, r) => new SDPanelPartComparer(v, l, r, ComparerHelper.GetConditionsFrame));
                UIServices.Comparer.RegisterDiffView<VirtualEventsPart>("Events", (v,l, r) => new SDPanelPartComparer(v, l, r, ComparerHelper.GetEventsFrame));
                UIServices.Comparer.RegisterDiffView<VirtualVariablesPart>("Variables", (v, l, r) => new SDPanelPartComparer(v, l, r, ComparerHelper.GetVariablesFrame));
                // Unlike the views above, this one is keyed by the pattern Id and the
                // PatternInstancePart type GUID rather than by a part type parameter.
                UIServices.Comparer.RegisterDiffView(WorkWithDevicesPattern.Id, typeof(PatternInstancePart).GUID, "ListAndDetail", (v, l, r) => new WWDevicesComparerView(v, l, r));
            }
            // From here on, failed assembly loads in the current AppDomain are routed through
            // CurrentDomain_AssemblyResolve.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }
        
        /// <summary>
        /// Matches the requested name against the executing assembly's full display name, which
        /// includes version, culture and public key token. A request that differs only in version
        /// therefore does not match and falls through to null.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
           //We need to return Optimiza assembly that the current runtime is loading
            var OptimizaAssembly = Assembly.GetExecutingAssembly();

            if (OptimizaAssembly.FullName == args.Name)
            {
                return OptimizaAssembly;
            }

            // return null will make the default resolver to look next in the path.
            return null;
        }
        
        public static void CleanUnusedAutoDefinedVariables(PatternInstancePart part)
        {
            VariablesPart varPart;
            foreach (PatternInstanceElement panel in part.SelectElements("//*"))
            {
                if (LayoutReferenceHelper.IsPanelElement(panel))
                {
                    varPart = WorkWithDevicesSources.GetVariablesPartForPanel(panel);
                    if (varPart != null)
                    {
                        // A new reference helper is built for each panel, so no state carries over
                        // between panels.
                        varPart.CleanUnusedAutoDefinedVariables(new WorkWithDevicesReferenceHelper().GetReferencedVariables(panel));
                        WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(panel, varPart);
                    }
                }
            }
        }

        [EventSubscription("event://KnowledgeBase/BeforeSaveKBObject")]
        public void OnBeforeSave(object sender, KBObjectCancelEventArgs args)
        {
            // Only WorkWithDevices objects are trimmed here; SDPanel objects are not, although
            // OnAfterSave handles both types.
            if (args.KBObject.Type == ObjClass.WorkWithDevices)
            {
                PatternInstance obj = args.KBObject as PatternInstance;

                // The type check alone does not guarantee a PatternInstance, so the failed cast
                // (null) is skipped rather than dereferenced.
                if (obj != null)
                {
                    CleanUnusedAutoDefinedVariables(obj.PatternPart);
                }
            }
        }
        
        [EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
        public void OnAfterSave(object sender, KBObjectSaveEventArgs args)
        {
            // Runs for both object types, so saving either one adds a generator for its model.
            if (args.KBObject.Type == ObjClass.WorkWithDevices || args.KBObject.Type == ObjClass.SDPanel)
            {
                BuildHelper.AddGenerator(args.KBObject.Model);
            }
        }

        public override IGxPackage GetExtensionPackage()
        {
            // A single package instance is built on first request and returned on every later
            // call.
            if (m_ExtensionPackage == null)
            {
                m_ExtensionPackage = new WorkWithDevicesPackage();
            }
            return m_ExtensionPackage;
        }

        [EventSubscription("event://KnowledgeBase/KBOpened")]
        public virtual void OnAfterOpenKB(object sender, KBEventArgs e)
        {
            // Enlists this instance with the newly opened knowledge base's own events so that its
            // subscriptions also apply there.
            e.KnowledgeBase.Events.Participate(this);
        }

        /// <summary>
        /// Looks the definition up from the pattern engine on every access instead of caching it.
        /// </summary>
        public static Jalnora.Packages.Patterns.Definition.PatternDefinition Definition
        {
            get {
                return Jalnora.Packages.Patterns.PatternEngine.GetPatternDefinition(Id);
            }
        }

        /// <summary>
        /// This and the following factory overrides each return a new object per call and share no
        /// state.
        /// </summary>
        public override IPatternCustomProperties GetCustomProperties()
        {
            return new WorkWithCustomProperties();
        }

        public override IPatternBuildProcess GetBuildProcess()
        {
            return new WorkWithBuildProcess();
        }

        public override IPatternDeleteProcess GetDeleteProcess()
        {
            return new WorkWithDeleteProcess();
        }

        public override IDefaultInstanceGenerator GetInstanceGenerator()
        {
            return new WorkWithInstanceGenerator();
        }

        public override IPatternValidator GetInstanceValidator()
        {
            return new WorkWithInstanceValidator();
        }

        public override IPatternValidator GetSettingsValidator()
        {
            return new WorkWithSettingsValidator();
        }

        public override IPatternVersionAdapter GetInstanceVersionAdapter()
        {
            return new InstanceVersionAdapter();
        }

        public override IPatternVersionAdapter GetSettingsVersionAdapter()
        {
            return new SettingsVersionAdapter();
        }

        public override IPatternCustomTypeSupport GetCustomTypeSupport()
        {
            return new WorkWithCustomTypeSupport();
        }

        public override IPatternSources GetInstanceSources()
        {
            return new WorkWithDevicesSources();
        }

        public override IPatternEditorHelper GetInstanceEditorHelper()
        {
            // The instance editor helper is built with a null argument here.
            return new InstanceEditorHelper(null);
        }

        public override IPatternEditorHelper GetSettingsEditorHelper()
        {
            return new SettingsEditorHelper();
        }

        public override IPatternReferenceHelper GetReferenceHelper()
        {
            return new WorkWithDevicesReferenceHelper();
        }

        public override IPropertiesMergerHelper GetPropertiesMergeHelper()
        {
            return new PropertiesMergeHelper();
        }
        
    }
}
