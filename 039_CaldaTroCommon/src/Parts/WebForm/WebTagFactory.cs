/*
 * Wraps the XML nodes of a web form as IWebTag objects that expose typed properties, events and
 * methods. Create looks at an element's name and at its ControlType, AttID/ColAttId and SflRender
 * attributes to choose a plain element, a user control, a grid, a container or a column that knows
 * its parent; nodes that are not elements become text tags. The private classes build on one
 * another, from NullWebTag, which answers every member with an empty default, through node-backed
 * tags to element-backed ones. An element tag builds its property object lazily, fills it from the
 * node's attributes the first time Properties is read, and writes back in SaveProperties only
 * after that load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebTagFactory
	{
		/// <summary>
		/// Gives every IWebTag member a harmless default (null, false, empty string or empty
		/// sequence), so subclasses override only the members they back with data; CreateNull
		/// returns a bare instance.
		/// </summary>
		private class NullWebTag : IWebTag
		{
			#region IWebTag Members

			public virtual KBObject ContainerObject => null;

			public virtual KBModel Model => null;

			public virtual WebTagType Type => WebTagType.Unknown;

			public virtual bool IsElement => false;

			public virtual bool IsText => false;

			public virtual bool IsUserControl => false;

			public virtual string UserControlId => "";

			public virtual System.Xml.XmlNode Node => null;

			public virtual string NodeValue => string.Empty;
			public object Data
			{
				get;
				set;
			}

			public virtual bool GetProperties(Hashtable props)
			{
				return false;
			}

			public virtual bool SetProperties(Hashtable props)
			{
				return false;
			}

			public virtual PropertiesObject PropertiesDefinition => null;
			public virtual PropertiesObject Properties => PropertiesDefinition;

			public virtual bool SaveProperties()
			{
				return false;
			}

			public virtual void OnBeforeLoadingProperties(PropertiesObject propObj)
			{
			}

			/// <summary>
			/// Formats the value with the descriptor's converter in the invariant culture when the
			/// converter can produce a string, and otherwise uses ToString. Returns empty when
			/// there is no property object or the value is null.
			/// </summary>
			public string ValStr(string propName)
			{
				PropertiesObject props = Properties;
				if (props == null)
					return string.Empty;

				PropertyDescriptor propDesc = props.GetPropertyDescriptor(propName);
				TypeDescriptorContext context = new TypeDescriptorContext(propDesc, props);

				object value = props.GetPropertyValue(propName);
				if (value == null)
					return string.Empty;

				if (propDesc.Converter.CanConvertTo(context, typeof(string)))
					return propDesc.Converter.ConvertToInvariantString(context, value);

				return value.ToString();
			}

			/// <summary>
			/// Tries the literal XML attribute first, then the serialized property table, and only
			/// then the converted property value; an empty string at any stage falls through to the
			/// next. Example: an attribute missing from the node but present as "10" in the
			/// GetProperties table returns "10" without reading Properties.
			/// </summary>
			public string ValStrRaw(string propName)
			{
				XmlElement elem = Node as XmlElement;
				if (elem != null)
				{
					string value = elem.GetAttribute(propName);
					if (!string.IsNullOrEmpty(value))
						return value;
				}

				Hashtable props = new Hashtable();
				if (this.GetProperties(props) && props.ContainsKey(propName))
				{
					string value = (string)props[propName];
					if (!string.IsNullOrEmpty(value))
						return value;
				}

				return ValStr(propName);
			}

			/// <summary>
			/// Empty text maps to 0; any other text goes to int.Parse, which throws on text that is
			/// not a number.
			/// </summary>
			public int ValNum(string propName)
			{
				string val = ValStr(propName);
				if (val.Length == 0)
					return 0;
				return int.Parse(val);
			}

			/// <summary>
			/// The comparison ignores case, so only "false" in any casing yields false, and an
			/// empty or missing value reads as true.
			/// </summary>
			public bool ValBool(string propName)
			{
				return string.Compare(ValStr(propName), "false", true) != 0;
			}

			public virtual IEnumerable<IMemberInfo> Events
			{
				get { yield break; }
			}

			public virtual IEnumerable<IMemberInfo> Methods
			{
				get { yield break; }
			}

			#endregion

			#region IExtendsProperties Members

			public PropertiesObject GetPropertiesObject()
			{
				return ((IWebTag)this).Properties;
			}

			public System.ComponentModel.ICustomTypeDescriptor GetPropertiesExtender()
			{
				return null;
			}

			#endregion

			#region IWebTagRender Members

			public virtual void Render()
			{
            }

            #endregion
        }

		/// <summary>
		/// Holds the wrapped XML node; NodeValue returns the node's Value, which for an XmlElement
		/// is null.
		/// </summary>
		private abstract class WebTagNode : NullWebTag
		{
			private readonly XmlNode m_XmlNode;

			public WebTagNode(XmlNode node)
			{
				m_XmlNode = node;
			}

			public override XmlNode Node => m_XmlNode;

			public override string NodeValue => m_XmlNode.Value;
		}

		private class WebTagText : WebTagNode
		{
			public WebTagText(XmlNode node)
				: base(node)
			{
			}

			public override bool IsText => true;
		}

		private class WebTagElement : WebTagNode
		{
			protected readonly KBObject m_KbObj;
			private readonly WebTagType m_Type;
			/// <summary>
			/// Name of the property definition passed to PropDefinitionFactory; when it is null, no
			/// property object is built.
			/// </summary>
			protected readonly string m_PropObj;
			protected PropertiesObject m_Props;
			/// <summary>
			/// Set on the first read of Properties, so the attributes are deserialized only once
			/// and SaveProperties writes back only tags whose properties were loaded.
			/// </summary>
			private bool m_PropertiesLoaded;

			public WebTagElement(XmlNode element, KBObject kbObj, WebTagType type, string propObj)
				: base(element)
			{
				m_KbObj = kbObj;
				m_Type = type;
				m_PropObj = propObj;
			}

			public override KBObject ContainerObject => m_KbObj;

			public override KBModel Model => m_KbObj.Model;

			public override WebTagType Type => m_Type;

			public override bool IsElement => true;

			/// <summary>
			/// Reads the element's attributes into the table. For every type except Image, an align
			/// of "middle" is rewritten, so align="middle" on a table cell loads as "center".
			/// </summary>
			public override bool GetProperties(Hashtable props)
			{
				if (GxControlHelper.SerializeFromXml(Node as XmlElement, props))
				{
					if (m_Type != WebTagType.Image)
					{
						if (props.ContainsKey("align") && props["align"].Equals("middle"))
							props["align"] = "center";
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Reports success every time after serializing the table into the element.
			/// </summary>
			public override bool SetProperties(Hashtable props)
			{
				GxControlHelper.SerializeToXml(Node as XmlElement, props);
				return true;
			}

			/// <summary>
			/// Built once from the named definition; the owning object and its model are stored on
			/// it so that property editors can find them through the context.
			/// </summary>
			public override PropertiesObject PropertiesDefinition
			{
				get
				{
					if (m_Props == null && m_PropObj != null)
					{
						m_Props = new PropertiesObject(this, PropDefinitionFactory.GetControlPropDefinition(m_PropObj));
						if (m_KbObj != null)
							ContextWebProp.SetObject(m_Props, m_KbObj);
					}
					return m_Props;
				}
			}

            public override PropertiesObject Properties
            {
                get
                {
                    PropertiesObject props = this.PropertiesDefinition;
                    // Loading is skipped when the AvoidDeserializationFlag property is true. The
                    // loaded flag is raised before any work, so a read of Properties during the
                    // hook or the load does not start a second load. OnBeforeLoadingProperties
                    // runs before the values arrive, so subclasses can seed context such as the
                    // parent.
                    if (!m_PropertiesLoaded && props != null && !props.GetPropertyValue<bool>("AvoidDeserializationFlag"))
                    {
                        m_PropertiesLoaded = true;
                        OnBeforeLoadingProperties(props);
                        Hashtable properties = new Hashtable();
                        if (this.GetProperties(properties))
                        {
                            HtmlTagHelper.LoadPropertiesFrom(properties, props, m_KbObj);
                        }
                    }
                    return props;
                }
            }

			/// <summary>
			/// Only a tag whose properties were loaded writes back, so untouched elements keep
			/// their XML unchanged. The properties are serialized into a table, SaveUserProperties
			/// is then given the node's current attributes, whether it has a style attribute, and
			/// its tag name, and the result is written to the node.
			/// </summary>
			public override bool SaveProperties()
			{
				if (m_PropertiesLoaded)
				{
					Hashtable props = new Hashtable();
					HtmlTagHelper.SavePropertiesTo(props, Properties);
					HtmlTagHelper.SaveUserProperties(props, props, Node.Attributes, GxControlHelper.HasStyleAttribute(Node), Node.Name);
					return SetProperties(props);
				}
				return false;
			}
		}

		/// <summary>
		/// The second constructor uses superClass as the property definition name but keeps
		/// objUserType as the control id.
		/// </summary>
		private class WebTagUserElement : WebTagElement
		{
			private List<IMemberInfo> m_events;
			private List<IMemberInfo> m_methods;
			private string m_userControlType;
			/// <summary>
			/// Set when the node stored its bound attribute under ColAttId, so SetProperties can
			/// write it back under that key.
			/// </summary>
			private bool m_ColumnAttribute;

			public WebTagUserElement(XmlNode element, KBObject kbObj, WebTagType type, string objUserType)
				: base(element, kbObj, type, objUserType)
			{
				m_userControlType = objUserType;
			}

			public WebTagUserElement(XmlNode element, KBObject kbObj, WebTagType type, string objUserType, string superClass)
				: base(element, kbObj, type, superClass)
			{
				m_userControlType = objUserType;
			}

			public override bool IsUserControl => true;

			public override string UserControlId => m_userControlType;

            public override PropertiesObject PropertiesDefinition
            {
                get
                {
                    // Grids keep the named grid definition given as superClass; other user
                    // controls build their properties from the definition registered for their
                    // user-control type.
                    if (Type == WebTagType.Grid || Type == WebTagType.FreeStyleGrid)
                        return base.PropertiesDefinition;

                    if (m_Props == null && m_userControlType != null)
                    {
                        ControlDefinition controlInfo = CalroRaServices.UserControlsManager.GetDefinition(m_userControlType);
                        m_Props = new PropertiesObject(this, controlInfo.GetPropertiesDefinition());
                        if (m_KbObj != null)
                        {
                            ContextWebProp.SetObject(m_Props, m_KbObj);
                        }
                    }
                    return m_Props;
                }
            }

			/// <summary>
			/// Moves ColAttId to AttID when AttID is absent, removes ColAttId and adds
			/// UserControlIsColumn=true. Example: {ColAttId=X} loads as {AttID=X,
			/// UserControlIsColumn=true}.
			/// </summary>
			public override bool GetProperties(Hashtable props)
			{
				if (base.GetProperties(props))
				{
					if (props.ContainsKey("ColAttId"))
					{
						m_ColumnAttribute = true;
						if (!props.ContainsKey("AttID"))
							props["AttID"] = props["ColAttId"];
						props.Remove("ColAttId");
						props["UserControlIsColumn"] = true;
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// Reverses that mapping on a copy, so the caller's table is left unchanged: {AttID=X,
			/// UserControlIsColumn=true} is written as {ColAttId=X}. A tag not loaded from ColAttId
			/// writes the table as given.
			/// </summary>
			public override bool SetProperties(Hashtable props)
			{
				Hashtable newProps;
				if (!m_ColumnAttribute || !props.ContainsKey("AttID"))
				{
					newProps = props;
				}
				else
				{
					newProps = new Hashtable(props);
					newProps["ColAttId"] = props["AttID"];
					newProps.Remove("AttID");
					newProps.Remove("UserControlIsColumn");
				}
				return base.SetProperties(newProps);
			}

			private bool m_BaseInfoLoaded;
			private ITypedObjectInfo m_BaseControlInfo;

			/// <summary>
			/// Looked up at most once. The loaded flag is set in finally, so a lookup that throws
			/// is not retried and leaves the info null.
			/// </summary>
			private ITypedObjectInfo BaseControlInfo
			{
				get
				{
					if (!m_BaseInfoLoaded)
					{
						try
						{
							m_BaseControlInfo = WebTagFactory.GetBaseControlInfo(m_KbObj.Model);
						}
						finally
						{
							m_BaseInfoLoaded = true;
						}
					}
					return m_BaseControlInfo;
				}
			}

			/// <summary>
			/// Built once and cached: the events of the user control's definition, followed by the
			/// event members of the base control class. Null when the tag has no user-control type.
			/// </summary>
			public override IEnumerable<IMemberInfo> Events
			{
				get
				{
					if (m_events == null && m_userControlType != null)
					{
						ControlDefinition controlInfo = CalroRaServices.UserControlsManager.GetDefinition(m_userControlType);
						m_events = new List<IMemberInfo>(controlInfo.GetEvents());

						if (BaseControlInfo != null)
						{
							foreach (IMemberInfo eventInfo in BaseControlInfo.GetPEMsByType(PEMType.Event, PEMModifier.None))
							{
								m_events.Add(eventInfo);
							}
						}
					}
					return m_events;
				}
			}

			/// <summary>
			/// Built the same way as Events, with method members instead of events.
			/// </summary>
			public override IEnumerable<IMemberInfo> Methods
			{
				get
				{
					if (m_methods == null && m_userControlType != null)
					{
						ControlDefinition controlInfo = CalroRaServices.UserControlsManager.GetDefinition(m_userControlType);
						m_methods = new List<IMemberInfo>(controlInfo.GetMethods());

						if (BaseControlInfo != null)
						{
							foreach (IMemberInfo methodInfo in BaseControlInfo.GetPEMsByType(PEMType.Method, PEMModifier.None))
							{
								m_methods.Add(methodInfo);
							}
						}
					}
					return m_methods;
				}
			}
		}

		/// <summary>
		/// Passes a null definition name to the base and builds an inline definition holding a
		/// single read-only string property, containerId.
		/// </summary>
		private class WebTagContainer : WebTagElement
		{
			public WebTagContainer(XmlNode element, KBObject kbObj)
				: base(element, kbObj, WebTagType.Container, null) 
			{ }

			public override PropertiesObject PropertiesDefinition
			{
				get
				{
					if (m_Props == null)
					{
						Jalnora.Common.Properties.PropertiesDefinition propDef = new Jalnora.Common.Properties.PropertiesDefinition("HTMLCONTAINER");
						propDef.AddDefinition("containerId", typeof(string), "", new System.Attribute[] { ReadOnlyAttribute.Yes });
						m_Props = new PropertiesObject(this, propDef);
						if (m_KbObj != null)
						{
							ContextWebProp.SetObject(m_Props, m_KbObj);
						}
					}
					return m_Props;
				}
			}
		}

		/// <summary>
		/// Before loading, stores the parent tag's property object under the parent key, so a
		/// column's properties can reach the parent's values through ContextWebProp.GetParent.
		/// </summary>
		private class WebTagElementWithParent : WebTagElement
		{
			private readonly IWebTag m_parent;

			public WebTagElementWithParent(XmlNode element, KBObject kbObj, WebTagType type, string propObj, IWebTag parent)
				: base(element, kbObj, type, propObj)
			{
				m_parent = parent;
			}

			public override void OnBeforeLoadingProperties(PropertiesObject propObj)
			{
				ContextWebProp.SetParent(propObj, m_parent.Properties);
			}
		}

		public static IWebTag CreateNull()
		{
			return new NullWebTag();
		}

		public static IWebTag Create(XmlNode node, KBObject kbObj, IWebTag parent)
		{
			if (node is XmlElement)
			{
				WebTagType webTagType;
				GxControlType controlType = GxControlHelper.GetControlTypeFromName(node.Name);
				ControlDefinition controlDefinition = null;
				// A ControlType attribute names the user control directly; otherwise the attribute
				// or variable bound through AttID or ColAttId may carry a user-control type.
				if (node.Attributes["ControlType"] != null)
				{
					controlDefinition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(node.Attributes["ControlType"].Value);
				}
				else if (node.Attributes["AttID"] != null || node.Attributes["ColAttId"] != null)
				{
					string nodeName = node.Attributes["AttID"] != null ? "AttID" : "ColAttId";
					string	value = node.Attributes[nodeName].Value;

					AttributeVariableReference attVarRef = AttributeVariableConverter.ConvertFromAttID(
						value, kbObj.Model,
						kbObj.Parts.Get<VariablesPart>(),
						kbObj.Parts.Get<StructurePart>());

					if (attVarRef.TypedObject != null)
					{
						// The referenced item's ControlType is read as text and parsed as an int;
						// a control without web support is dropped.
						string controlTypeId = PropertyAccessor.GetValue(attVarRef.TypedObject, "ControlType").ToString();
						if (CalroRaServices.UserControlsManager.IsUserControlType(int.Parse(controlTypeId)))
						{
							controlDefinition = CalroRaServices.UserControlsManager.GetControlInfoById(int.Parse(controlTypeId));
							if (!GxControlHelper.UserControlSupportsWeb(controlDefinition))
								controlDefinition = null;
						}
					}
				}

				// SflRender replaces any earlier choice. A valid render control makes the tag a
				// grid user element, with HTMLSFLFS for gxFreeStyle and HTMLSFL otherwise; an
				// invalid one falls through, with controlDefinition replaced for the check below.
				if (node.Attributes["SflRender"] != null)
				{
					controlDefinition = CalroRaServices.UserControlsManager.GetDefinitionByDesc(node.Attributes["SflRender"].Value);
					if (controlDefinition.ValidControl)
					{
						if (node.Name.Equals("gxFreeStyle"))
						{
							webTagType = WebTagType.FreeStyleGrid;
							return new WebTagUserElement(node, kbObj, webTagType, controlDefinition.Name, "HTMLSFLFS");
						}
						else
						{
							webTagType = WebTagType.Grid;
							return new WebTagUserElement(node, kbObj, webTagType, controlDefinition.Name, "HTMLSFL");
						}
					}
				}


				string propObj;
				if (controlDefinition != null && CalroRaServices.UserControlsManager.IsUserControlType(controlDefinition.ControlInfoId))
				{
					// The WebTagType is found by converting the control type's name, which relies
					// on WebTagType having a member of the same name.
					TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(WebTagType));
					webTagType = (WebTagType)typeConverter.ConvertFromString(controlType.ToString());
					return new WebTagUserElement(node, kbObj, webTagType, controlDefinition.Name);
				}
				
				if (controlType != GxControlType.Unknown)
				{
					TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(WebTagType));
					webTagType = (WebTagType)typeConverter.ConvertFromString(controlType.ToString());
					propObj = GxControlHelper.GetPropObj(controlType);
				}
				else if (node.Name.Equals("container"))
				{
					return new WebTagContainer(node, kbObj);
				}
				else if (node.Name.Equals("gxFreeStyle"))
				{
					webTagType = WebTagType.FreeStyleGrid;
					propObj = "HTMLSFLFS";
				}
				else
				{
					// Tags named after a registered user control become user elements. Otherwise
					// the HTML tag name picks the type, ignoring case, and unknown tags become
					// TagElement.
					string userControlType = GxControlHelper.GetUserControlType(node.Name);
					if (userControlType != string.Empty)
					{
						return new WebTagUserElement(node, kbObj, WebTagType.UserControl, userControlType);
					}

					switch (node.Name.ToUpper())
					{
						case "BODY":
							webTagType = WebTagType.Body;
							break;
						case "IMG":
							webTagType = WebTagType.Image;
							break;
						case "TABLE":
							webTagType = WebTagType.Table;
							break;
						case "TR":
							webTagType = WebTagType.TableRow;
							break;
						case "TD":
							webTagType = WebTagType.TableCell;
							break;
						case "FIELDSET":
							webTagType = WebTagType.Group;
							break;
						case "DIV":
							webTagType = WebTagType.Div;
							break;
						case "A":
							webTagType = WebTagType.Hyperlink;
							break;
						default:
							webTagType = WebTagType.TagElement;
							break;
					}

					propObj = HtmlTagHelper.GetPropObj(node.Name);
				}

				// Only columns created with a parent get the parent-aware tag; a null parent
				// yields a plain element.
				if (webTagType == WebTagType.Column && parent != null)
				{
					return new WebTagElementWithParent(node, kbObj, webTagType, propObj, parent);
				}
				return new WebTagElement(node, kbObj, webTagType, propObj);
			}
			// Nodes that are not elements become text tags, and a null node yields null.
			if (node != null)
			{
				return new WebTagText(node);
			}

			return null;
		}

		/// <summary>
		/// Asks the model's language manager for the class with a fixed GUID; the events and
		/// methods of that class are appended to each user control's own.
		/// </summary>
		public static ITypedObjectInfo GetBaseControlInfo(KBModel model)
		{
			return CalroRaServices.Language.CreateManager(model).
				GetClass(model, new Guid("533E9DCE-70DE-41b6-B4E4-46019006E925"));
		}
	}
}
