/*
 * Builds design-time descriptions of layout controls on a device panel, so that code referring to
 * a control can list the control's properties, methods and events. Create picks one nested wrapper
 * class by the element's type. Each wrapper holds a PatternInstanceElement and answers
 * GetPEMsByType from the static tables here, from the element's runtime-flagged attributes and,
 * for user controls, from the control definition. Variables parts and parser info are delegated to
 * WorkWithDevicesSources, keyed by the element or by its enclosing panel. UseFirst and
 * GetControlType are standalone helpers: one compares two elements, the other maps layout type
 * strings to RuntimeControlType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers.Encoding;
using Jalnora.Common.Helpers.Structures;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.Datatypes.Serialization;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parser.PEMDefinitions;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Objects;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Properties.TypeConverters;
using EventDefinition = CaldaTro.Common.Services.ControlDefinition.EventDefinition;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	partial class SDControlFactory
	{
        /// <summary>
        /// Panel elements are checked before the type switch, so a panel is always wrapped as
        /// FormSDControl whatever its Type. Each call builds a new wrapper and nothing is cached,
        /// so two calls for one element give two distinct objects.
        /// </summary>
        public static IGxControl Create(PatternInstanceElement controlElement)
        {
            if (LayoutReferenceHelper.IsPanelElement(controlElement))
                return new FormSDControl(controlElement);

            // Types not listed here fall through to the generic SDControl. That class still finds
            // its methods and events for the type in the static tables below.
            switch (controlElement.Type)
            {
                case LayoutObjectType.TabItem:
                    return new TabItemSDControl(controlElement);
                case LayoutObjectType.DataItem:
                    return new DataItemSDControl(controlElement);
                // Both user control layout types share one wrapper, and s_ControlType maps both to
                // CTRL_USER_CONTROL, so they report the same runtime type.
                case LayoutObjectType.UserControl:
                case LayoutObjectType.UserControlWeb:
                    return new UserControlSDControl(controlElement);
                case LayoutObjectType.Grid:
                    return new GridSDControl(controlElement);
                case LayoutObjectType.ActionGroup:
                    // Only an action group whose direct parent is the ActionGroups container
                    // counts as a root group and gets Show and Hide. A nested group, or one with
                    // no parent, takes the break and becomes a plain SDControl.
                    if (controlElement.Parent != null && controlElement.Parent.Type == LayoutObjectType.ActionGroups)
                        return new RootActionGroupSDControl(controlElement);
                    break;
            }
            return new SDControl(controlElement);
        }

        //Obtiene el control correspondiente a los eventos que existen sobre el panel (evento onsuspend, evento bluetooth event, etc)
        public static IGxControl CreateEventControl(PatternInstanceElement panelElement, string controlName, IMethodInfo @event)
        {
            // The wrapper exposes only the given event, so an event raised on the panel rather
            // than on a real control can still be resolved under controlName.
            return new SDEventControl(panelElement, controlName, @event);
        }

        /// <summary>
        /// Lists the methods each layout type offers, looked up by element Type in
        /// SDControl.GetMethodsData; a type without an entry has no methods. Component is listed
        /// even though Create has no case for it, because the generic SDControl does the lookup as
        /// well.
        /// </summary>
        private static readonly IDictionary<string, MethodData[]> s_InstanceMethods =
            new Dictionary<string, MethodData[]>
        {
            {
                LayoutObjectType.TabItem,
                new[] { 
                        new MethodData("SetBadge", new ParameterData("BadgeNumber", "Numeric"), new ParameterData("Sound" , "Character", "optional")),
                        new MethodData("ResetBadge", new ParameterData[0])
                }
            },
            {    
                LayoutObjectType.DataItem,
                new[] { 
                        new MethodData("SetFocus", new ParameterData[0])
                }
            },
            {
                LayoutObjectType.Component,
                new[] { 
                        new MethodData("Refresh", new ParameterData[0]),
                        new MethodData("Clear", new ParameterData[0]),
                }
            },
        };

        /// <summary>
        /// Root action groups use this list instead of the table lookup.
        /// RootActionGroupSDControl.FilterMethod later drops Hide unless the group is a bar.
        /// </summary>
        private static readonly MethodData[] s_InstanceMethods_RootActionGroup = new[] 
        { 
            new MethodData("Show", new ParameterData[0]),
            new MethodData("Hide", new ParameterData[0])
        };

        /// <summary>
        /// Holds type-specific events, yielded after any common events. Only grids have an entry,
        /// with the single Load event.
        /// </summary>
        private static readonly IDictionary<string, IMethodInfo[]> s_InstanceEvents =
            new Dictionary<string, IMethodInfo[]>
        {
            {
                LayoutObjectType.Grid,
                new IMethodInfo[] { 
                    new EventDefinition("Load")
                }
            }
        };

        /// <summary>
        /// Gesture events shared by several kinds of control. CommonEventsInfo turns each name into
        /// an event definition and then appends the drag-and-drop events.
        /// </summary>
        public static readonly string[] CommonEvents = new[] { 
            "Tap",
            "DoubleTap",        
            "LongTap",
            "Swipe",
            "SwipeRight",
            "SwipeLeft",
            "SwipeUp",
            "SwipeDown",
            };

        /// <summary>
        /// Default wrapper and base class for most control kinds. It reads names and properties
        /// from the element's attributes, caches its method list per instance and finds its grid
        /// parent lazily.
        /// </summary>
        private class SDControl : PEMClassDefinition, IGxControl, Jalnora.Common.Properties.IExtendsPropertiesObject, Jalnora.Common.Properties.IExtendsProperties
        {
            protected PatternInstanceElement m_ControlElement;
            private IGxControl m_IGxControlParent;

            public SDControl(PatternInstanceElement controlElement)
            {
                m_ControlElement = controlElement;
            }

            /// <summary>
            /// Id goes through the virtual AttributeId. A data item bound to an attribute therefore
            /// reports that attribute's identifier here, while other controls report 0.
            /// </summary>
            public int Id { get { return AttributeId; } }
            public virtual int AttributeId { get { return 0; } }
            /// <summary>
            /// Looked up in s_ControlType by element Type. DataItemSDControl overrides this because
            /// data items have no entry in that table.
            /// </summary>
            public virtual RuntimeControlType Type { get { return GetControlType(m_ControlElement.Type); } }
            public override string TypeId
            {
                get { return m_ControlElement.Type; }
            }
            public PropertiesObject Properties { get { return m_ControlElement.Attributes; } }

            public IGxControl IGxControlParent
            {
                get
                {
                    // The parent is cached only when one is found. For a control with no grid
                    // above it the result is null, so the ancestor walk runs again on every
                    // access.
                    return m_IGxControlParent ?? (this.m_IGxControlParent = this.getControlParent());
                }
            }

            private IGxControl getControlParent()
            {
                // Starts from the direct parent, not the element itself, and stops at the nearest
                // Grid ancestor. A grid nested inside another grid therefore reports the outer
                // grid, built through Create.
                for (PatternInstanceElement parent = m_ControlElement.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent.Type == LayoutObjectType.Grid)
                        return SDControlFactory.Create(parent);
                }
                return null;
            }

            /// <summary>
            /// Both explicit interface members return the element's attribute object, so property
            /// extenders see the same attributes as Properties.
            /// </summary>
            PropertiesObject Jalnora.Common.Properties.IExtendsPropertiesObject.GetPropertiesObject()
            {
                return Properties;
            }

            ICustomTypeDescriptor Jalnora.Common.Properties.IExtendsProperties.GetPropertiesExtender()
            {
                return Properties;
            }

            private IList<IPropertyInfo> InternalProperties
            {
                get
                {
                    // A fresh list is built on every read, so property definitions are never
                    // cached and always reflect the current attributes.
                    IList<IPropertyInfo> properties = new List<IPropertyInfo>();
                    LoadRuntimeProperties(m_ControlElement, properties);
                    return properties;
                }
            }

            private static void LoadRuntimeProperties(PatternInstanceElement element, IList<IPropertyInfo> properties)
            {
                // Only descriptors that pass the runtime and browsable attribute filter become
                // properties. The element's instance must be a KBObject, or the cast below throws.
                PropertyDescriptorCollection descriptorCollection = element.Attributes.GetProperties(new Attribute[] { RuntimePropertiesAttribute.Instance, BrowsableAttribute.Yes, RuntimePropertiesAttribute.Instance });

                foreach (PropertyDescriptor descriptor in descriptorCollection)
                {
                    properties.Add(new ObjectPropertyDefinition(((KBObject)element.Instance).Model, descriptor));
                }

                // Grids and tabs get extra runtime properties that are not attributes of the
                // element: two layout names for grids and ActivePage for tabs.
                if (element.Type == LayoutObjectType.Grid)
                {
                    properties.Add(new SimplePropertyDefinition("ItemLayout"));
                    properties.Add(new SimplePropertyDefinition("ItemSelectedLayout"));
                }
                else if (element.Type == LayoutObjectType.Tab)
                {
                    properties.Add(new SimplePropertyDefinition("ActivePage"));
                }
            }

            /// <summary>
            /// Subclasses override this to supply a different method list. The default looks up the
            /// element type and returns an empty sequence when the type has no entry.
            /// </summary>
            protected virtual IEnumerable<MethodData> GetMethodsData()
            {
                MethodData[] result;
                if (s_InstanceMethods.TryGetValue(m_ControlElement.Type, out result))
                    return result;

                return Enumerable.Empty<MethodData>();
            }

            /// <summary>
            /// Hook applied to each cached method every time the methods are enumerated; the
            /// default keeps every method.
            /// </summary>
            protected virtual bool FilterMethod(MethodData methodData) { return true; }

            protected virtual IEnumerable<IMethodInfo> MethodsInfo
            {
                get
                {
                    // The method definitions are built once per instance and stored in
                    // m_MethodsInfo. Only the filter below runs again, so a filter that reads
                    // attributes sees their current values.
                    if (m_MethodsInfo == null)
                        m_MethodsInfo = GetMethodsData()
                            .Select<MethodData, MethodDefinitionInfo>(data => new MethodDefinitionInfo(m_ControlElement.Instance.Model, data))
                            .ToArray();

                    // The cast back to MethodDefinitionInfo holds because the cached array is
                    // built only from MethodDefinitionInfo objects.
                    return m_MethodsInfo.Where(info => FilterMethod(((MethodDefinitionInfo)info).Data));
                }
            }

            private IEnumerable<IMethodInfo> EventsInfo
            {
                get
                {
                    IMethodInfo[] result;
                    // Only grids find an entry in the current table, and they yield Load.
                    if (s_InstanceEvents.TryGetValue(m_ControlElement.Type, out result))
                        return result;

                    return Enumerable.Empty<IMethodInfo>();
                }
            }

            /// <summary>
            /// Static, so once built the list is shared by every control instance of every derived
            /// class.
            /// </summary>
            private static List<IMemberInfo> m_commonEventsDefinitions;

            protected List<IMemberInfo> CommonEventsInfo
            {
                get
                {
                    if (m_commonEventsDefinitions == null)
                    {
                        // Built in a fixed order: the eight names in CommonEvents, then Drag,
                        // Drop, DropAccepted and DragCanceled, giving twelve entries in all.
                        m_commonEventsDefinitions = new List<IMemberInfo>();
                        foreach (string commonEvent in CommonEvents)
                        {
                            m_commonEventsDefinitions.Add(new EventDefinition(commonEvent));
                        }
                        EventDefinition eventDrag = new EventDefinition("Drag", new[] { "SDT" });
                        // Only Drag gets parameters, an optional boolean followed by an optional
                        // character. The other three drag events get the same SDT argument and no
                        // parameters.
                        eventDrag.AddParameter(new EventDefinition.ParameterDefinition(new EventDefinition.ParamTypedObjectInfo("boolean")) { IsOptional = true });
                        eventDrag.AddParameter(new EventDefinition.ParameterDefinition(new EventDefinition.ParamTypedObjectInfo("character")) { IsOptional = true });

                        EventDefinition eventDrop = new EventDefinition("Drop", new[] { "SDT" });
                        m_commonEventsDefinitions.Add(eventDrag);
                        m_commonEventsDefinitions.Add(eventDrop);
                        m_commonEventsDefinitions.Add(new EventDefinition("DropAccepted", new[] { "SDT" }));
                        m_commonEventsDefinitions.Add(new EventDefinition("DragCanceled", new[] { "SDT" }));
                    }
                    return m_commonEventsDefinitions;
                }
            }

            public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
            {
                // Write access gets nothing. A Default query yields properties, then methods, then
                // events, and each block is produced lazily as the caller enumerates.
                if ((type == PEMType.Default || type == PEMType.Property) && modifier != PEMModifier.Write)
                {
                    foreach (IPropertyInfo info in InternalProperties)
                        yield return info;
                }
                if ((type == PEMType.Default || type == PEMType.Method) && modifier != PEMModifier.Write)
                {
                    foreach (IMethodInfo info in MethodsInfo)
                        yield return info;
                }
                if ((type == PEMType.Default || type == PEMType.Event) && modifier != PEMModifier.Write)
                {
                    // Gesture and drag events are offered only for images, table elements, groups
                    // and text blocks. Other kinds get just their type-specific events from
                    // s_InstanceEvents.
                    if (m_ControlElement.Type == LayoutObjectType.Image || LayoutReferenceHelper.IsTableElement(m_ControlElement) || m_ControlElement.Type == LayoutObjectType.Group ||
                        m_ControlElement.Type == LayoutObjectType.Textblock)
                    {
                        foreach (IMemberInfo info in CommonEventsInfo)
                            yield return info;
                    }

                    foreach (IMethodInfo info in EventsInfo)
                        yield return info;
                }
            }

            public override string Name
            {
                // The name comes from the controlName attribute; TabItemSDControl reads a
                // different attribute.
                get { return m_ControlElement.Attributes.GetPropertyValueString("controlName"); }
            }

            public override string Namespace
            {
                get { return null; }
            }

            public VariablesPart GetPart()
            {
                return WorkWithDevicesSources.GetVariablesPartForElement(m_ControlElement);
            }
            public VariablesPart GetPartToSelect()
            {
                return WorkWithDevicesSources.GetVariablesPartToSelectForElement(m_ControlElement);
            }
            public void AfterPartUsed(VariablesPart part)
            {
                // Changes are stored against the enclosing panel. If the control has no panel
                // above it, the part is not stored anywhere.
                PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(m_ControlElement);
                if (panelElement != null)
                    WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(panelElement, part);
            }
            public ParserInfo GetParserInfo(ParserType type)
            {
                return WorkWithDevicesSources.GetParserInfoForElement(m_ControlElement, type);
            }
            /// <summary>
            /// Uses the same model source as LoadRuntimeProperties, so it also needs the instance
            /// to be a KBObject.
            /// </summary>
            public KBModel Model { get { return ((KBObject)m_ControlElement.Instance).Model; } }
            /// <summary>
            /// Filled lazily by MethodsInfo and null until the first method query.
            /// </summary>
            private IMethodInfo[] m_MethodsInfo;
        }

        /// <summary>
        /// Pseudo-control for an event raised on the panel itself. It has no attributes, no parent
        /// and an unknown runtime type, and it exposes only the one event it was built with.
        /// </summary>
        private class SDEventControl : PEMClassDefinition, IGxControl
        {
            private PatternInstanceElement m_PanelElement;
            private string m_ControlName;
            private IMemberInfo m_Event;

            public SDEventControl(PatternInstanceElement panelElement, string controlName, IMemberInfo @event)
            {
                m_PanelElement = panelElement;
                m_ControlName = controlName;
                m_Event = @event;
            }

            #region IGxControl Members

            public int Id { get { return 0; } }
            public int AttributeId { get { return 0; } }
            public RuntimeControlType Type { get { return RuntimeControlType.CTRL_UNKNOWN; } }
            /// <summary>
            /// A new empty PropertiesObject is returned on each read, so values set on it are not
            /// kept.
            /// </summary>
            public PropertiesObject Properties { get { return new PropertiesObject(); } }
            public IGxControl IGxControlParent { get { return null; } }

            #endregion

            #region PEMClassDefinition Overrides

            public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
            {
                // Yields the event once for Default or Event queries without write access, and
                // nothing for property or method queries.
                if ((type == PEMType.Default || type == PEMType.Event) && modifier != PEMModifier.Write)
                {
                    yield return m_Event;
                }
            }

            public override string TypeId
            {
                // Uses a fixed TypeId instead of a layout type, because no control element backs
                // this wrapper.
                get { return "reserved"; }
            }

            public override string Name
            {
                get { return m_ControlName; }
            }

            public override string Namespace
            {
                get { return null; }
            }

            public VariablesPart GetPart()
            {
                // Parts and parser info come from the panel, since this wrapper has no control
                // element.
                return WorkWithDevicesSources.GetVariablesPartForPanel(m_PanelElement);
            }
            public VariablesPart GetPartToSelect()
            {
                return WorkWithDevicesSources.GetVariablesPartToSelectForPanel(m_PanelElement);
            }
            public void AfterPartUsed(VariablesPart part)
            {
                if (m_PanelElement != null)
                    WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(m_PanelElement, part);
            }
            public ParserInfo GetParserInfo(ParserType type)
            {
                return WorkWithDevicesSources.GetParserInfoForElement(m_PanelElement, type);
            }

            #endregion
        }

        /// <summary>
        /// Represents the panel itself under the name Form. Its properties are the panel's
        /// attributes, and Caption is its only queryable member.
        /// </summary>
        private class FormSDControl : PEMClassDefinition, IGxControl, Jalnora.Common.Properties.IExtendsPropertiesObject, Jalnora.Common.Properties.IExtendsProperties
        {
            private PatternInstanceElement m_PanelElement;
            private IMemberInfo m_CaptionProperty;

            public FormSDControl(PatternInstanceElement panelElement)
            {
                m_PanelElement = panelElement;
                // Created once per wrapper, so every query returns the same Caption definition
                // object.
                m_CaptionProperty = new ObjectPropertyDefinition(m_PanelElement.Instance.Model, "Caption");
            }

            #region IGxControl Members

            public int Id { get { return 0; } }
            public int AttributeId { get { return 0; } }
            public RuntimeControlType Type { get { return RuntimeControlType.CTRL_LAYOUT; } }
            public PropertiesObject Properties { get { return m_PanelElement.Attributes; } }
            public IGxControl IGxControlParent { get { return null; } }

            #endregion

            PropertiesObject IExtendsPropertiesObject.GetPropertiesObject()
            {
                return Properties;
            }

            ICustomTypeDescriptor IExtendsProperties.GetPropertiesExtender()
            {
                return Properties;
            }

            #region PEMClassDefinition Overrides

            public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
            {
                // Only Caption is listed, and only for Default or Property queries without write
                // access. The form reports no methods or events.
                if ((type == PEMType.Default || type == PEMType.Property)
                    && modifier != PEMModifier.Write)
                {
                    yield return m_CaptionProperty;
                }
            }

            public override string Name
            {
                get { return "Form"; }
            }

            public override string Namespace
            {
                get { return null; }
            }

            public VariablesPart GetPart()
            {
                return WorkWithDevicesSources.GetVariablesPartForPanel(m_PanelElement);
            }
            public VariablesPart GetPartToSelect()
            {
                return WorkWithDevicesSources.GetVariablesPartToSelectForPanel(m_PanelElement);
            }
            public void AfterPartUsed(VariablesPart part)
            {
                if (m_PanelElement != null)
                    WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(m_PanelElement, part);
            }
            public ParserInfo GetParserInfo(ParserType type)
            {
                return WorkWithDevicesSources.GetParserInfoForElement(m_PanelElement, type);
            }

            #endregion
        }

        /// <summary>
        /// Differs from SDControl only in where the name comes from. SetBadge and ResetBadge still
        /// come from the TabItem entry in s_InstanceMethods.
        /// </summary>
        private class TabItemSDControl : SDControl
        {
            public TabItemSDControl(PatternInstanceElement controlElement) : base(controlElement) { }
            public override string Name
            {
                // Tab items read itemControlName instead of controlName.
                get { return m_ControlElement.Attributes.GetPropertyValueString("itemControlName"); }
            }
        }

        /// <summary>
        /// Adds to the inherited members those of the element's user control definition, when it
        /// has one. Without one, data items and user controls get a fallback event set instead.
        /// </summary>
        private abstract class BaseUserControlSDControl : SDControl
        {
            /// <summary>
            /// Static and built once, so it is shared by every derived instance.
            /// </summary>
            private static List<IMemberInfo> m_elementDataEventsDefinitions;
            public BaseUserControlSDControl(PatternInstanceElement controlElement) : base(controlElement) { }

            private List<IMemberInfo> ElementDataEventsInfo
            {
                get
                {
                    if (m_elementDataEventsDefinitions == null)
                    {
                        m_elementDataEventsDefinitions = new List<IMemberInfo>();
                        m_elementDataEventsDefinitions.Add(new EventDefinition("ControlValueChanged"));
                    }
                    return m_elementDataEventsDefinitions;
                }
            }

            public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
            {
                // Inherited members come first. For a Default query the base class's events are
                // therefore yielded before the definition's properties and methods, so the overall
                // order is not property, method, event.
                foreach (IMemberInfo info in base.GetPEMsByType(type, modifier, flags))
                    yield return info;

                // The definition is fetched again on every enumeration. A null definition skips
                // the property and method blocks below.
                ControlDefinition definition = LayoutReferenceHelper.GetUserControlDefinition(m_ControlElement);
                if ((type == PEMType.Default || type == PEMType.Property) && modifier != PEMModifier.Write && definition != null)
                {
                    foreach (PropDefinition prop in definition.GetRuntimeProperties())
                    {
                        // Only the property name is taken from the definition; the property object
                        // is built against the element's model.
                        yield return new ObjectPropertyDefinition(m_ControlElement.Instance.Model, prop.Name);
                    }
                }

                if ((type == PEMType.Default || type == PEMType.Method) && modifier != PEMModifier.Write && definition != null)
                {
                    foreach (IMethodInfo info in definition.GetMethods())
                        yield return info;
                }
                if ((type == PEMType.Default || type == PEMType.Event) && modifier != PEMModifier.Write)
                {
                    // A definition's events replace the fallback. Without a definition, only
                    // DataItem and UserControl get the gesture, drag and ControlValueChanged
                    // events, so a grid or a UserControlWeb element keeps only what the base class
                    // yielded.
                    if (definition != null)
                    {
                        foreach (IMemberInfo info in definition.GetEvents())
                            yield return info;
                    }
                    else if (m_ControlElement.Type == LayoutObjectType.DataItem || m_ControlElement.Type == LayoutObjectType.UserControl)
                    {
                        foreach (IMemberInfo info in CommonEventsInfo)
                            yield return info;
                        foreach (IMemberInfo info in ElementDataEventsInfo)
                            yield return info;
                    }
                }
            }
        }

        private class DataItemSDControl : BaseUserControlSDControl
        {
            public DataItemSDControl(PatternInstanceElement controlElement) : base(controlElement) { }

            /// <summary>
            /// Data items have no entry in s_ControlType, so the type comes from the ControlType
            /// attribute. A value the user controls manager accepts as a user control gives
            /// CTRL_USER_CONTROL; any other value gives CTRL_ATTOVAR.
            /// </summary>
            public override RuntimeControlType Type
            {
                get
                {
                    int ctrlType = m_ControlElement.Attributes.GetPropertyValue<int>(DataItemProperty.ControlType);
                    if (CaldaTro.Common.Services.CalroRaServices.UserControlsManager.IsUserControlType(ctrlType))
                        return RuntimeControlType.CTRL_USER_CONTROL;
                    return RuntimeControlType.CTRL_ATTOVAR;
                }
            }

            public override int AttributeId
            {
                get
                {
                    // A data item bound through the attribute property reports the reference's
                    // identifier. With no reference it falls back to the base value of 0.
                    AttributeVariableReference reference = m_ControlElement.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
                    if (reference != null)
                        return reference.Identifier;

                    return base.AttributeId;
                }
            }

            private static bool IsReadOnly(PatternInstanceElement controlElement)
            {
                string readOnly = controlElement.Attributes.GetPropertyValue<string>(DataItemProperty.ReadOnly);
                // The comparison is case-insensitive, so True, true and TRUE all count as
                // read-only; any other text counts as editable.
                return readOnly.Equals("True", StringComparison.InvariantCultureIgnoreCase);
            }

            private static bool HasNavigation(PatternInstanceElement controlElement)
            {
                int ctrlType = controlElement.Attributes.GetPropertyValue<int>(DataItemProperty.ControlType);
                // Only the Form and Image control types count as having navigation.
                return ctrlType == (int)DataItemControlType.Form || ctrlType == (int)DataItemControlType.Image;
            }

            internal static bool UseFirst(PatternInstanceElement controlElement, PatternInstanceElement previousControlElement)
            {
                // Worked cases: if the previous element navigates, the result is false whatever
                // the current one is. If the previous is plain and the current is Form, the result
                // is true. If neither navigates, an editable current after a read-only previous
                // gives true, and two editable elements give false.
                return !HasNavigation(previousControlElement) &&
                (HasNavigation(controlElement) ||
                (!IsReadOnly(controlElement) && IsReadOnly(previousControlElement)));
            }
        }

        private class UserControlSDControl : BaseUserControlSDControl
        {
            public UserControlSDControl(PatternInstanceElement controlElement) : base(controlElement) { }
        }

        private class GridSDControl : BaseUserControlSDControl
        {
            public GridSDControl(PatternInstanceElement controlElement) : base(controlElement) { }
        }

        private class RootActionGroupSDControl : SDControl
        {
            public RootActionGroupSDControl(PatternInstanceElement controlElement) : base(controlElement) { }

            /// <summary>
            /// Ignores the table lookup, so a root group never gets methods keyed by ActionGroup.
            /// </summary>
            protected override IEnumerable<MethodData> GetMethodsData()
            {
                return s_InstanceMethods_RootActionGroup;
            }

            protected override bool FilterMethod(MethodData methodData)
            {
                // For example, a group whose controlType is Bar lists Show and Hide, while any
                // other value lists only Show.
                if (methodData.Name == "Hide")
                    return IsBar(m_ControlElement);

                return true;
            }

            private static bool IsBar(PatternInstanceElement controlElement)
            {
                // The comparison is exact and case-sensitive, and a missing value does not count
                // as Bar.
                return controlElement.Attributes.GetPropertyValue<string>("controlType") == "Bar";
            }

            internal static bool UseFirst(PatternInstanceElement controlElement, PatternInstanceElement previousControlElement)
            {
                // True only when the current group is a bar and the previous one is not. Two bars,
                // or a current group that is not a bar, give false.
                return IsBar(controlElement) && !IsBar(previousControlElement);
            }
        }

        /// <summary>
        /// Dispatches on the type of controlElement only. Elements of any other type give false.
        /// </summary>
        internal static bool UseFirst(PatternInstanceElement controlElement, PatternInstanceElement previousControlElement)
        {
            if (controlElement.Type == LayoutObjectType.DataItem)
                return DataItemSDControl.UseFirst(controlElement, previousControlElement);

            if (controlElement.Type == LayoutObjectType.ActionGroup)
                return RootActionGroupSDControl.UseFirst(controlElement, previousControlElement);

            return false;
        }

        internal static RuntimeControlType GetControlType(string controlType)
        {
            RuntimeControlType result;
            // Types without an entry fall back to CTRL_UNKNOWN, the same value several entries map
            // to explicitly.
            if (s_ControlType.TryGetValue(controlType, out result))
                return result;

            return RuntimeControlType.CTRL_UNKNOWN;
        }

        /// <summary>
        /// Keyed by layout type string. Besides the named constants, a literal LayoutNamedTable key
        /// also maps to a table. Grid and SimpleGrid share Grid, and three container kinds map to
        /// CTRL_CONTHOLD.
        /// </summary>
        private static readonly IDictionary<string, RuntimeControlType> s_ControlType =
            new Dictionary<string, RuntimeControlType>
            {
                { LayoutObjectType.Table       , RuntimeControlType.CTRL_TABLE },
                { "LayoutNamedTable"           , RuntimeControlType.CTRL_TABLE },
                { LayoutObjectType.Cell        , RuntimeControlType.CTRL_TABLE_CELL },
                { LayoutObjectType.Row         , RuntimeControlType.CTRL_TABLE_ROW },
                { LayoutObjectType.Tab         , RuntimeControlType.CTRL_TAB },
                { LayoutObjectType.TabItem     , RuntimeControlType.CTRL_TAB_PAGE },
                { LayoutObjectType.Grid        , RuntimeControlType.Grid },
                { LayoutObjectType.ActionGroup , RuntimeControlType.CTRL_GROUP },
                { LayoutObjectType.Group       , RuntimeControlType.CTRL_GROUP },
                { LayoutObjectType.OneContent  , RuntimeControlType.CTRL_CONTHOLD },
                { LayoutObjectType.AllContent  , RuntimeControlType.CTRL_CONTHOLD },
                { LayoutObjectType.Search      , RuntimeControlType.CTRL_SEARCH },
                { LayoutObjectType.ActionItem  , RuntimeControlType.CTRL_BUTTON },
                { LayoutObjectType.Image       , RuntimeControlType.CTRL_IMAGE },
                { LayoutObjectType.Textblock   , RuntimeControlType.CTRL_TEXT },
                { LayoutObjectType.UserControl , RuntimeControlType.CTRL_USER_CONTROL },
                { LayoutObjectType.UserControlWeb , RuntimeControlType.CTRL_USER_CONTROL },
                { LayoutObjectType.Component   , RuntimeControlType.CTRL_WEBCOMP },
                { LayoutObjectType.ActionBar   , RuntimeControlType.CTRL_APPBAR },
                { LayoutObjectType.Html        , RuntimeControlType.CTRL_UNKNOWN },
                { LayoutObjectType.ActionGroupBlock, RuntimeControlType.CTRL_UNKNOWN },
                { LayoutObjectType.SimpleGrid  , RuntimeControlType.Grid },
                { LayoutObjectType.SimpleGridItem, RuntimeControlType.CTRL_TEXT },
	            { LayoutObjectType.ErrorViewer, RuntimeControlType.CTRL_ERRVIEWER },
                { LayoutObjectType.ContentPlaceHolder, RuntimeControlType.CTRL_CONTHOLD },
                { LayoutObjectType.EmbeddedPage, RuntimeControlType.CTRL_EMBPAGE },
                { LayoutObjectType.HorizontalRule, RuntimeControlType.CTRL_UNKNOWN },
                { LayoutObjectType.Hyperlink, RuntimeControlType.CTRL_UNKNOWN },
                { LayoutObjectType.Section, RuntimeControlType.Section }
            };
	}
}
