/*
 * Models one data item in a device layout: a field or variable shown with an optional label, plus
 * its display settings. LoadFrom fills the settings from a PatternInstanceElement by property
 * name, and SaveTo writes them back. Each setting has an IsXDefault flag, so only values that were
 * explicitly set or loaded as non-default get written. At the end of loading, both custom-property
 * readers run and their attribute strings are cached for templates. The ST_ properties compute
 * render text, such as responsive column classes, by climbing the Parent chain to the enclosing
 * cell, row and table.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework.Selection;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Extensibility.Data.Types;
using Jalnora.Udm.Framework;
using Jalnora.Packages.Patterns.Extensibility.Attributes;
using CaldaTro.Common.CompilationRules.Notifications;
using CaldaTro.Common.TemplateRender.Rules;
using Jalnora.Patterns.WorkWithDevices;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutDataItemElement : ILayoutElement, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Returns an empty string when the element's specification defines no custom properties;
		/// otherwise it serializes those definitions through the overload below.
		/// </summary>
		public static string ReadCustomProperties(PatternInstanceElement element)
		{
			if (element.Specification.CustomPropertyDefinition == null)
			{
				return "";
			}

			return ReadCustomProperties(element, element.Specification.CustomPropertyDefinition.Properties);
		}

		/// <summary>
		/// Static, so it is shared by every instance. While either reader is running, a nested call
		/// to either one returns an empty string instead of recursing into the same serialization.
		/// </summary>
		static bool s_ReadingCustomProperties;

		/// <summary>
		/// Builds a string of HTML-style attributes, one per property that is non-default or
		/// carries the WebLayoutSendDefault flag. Each entry starts with a space. For example, a
		/// property Width whose string form is 100 adds ` Width="100"`. Values that convert to null
		/// are left out.
		/// </summary>
		public static string ReadCustomProperties(PatternInstanceElement element, PropDefinitionCollection properties)
		{
			if (s_ReadingCustomProperties)
				return string.Empty;

			StringBuilder xml = new StringBuilder();
			// The guard is set before the loop and cleared in finally, so an exception during
			// conversion does not leave both readers returning empty strings.
			s_ReadingCustomProperties = true;
			try
			{
				// Custom instance attributes
				foreach (PropDefinition prop in properties)
				{
					PropertyManager.PropertySpecDescriptor propDescriptor = element.Attributes.GetPropertyDescriptor(prop.Name);
					// WebLayoutSendDefault makes a property be emitted even when it still holds
					// its default value.
					if (!propDescriptor.IsDefaultValue || propDescriptor.HasFlag("WebLayoutSendDefault"))
					{
						TypeDescriptorContext context = new TypeDescriptorContext(propDescriptor, element.Attributes);
						// The conversion gets a context built on the element's own attributes, so
						// converters can look at sibling properties.
						string value = PropertiesObject.ConvertPropertyValueToString(propDescriptor.PropertyType, typeof(StringStorage), propDescriptor.Converter, context, propDescriptor.Value);
						if (value != null)
						{
							// Serializing as HTML attributes
							xml.AppendFormat(" {0}=\"{1}\"", propDescriptor.Name, CaldaTro.Common.Parts.WebForm.HtmlHelpers.ConvertToSpecialXMLCharacters(value.ToString()));
						}
					}
				}
			}
			finally
			{
				s_ReadingCustomProperties = false;
			}

			return xml.ToString();
		}

		/// <summary>
		/// Same output shape as ReadCustomProperties, but the properties come from the user control
		/// bound to the element. Properties that IsSupportProperty accepts are skipped, and default
		/// values are never emitted. There is no WebLayoutSendDefault exemption here. A null
		/// properties object yields an empty string.
		/// </summary>
		public static string ReadUserControlProperties(PatternInstanceElement element)
		{
			if (s_ReadingCustomProperties)
				return string.Empty;

			StringBuilder xml = new StringBuilder();
			s_ReadingCustomProperties = true;
			try
			{
				// Custom instance attributes
				PropertiesObject userControlProperties = Jalnora.Patterns.WorkWithDevices.Editor.AttributeControlProperties.GetUserControlProperties(element);
				if (userControlProperties != null)
				{
					foreach (PropDefinition prop in userControlProperties.GetPropertiesDefinition())
					{
						if (!Jalnora.Patterns.WorkWithDevices.Editor.AttributeControlProperties.IsSupportProperty(prop))
						{
							PropertyManager.PropertySpecDescriptor propDescriptor = userControlProperties.GetPropertyDescriptor(prop.Name);
							if (!propDescriptor.IsDefaultValue)
							{
								TypeDescriptorContext context = new TypeDescriptorContext(propDescriptor, element.Attributes);
								string value = PropertiesObject.ConvertPropertyValueToString(propDescriptor.PropertyType, typeof(StringStorage), propDescriptor.Converter, context, propDescriptor.Value);
								if (value != null)
								{
									// Serializing as HTML attributes
									xml.AppendFormat(" {0}=\"{1}\"", propDescriptor.Name, CaldaTro.Common.Parts.WebForm.HtmlHelpers.ConvertToSpecialXMLCharacters(value.ToString()));
								}
							}
						}
					}
				}
			}
			finally
			{
				s_ReadingCustomProperties = false;
			}

			return xml.ToString();
		}

		/// <summary>
		/// Snapshots both strings at load time. Later changes to the element are not reflected
		/// until LoadFrom runs again.
		/// </summary>
		private void OnLoadedFrom(PatternInstanceElement element)
		{
			m_CustomProps = ReadCustomProperties(element);
			m_UCProps = ReadUserControlProperties(element);
		}
		string m_CustomProps;
		/// <summary>
		/// The two cached strings are joined with a space, so the result contains at least one
		/// space even when both are empty.
		/// </summary>
		public string ST_CustomProperties { get { return m_CustomProps + " " + m_UCProps; } }

		string m_UCProps;
		private const string LABEL_CLASS_SUFIX = "Label";
		/// <summary>
		/// True for every position except None, including Platform Default.
		/// </summary>
		public bool ST_ShowLabel { get { return LabelPosition != LabelPositionValue.None; } }
		/// <summary>
		/// Works only when Instance is a WorkWithDevicesInstanceForRender; otherwise the cast
		/// throws.
		/// </summary>
		public bool ST_IsPreview { get { return ((WorkWithDevicesInstanceForRender)Instance).Options.IsPreview; } }

		/// <summary>
		/// True only when the attribute is a variable with a typed object that is either a
		/// collection or a structured type.
		/// </summary>
		public bool ST_IsSDT
		{
			get
			{
				return Attribute.IsVariable && 
					Attribute.TypedObject != null &&
					(Attribute.TypedObject.IsCollection || StructureHelper.IsStructuredType(Attribute.TypedObject.Type));
			}
		}
		/// <summary>
		/// Expects the parent chain cell, then row, then table. If any level has another type, no
		/// responsive classes are produced. For each responsive scale, it looks up this row and
		/// cell by position and converts the label width percentage to twelfths.
		/// </summary>
		public string ST_Label_Class
		{
			get
			{
				LayoutTableElement table = this.Parent.Parent.Parent as LayoutTableElement;
				LayoutTableRowElement row = this.Parent.Parent as LayoutTableRowElement;
				LayoutTableCellElement cell = this.Parent as LayoutTableCellElement;
				string responsiveClases = "";
				if(table != null && row != null && cell != null)
				{
					// Seeded at 12, so a first scale whose label spans 12 twelfths emits no class.
					// A class is added only when the width differs from the last one emitted. For
					// example, label widths of 4, 4 and 12 across three scales give two classes:
					// col-<first>-4 and col-<third>-12.
					uint lastValue = 12;

					List<string> classes = new List<string>();

					foreach(ResponsiveScaleValues scale in table.ResponsiveSizes.Values)
					{
						int indexRow = table.Rows.IndexOf(row);
						// Scales that have fewer rows or cells than this position are skipped, so
						// they contribute no class.
						if(indexRow < scale.Rows.Count)
						{
							ResponsiveRowsValues rs = scale.Rows[indexRow];
							int indexCell = row.Cells.IndexOf(cell);
							if(indexCell < rs.Cells.Count)
							{
								ResponsiveCellValues cs = rs.Cells[indexCell];
								uint labelValue = ResponsiveSizes.GetTwelves(cs.LabelWidthPercentage, 1);
								if(labelValue != lastValue)
								{
									classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(scale.Scale) + "-" + labelValue);
									lastValue = labelValue;
								}
							}
						}
					}
					responsiveClases = String.Join(" ", classes.ToArray());
				}

				// Adds the Label suffix to every space-separated theme class. For example, "a b"
				// becomes "aLabel bLabel". An empty Class splits to one empty item, stays empty,
				// and gets no suffix.
				string classText = String.Join("Label ", this.Class.Split(' '));
				if(!String.IsNullOrEmpty(classText))
				{
					classText += LABEL_CLASS_SUFIX;
				}

				// The result always begins with the responsive classes followed by a space, even
				// when either part is empty.
				return responsiveClases + " " + classText;
				
			}
		}
		/// <summary>
		/// Gives the data part the remainder of the 12-column row after the label. When the label
		/// is hidden it returns an empty string, and no theme classes are added here.
		/// </summary>
		public string ST_Data_Class
		{
			get
			{
				if (this.LabelPosition == LabelPositionValue.None)
					return String.Empty;

				LayoutTableElement table = this.Parent.Parent.Parent as LayoutTableElement;
				LayoutTableRowElement row = this.Parent.Parent as LayoutTableRowElement;
				LayoutTableCellElement cell = this.Parent as LayoutTableCellElement;
				if (table != null && row != null && cell != null)
				{
					uint lastValue = 12;

					List<string> classes = new List<string>();

					foreach(ResponsiveScaleValues scale in table.ResponsiveSizes.Values)
					{
						int indexRow = table.Rows.IndexOf(row);
						if(indexRow < scale.Rows.Count)
						{
							ResponsiveRowsValues rs = scale.Rows[indexRow];
							int indexCell = row.Cells.IndexOf(cell);
							if(indexCell < rs.Cells.Count)
							{
								ResponsiveCellValues cs = rs.Cells[indexCell];
								// If GetTwelves gives 3 for the label, the data gets 9. A label
								// that takes the full width leaves 0, which is turned into 12 so
								// the data gets its own full-width row.
								uint labelValue = 12 - ResponsiveSizes.GetTwelves(cs.LabelWidthPercentage, 1);
								if(labelValue == 0)
									labelValue = 12;

								// As in ST_Label_Class, a class is emitted only when the width
								// differs from the previous one, starting from 12.
								if(labelValue != lastValue)
								{
									classes.Add("col-" + ResponsiveSizesConverter.ScaleToAbbreviation(scale.Scale) + "-" + labelValue);
									lastValue = labelValue;
								}
							}
						}
					}

					return String.Join(" ", classes.ToArray());
				}

				return string.Empty;
			}
		}

        string ILayoutElement.Id { get { return Attribute.Name; } }

        /// <summary>
        /// A data item is a leaf in the layout tree, so it yields no children.
        /// </summary>
        IEnumerable<ILayoutElement> ILayoutElement.Items
        {
            get
            {
                yield break;
            }
        }

        public LayoutDataItemElement()
		{
			Initialize();
		}

		/// <summary>
		/// The value goes through the Attribute setter, so it is marked non-default and SaveTo will
		/// write it.
		/// </summary>
		public LayoutDataItemElement(ControlAttVarReference attribute)
		{
			Initialize();
			Attribute = attribute;
		}

		/// <summary>
		/// Resets every setting to its built-in value and marks it as default. Parent, InternalPath
		/// and the cached custom-property strings are not touched. LoadFrom calls this before
		/// reading, so settings missing from the element keep these values.
		/// </summary>
		public void Initialize()
		{
			m_ElementName = "<Unknown>";
			m_ControlName = "";
			m_IsControlNameDefault = true;
			m_Attribute = null;
			m_IsAttributeDefault = true;
			m_FieldSpecifier = null;
			m_IsFieldSpecifierDefault = true;
			m_LabelPosition = "Platform Default";
			m_IsLabelPositionDefault = true;
			m_LabelCaption = "";
			m_IsLabelCaptionDefault = true;
			m_Readonly = "True";
			m_IsReadonlyDefault = true;
			m_Autolink = true;
			m_IsAutolinkDefault = true;
			m_Class = null;
			m_IsClassDefault = true;
			m_Visible = true;
			m_IsVisibleDefault = true;
			m_InvisibleMode = "Keep Space";
			m_IsInvisibleModeDefault = true;
			m_Enabled = true;
			m_IsEnabledDefault = true;
			m_InviteMessage = "";
			m_IsInviteMessageDefault = true;
			m_EnterKeyCaption = "Default";
			m_IsEnterKeyCaptionDefault = true;
			m_EnterEvent = null;
			m_IsEnterEventDefault = true;
			m_ReturnOnClick = false;
			m_IsReturnOnClickDefault = true;
			m_WebUserControlProperties = "";
			m_IsWebUserControlPropertiesDefault = true;
		}

		/// <summary>
		/// Requires Parent to be set first. Class, ST_IsPreview and the responsive classes all
		/// depend on it.
		/// </summary>
		public WorkWithDevicesInstance Instance { get { return Parent.Instance; } }
		private IWorkWithDevicesInstanceElement m_Parent;
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set
			{
				m_Parent = value;
			}
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Parent
		{
			get { return this.Parent; }
		}

		/// <summary>
		/// Holds "&lt;Unknown&gt;" until LoadFrom copies in the element name.
		/// </summary>
		protected string m_ElementName;
		internal string ElementName
		{
			get { return m_ElementName; }
		}

		private string m_ControlName;
		public string ControlName
		{
			get { return m_ControlName; }
			// Every setter below follows the same rule: assigning a value clears its IsXDefault
			// flag. SaveTo then writes the value even if it equals the built-in default.
			set
			{
				m_ControlName = value;
				m_IsControlNameDefault = false;
			}
		}

		private bool m_IsControlNameDefault;

		private ControlAttVarReference m_Attribute;
		public ControlAttVarReference Attribute
		{
			get { return m_Attribute; }
			set
			{
				m_Attribute = value;
				m_IsAttributeDefault = false;
			}
		}

		private bool m_IsAttributeDefault;

		private StringValue m_FieldSpecifier;
		public StringValue FieldSpecifier
		{
			get { return m_FieldSpecifier; }
			set
			{
				m_FieldSpecifier = value;
				m_IsFieldSpecifierDefault = false;
			}
		}

		private bool m_IsFieldSpecifierDefault;
		/// <summary>
		/// Label positions are stored as these strings. ST_ShowLabel and ST_Data_Class compare
		/// against None.
		/// </summary>
		public static class LabelPositionValue
		{
			public const string PlatformDefault = "Platform Default";
			public const string None = "None";
			public const string Left = "Left";
			public const string Top = "Top";
			public const string Right = "Right";
			public const string Bottom = "Bottom";
		}
		private string m_LabelPosition;
		public string LabelPosition
		{
			get { return m_LabelPosition; }
			set
			{
				m_LabelPosition = value;
				m_IsLabelPositionDefault = false;
			}
		}

		private bool m_IsLabelPositionDefault;

		private string m_LabelCaption;
		public string LabelCaption
		{
			get { return m_LabelCaption; }
			set
			{
				m_LabelCaption = value;
				m_IsLabelCaptionDefault = false;
			}
		}

		private bool m_IsLabelCaptionDefault;
		/// <summary>
		/// Read-only mode is stored as text, not as a bool, so that it can also hold Auto.
		/// </summary>
		public static class ReadonlyValue
		{
			public const string True = "True";
			public const string False = "False";
			public const string Auto = "Auto";
		}
		private string m_Readonly;
		public string Readonly
		{
			get { return m_Readonly; }
			set
			{
				m_Readonly = value;
				m_IsReadonlyDefault = false;
			}
		}

		private bool m_IsReadonlyDefault;

		private bool m_Autolink;
		public bool Autolink
		{
			get { return m_Autolink; }
			set
			{
				m_Autolink = value;
				m_IsAutolinkDefault = false;
			}
		}

		private bool m_IsAutolinkDefault;

		private PatternThemeClassReference m_Class;
		public PatternThemeClassReference ClassReference
		{
			get { return m_Class; }
			set
			{
				m_Class = value;
				m_IsClassDefault = false;
			}
		}

		/// <summary>
		/// Text view of ClassReference, resolved through the instance model. Both the getter and
		/// the setter need Instance, and therefore Parent.
		/// </summary>
		public string Class
		{
			get
			{
				if (this.m_Class != null)
					return this.m_Class.ToString(this.Instance.Model);
				else
					return string.Empty;
			}
			set
			{
				// Assigning null is ignored: the previous reference and its default flag are kept.
				if (value != null)
				{
					m_Class = new PatternThemeClassReference(this.Instance.Model, value);
					m_IsClassDefault = false;
				}
			}
		}

		private bool m_IsClassDefault;

		private bool m_Visible;
		public bool Visible
		{
			get { return m_Visible; }
			set
			{
				m_Visible = value;
				m_IsVisibleDefault = false;
			}
		}

		private bool m_IsVisibleDefault;
		/// <summary>
		/// Stored as text; it only matters when Visible is false.
		/// </summary>
		public static class InvisibleModeValue
		{
			public const string KeepSpace = "Keep Space";
			public const string CollapseSpace = "Collapse Space";
		}
		private string m_InvisibleMode;
		public string InvisibleMode
		{
			get { return m_InvisibleMode; }
			set
			{
				m_InvisibleMode = value;
				m_IsInvisibleModeDefault = false;
			}
		}

		private bool m_IsInvisibleModeDefault;

		private bool m_Enabled;
		public bool Enabled
		{
			get { return m_Enabled; }
			set
			{
				m_Enabled = value;
				m_IsEnabledDefault = false;
			}
		}

		private bool m_IsEnabledDefault;

		private string m_InviteMessage;
		public string InviteMessage
		{
			get { return m_InviteMessage; }
			set
			{
				m_InviteMessage = value;
				m_IsInviteMessageDefault = false;
			}
		}

		private bool m_IsInviteMessageDefault;
		/// <summary>
		/// Caption choices for the enter key, kept as strings like the other enumerated settings.
		/// </summary>
		public static class EnterKeyCaptionValue
		{
			public const string Default = "Default";
			public const string Go = "Go";
			public const string Search = "Search";
			public const string Send = "Send";
			public const string Join = "Join";
		}
		private string m_EnterKeyCaption;
		public string EnterKeyCaption
		{
			get { return m_EnterKeyCaption; }
			set
			{
				m_EnterKeyCaption = value;
				m_IsEnterKeyCaptionDefault = false;
			}
		}

		private bool m_IsEnterKeyCaptionDefault;

		private GxEventReference m_EnterEvent;
		public GxEventReference EnterEvent
		{
			get { return m_EnterEvent; }
			set
			{
				m_EnterEvent = value;
				m_IsEnterEventDefault = false;
			}
		}

		private bool m_IsEnterEventDefault;

		private bool m_ReturnOnClick;
		public bool ReturnOnClick
		{
			get { return m_ReturnOnClick; }
			set
			{
				m_ReturnOnClick = value;
				m_IsReturnOnClickDefault = false;
			}
		}

		private bool m_IsReturnOnClickDefault;

		private string m_WebUserControlProperties;
		public string WebUserControlProperties
		{
			get { return m_WebUserControlProperties; }
			set
			{
				m_WebUserControlProperties = value;
				m_IsWebUserControlPropertiesDefault = false;
			}
		}

		private bool m_IsWebUserControlPropertiesDefault;

		private string m_InternalPath;
		public string InternalPath
		{
			get
			{
				return m_InternalPath;
			}
			internal set
			{
				m_InternalPath = value;
			}
		}

		/// <summary>
		/// InternalPath is copied before the type check, so it is updated even when the element is
		/// then rejected. Each value and its default flag are read under the same property name
		/// that SaveTo writes. Some of those names are capitalized (EnterKeyCaption, EnterEvent,
		/// ReturnOnClick, WebUserControlProperties), and they must match exactly.
		/// </summary>
		internal void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			this.InternalPath = element.InternalPath;

			if (element.Type != "LayoutDataItem")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutDataItem"));
			}

			// Called after validation, so a rejected element leaves the current settings as they
			// were.
			Initialize();

			m_ElementName = element.Name;
			m_ControlName = element.Attributes.GetPropertyValue<string>("controlName");
			m_IsControlNameDefault = element.Attributes.IsPropertyDefault("controlName");
			m_Attribute = element.Attributes.GetPropertyValue<ControlAttVarReference>("attribute");
			m_IsAttributeDefault = element.Attributes.IsPropertyDefault("attribute");
			m_FieldSpecifier = element.Attributes.GetPropertyValue<StringValue>("fieldSpecifier");
			m_IsFieldSpecifierDefault = element.Attributes.IsPropertyDefault("fieldSpecifier");
			m_LabelPosition = element.Attributes.GetPropertyValue<string>("labelPosition");
			m_IsLabelPositionDefault = element.Attributes.IsPropertyDefault("labelPosition");
			m_LabelCaption = element.Attributes.GetPropertyValue<string>("labelCaption");
			m_IsLabelCaptionDefault = element.Attributes.IsPropertyDefault("labelCaption");
			m_Readonly = element.Attributes.GetPropertyValue<string>("readonly");
			m_IsReadonlyDefault = element.Attributes.IsPropertyDefault("readonly");
			m_Autolink = element.Attributes.GetPropertyValue<bool>("autolink");
			m_IsAutolinkDefault = element.Attributes.IsPropertyDefault("autolink");
			m_Class = element.Attributes.GetPropertyValue<PatternThemeClassReference>("class");
			m_IsClassDefault = element.Attributes.IsPropertyDefault("class");
			m_Visible = element.Attributes.GetPropertyValue<bool>("visible");
			m_IsVisibleDefault = element.Attributes.IsPropertyDefault("visible");
			m_InvisibleMode = element.Attributes.GetPropertyValue<string>("invisibleMode");
			m_IsInvisibleModeDefault = element.Attributes.IsPropertyDefault("invisibleMode");
			m_Enabled = element.Attributes.GetPropertyValue<bool>("enabled");
			m_IsEnabledDefault = element.Attributes.IsPropertyDefault("enabled");
			m_InviteMessage = element.Attributes.GetPropertyValue<string>("inviteMessage");
			m_IsInviteMessageDefault = element.Attributes.IsPropertyDefault("inviteMessage");
			m_EnterKeyCaption = element.Attributes.GetPropertyValue<string>("EnterKeyCaption");
			m_IsEnterKeyCaptionDefault = element.Attributes.IsPropertyDefault("EnterKeyCaption");
			m_EnterEvent = element.Attributes.GetPropertyValue<GxEventReference>("EnterEvent");
			m_IsEnterEventDefault = element.Attributes.IsPropertyDefault("EnterEvent");
			m_ReturnOnClick = element.Attributes.GetPropertyValue<bool>("ReturnOnClick");
			m_IsReturnOnClickDefault = element.Attributes.IsPropertyDefault("ReturnOnClick");
			m_WebUserControlProperties = element.Attributes.GetPropertyValue<string>("WebUserControlProperties");
			m_IsWebUserControlPropertiesDefault = element.Attributes.IsPropertyDefault("WebUserControlProperties");

			// Runs last, so the cached custom-property strings reflect the values that were just
			// loaded.
			OnLoadedFrom(element);

		}

		/// <summary>
		/// Clears the target element, then writes only the settings that are explicitly set and
		/// non-null. The writes are wrapped in the PatternInstanceElementIsSerializing property,
		/// which is set silently before the writes and reset silently after them.
		/// </summary>
		internal void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}

			if (element.Type != "LayoutDataItem")
			{
				throw new PatternInstanceException(String.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutDataItem"));
			}

			element.Initialize();

			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
			SaveAttribute(element, "controlName", m_ControlName, m_IsControlNameDefault);
			SaveAttribute(element, "attribute", m_Attribute, m_IsAttributeDefault);
			SaveAttribute(element, "fieldSpecifier", m_FieldSpecifier, m_IsFieldSpecifierDefault);
			SaveAttribute(element, "labelPosition", m_LabelPosition, m_IsLabelPositionDefault);
			SaveAttribute(element, "labelCaption", m_LabelCaption, m_IsLabelCaptionDefault);
			SaveAttribute(element, "readonly", m_Readonly, m_IsReadonlyDefault);
			SaveAttribute(element, "autolink", m_Autolink, m_IsAutolinkDefault);
			SaveAttribute(element, "class", m_Class, m_IsClassDefault);
			SaveAttribute(element, "visible", m_Visible, m_IsVisibleDefault);
			SaveAttribute(element, "invisibleMode", m_InvisibleMode, m_IsInvisibleModeDefault);
			SaveAttribute(element, "enabled", m_Enabled, m_IsEnabledDefault);
			SaveAttribute(element, "inviteMessage", m_InviteMessage, m_IsInviteMessageDefault);
			SaveAttribute(element, "EnterKeyCaption", m_EnterKeyCaption, m_IsEnterKeyCaptionDefault);
			SaveAttribute(element, "EnterEvent", m_EnterEvent, m_IsEnterEventDefault);
			SaveAttribute(element, "ReturnOnClick", m_ReturnOnClick, m_IsReturnOnClickDefault);
			SaveAttribute(element, "WebUserControlProperties", m_WebUserControlProperties, m_IsWebUserControlPropertiesDefault);
			this.InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");

		}

		/// <summary>
		/// A default or null value is not written. The element then keeps whatever its own
		/// Initialize left in place.
		/// </summary>
		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}


		/// <summary>
		/// Copies go through the public setters, so every setting on the clone is marked
		/// non-default, even where the source was still default. Parent, InternalPath, ElementName
		/// and the cached custom-property strings are not copied. ClassReference is used instead of
		/// Class, so the clone does not need an Instance.
		/// </summary>
		public LayoutDataItemElement Clone()
		{
			return new LayoutDataItemElement
			{
				ControlName = ControlName,
				Attribute = Attribute,
				FieldSpecifier = FieldSpecifier,
				LabelPosition = LabelPosition,
				LabelCaption = LabelCaption,
				Readonly = Readonly,
				Autolink = Autolink,
				ClassReference = ClassReference,
				Visible = Visible,
				InvisibleMode = InvisibleMode,
				Enabled = Enabled,
				InviteMessage = InviteMessage,
				EnterKeyCaption = EnterKeyCaption,
				EnterEvent = EnterEvent,
				ReturnOnClick = ReturnOnClick,
				WebUserControlProperties = WebUserControlProperties,
			};
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Resolves a child path. An empty path means this element. Because a data item has no
		/// children, any remaining segment throws, and the first one is named in the message.
		/// </summary>
		internal object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;

			string child = path[0];
			throw new PatternInstanceException(String.Format("Child '{0}' not found in '{1}'.", child, this.GetType()));
		}

		/// <summary>
		/// Shows the referenced attribute formatted with the current culture; a null Attribute
		/// gives an empty string.
		/// </summary>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", this.Attribute);
		}
	}
}
