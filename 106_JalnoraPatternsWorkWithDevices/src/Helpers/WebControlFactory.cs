/*
 * Wraps layout elements of a pattern instance as IGxControl objects that list their properties,
 * methods and events. Create chooses the wrapper class from the element, and each subclass changes
 * how the name, runtime control type or attribute id is read. The base class builds its property
 * list once from the element's attributes. It then appends members that DataTypeProvider reports
 * for the control type. The parent control is found by walking up the element tree to the nearest
 * LayoutGrid ancestor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parser.PEMDefinitions;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;
using Jalnora.Patterns.SmartDevices.Common.Implementation;
using System.ComponentModel;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	internal class WebControlFactory
	{
		/// <summary>
		/// Properties, the property descriptor and the extension interfaces all hand out the
		/// element's Attributes object. Id forwards to AttributeId, which is 0 unless a subclass
		/// overrides it.
		/// </summary>
		private class WebControl : PEMClassDefinition, IGxControl, Jalnora.Common.Properties.IExtendsPropertiesObject, Jalnora.Common.Properties.IExtendsProperties
		{
			protected PatternInstanceElement m_ControlElement;
			private IGxControl m_IGxControlParent;

			public WebControl(PatternInstanceElement controlElement)
			{
				m_ControlElement = controlElement;
			}

			public int Id { get { return AttributeId; } }
			public virtual int AttributeId { get { return 0; } }

			/// <summary>
			/// Maps the element's type string to a runtime control type through SDControlFactory.
			/// </summary>
			public virtual RuntimeControlType Type { get { return SDControlFactory.GetControlType(m_ControlElement.Type); } }

			public override string TypeId { get { return m_ControlElement.Type; } }

			public PropertiesObject Properties { get { return m_ControlElement.Attributes; } }

			public IGxControl IGxControlParent
			{
				get
				{
					// Only a non-null parent is kept, so an element with no LayoutGrid ancestor
					// repeats the walk on every access.
					this.m_IGxControlParent = this.m_IGxControlParent ?? getControlParent();

					return this.m_IGxControlParent;
				}
			}

			/// <summary>
			/// The search starts at the element's Parent, so the element itself is never returned
			/// even if it is a LayoutGrid.
			/// </summary>
			private IGxControl getControlParent()
			{
				PatternInstanceElement parentElement = m_ControlElement.Parent;

				while (parentElement != null)
				{
					if (parentElement.Type == "LayoutGrid")
						return SDControlFactory.Create(parentElement);

					parentElement = parentElement.Parent;
				}

				return null;
			}

			PropertiesObject IExtendsPropertiesObject.GetPropertiesObject()
			{
				return Properties;
			}

			ICustomTypeDescriptor IExtendsProperties.GetPropertiesExtender()
			{
				return Properties;
			}

			private List<ObjectPropertyDefinition> m_Properties;
			/// <summary>
			/// Built on first access and reused afterwards. Only attributes marked both runtime and
			/// browsable are kept, and each gets a type name mapped from its name and CLR type.
			/// </summary>
			private List<ObjectPropertyDefinition> InternalProperties
			{
				get
				{
					if (m_Properties == null)
					{
						m_Properties = new List<ObjectPropertyDefinition>();
						var definitions = m_ControlElement.Attributes.GetProperties(new Attribute[] { RuntimePropertiesAttribute.Instance, BrowsableAttribute.Yes });
						
						foreach (PropertyDescriptor pd in definitions)
						{
							ObjectPropertyDefinition prop = new ObjectPropertyDefinition(m_ControlElement.Instance.Model, pd);
							prop.TypeName = WebFormHelper.MapToGenexusTypeName(pd.Name, pd.PropertyType);

							m_Properties.Add(prop);
						}
					}

					return m_Properties;
				}
			}
		
			/// <summary>
			/// Iterator method, so the provider lookup below runs only when enumeration reaches it.
			/// Properties are yielded only for Property or All requests that are not static.
			/// </summary>
			public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
			{
				if ((type == PEMType.Property || type == PEMType.All) && modifier != PEMModifier.Static)
				{
					foreach (ObjectPropertyDefinition prop in this.InternalProperties)
						yield return prop;
				}

				ITypedObjectInfo typeinfo = DataTypeProvider.GetProvider(m_ControlElement.Instance.Model).GetControlType(m_ControlElement.Instance.OwnerObject, this.Type);

				if (typeinfo != null)
					foreach (IMemberInfo info in typeinfo.GetPEMsByType(type, modifier, flags))
						yield return info;
			}


			/// <summary>
			/// Subclasses override this to read other attribute keys or to return a fixed name.
			/// </summary>
			public override string Name
			{
				get { return m_ControlElement.Attributes.GetPropertyValueString("controlName"); }
			}

			public override string Namespace
			{
				get { return null; }
			}
		}

		/// <summary>
		/// Used for panel elements, which always report the name "Form" and the layout control
		/// type.
		/// </summary>
		private class FormWebControl : WebControl
		{
			public FormWebControl(PatternInstanceElement controlElement) : base(controlElement)
			{ }

			public override string Name
			{
				get { return "Form"; }
			}

			public override RuntimeControlType Type
			{
				get { return RuntimeControlType.CTRL_LAYOUT; }
			}
		}

		private class TabItemWebControl : WebControl
		{
			public TabItemWebControl(PatternInstanceElement controlElement) : base(controlElement)
			{ }
			
			public override string Name
			{
				get { return m_ControlElement.Attributes.GetPropertyValueString("itemControlName"); }
			}
		}

		private class CellWebControl : WebControl
		{
			public CellWebControl(PatternInstanceElement controlElement) : base(controlElement)
			{ }

			public override string Name
			{
				get { return m_ControlElement.Attributes.GetPropertyValueString("cellControlName"); }
			}
		}

		private class DataItemWebControl : WebControl
		{
			public DataItemWebControl(PatternInstanceElement controlElement) : base(controlElement)
			{ }

			public override RuntimeControlType Type
			{
				get
				{
					// The type is read from the element's "ControlType" attribute rather than
					// mapped from the element type. Spinner is reported as an edit control, and
					// every other value passes through unchanged.
					RuntimeControlType ct = m_ControlElement.Attributes.GetPropertyValue<RuntimeControlType>("ControlType");

					if (ct == RuntimeControlType.Spinner)
						ct = RuntimeControlType.CTRL_EDIT;

					return ct;
				}
			}

			public override int AttributeId
			{
				get 
				{
					AttributeVariableReference attribute = GetAttribute(m_ControlElement);

                    if (attribute != null)
                        return attribute.Identifier;

					return base.AttributeId;
				}
			}

			/// <summary>
			/// Only these two element types carry an "attribute" reference; any other type yields
			/// null.
			/// </summary>
			new static public AttributeVariableReference GetAttribute(PatternInstanceElement controlElement)
			{
				switch (controlElement.Type)
				{
					case "LayoutDataItem": return controlElement.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");

					case "LayoutSimpleGridItem": return controlElement.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
				}

				return null;
			}
		}

		private class UserControlWebControl : WebControl
		{
			public UserControlWebControl(PatternInstanceElement controlElement) : base(controlElement)
			{ }

			public override RuntimeControlType Type
			{
				get { return RuntimeControlType.CTRL_USER_CONTROL; }
			}

			public override int AttributeId
			{
				get
				{
					// Uses the same attribute lookup as data items, so a data item that Create
					// wrapped as a user control keeps its attribute id.
					AttributeVariableReference attribute = WebControlFactory.DataItemWebControl.GetAttribute(m_ControlElement);

                    if (attribute != null) 
                        return attribute.Identifier;

					return base.AttributeId;
				}
			}

			private ITypedObjectInfo m_BaseControlInfo;
			/// <summary>
			/// The flag is set in finally, so if the lookup throws, later reads return null without
			/// trying the lookup again.
			/// </summary>
			private bool m_BaseInfoLoaded = false;

			private ITypedObjectInfo BaseControlInfo
			{
				get
				{
					if (!m_BaseInfoLoaded)
					{
						try
						{
							m_BaseControlInfo = WebTagFactory.GetBaseControlInfo(m_ControlElement.Instance.Model);
						}
						finally
						{
							m_BaseInfoLoaded = true;
						}
					}

					return m_BaseControlInfo;
				}
			}

			public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
			{
				// LayoutUCItem and LayoutUCWebItem first yield the base listing: the element's own
				// attributes plus the provider's members.
				bool isLayoutUC = (m_ControlElement.Type == "LayoutUCItem" ||
								   m_ControlElement.Type == "LayoutUCWebItem");

				if (isLayoutUC)
				{
					foreach (IMemberInfo info in base.GetPEMsByType(type, modifier, flags))
						yield return info;
				}

				ControlDefinition udefinition;
				// LayoutTab always uses the "Tab" definition. Other elements resolve theirs
				// through LayoutReferenceHelper, and if none is found only the base listing above
				// is produced.
				if (m_ControlElement.Type == "LayoutTab")
					udefinition = CalroRaServices.UserControlsManager.GetDefinition("Tab");
				else
					udefinition = LayoutReferenceHelper.GetUserControlDefinition(m_ControlElement);

				if (udefinition != null)
				{
					// Definition properties are skipped for LayoutUC items, whose properties
					// already came from the base listing.
					if ((type == PEMType.Property || type == PEMType.All) && modifier != PEMModifier.Static && !isLayoutUC)
					{
						PropertiesObject udefprops = new PropertiesObject(udefinition.GetPropertiesDefinition());
						PropertyDescriptorCollection properties = udefprops.GetProperties(new Attribute[] { RuntimePropertiesAttribute.Instance, System.ComponentModel.BrowsableAttribute.Yes });

						foreach (PropertyDescriptor pd in properties)
						{
							ObjectPropertyDefinition prop = new ObjectPropertyDefinition(m_ControlElement.Instance.Model, pd);
							yield return prop;
						}
					}

					if ((type == PEMType.Method || type == PEMType.All) && modifier != PEMModifier.Static)
					{
						if (udefinition.GetMethods() != null)
						{
							foreach (IMethodInfo info in udefinition.GetMethods())
								yield return info;
						}

						if (BaseControlInfo != null)
						{
							// Members of the shared base control are requested with
							// PEMModifier.None and without the caller's flags, so they are
							// appended to every instance method request.
							foreach (IMemberInfo info in BaseControlInfo.GetPEMsByType(PEMType.Method, PEMModifier.None))
								yield return info;
						}
					}

					if ((type == PEMType.Event || type == PEMType.All) && modifier != PEMModifier.Static)
					{
						if (udefinition.GetEvents() != null)
						{
							foreach (IMemberInfo info in udefinition.GetEvents())
								yield return info;
						}

						if (BaseControlInfo != null)
						{
							foreach (IMemberInfo info in BaseControlInfo.GetPEMsByType(PEMType.Event, PEMModifier.None))
								yield return info;
						}
					}
				}
			}

			public override string Name
			{
				get 
				{
					// LayoutTab takes its name from the base "controlName" key; other elements
					// read "ControlName".
					if (m_ControlElement.Type == "LayoutTab")
						return base.Name;

					return m_ControlElement.Attributes.GetPropertyValue<string>("ControlName"); 
				}
			}
		}
		
		/// <summary>
		/// The panel check runs before the type switch, so a panel element becomes a form wrapper
		/// whatever its type string.
		/// </summary>
		public static IGxControl Create(PatternInstanceElement controlElement)
		{
			if (LayoutReferenceHelper.IsPanelElement(controlElement))
				return new FormWebControl(controlElement);

			switch (controlElement.Type)
			{
				case "LayoutTabItem": return new TabItemWebControl(controlElement);

				case "LayoutDataItem":
				case "LayoutSimpleGridItem":
					{
						// A data item whose control type is registered as a user control gets the
						// user control wrapper. For example, a LayoutDataItem with such a
						// ControlType reports CTRL_USER_CONTROL but still takes its attribute id
						// from "attribute".
						int controltype = controlElement.Attributes.GetPropertyValue<int>("ControlType");

						if (CalroRaServices.UserControlsManager.IsUserControlType(controltype))
							return new UserControlWebControl(controlElement);

						return new DataItemWebControl(controlElement);
					}

				case "LayoutUCItem":
				case "LayoutUCWebItem":
				case "LayoutTab":
					return new UserControlWebControl(controlElement);
				
				case "LayoutTableCell": return new CellWebControl(controlElement);
			}

			// Any other element type falls back to the base wrapper, which uses the "controlName"
			// attribute and the type mapped by SDControlFactory.
			return new WebControl(controlElement);
		}
	}
}
