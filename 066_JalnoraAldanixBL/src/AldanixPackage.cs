using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Events.SolutionExplorer;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Environments;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Attribute = System.Attribute;
using Jalnora.Aldanix.BL.Build;
using Jalnora.Aldanix.BL.CodeGen;
using Jalnora.Aldanix.BL.KBConversion;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Properties.Resolvers;
using Jalnora.Aldanix.Interop.Helpers;
using Jalnora.Aldanix.Interop.Workflow;
using Jalnora.Aldanix.Utils;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Aldanix.BL
{
	[Guid("2679FFAA-8E37-478e-B34C-FEBAA80D302A")]
	public class AldanixPackage : AbstractPackage, IGxPackageBL
	{
		#region Constants and Fields

		public static Guid    ALDANIX_CATEGORY  = new Guid("F007F47A-72C4-4e29-B073-77D6F0E9A8EF");

		private readonly KBObjectCategoryDescriptor m_AldanixCategory = new KBObjectCategoryDescriptor(ALDANIX_CATEGORY, "Workflow", global::Jalnora.Aldanix.Common.Resources.Images.Flow);
		#endregion

		#region IGxPackageBL Members

		public override string Name
		{
			get { return "AldanixBL"; }
		}

		public override void Initialize(IGxServiceProvider prov)
		{
			base.Initialize(prov);

			LoadAldanixPackage();

			DefaultManager.Manager.RegisterDefaultProvider(new DefaultsProvider());
		}

		public override void PostInitialize()
		{
			base.PostInitialize();

			// Reserves 20 output types starting at 10301, so this package owns 10301 to 10320.
			RegisterOutputTypeRange(10301, 20, true, true);

			AddGlobalWorkflowPropertiesDefinitions();
			AddKBObjectWorkflowPropertiesDefinitions();

			// Managers start only after the property definitions exist, since their handlers may
			// read these properties.
			InitializeManagers();
		}

		public override void Close()
		{
			// Revokes the same three participants added in InitializeManagers. The converter
			// registered with the conversion service is not removed here.
			ShutDownManagers();
		}

		#endregion

		#region Loading

		private void LoadAldanixPackage()
		{
			LoadCategories();
			LoadObjectTypes();
			LoadParts();
		}

		private void LoadCategories()
		{
			AddCategory(m_AldanixCategory.Id, m_AldanixCategory.Name, global::Jalnora.Aldanix.Common.Resources.Images.Flow);
		}

		private void LoadObjectTypes()
		{
			AddObjectType<BusinessProcessDiagramObject>();
			AddObjectType<RoleObject>();
			AddObjectType<DocumentObject>();
			AddObjectType<CalendarObject>();
			AddObjectType<NotificationTemplateObject>();
		}

		private void LoadParts()
		{
			AddPart<BusinessProcessDiagramPart>();
			AddPart<RelevantDataCollectionPart>();
		}
		#endregion

		#region Managers Initialize

		private void InitializeManagers()
		{
			// BuildManager, GenerationManager and ConversionManager are singletons. Participating
			// twice without a Revoke between would register the same instance twice.
			EventsService.Events.Participate(BuildManager.Instance);
			EventsService.Events.Participate(GenerationManager.Instance);
			EventsService.Events.Participate(ConversionManager.Instance);

			IKBConversionService service = Jalnora.Architecture.Common.Services.Services.GetService<IKBConversionService>();
			// GetService is expected to return a service here. A null result would throw at this
			// call.
			service.AddConverter(ConversionManager.Instance);
		}

		private void ShutDownManagers()
		{
			EventsService.Events.Revoke(BuildManager.Instance);
			EventsService.Events.Revoke(GenerationManager.Instance);
			EventsService.Events.Revoke(ConversionManager.Instance);

		}
		#endregion

		#region Properties Definition

		private void AddKBObjectWorkflowPropertiesDefinitions()
		{
			// Each of these three object types gets its own definition holding only the
			// PWFCallable flag, which defaults to false.
			string[] objectDefinitions = {
				DefinitionsHelper.GetPropertiesDefinitionKey<Transaction>(),
				DefinitionsHelper.GetPropertiesDefinitionKey<WebPanel>(),
				DefinitionsHelper.GetPropertiesDefinitionKey<Procedure>()
			};

			foreach (string def in objectDefinitions)
			{
				PropertiesDefinition wfPropsDef = new PropertiesDefinition(def);
				PropDefinition wfProps;

				wfProps = new PropDefinition("PWFCallable", typeof(bool), "KBObject\\Workflow", "", "Callable from workflow", false);
				wfPropsDef.Add(wfProps);

				AddPropertiesDefinition(def, wfPropsDef);
			}
		}

		private void AddGlobalWorkflowPropertiesDefinitions()
		{
            //inject events attributes
            WorkflowRuntimeEventHandlerAttribute[] events = new WorkflowRuntimeEventHandlerAttribute[]{
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Assignment_Change, "PWFOnAssignmentChange"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Action_Performed, "PWFOnActionPerformed"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Data_Change, "PWFOnDataChange"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Deadline, "PWFOnDeadline"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Warning, "PWFOnWarning"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Error, "PWFOnError"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.New_Instance, "PWFOnNewInstance"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Priority_Change, "PWFOnPriorityChange"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Resource_Non_Available, "PWFOnResourceNonAvailable"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.State_Change, "PWFOnStateChange"),
					new WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType.Unsatisfied_Condition, "PWFOnUnsatisfiedCondition")
			};
            // The attributes are attached to the KBModel type, not to any one instance, so every
            // KBModel carries these event-to-property mappings. Each property name here must match
            // one of the event handler properties defined below, or the event has no property to
            // read.
            TypeDescriptor.AddAttributes(typeof(KBModel), events);

			string kbModelDef = DefinitionsHelper.GetPropertiesDefinitionKey<KBModel>();

			PropertiesDefinition kbModelPropsDef = new PropertiesDefinition(kbModelDef);

			kbModelPropsDef.Add(CreateKBObjectRefProperty("PWFDefaultNotificationTemplate", "Email notification template", typeof(NotificationTemplateObject)));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnActionPerformed", "On action performed"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnAssignmentChange", "On assignment changed"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnDataChange", "On data changed"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnWarning", "On warning"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnDeadline", "On deadline"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnError", "On error"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnNewInstance", "On new instance"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnPriorityChange", "On priority change"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnResourceNonAvailable", "On resource non available"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnStateChange", "On state change"));
			kbModelPropsDef.Add(CreateWFEventHandlerProperty("PWFOnUnsatisfiedCondition", "On unsatisfied condition"));

			AddPropertiesDefinition(kbModelDef, kbModelPropsDef);

			// A second definition under the same KBModel key adds these settings alongside the
			// event-handler set above.
			PropertiesDefinition wfPropsDef = new PropertiesDefinition(kbModelDef);
			PropDefinition wfProps;
			wfProps = new PropDefinition("PWFProcessesNamespace", typeof(string), "KB\\Workflow", "", "Business processes namespace", string.Empty); 
			wfProps.Resolvers.Add(new WFProcessesNamespaceDefaultResolver());
			wfProps.Resolvers.Add(new NotEmptyValidResolver());
			wfPropsDef.Add(wfProps);

			// Shown only on the main KB model and only outside standalone mode.
			wfProps = new PropDefinition("PWFExecutionMode", typeof(WorkflowRuntimeExecutionMode), "KB\\Workflow", "", "Execution mode", WorkflowRuntimeExecutionMode.Local);
			wfProps.Resolvers.Add(new KBModelApplyResolver(ModelType.MainKBModel));
			wfProps.Resolvers.Add(new StandaloneVisibleResolver(false));
			wfPropsDef.Add(wfProps);

			// Shown only in standalone mode, and required there to be non-blank.
			wfProps = new PropDefinition("PWFRuntimeURL", typeof(string), "KB\\Workflow", "", "Workflow runtime base URL", string.Empty);
			wfProps.Resolvers.Add(new StandaloneVisibleResolver(true));
			wfProps.Resolvers.Add(new KBModelApplyResolver(ModelType.MainKBModel));
			wfProps.Resolvers.Add(new NotEmptyValidResolver());
			// The wizard flag keeps this required setting out of the wizard when it is hidden,
			// that is, outside standalone mode.
			wfProps.AddFlag("ExcludeInRequiredWizardIfInvisible", string.Empty);
			wfPropsDef.Add(wfProps);

			wfProps = new PropDefinition("PWFGenerator", typeof(WFGXEnvironmentCategoryReference), "KB\\Workflow", "", "Workflow generator", null);
			wfProps.Resolvers.Add(new WFGXEnvironmentDefaultResolver());
			wfProps.Resolvers.Add(new WFGXEnvironmentValidResolver());
			wfProps.Resolvers.Add(new KBModelApplyResolver(ModelType.MainKBModel));
			wfPropsDef.Add(wfProps);

			wfProps = new PropDefinition("PWFBPDeployOnBuild", typeof(YesNo), "KB\\Workflow", "", "Deploy business processes on build", YesNo.Yes);
			wfProps.Resolvers.Add(new KBModelApplyResolver(ModelType.MainKBModel));
			wfProps.Resolvers.Add(new StandaloneVisibleResolver(false));
			wfPropsDef.Add(wfProps);

			wfProps = new PropDefinition("PWFBPDeployCreatesNewVersion", typeof(YesNo), "KB\\Workflow", "", "Create new versions of business processes on deploy", YesNo.Yes);
			wfProps.Resolvers.Add(new KBModelApplyResolver(ModelType.MainKBModel));
			wfProps.Resolvers.Add(new StandaloneVisibleResolver(false));
			wfPropsDef.Add(wfProps);

			AddPropertiesDefinition(kbModelDef, wfPropsDef);

		}

        static PropDefinition CreateKBObjectRefProperty(string name, string displayName, Type type)
        {
            KBObjectReferenceSettingsAttribute attr = new KBObjectReferenceSettingsAttribute(type);
            attr.UseDesignModel = true;
            // The reference is resolved against the design model, and the property applies only on
            // the design model.
            return CreateProperty(name, displayName, "KB\\Workflow", new KBObjectReferenceSettingsAttribute[] { attr }, new[] { new KBModelApplyResolver(ModelType.DesignModel) }, default(KBObjectReference));
        }

        static PropDefinition CreateWFEventHandlerProperty(string name, string displayName)
        {
            KBObjectReferenceSettingsAttribute refAttr = new KBObjectReferenceSettingsAttribute(typeof(Procedure)) {UseDesignModel = true};
            EditorAttribute editor = AttributeFactory.CreateEditorAttribute<Common.TypeEditors.EventHandlersEditor.EventHandlersUITypeEditor>();
            // The value is a list of Procedure references, so one event can have several handlers.
            PropDefinition ph = CreateProperty(name, displayName, @"KB\Workflow\Event Handling", new Attribute[] {editor, refAttr}, new[] { new KBModelApplyResolver(ModelType.DesignModel) }, default(KBObjectReferenceList));
            // After a value is set, every listed procedure is flagged PWFCallable.
            ph.Resolvers.Add(new AfterSetRuntimeEventHandlerValueHandler());

            return ph;
        }

        /// <summary>
        /// The property type is taken from T, so the default argument fixes the type even when it
        /// is a default(...) value.
        /// </summary>
        static PropDefinition CreateProperty<T>(string name, string displayName, string category, IEnumerable<Attribute> attributes, IEnumerable<IResolver> resolvers, T defaultValue)
        {
            PropDefinition prop = new PropDefinition(name, typeof(T), category, "", displayName, defaultValue);
            if (attributes != null)
            {
                // Replaces any attributes the definition already had with a copy of the given
                // sequence.
                prop.Attributes = new List<Attribute>(attributes).ToArray();
            }

            if (resolvers != null)
            {
                foreach (IResolver resolver in resolvers)
                {
                    prop.Resolvers.Add(resolver);
                }
            }

            return prop;
        }
        
        internal class WFProcessesNamespaceDefaultResolver : IDefaultResolver
        {
            static string[] s_Deps = new string[] { };

            #region IDefaultResolver Members

            public bool GetDefaultValue(IPropertyBag properties, out object value)
            {
                value = string.Empty;
                // When running standalone the default stays empty, which NotEmptyValidResolver
                // then rejects as invalid.
                if (!AldanixInfoHelper.IsStandaloneRunning)
                {
                    PropertyManager props = properties as PropertyManager;
                    if (props != null)
                    {
                        KBModel kbModel = props.Owner as KBModel;

                        // With no KBModel owner or no KB, the default falls through as an empty
                        // string and still returns true.
                        if (kbModel != null && kbModel.KB != null)
                        {
                            KBModel designModel = kbModel.GetDesignModel();

                            // A model other than the design model inherits the namespace already
                            // resolved on the design model, so every model of one KB reports the
                            // same value. Only the design model itself, or a model that is its own
                            // design model, derives the name from the KB.
                            if (kbModel.Type != ModelType.DesignModel && kbModel != designModel)
                            {
                                value = designModel.GetPropertyValue<string>("PWFProcessesNamespace");
                            }
                            else
                            {
                                value = kbModel.KB.Name;
                            }
                        }
                    }
                }
                
                return true;
            }
            #endregion

            #region IResolver Members

            public string[] GetDependencies()
            {
                return s_Deps;
            }
            #endregion
        }

        internal class AfterSetRuntimeEventHandlerValueHandler : IAfterSetValueHandler
        {
            #region IAfterSetValueHandler Members

            public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
            {
                PropertyManager props = properties as PropertyManager;
                if (props != null)
                {
                    KBModel kbModel = props.Owner as KBModel;

                    if (kbModel != null)
                    {
                        KBObjectReferenceList list = e.Value as KBObjectReferenceList;

                        // Each referenced procedure is marked callable from workflow so that it
                        // can serve as a runtime event handler. It is saved only when that flag
                        // actually changed it, so procedures already marked are not rewritten.
                        if (list != null && list.Count > 0)
                        {
                            foreach (KBObjectReference handler in list)
                            {
                                if (handler != null)
                                {
                                    // References that no longer resolve to a Procedure in this
                                    // model are skipped without error.
                                    Procedure proc = KBObject.Get(kbModel, handler.EntityKey) as Procedure;

                                    if (proc != null)
                                    {
                                        proc.SetPropertyValue("PWFCallable", true);

                                        if (proc.Dirty)
                                        {
                                            proc.Save();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
            {

            }
            #endregion
        }

        internal class KBModelApplyResolver : IApplyResolver
        {
            private readonly ModelType m_ModelType;

            public KBModelApplyResolver(ModelType type)
            {
                m_ModelType = type;
            }

            #region IApplyResolver Members

            public bool IsApplicable(IPropertyBag properties)
            {
                // The cast throws if the bag is not a PropertyManager. Only owners that are
                // KBModels of the configured ModelType apply.
                KBModel model = ((Jalnora.Common.Properties.PropertyManager)properties).Owner as KBModel;

                return model != null && model.Type == m_ModelType;
            }
            #endregion

            #region IResolver Members

            public string[] GetDependencies()
            {
                return new string[] { };
            }
            #endregion
        }

        internal class StandaloneApplyResolver : IApplyResolver
        {
            static string[] s_Deps = new string[] { };

            private readonly bool m_ApplyStandalone;

            public StandaloneApplyResolver(bool applyStandalone)
            {
                m_ApplyStandalone = applyStandalone;
            }

            #region IApplyResolver Members

            /// <summary>
            /// Applies in exactly one mode: standalone when the flag is true, otherwise only
            /// outside standalone.
            /// </summary>
            public bool IsApplicable(IPropertyBag properties)
            {
                if (AldanixInfoHelper.IsStandaloneRunning)
                {
                    return m_ApplyStandalone;
                }
                else
                {
                    return !m_ApplyStandalone;
                }
            }
            #endregion

            #region IResolver Members

            public string[] GetDependencies()
            {
                return s_Deps;
            }
            #endregion
        }

        internal class NotEmptyValidResolver : IValidResolver
        {
            #region IValidResolver Members

            public bool IsValid(IPropertyBag propertyBag, object value)
            {
                // Null, empty and whitespace-only values are all invalid. For example, "  " trims
                // to an empty string and fails.
                return value != null && value.ToString().Trim() != string.Empty;
            }
            #endregion

            #region IResolver Members
            static string[] s_Deps = new string[] { };
            public string[] GetDependencies()
            {
                return s_Deps;
            }
            #endregion
        }

        internal class SurrogatePropertyVisibleResolver : IVisibleResolver
        {
            private string m_ParentProperty;

            public SurrogatePropertyVisibleResolver(string parentBoolProperty)
            {
                m_ParentProperty = parentBoolProperty;
            }

            #region IVisibleResolver Members

            public bool IsVisible(IPropertyBag properties)
            {
                // The parent property must hold a boolean. The cast throws on null or any other
                // type.
                return (bool)properties.GetPropertyValue(m_ParentProperty);
            }
            #endregion

            #region IResolver Members

            public string[] GetDependencies()
            {
                return new string[] { m_ParentProperty };
            }
            #endregion
        }

        internal class SurrogatePropertyDefaultResolver : IDefaultResolver
        {
            private string m_ParentProperty;

            public SurrogatePropertyDefaultResolver(string parentBoolProperty)
            {
                m_ParentProperty = parentBoolProperty;
            }

            #region IDefaultResolver Members

            public bool GetDefaultValue(IPropertyBag properties, out object value)
            {
                // The default mirrors the parent property's current value, and that parent is
                // listed as the dependency.
                value = properties.GetPropertyValue(m_ParentProperty);
                return true;
            }
            #endregion

            #region IResolver Members

            public string[] GetDependencies()
            {
                return new string[] { m_ParentProperty };
            }
            #endregion
        }

        internal class StandaloneVisibleResolver : IVisibleResolver
        {
            static string[] s_Deps = new string[] { };

            private bool m_VisibleInStandalone;

            public StandaloneVisibleResolver(bool visibleInStandalone)
            {
                m_VisibleInStandalone = visibleInStandalone;
            }
            #region IVisibleResolver Members

            public bool IsVisible(IPropertyBag properties)
            {
                // Visible exactly when the flag matches the current mode.
                // StandaloneVisibleResolver(true) shows the property only in standalone mode.
                return m_VisibleInStandalone && AldanixInfoHelper.IsStandaloneRunning ||
                        !m_VisibleInStandalone && !AldanixInfoHelper.IsStandaloneRunning;
            }
            #endregion


            #region IResolver Members

            public string[] GetDependencies()
            {
                return s_Deps;
            }
            #endregion

        }
        #endregion

        #region Read part

        public override void ReadPart(KBObjectPart part, XPathNavigator partData, ImportOptions options,
                                    IReferenceResolver resolver, OutputMessages output)
        {
            // Part types other than these two are left untouched.
            if (part is RelevantDataCollectionPart)
            {
                RelevantDataCollectionPart rdPart = (RelevantDataCollectionPart) part;
                // Relevant data is imported against the part's own model, so references in it
                // resolve there.
                rdPart.Import(part.Model, resolver, partData);
            }
            else if (part is BusinessProcessDiagramPart)
            {
                BusinessProcessDiagramPart opPart = (BusinessProcessDiagramPart) part;
                // A part whose XML has a DiagramDocument child is read with the part's own
                // serializer into its Document; any other XML falls back to the Version1
                // serializer, which reads the whole part element. Changing this check changes
                // which serializer handles files that lack that child.
                XPathNavigator diagramData = partData.SelectSingleNode("DiagramDocument");
                if (diagramData != null)
                {
                    var serializer = opPart.CreateXmlSerializer();
                    serializer.Deserialize<KMString>(diagramData.OuterXml, opPart.Document);
                }
#if VERSION1_DIAGRAM_SERIALIZER // the reader of the version-0 format is not in the tree (README)
                else
                {
					Common.Parts.BusinessProcessDiagram.Serialization.Version1.BusinessProcessDiagramDocumentXmlSerializer serializer = new Common.Parts.BusinessProcessDiagram.Serialization.Version1.BusinessProcessDiagramDocumentXmlSerializer();
                    serializer.Deserialize<KMString>(opPart, partData.OuterXml);
                }
#endif
            }
        }

		#endregion
	}
}
