/*
 * Wraps the XML nodes of a WinForm document as IWinTag objects whose property values are parsed
 * from, and written back to, each element's serialized Properties text. Create picks the wrapper:
 * elements that the user-control lookup recognizes become user-control tags, other elements become
 * element tags keyed by a definition name from GetPropObj, and any other non-null node becomes a
 * text tag. NullWinTag supplies inert defaults that each subclass partly overrides. Element tags
 * build their property definition lazily, fill it from the XML on the first read of Properties,
 * and serialize it back into the node only from SaveProperties.
 */
using Jalnora.Architecture.Common.Objects;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts.WinForm
{
	public class WinTagFactory
	{
		static public IWinTag CreateNull()
		{
			return new NullWinTag();
		}

		static public IWinTag Create(XmlNode node, KBObject kbObj, IWinTag parent)
		{
			if (node is XmlElement)
			{
				IWinTag tag;
				// A non-empty control type marks a user control. The same type string becomes both
				// its definition key and its UserControlId.
				if (GxControlHelper.GetUserControlType(node.Name) != String.Empty)
					tag = new WinTagUserElement(node, kbObj, WinTagType.UserControl, GxControlHelper.GetUserControlType(node.Name));
				else
				{
					string nodeName = node.Name.ToUpper();
					WinTagType type = WinTagType.TagElement;
					string propertyObj;

					// Maps the tag name to a property-definition name; for example, "CTRL_EDIT"
					// gives "FORMATT".
					propertyObj = GetPropObj(node.Name);

					tag = new WinTagElement(node, kbObj, type, propertyObj);
				}

				return tag;
			}

			// Text, comment and other non-element nodes become text tags with no properties. Only
			// a null node yields null, so the navigator's pushes of existing child or sibling
			// nodes never push null.
			if (node != null)
				return new WinTagText(node);

			return null;
		}

		#region Properties Definition Map
		/// <summary>
		/// The comparison ignores case, so "ctrl_grid" gives "FORMSFL". "FORMDOCUMENT" maps to
		/// null, which leaves its tag with no property definition at all. Unknown names are
		/// returned unchanged, in their original casing.
		/// </summary>
		public static string GetPropObj(string tagName)
		{
			switch (tagName.ToUpper())
			{
				case "FORMDOCUMENT":
					return null;
				case "CTRL_FRAME":
					return "FORMWND";
				case "CTRL_EDIT":
					return "FORMATT";
				case "CTRL_BUTTON":
					return "FORMBTN";
				case "CTRL_IMAGE":
					return "FORMIMG";
				case "CTRL_LINE":
					return "FORMLINE";
				case "CTRL_RECT":
					return "FORMRECT";
				case "CTRL_GRID":
					return "FORMSFL";
				case "CTRL_TAB":
					return "FORMTABCTRL";
				case "CTRL_TAB_PAGE":
					return "FORMTABPAGE";
				case "CTRL_TEXT":
					return "FORMTEXT";
				default:
					return tagName;
			}
		}


		#endregion

		#region NullWinTag
		//--------------------------------------------------
		private class NullWinTag : IWinTag
		{
			#region IWinTag
			/// <summary>
			/// Every member here returns an empty, false or null default, so a subclass only
			/// overrides what its node kind supports.
			/// </summary>
			virtual public KBObject ContainerObject
			{
				get { return null; }
			}

			virtual public KBModel Model
			{
				get { return null; }
			}

			virtual public WinTagType Type
			{
				get { return WinTagType.Unknown; }
			}

			virtual public bool IsElement
			{
				get { return false; }
			}

			virtual public bool IsText
			{
				get { return false; }
			}

			virtual public bool IsUserControl
			{
				get { return false; }
			}

			virtual public string UserControlId
			{
				get { return ""; }
			}

			virtual public XmlNode Node
			{
				get { return null; }
			}

			virtual public string NodeValue
			{
				get { return string.Empty; }
			}
			#endregion

			#region IExtendsPropertiesObject
			public object Data
			{
				get;
				set;
			}

			virtual public bool GetProperties(Hashtable props) { return false; }
			virtual public bool SetProperties(Hashtable props) { return false; }

			virtual public PropertiesObject PropertiesDefinition
			{
				get
				{
					return null;
				}
			}
			/// <summary>
			/// In this base, Properties is just the definition, which is null. Element tags
			/// override Properties so that it also loads values from the XML.
			/// </summary>
			public virtual PropertiesObject Properties
			{
				get
				{
					return PropertiesDefinition;
				}
			}
			virtual public bool SaveProperties() { return false; }
			#endregion

			#region Helper Properties

            /// <summary>
            /// Returns an empty string when there is no property object or the value is null.
            /// Otherwise it uses the type converter's invariant-culture string when the converter
            /// supports it, and falls back to ToString.
            /// </summary>
            public string ValStr(string propName)
            {
                PropertiesObject props = Properties;
                if (props == null)
                    return string.Empty;

                PropertyDescriptor propDesc = props.GetPropertyDescriptor(propName);
                TypeDescriptorContext typeDescContext = new TypeDescriptorContext(propDesc, props);
                object val = props.GetPropertyValue(propName);

                if (val == null)
                    return string.Empty;

                if (propDesc.Converter.CanConvertTo(typeDescContext, typeof(string)))
                    return propDesc.Converter.ConvertToInvariantString(typeDescContext, val);

                return val.ToString();
            }

            public int ValNum(string propName)
            {
                string val = ValStr(propName);

                // Empty text gives 0. Anything else goes through Int32.Parse, which throws on
                // non-numeric text such as "12px".
                if (val.Length == 0)
                    return 0;

                return Int32.Parse(val);
            }

            public bool ValBool(string propName)
            {
                // Only a case-insensitive "false" gives false. An empty string, a missing property
                // or "0" all give true.
                return (String.Compare(ValStr(propName), "false", true) != 0);
            }
            #endregion

            #region IWinTag Members

            public virtual IEnumerable<IMemberInfo> Events
            {
                // Yields an empty sequence rather than null.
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
                return Properties;
            }

            public ICustomTypeDescriptor GetPropertiesExtender()
            {
                return null;
            }

            #endregion

            #region IWinTagRender Members

            /// <summary>
            /// Rendering does nothing, and none of the tag classes here override it.
            /// </summary>
            public virtual void Render()
            {
            }

            #endregion
        }
		#endregion

		#region WinTagNode
		//--------------------------------------------------
		private abstract class WinTagNode : NullWinTag
		{
			private readonly XmlNode m_XmlNode;

			public WinTagNode(XmlNode node)
			{ m_XmlNode = node; }


			public override XmlNode Node
			{
				get{return m_XmlNode;}
			}

			override public string NodeValue
			{
				// XmlNode.Value is the text of a text node and null for an element.
				get{return m_XmlNode.Value;}
			}
		}
		#endregion

		#region WinTagText
		//--------------------------------------------------
		private class WinTagText : WinTagNode
		{
			//--------------------------------------------------
			public WinTagText(XmlNode node) : base(node)
			{}

			public override bool IsText
			{
				get{return true;}
			}
		}

		#endregion

		#region WinTagElement
		//--------------------------------------------------
		private class WinTagElement : WinTagNode
		{
			protected readonly KBObject m_KbObj;
			private readonly WinTagType m_Type;
			protected readonly string m_PropObj;
			/// <summary>
			/// m_Props caches the definition object that the PropertiesDefinition overrides build.
			/// m_PropertiesLoaded records whether XML values have been loaded into it, and it gates
			/// both loading and saving.
			/// </summary>
			protected PropertiesObject m_Props = null;
			private bool m_PropertiesLoaded = false;

			public WinTagElement(XmlNode element, KBObject kbObj, WinTagType type, string propObj)
				: base(element)
			{
				m_KbObj = kbObj;
				m_Type = type;
				m_PropObj = propObj;
			}

			public override KBObject ContainerObject
			{
				get
				{
					return m_KbObj;
				}
			}

			public override KBModel Model
			{
				get
				{
					return m_KbObj.Model;
				}
			}

			public override WinTagType Type
			{
				get
				{
					return m_Type;
				}
			}

			public override bool IsElement
			{
				get{return true;}
			}

			#region Load/Save Properties
			/// <summary>
			/// Reads name/value pairs out of the element's inner XML text rather than through the
			/// DOM. The offset 12 is the length of "&lt;Properties&gt;". Each value is
			/// parsed as XML so that entities are unescaped before it is stored. Hashtable.Add
			/// throws if the same property name appears twice.
			/// </summary>
			public override bool GetProperties(Hashtable props)
			{
				string tagValue;
				int init, length;

				// Expresion regular
				Regex regularExpression = new Regex("<Property><Name>(?<propName>\\w+?)</Name><Value>(?<propValue>.+?)</Value></Property>");

				// Obtenemos el string con las propiedades
				init = this.Node.InnerXml.IndexOf("<Properties>");
				length = this.Node.InnerXml.IndexOf("</Properties>") - init;

				MatchCollection matches = regularExpression.Matches(this.Node.InnerXml.Substring(init + 12, length));
				foreach (System.Text.RegularExpressions.Match m in matches)
				{
					XmlDocument doc = new XmlDocument();
					XmlElement element = doc.CreateElement("root");
					// Parsing the raw value as XML unescapes entities; for example, "a &amp; b"
					// becomes "a & b".
					element.InnerXml = m.Groups["propValue"].Value;
					tagValue = element.InnerText;

					props.Add(m.Groups["propName"].Value, tagValue);
				}
				// Returns true even when nothing matched, so Properties always passes the table on
				// to LoadPropertiesFrom.
				return true;
			}

			public override bool SetProperties(Hashtable props)
			{
				// Rewrites the element's XML from the table; the cached property object is left as
				// it is.
				GxControlHelper.SerializeToXml(Node as XmlElement, props);
				
				return true;
			}

			public override PropertiesObject PropertiesDefinition
			{
				get
				{
					// Built once and then cached. With a null definition name, such as for
					// FORMDOCUMENT, it stays null on every access, and Properties is null too.
					if (m_Props == null && m_PropObj != null)
					{
                        m_Props = new PropertiesObject(this, PropDefinitionFactory.GetWinControlPropDefinition(m_PropObj));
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
					PropertiesObject props = PropertiesDefinition;
					if (!m_PropertiesLoaded && props != null)
					{
						//Ponemos el flag acá antes de llamar a LoadPropertiesFrom,
						//porque ese método puede llamar alguna regla de iniciación
						//que necesite hacer F4 sobre otro objeto con WinTags
						//y que F4 vuelva a llamar a este método y se produzca un ciclo infinito
						m_PropertiesLoaded = true;
                        
						// Values are parsed from the XML into a table first, then applied to the
						// property object together with the container object.
						Hashtable propsTable = new Hashtable();
						if (GetProperties(propsTable))
                            HtmlTagHelper.LoadPropertiesFrom(propsTable, props, m_KbObj);
					}
					return props;
				}
			}

			public override bool SaveProperties()
			{
				if (m_PropertiesLoaded) //Si las propiedades nunca fueron cargadas no las grabo (mejora de performance)
				{
					Hashtable propsTable = new Hashtable();
                    // The properties are already loaded at this point, so reading Properties does
                    // not parse the XML again.
                    HtmlTagHelper.SavePropertiesTo(propsTable, this.Properties);

					//Agregar los atributos del Node al hashtable
                    HtmlTagHelper.SaveUserProperties(propsTable, propsTable, this.Node.Attributes, GxControlHelper.HasStyleAttribute(Node), Node.Name);
					
					return SetProperties(propsTable);
				}
				return false;
			}
			#endregion
		}

		#endregion

		//--------------------------------------------------
		private class WinTagUserElement : WinTagElement
		{
			private List<IMemberInfo> m_events;
			private List<IMemberInfo> m_methods;
			private string m_userControlType;
			private ITypedObjectInfo m_BaseControlInfo;
			private bool m_BaseInfoLoaded;
		
			public WinTagUserElement(XmlNode element, KBObject kbObj, WinTagType type, string objUserType)
				: base(element, kbObj, type, objUserType)
			{
				m_userControlType = objUserType;
			}

			public WinTagUserElement(XmlNode element, KBObject kbObj, WinTagType type, string objUserType, string superClass)
				: base(element, kbObj, type, superClass)
			{
				m_userControlType = objUserType;
			}

			public override bool IsUserControl
			{
				get{return true;}
			}

			public override string UserControlId
			{
				get{return m_userControlType;}
			}

			public override PropertiesObject PropertiesDefinition
			{
				get
				{
                    if (m_Props == null && m_userControlType != null)
					{
                        // The definition comes from the user-controls manager, keyed by the
                        // control type, instead of the win-control lookup by name.
                        ControlDefinition userControlDefinition = CalroRaServices.UserControlsManager.GetDefinition(m_userControlType);

                        m_Props = new PropertiesObject(this, userControlDefinition.GetPropertiesDefinition());

						if (m_KbObj != null)
							ContextWebProp.SetObject(m_Props, m_KbObj);
					}

					return m_Props;
				}
			}

			#region IWinTag Members
			private ITypedObjectInfo BaseControlInfo
			{
				get
				{
					if (!m_BaseInfoLoaded)
					{
						try
						{
							// Looked up once per tag. The finally block marks it loaded even if
							// the lookup throws, so the exception surfaces on the first access and
							// later accesses return null without retrying.
							m_BaseControlInfo = CalroRaServices.Language.CreateManager(m_KbObj.Model).GetClass(m_KbObj.Model, new Guid("533E9DCE-70DE-41b6-B4E4-46019006E925"));
						}
						finally
						{
							m_BaseInfoLoaded = true;
						}
					}
					return m_BaseControlInfo;
				}
			}
            public override IEnumerable<IMemberInfo> Events
			{
				get
				{
                    // Combines the control's own events with the base control class's events,
                    // built once and then cached. With a null control type the list stays null, so
                    // callers get null rather than an empty sequence.
                    if (m_events == null && m_userControlType != null)
					{
                        ControlDefinition userControlDefinition = CalroRaServices.UserControlsManager.GetDefinition(m_userControlType);
                        m_events = new List<IMemberInfo>(userControlDefinition.GetEvents());

						
						if (BaseControlInfo != null)
						{
							foreach (IMemberInfo ctrlBaseEvent in BaseControlInfo.GetPEMsByType(PEMType.Event))
							{
								m_events.Add(ctrlBaseEvent);
							}
						}
					}
					return m_events;
				}
			}

            public override IEnumerable<IMemberInfo> Methods
			{
				get
				{
                    // Built the same way as Events: the control's own methods followed by the base
                    // class's methods, cached, and null when the control type is null.
                    if (m_methods == null && m_userControlType != null)
					{
                        ControlDefinition userControlDefinition = CalroRaServices.UserControlsManager.GetDefinition(m_userControlType);
                        m_methods = new List<IMemberInfo>(userControlDefinition.GetMethods());

						if (BaseControlInfo != null)
						{
                            foreach (IMemberInfo ctrlBaseMethod in BaseControlInfo.GetPEMsByType(PEMType.Method))
							{
								m_methods.Add(ctrlBaseMethod);
							}
						}
					}
					return m_methods;
				}
			}
			#endregion
		}

		//--------------------------------------------------
		private class WinTagContainer : WinTagElement
		{
			//--------------------------------------------------
			public WinTagContainer(XmlNode element, KBObject kbObj)
				: base(element, kbObj, WinTagType.Container, null)
			{
			}

			//--------------------------------------------------
			public override PropertiesObject PropertiesDefinition
			{
				get
				{
					if (m_Props == null)
					{
						// Container tags get a definition built in place instead of one looked up
						// by name: a single read-only string property "containerId" whose default
						// is empty.
						Jalnora.Common.Properties.PropertiesDefinition propDefCol = new Jalnora.Common.Properties.PropertiesDefinition("HTMLCONTAINER");
						propDefCol.AddDefinition("containerId", typeof(string), "", new ReadOnlyAttribute(true));
						m_Props = new PropertiesObject(this, propDefCol);
						if (m_KbObj != null)
							ContextWebProp.SetObject(m_Props, m_KbObj);
					}
					return m_Props;
				}
			}

		}

		//--------------------------------------------------
		private class WinTagElementWithParent : WinTagElement
		{
			private readonly PropertiesObject m_parentProperties;

			public WinTagElementWithParent(XmlNode element, KBObject kbObj, WinTagType type, string propObj, PropertiesObject parentPropObj)
				: base (element, kbObj, type, propObj)
			{
				m_parentProperties = parentPropObj;
			}

			//--------------------------------------------------
			public override PropertiesObject PropertiesDefinition
			{
				get
				{
					// The parent link is set again on every access, not only when the definition
					// is first built.
					PropertiesObject props = base.PropertiesDefinition;
					ContextWebProp.SetParent(props, m_parentProperties);
					return props;
				}
			}
		}

	}
}
