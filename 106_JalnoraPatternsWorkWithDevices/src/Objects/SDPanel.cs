/*
 * Defines the Smart Devices panel knowledge-base object, made of a pattern part plus virtual
 * layout, rules, events, conditions, variables and documentation parts. Most parser, completion
 * and identifier requests are forwarded to a pattern instance obtained through
 * GetPatternInstanceEx. That method stamps the object's name, mode and module onto the pattern
 * part's instance and copies the object's properties across only when one has changed since the
 * last copy, tracked by a flag that PropertyValueChanged sets. Variables-part requests go to
 * helpers that work on the pattern part's panel element instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.IO;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.ResourceFile;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Providers;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Reflection;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Language;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Parser.Datatypes;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parser;
using Jalnora.Patterns.WorkWithDevices.Designer;
using CaldaTro.Common.Helpers;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities.Jalnora.Entities.Druid.Jalnora.Controls;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using Jalnora.Patterns.WorkWithDevices.Resolvers;
using CaldaTro.Common.Controls;
namespace Jalnora.Patterns.WorkWithDevices.Objects
{
    /// <summary>
    /// The Guid given here is also the type id passed to the base constructor through
    /// typeof(SDPanel).GUID.
    /// </summary>
    [Guid("D82625FD-5892-40b0-99C9-5C8559C197FC")]
    [KBObjectDescriptor("270279C3-409D-453b-9476-3C34950DB347",
      "SDPanel",
      "SDPanel",
      "CaldaTro.Common.Resources.Images, PanelSD",
      typeof(CaldaTro.Common.Objects.Transaction),
      Description = "Panel for Smart Devices",
      ModuleInterfaceType = Jalnora.Architecture.Common.ModuleInterfaceType.Metadata
      )]

    [KBObjectComposition(true,
        typeof(WorkWithDevicesPatternPart),
        typeof(VirtualLayoutPart),
        typeof(VirtualRulesPart),
        typeof(VirtualEventsPart),
        typeof(VirtualConditionsPart),
        typeof(VirtualVariablesPart),
        typeof(CaldaTro.Common.Parts.DocumentationPart)
        )]
     
    public class SDPanel : KBObject, IPatternObject, IMultiSourceObject, ICallableObject, IVariablesPartProvider
    {
        #region Constructor

        /// <summary>
        /// Order matters: property definitions must be registered before property-change events can
        /// fire, and the signature helper must exist before GetSignatures or
        /// GetSignatureDependencies is called.
        /// </summary>
        public SDPanel(KBModel model)
            : base(model, typeof(SDPanel).GUID)
        {
            CheckPropertyDefinitionLoaded();
            InitializeCallableInfo();
            // Any property change marks the cached copy on the pattern instance as stale, so the
            // next GetPatternInstanceEx copies again.
            PropertyValueChanged += OnPropertyValueChanged;
        }
	
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			// The resolver is attached only if a Name property is defined; without one nothing is
			// added.
			if (propDefinition.Contains("Name"))
				propDefinition["Name"].Resolvers.Add(new ObjectNameAfterSetHandler());
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Registers the SDPanel property definitions when no IsMain definition is found yet, so
        /// repeated construction does not register them twice.
        /// </summary>
        private void CheckPropertyDefinitionLoaded()
        {
            // The static lock keeps two objects constructed on different threads from both seeing
            // IsMain missing and both adding the definitions.
            lock (s_LockProperties)
            {
                if (GetPropertyDefinition("IsMain") == null)
                {
                    // there's no type defined for the object
                    string propertyDefinitionFile = "Instance_Properties::SDPanel";
                    IDefinitionLoader definitionLoader = new PATTERNDefinitionLoader();
                    PropertiesDefinition propertiesDefinition = new PropertiesDefinition(propertyDefinitionFile, definitionLoader, this.GetType());
                    AddDefinitions(propertiesDefinition);
                }
            }
        }

		/// <summary>
		/// Shared by all SDPanel instances because the property definitions it guards are checked
		/// through a shared lookup.
		/// </summary>
		private static object s_LockProperties = new object();
        #endregion

        #region Public methods

        public static new SDPanel Create(KBModel model)
        {
            return KBObject.Create<SDPanel>(model);
        }

        public static new SDPanel Get(KBModel model, int id)
        {
            return model.GetObjects<SDPanel>().Get(id);
        }

        public static new SDPanel Get(KBModel model, QualifiedName name)
        {
            return model.GetObjects<SDPanel>().Get(name);
        }

        public static new SDPanel Get(KBModel model, Guid guid)
        {
            return model.GetObjects<SDPanel>().Get(guid);
        }

        public static new IEnumerable<SDPanel> GetAll(KBModel model)
        {
            return model.GetObjects<SDPanel>();
        }


        public WorkWithDevicesPatternPart PatternPart
        {
            // Returns null if the object has no WorkWithDevicesPatternPart, and every member below
            // that dereferences PatternPart then throws.
            get { return this.Parts[typeof(WorkWithDevicesPatternPart).GUID] as WorkWithDevicesPatternPart; }
        }
        #region IHasPanel Members

        /// <summary>
        /// Always yields exactly one item, the pattern part's panel element.
        /// </summary>
        public System.Collections.IEnumerable GetPanels()
        {
            yield return PatternPart.PanelElement;
        }
        #endregion

        #region IVariablesProvider Members

        public IEnumerable<Variable> GetVariablesSpec(object obj)
        {
            return GetPatternInstanceEx().GetVariablesSpec(obj);
        }

        #endregion

        #region IParseableProvider Members

        public ParserInfo GetParserInfo(object obj, Guid partGuid)
        {
            return GetPatternInstanceEx().GetParserInfo(obj, partGuid);
        }

        public ParserInfo GetParserInfo(object obj, ParserType type)
        {
            return GetPatternInstanceEx().GetParserInfo(obj, type);
        }

        public string[] GetIdentifier(object obj)
        {
            return GetPatternInstanceEx().GetIdentifier(obj);
        }

        public bool IsValidIdentifier(string[] identifier)
        {
            return GetPatternInstanceEx().IsValidIdentifier(identifier);
        }

        public string GetSource(object obj, Guid partGuid)
        {
            return GetPatternInstanceEx().GetSource(obj, partGuid);
        }

        #endregion

        #region ISyntacticCompletionProvider Members

        public IEnumerable GetDataEnum(object obj)
        {
            return GetPatternInstanceEx().GetDataEnum(obj);
        }

        /// <summary>
        /// When data is null the panel element's data selector attributes are first brought into
        /// line with this object's properties, then the request is forwarded.
        /// </summary>
        public IEnumerable<string> GetDataInfo(object obj, object data)
        {
            if (data == null)
            {
                // This propertie must be sincronized after load 
                KBObjectReference objRef = GetPropertyValue<KBObjectReference>("dataSelector");
                // With no data selector reference, the panel's dataSelector attribute is reset to
                // its default; otherwise the reference is copied to dataSelectorReference and, if
                // present, the parameter data to dataSelectorParameters.
                if (objRef == null)
                    PatternPart.PanelElement.Attributes.ResetProperty("dataSelector");
                else
                {
                    PatternPart.PanelElement.Attributes.SetPropertyValue("dataSelectorReference", objRef);
                    ObjectParametersType parms = GetPropertyValue<ObjectParametersType>("dataSelectorParameters");
                    if (parms != null)
                        PatternPart.PanelElement.Attributes.SetPropertyValue("dataSelectorParameters", parms.Data);
                }
            }
            return GetPatternInstanceEx().GetDataInfo(obj, data);
        }

        public IEnumerable<Signature> GetSignatures(object obj)
        {
            return GetPatternInstanceEx().GetSignatures(obj);
        }

        public bool HasSource(object obj)
        {
            return GetPatternInstanceEx().HasSource(obj);
        }

        public IEnumerable<IGxControl> GetPanelControls(object obj)
        {
            return GetPatternInstanceEx().GetPanelControls(obj);
        }
        #endregion

        #region IPatternObject Members

        /// <summary>
        /// Modifies the pattern part's instance in place on every call, so its Name, Mode and
        /// Module always reflect this object at the time of the call.
        /// </summary>
        public KBObject GetPatternInstance()
        {
            PatternInstance instance = PatternPart.Pattern;
            instance.Name = Name;
            instance.Mode = PatternPart.Mode;
            instance.Module = Module;
            return instance;
        }

        public object GetPatternDefinition()
        {
            return WorkWithDevicesPattern.Definition;
        }

        /// <summary>
        /// Looks the xpath up in the part's pattern instance as stored, without the name and mode
        /// updates that GetPatternInstance applies.
        /// </summary>
        public PatternInstanceElement GetPatternElement(string xpath)
        {
            return PatternPart.Pattern.PatternPart.SelectSingleElement(xpath);
        }

        #endregion
        #endregion

        #region IPatternObject Members

        /// <summary>
        /// Starts true so the first GetPatternInstanceEx call performs a full property copy.
        /// </summary>
        private bool propsChanged = true;

        /// <summary>
        /// Every forwarding member goes through here, so the instance they query carries this
        /// object's current name, mode, module and properties.
        /// </summary>
        public PatternInstance GetPatternInstanceEx()
        {
            PatternInstance instance = GetPatternInstance() as PatternInstance;
            CopyPropertiesTo(instance);
            return instance;
        }

        /// <summary>
        /// Runs only when propsChanged is set. Non-default properties are pushed in one batch along
        /// with the object key, then properties that are default here but not on the instance are
        /// reset there. For example, a property cleared back to its default on the panel is also
        /// reset on the instance.
        /// </summary>
        private void CopyPropertiesTo(PatternInstance instance)
        {
            if (propsChanged)
            {
                List<KeyValuePair<string, object>> propsToSet = new List<KeyValuePair<string, object>>();
                foreach (Property prop in this.Properties)
                {
                    if (!prop.IsDefault)
                        propsToSet.Add(new KeyValuePair<string, object>(prop.Name, prop.Value));
                }

                // Siempre setear la KBObjectKey para que los condicionales se muestren correctamente
                propsToSet.Add(new KeyValuePair<string, object>("__ActualObjectKey", this.Key));

                // The object key is sent even when no property is non-default, because it is
                // always added to the batch.
                instance.SetPropertyValues(propsToSet);
                // Cleared before the reset loop, so only a later property change on this object
                // triggers another copy.
                propsChanged = false;

                //Resetear los que estan con valor default en este objeto pero no en la instancia
                //que se devuelve para la generacion
                foreach (Property prop in this.Properties)
                {
                    if (prop.IsDefault && !instance.IsPropertyDefault(prop.Name))
                        instance.ResetProperty(prop.Name);
                }
            }
        }

        private void OnPropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            propsChanged = true;
        }

        /// <summary>
        /// Always returns true; it marks the procedures called by the pattern instance before the
        /// build continues.
        /// </summary>
        public bool PreBuildStep()
        {
            WorkWithBuildProcess.SetCalledProceduresAsRest(GetPatternInstanceEx());
            return true;
        }
        #endregion


        #region IMultiSourceObject Members

        public KBObject GetKBObject()
        {
            return this;
        }
        #endregion

        #region ICallableInfo Members

        CaldaTro.Common.Helpers.ObjectInterfaceHelper m_InterfaceHelper;
        /// <summary>
        /// The delegate defers creation of the signature helper; it reads parameter signatures from
        /// the WorkWithDevicesPatternPart and passes an empty list of extra part Guids.
        /// </summary>
        private void InitializeCallableInfo()
        {
            m_InterfaceHelper = new ObjectInterfaceHelper(this, delegate()
            {
                return new CaldaTro.Common.Helpers.ParmSignaturesHelper(this, typeof(WorkWithDevicesPatternPart).GUID, System.Linq.Enumerable.Empty<Guid>());
            });
        }

        public IEnumerable<CaldaTro.Common.Objects.Signature> GetSignatures()
        {
            return m_InterfaceHelper.GetSignatures();
        }

        public IEnumerable<EntityKey> GetSignatureDependencies()
        {
            return m_InterfaceHelper.GetSignatureDependencies();
        }
        #endregion

        #region IPublicMethodsInfo Members

        /// <summary>
        /// The panel exposes no public methods, so both members here yield empty sequences.
        /// </summary>
        public IEnumerable<Signature> GetPublicMethods()
        {
            yield break;
        }

        public IEnumerable<EntityKey> GetPublicMethodDependencies()
        {
            yield break;
        }
        #endregion

        #region IVariablesPartProvider Members

        public VariablesPart GetPart()
        {
            // Variables are taken from the panel element held in the pattern part, not from
            // VirtualVariablesPart.
            return WorkWithDevicesSources.GetVariablesPartForPanel(this.PatternPart.PanelElement);
        }

        public VariablesPart GetPartToSelect()
        {
            return WorkWithDevicesSources.GetVariablesPartToSelectForPanel(this.PatternPart.PanelElement);
        }

        /// <summary>
        /// Writes the edited variables back to the panel element; the helper's name indicates it
        /// stores them only when they differ.
        /// </summary>
        public void AfterPartUsed(VariablesPart part)
        {
            WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(this.PatternPart.PanelElement, part);
        }

        public ParserInfo GetParserInfo(ParserType type)
        {
            return WorkWithDevicesSources.GetParserInfoForElement(this.PatternPart.PanelElement, type);
        }
        #endregion
    }
}
