/*
 * Exposes a designer control whose Tag holds a pattern instance element to a property grid, so the
 * element's attributes can be shown and edited, along with those of a parent table cell or action
 * group item. ControlProperties builds an ordered chain of property extenders from the element,
 * and its property-bag methods route each property name to the first extender that defines it. Its
 * descriptive, model, variables and parser members are derived from the same element.
 * AttributeControlProperties replaces the element's own attributes with a user-control property
 * object plus a label or column property object when the control type is a user control that
 * supports web layout, writing edits back into the element's attributes. The first construction
 * registers a type description provider for ControlProperties.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using SysDevice = System.ComponentModel.Design.Serialization;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Parser;

using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Providers;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Services;

using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;

using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ControlProperties :
		IExtendsPropertiesMultiple, IModelable, IVariablesPartProvider, IFormPreviewControl, IUserControlFilter, IDescriptive
	{
		/// <summary>
		/// The wrapped control supplies the element through its Tag and the layout factory through
		/// its parent chain.
		/// </summary>
		protected Control m_Control;
		/// <summary>
		/// When non-null, this overrides the reported Type and takes part in equality.
		/// </summary>
		private string m_TypeName;

		public ControlProperties(string typeName, Control control)
		{
			m_Control = control;
			m_TypeName = typeName;
			// The static flag means the provider is added only on the first construction, and
			// later instances rely on it.
			if (!s_TypeDescriptionProviderInstalled)
			{
				TypeDescriptor.AddProvider(new ExtenderMultipleTypeDescriptionProvider<ControlProperties>(), typeof(ControlProperties));
				s_TypeDescriptionProviderInstalled = true;
			}
		}
		private static bool s_TypeDescriptionProviderInstalled = false;

		#region Overrides
		/// <summary>
		/// Kept consistent with Equals: wrappers around the same control with equal (or both null)
		/// type names are equal and hash the same.
		/// </summary>
		public override int GetHashCode()
		{
			return m_Control.GetHashCode() ^ (m_TypeName == null ? 0 : m_TypeName.GetHashCode());
		}

		public override bool Equals(object obj)
		{
			ControlProperties cp = obj as ControlProperties;
			if (cp == null)
				return false;

			if (!m_Control.Equals(cp.m_Control))
				return false;

			if (m_TypeName != null)
				return m_TypeName.Equals(cp.m_TypeName);

			return cp.m_TypeName == null;
		}
		#endregion
		#region IExtendsPropertiesMultiple Members

		/// <summary>
		/// Yields the element's own attributes first, then the parent's attributes when the parent
		/// is a layout table cell or action group item, and nothing when the Tag is not an element.
		/// The order matters because GetOwner and GetPropertiesExtender take the first match.
		/// </summary>
		public virtual IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders()
		{
			PatternInstanceElement elem = Element;
			if (elem != null)
			{
				yield return elem.Attributes;
				if (elem.Parent != null)
				{
					if (elem.Parent.Type == "LayoutTableCell" || elem.Parent.Type == "LayoutActionGroupItem")
						yield return elem.Parent.Attributes;
				}
			}
		}

		/// <summary>
		/// Returns only the first extender in the chain, or null when the chain is empty.
		/// </summary>
		public ICustomTypeDescriptor GetPropertiesExtender()
		{
			foreach (ICustomTypeDescriptor ctd in GetPropertiesExtenders())
				return ctd;
			return null;
		}
        #endregion
        #region IDescriptive Members

        /// <summary>
        /// Resolution order is the explicit type name, then the control's own IDescriptive, then
        /// the first extender, and finally the control's runtime type name.
        /// </summary>
        string IDescriptive.Type
		{
			get
			{
				if (m_TypeName != null)
					return m_TypeName;

				if (m_Control is IDescriptive)
					return ((IDescriptive)m_Control).Type;

				IDescriptive ctd = GetPropertiesExtender() as IDescriptive;
				if (ctd == null)
					return m_Control.GetType().Name;

				return ctd.Type;
			}
		}

		/// <summary>
		/// Falls back to the control's Text when neither the control nor the first extender is
		/// descriptive.
		/// </summary>
		string IDescriptive.Description
		{
			get
			{
				if (m_Control is IDescriptive)
					return ((IDescriptive)m_Control).Description;

				IDescriptive ctd = GetPropertiesExtender() as IDescriptive;
				if (ctd == null)
					return m_Control.Text;

				return ctd.Description;
			}
		}

		/// <summary>
		/// Reports read-only when the flag is set, and also when no descriptive extender exists.
		/// </summary>
		bool IDescriptive.IsReadOnly
		{
			get
			{
				if (ReadOnly)
					return true;

				IDescriptive ctd = GetPropertiesExtender() as IDescriptive;
				if (ctd == null)
					return true;

				return ctd.IsReadOnly;
			}
		}

		[Browsable(false)]
		public bool ReadOnly
		{
			get;
			internal set;
		}
		#endregion

		#region IPropertyBag Members

		/// <summary>
		/// Reads are routed through GetOwner, so a name that no extender defines reads as null, or
		/// as default(T) in the generic overload.
		/// </summary>
		public object GetPropertyValue(string propName)
		{
			PropertiesObject owner;
			if (GetOwner(propName, out owner))
				return owner.GetPropertyValue(propName);
			return null;
		}

		public T GetPropertyValue<T>(string propName)
		{
			PropertiesObject owner;
			if (GetOwner(propName, out owner))
				return owner.GetPropertyValue<T>(propName);
			return default(T);
		}

		/// <summary>
		/// Writes to an unknown name are silently ignored.
		/// </summary>
		public void SetPropertyValue(string propName, object value)
		{
			PropertiesObject owner;
			if (GetOwner(propName, out owner))
				owner.SetPropertyValue(propName, value);
		}

		/// <summary>
		/// A name that no extender defines counts as default.
		/// </summary>
		public bool IsPropertyDefault(string propName)
		{
			PropertiesObject owner;
			return !GetOwner(propName, out owner) || owner.IsPropertyDefault(propName);
		}

		public void ResetProperty(string propName)
		{
			PropertiesObject owner;
			if (GetOwner(propName, out owner))
				owner.ResetProperty(propName);
		}

		/// <summary>
		/// Only PropertiesObject extenders are reset, and any other descriptor in the chain is
		/// skipped.
		/// </summary>
		public void Reset()
		{
			foreach (ICustomTypeDescriptor ctd in GetPropertiesExtenders())
			{
				if (ctd is PropertiesObject)
					((PropertiesObject)ctd).Reset();
			}
		}

		/// <summary>
		/// Returns the first PropertiesObject extender whose definitions include the name. If the
		/// element and its parent cell both define the same name, the element's attributes win
		/// because they are yielded first.
		/// </summary>
		private bool GetOwner(string propName, out PropertiesObject owner)
		{
			owner = null;

			foreach (ICustomTypeDescriptor ctd in GetPropertiesExtenders())
			{
				if (ctd is PropertiesObject && ((PropertiesObject)ctd).ContainsPropertyDefinition(propName))
				{
					owner = (PropertiesObject)ctd;
					return true;
				}
			}

			return false;
		}
		#endregion

		#region IModelable Members

		KBModel IModelable.Model
		{
			get
			{
				// With no element, no model is reported.
				if (Element == null)
					return null;

				return Element.Instance.Model;
			}
		}
		#endregion

		/// <summary>
		/// Get the pattern element for this control
		/// </summary>
		[Browsable(false)]
		public PatternInstanceElement Element
		{
			get
			{
				return (m_Control.Tag as PatternInstanceElement);
			}
		}

		[Browsable(false)]
		public IPatternElementFactory Factory
		{
			get
			{
				// Walks up from the control through its parents to the nearest ILayoutRoot, and
				// returns null if none is found.
				for (Control ctl = m_Control; ctl != null; ctl = ctl.Parent)
				{
					ILayoutRoot lr = ctl as ILayoutRoot;
					if (lr!=null)
						return lr.Factory;
				}
				return null;
			}
		}

        /// <summary>
        /// Returns null when the control carries no element, and otherwise resolves the panel
        /// through LayoutReferenceHelper.
        /// </summary>
        private PatternInstanceElement GetPanelElement()
        {
            if (Element != null)
                return LayoutReferenceHelper.GetPanelElement(Element);
            return null;
        }

        /// <summary>
        /// A wrapper is returned only when the element sits in a table cell or action group item,
        /// so the parent's attributes appear too. Otherwise the bare attributes are returned, and
        /// null for a null control or a non-element Tag.
        /// </summary>
        public static object GetProperties(Control c)
		{
			if (c == null)
				return null;

			PatternInstanceElement elem = c.Tag as PatternInstanceElement;
			if (elem != null)
			{
				if (elem.Parent != null)
				{
					if (elem.Parent.Type == "LayoutTableCell" || elem.Parent.Type == "LayoutActionGroupItem")
						return new ControlProperties(null, c);
				}
				return elem.Attributes;
			}

			return null;
		}

		#region IVariablesPartProvider Members

		public VariablesPart GetPart()
		{
            // Returns null when the owner object already has its own VariablesPart, and otherwise
            // uses the panel's variables part.
            if (Element.Instance.OwnerObject.Parts.Get<VariablesPart>() != null)
                return null;
            var panel = GetPanelElement();
            if (panel != null)
                return WorkWithDevicesSources.GetVariablesPartForPanel(panel);
			return null;
		}

        /// <summary>
        /// Follows the same rule as GetPart but asks for the part to select.
        /// </summary>
        public VariablesPart GetPartToSelect()
        {
            if (Element.Instance.OwnerObject.Parts.Get<VariablesPart>() != null)
                return null;
            var panel = GetPanelElement();
            if (panel != null)
                return WorkWithDevicesSources.GetVariablesPartToSelectForPanel(panel);
            return null;        
        }

		/// <summary>
		/// A non-null part is stored back for the panel through SetVariablesPartIfChangedForPanel.
		/// </summary>
		public void AfterPartUsed(VariablesPart part)
		{
			if (part != null)
            {
                var panel = GetPanelElement();
                if (panel != null)
                    WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(panel, part);
            }
		}
		#endregion
		#region IParserInformationProvider Members

		/// <summary>
		/// Returns null without an element, and otherwise delegates to WorkWithDevicesSources.
		/// </summary>
		public ParserInfo GetParserInfo(ParserType type)
		{
			if (Element == null)
				return null;

			return WorkWithDevicesSources.GetParserInfoForElement(Element, type);
		}
		#endregion

		#region IFormPreviewControl Members

		/// <summary>
		/// Get the ID of the table cell in case the current selected control is inside a
		/// LayoutTableCell.
		/// </summary>
		[Browsable(false)]
		public string PreviewSelectedControl
        {
            get
            {
                PatternInstanceElement elem = Element;
                // Only a LayoutTableCell parent yields an id; action group items return null.
                if (elem != null && elem.Parent != null && elem.Parent.Type == "LayoutTableCell")
                    return elem.Parent.Attributes.GetPropertyValue<string>("id");
                return null;
            }
        }
        #endregion

		#region IUserControlFilter Members

		/// <summary>
		/// The filter accepts only user controls that support web layout.
		/// </summary>
		public bool Valid(ControlDefinition control)
        {
            return GxControlHelper.UserControlSupportsWebLayout(control);
		}
		#endregion
	}

	public class AttributeControlProperties : ControlProperties
	{
		public AttributeControlProperties(string typeName, Control control)
			: base(typeName, control)
		{
		}

		/// <summary>
		/// A support property is named "AttID" or carries the "SupportProperty" flag. These map
		/// onto element attributes and are left out of the serialized user-control XML.
		/// </summary>
		public static bool IsSupportProperty(PropDefinition def)
		{
			return def != null && (def.Name == "AttID" || def.HasFlag("SupportProperty"));
		}

		/// <summary>
		/// Cached between calls and rebuilt when the control type changes.
		/// </summary>
		private UserControlPropertiesObject m_UserControlPropObj;

		/// <summary>
		/// Cached once and cleared only when the control stops qualifying as a web-layout user
		/// control.
		/// </summary>
		private ICustomTypeDescriptor m_PatternPropObj;

		public static PropertiesObject GetUserControlProperties(PatternInstanceElement elem)
		{
			// Returns null when the "ControlType" id is unknown to the user controls manager.
			int controlType = elem.Attributes.GetPropertyValue<int>("ControlType");
            
			ControlDefinition ctl = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);
			if (ctl != null)
				return new UserControlPropertiesObject(ctl.GetPropertiesDefinition(), elem, controlType);

			return null;
		}

		/// <summary>
		/// A property object over a given definition set that mirrors its values into the element's
		/// attributes, in both directions.
		/// </summary>
		private class PatternPropertiesObject : PropertiesObject, IDescriptive
		{
			private PatternInstanceElementAttributes m_elemAtt;

			public PatternPropertiesObject(PropDefinitionCollection propDefColl, PatternInstanceElement elem)
				: base(elem.Attributes, propDefColl)
			{
                m_elemAtt = elem.Attributes;
				PropertyContextHelper.SetKBObjectProperty(this, elem.Instance.OwnerObject);

				// Copies each attribute that has a mapped name and is not default. A value of the
				// definition's type is copied directly; otherwise its string form is parsed by
				// this object, and empty strings are skipped.
				foreach (PropDefinition pdef in propDefColl)
				{
					string name = GetPropertyName(pdef);
					if (name != null && !m_elemAtt.IsPropertyDefault(name))
					{
						object val = m_elemAtt.GetPropertyValue(name);
						if (val != null)
						{
							if (val.GetType() == pdef.PropertyType)
								SilentSetPropertyValue(pdef.Name, val);
							else
							{
								string value = m_elemAtt.GetPropertyValueString(name);
								if (!string.IsNullOrEmpty(value))
								{
									object val2 = GetPropertyValueFromString(pdef.Name, value);
									SilentSetPropertyValue(pdef.Name, val2);
								}
							}
						}							
					}
				}
			}

			/// <summary>
			/// The base mapping uses the definition name unchanged, and a null result means the
			/// property has no attribute counterpart.
			/// </summary>
			protected virtual string GetPropertyName(PropDefinition def)
			{
				return def.Name;
			}

			/// <summary>
			/// Writes a change back. An unmapped property saves the custom set as a whole, and a
			/// null value resets the attribute. A matching type, or a missing attribute definition,
			/// is set directly. Otherwise the value is converted to a string with the descriptor's
			/// converter and parsed by the attributes, and an empty string leaves the attribute
			/// unchanged.
			/// </summary>
			protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
			{
				base.OnPropertyValueChanged(args);

				PropDefinition pdef = GetPropertyDefinition(args.Name);
				if (pdef == null)
					return;

				string propName = GetPropertyName(pdef);
				if (propName == null)
				{
					SaveCustomProperty(m_elemAtt);
					return;
				}

				if (args.Value == null)
				{
					m_elemAtt.ResetProperty(propName);
					return;
				}

				PropDefinition definition = m_elemAtt.GetPropertyDefinition(propName);
				if (definition == null || args.Value.GetType() == definition.PropertyType)
				{
					m_elemAtt.SetPropertyValue(propName, args.Value);
					return;
				}

				PropertyDescriptor propDesc = GetPropertyDescriptor(args.Name);
				if (propDesc != null)
				{
					TypeDescriptorContext ctx = new TypeDescriptorContext(propDesc, this);
					if (propDesc.Converter.CanConvertTo(ctx, typeof(string)))
					{
						string value = propDesc.Converter.ConvertToString(ctx, args.Value);
						if (!string.IsNullOrEmpty(value))
						{
							object val = m_elemAtt.GetPropertyValueFromString(propName, value);
							m_elemAtt.SetPropertyValue(propName, val);
						}
					}
				}
			}

            /// <summary>
            /// The base class stores nothing for unmapped properties.
            /// </summary>
            protected virtual void SaveCustomProperty(PatternInstanceElementAttributes elemAtt)
			{
			}

			/// <summary>
			/// Delegating to the element attributes lets the control's IDescriptive fallback report
			/// the element's type, description and read-only state.
			/// </summary>
			string IDescriptive.Type
			{
				get { return ((IDescriptive)m_elemAtt).Type; }
			}

			string IDescriptive.Description
			{
				get { return ((IDescriptive)m_elemAtt).Description; }
			}

			bool IDescriptive.IsReadOnly
			{
				get { return ((IDescriptive)m_elemAtt).IsReadOnly; }
			}
		}

		/// <summary>
		/// Built once from the first element passed in, using cloned definitions, and shared by all
		/// later instances.
		/// </summary>
		private static PropertiesDefinition s_LabelDefinitions;

		private static PropertiesDefinition LabelDefinitions(PatternInstanceElement elem)
		{
			if (s_LabelDefinitions == null)
			{
				s_LabelDefinitions = new PropertiesDefinition("AttributeControlProperties.LabelDefinitions");

                s_LabelDefinitions.Add(elem.Attributes.GetPropertyDefinition("labelPosition").Clone());
                s_LabelDefinitions.Add(elem.Attributes.GetPropertyDefinition("labelCaption").Clone());
			}
			return s_LabelDefinitions;
		}
		
		private static PropertiesDefinition s_ColumnDefinitions;

        private static PropertiesDefinition ColumnDefinitions(PatternInstanceElement elem)
        {
            if (s_ColumnDefinitions == null)
            {
                s_ColumnDefinitions = new PropertiesDefinition("AttributeControlProperties.ColumnDefinitions");

                s_ColumnDefinitions.Add(elem.Attributes.GetPropertyDefinition("titleExp").Clone());
                s_ColumnDefinitions.Add(elem.Attributes.GetPropertyDefinition("ColumnClass").Clone());
                s_ColumnDefinitions.Add(elem.Attributes.GetPropertyDefinition("ColVisible").Clone());
            }
            return s_ColumnDefinitions;
        }


		public override IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders()
		{
			PatternInstanceElement elem = Element;
			if (elem != null)
			{
				int controlType = elem.Attributes.GetPropertyValue<int>("ControlType");
				ControlDefinition def = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);
				// All four conditions must hold: a known control, a valid one, one with web-layout
				// support, and an element in web layout.
				if (def != null && def.ValidControl && GxControlHelper.UserControlSupportsWebLayout(def) && WebLayoutHandler.IsWebLayout(elem))
				{
					if (m_UserControlPropObj == null || m_UserControlPropObj.ControlType != controlType)
						m_UserControlPropObj = new UserControlPropertiesObject(def.GetPropertiesDefinition(), elem, controlType);
					yield return m_UserControlPropObj;

					if (m_PatternPropObj == null)
					{
                        // The label-or-column choice is made once per instance, when the cache is
                        // empty.
                        if (elem.Type == "LayoutSimpleGridItem")
							m_PatternPropObj = new PatternPropertiesObject(ColumnDefinitions(elem), elem);
						else
							m_PatternPropObj = new PatternPropertiesObject(LabelDefinitions(elem), elem);
					}
					yield return m_PatternPropObj;
				}
				else
				{
					// Clearing both caches means that qualifying again rebuilds them from the
					// current element.
					m_UserControlPropObj = null;
					m_PatternPropObj = null;
					yield return elem.Attributes;
				}
				// The parent's attributes are appended in both branches.
				if (elem.Parent != null)
				{
                    if (elem.Parent.Type == "LayoutTableCell" || elem.Parent.Type == "LayoutActionGroupItem")
						yield return elem.Parent.Attributes;
				}
			}
		}

		/// <summary>
		/// Holds a user control's properties. Support properties map onto element attributes, and
		/// all others are kept as XML in "WebUserControlProperties".
		/// </summary>
		private class UserControlPropertiesObject : PatternPropertiesObject
		{
			private int m_ControlType;

			public UserControlPropertiesObject(PropDefinitionCollection propDefColl, PatternInstanceElement elem, int controlType)
				: base(AddControlInfoCategory(propDefColl), elem)
			{
				m_ControlType = controlType;

				// propDefColl contains the properties of the user control
				// element.Attributes contains the current values. We have to copy them.

                string webUCProp = elem.Attributes.GetPropertyValue<string>("WebUserControlProperties");
                // Loads the non-support values stored as XML. The support values were already
                // copied by the base constructor.
                this.DeserializeFromXml(webUCProp);
			}

			public int ControlType
			{
				get { return m_ControlType; }
			}

			/// <summary>
			/// Puts support properties first and unchanged, then clones the rest with the
			/// control-info category, so the shared definitions are never altered. For example, [A,
			/// AttID, X(flagged)] becomes [AttID, X, A'].
			/// </summary>
			private static PropDefinitionCollection AddControlInfoCategory(PropDefinitionCollection propDefColl)
			{
				PropDefinitionCollection coll = new PropDefinitionCollection("AttributeControlProperties.UserControlProperties");
				foreach (PropDefinition pdef in propDefColl)
				{
					if (IsSupportProperty(pdef))
						coll.Add(pdef);
				}
				foreach (PropDefinition pdef in propDefColl)
				{
					if (!IsSupportProperty(pdef))
					{
						PropDefinition pdefClone = pdef.Clone();
						pdefClone.Category = ControlDefinition.GetControlInfoCategory(pdef);
						coll.Add(pdefClone);
					}
				}
				return coll;
			}

			protected override string GetPropertyName(PropDefinition def)
			{
				// "AttID" maps to the element attribute "attribute", flagged properties keep their
				// own name, and all others return null so that changes go through
				// SaveCustomProperty.
				if (def.Name == "AttID")		// 2.0 user control
					return "attribute";
				if (def.HasFlag("SupportProperty"))	// 2.0 user control or built-in designtime
					return def.Name;

				return null;
			}

            /// <summary>
            /// Serializes the non-default, non-support values to XML through UserControlFilter and
            /// stores the string in the same attribute the constructor reads from.
            /// </summary>
            protected override void SaveCustomProperty(PatternInstanceElementAttributes elemAtt)
			{
				StringBuilder stringBuilder = new StringBuilder();
				System.IO.StringWriter writer1 = new System.IO.StringWriter(stringBuilder);
                using (System.Xml.XmlTextWriter textWriter = new System.Xml.XmlTextWriter(writer1))
				{
                    this.SerializeToXml<StringStorage>(textWriter, new SerializerVisitor(new UserControlFilter(this)));
				}
				elemAtt.SetPropertyValue("WebUserControlProperties", stringBuilder.ToString());
			}
		}

		internal class UserControlFilter : ISerializerFilter
		{
			private PropertiesObject m_Properties;

			public UserControlFilter(PropertiesObject po)
			{
				m_Properties = po;
			}
			#region ISerializerFilter Members

			/// <summary>
			/// Skips values that need no serialization and support properties. A name without a
			/// definition is not a support property, so it is kept.
			/// </summary>
			public bool ShouldSerialize(PropertyDescriptor pd, IPropertyBag bag)
			{
				if (!pd.ShouldSerializeValue(bag))
					return false;

				PropDefinition pdef = m_Properties.GetPropertyDefinition(pd.Name);
				return !IsSupportProperty(pdef);
			}
			#endregion
		}
	}
}
