using System;
using System.Drawing;
using System.Windows.Forms;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using CoreControlType = CaldaTro.Common.Resolvers.ControlType;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// A data item (attribute or variable) of the layout designer: its label and value box
	/// (Component), loaded from the item's element (the attribute reference and label properties)
	/// or, when dropped from the toolbox, from the attribute or variable given (AttributeItem).
	/// </summary>
	public class AttributeControl : UserControl, ILayoutControl
	{
		readonly LabelTextBox m_Component;
		ITypedObject m_AttributeItem;

		public AttributeControl()
		{
			m_Component = new LabelTextBox();
			m_Component.Location = Point.Empty;
			m_Component.SizeChanged += (sender, e) => this.Size = m_Component.Size;
			this.Controls.Add(m_Component);
			this.Size = m_Component.Size;
		}

		public LabelTextBox Component
		{
			get { return m_Component; }
		}

		/// <summary>
		/// The attribute or variable of a data item dropped from the toolbox (its element is made
		/// when the control is added to the layout).
		/// </summary>
		public ITypedObject AttributeItem
		{
			get { return m_AttributeItem; }
			set
			{
				m_AttributeItem = value;
				if (value != null)
				{
					ControlType controlType = GetControlType(null, value);
					m_Component.ControlType = controlType;
					m_Component.Label = value.Name;
					m_Component.ValueText = GetControlText(controlType, null, value);
				}
			}
		}

		/// <summary>
		/// The control type a data item shows: the item's ControlType property (an image, a
		/// combo-like control, a text block) and otherwise its data type's (a check for booleans,
		/// a date picker for dates, a text area for long texts, an image for images).
		/// </summary>
		public static ControlType GetControlType(PatternInstanceElement element, ITypedObject dataType)
		{
			if (element != null && !element.Attributes.IsPropertyDefault(DataItemProperty.ControlType))
			{
				object value = element.Attributes.GetPropertyValue(DataItemProperty.ControlType);
				if (value is int)
				{
					switch ((CoreControlType)(int)value)
					{
						case CoreControlType.Image:
							return ControlType.Image;
						case CoreControlType.Combo:
						case CoreControlType.Radio:
						case CoreControlType.List:
							return ControlType.Combo;
						case CoreControlType.TextBlock:
							return ControlType.Label;
					}
				}
			}

			if (dataType == null)
				return ControlType.TextBox;

			switch (dataType.Type)
			{
				case eDBType.BOOLEAN:
					return ControlType.Check;
				case eDBType.DATE:
				case eDBType.DATETIME:
					return ControlType.DateTimePicker;
				case eDBType.BITMAP:
				case eDBType.BLOB_BITMAP:
				case eDBType.IMAGE:
					return ControlType.Image;
				case eDBType.LONGVARCHAR:
					return ControlType.TextArea;
				default:
					return ControlType.TextBox;
			}
		}

		/// <summary>
		/// The text a data item shows in the designer: the attribute's name, or a variable's name
		/// after an ampersand.
		/// </summary>
		public static string GetControlText(ControlType controlType, PatternInstanceElement element, ITypedObject dataType)
		{
			if (dataType == null)
				return string.Empty;
			if (dataType is Variable)
				return "&" + dataType.Name;
			return dataType.Name;
		}

		/// <summary>
		/// Loads the control from its element: the data item the attribute property names, the
		/// label the title property gives (the item's description when it is empty) and, when a
		/// label position property is given, where the label stands.
		/// </summary>
		public void LoadItem(PatternInstanceElement elem, string attributeProperty, string titleProperty, string labelPositionProperty)
		{
			this.Tag = elem;
			AttributeVariableReference reference = elem.Attributes.GetPropertyValue<AttributeVariableReference>(attributeProperty);
			ITypedObject dataType = reference != null ? reference.TypedObject : null;
			ControlType controlType = GetControlType(elem, dataType);

			string title = elem.Attributes.GetPropertyValue<string>(titleProperty);
			if (string.IsNullOrEmpty(title) && reference != null)
				title = reference.Description;

			m_Component.ControlType = controlType;
			m_Component.Label = title;
			m_Component.ValueText = GetControlText(controlType, elem, dataType);
			if (labelPositionProperty != null)
			{
				string labelPosition = elem.Attributes.GetPropertyValue<string>(labelPositionProperty);
				if (labelPosition == "Platform Default")
					labelPosition = LabelTextBox.IsAndroidLayout(elem) ? "Top" : "Left";
				if (!string.IsNullOrEmpty(labelPosition))
					m_Component.LabelPosition = labelPosition;
			}
		}

		#region ILayoutControl Members
		public string CellChildName
		{
			get { return "data"; }
		}

		public string CustomAttributeFromValue
		{
			get { return null; }
		}

		public void Initialize(PatternInstanceElement elem)
		{
			if (m_AttributeItem != null)
				elem.Attributes.SetPropertyValue("attribute", new AttributeVariableReference(m_AttributeItem));
		}

		public void LoadItem(PatternInstanceElement elem)
		{
			LoadItem(elem, "attribute", "labelCaption", "labelPosition");
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
		}
		#endregion
	}
}
