using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// One property of a UIBindableObject as a property grid shows it: name, label, description,
	/// category, value, and the converter, editor and descriptor that the grid uses for it.
	/// </summary>
	public class CustomProperty
	{
		private string name;
		private string label;
		private string description;
		private string category;
		private object value;
		private string passwordValue;
		private bool readOnly;
		private bool visible;
		private int order;
		private TypeConverter converter;
		private UITypeEditor editor;
		private PropertyDescriptor descriptor;
		private IPropertyControl propertyControl;

		public CustomProperty(string name, string label, string description, string category, object value)
			: this(name, label, description, category, value, false, true, 0)
		{
		}

		public CustomProperty(string name, string label, string description, string category, object value, bool readOnly, bool visible)
			: this(name, label, description, category, value, readOnly, visible, 0)
		{
		}

		public CustomProperty(string name, string label, string description, string category, object value, bool readOnly, bool visible, int order)
		{
			this.name = name;
			this.label = label;
			this.description = description;
			this.category = category;
			this.value = value;
			this.readOnly = readOnly;
			this.visible = visible;
			this.order = order;
			passwordValue = "";
		}

		public string Name { get { return name; } }
		public string Label { get { return label; } }
		public string Description { get { return description; } }
		public string Category { get { return category; } }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; } }
		public bool Visible { get { return visible; } set { visible = value; } }
		public int Order { get { return order; } }

		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>
		/// The real text of a password property, whose Value holds what the grid shows.
		/// </summary>
		public string PasswordValue
		{
			get { return passwordValue; }
			set { passwordValue = value; }
		}

		public TypeConverter Converter
		{
			get { return converter; }
			set { converter = value; }
		}

		public UITypeEditor Editor
		{
			get { return editor; }
			set { editor = value; }
		}

		public PropertyDescriptor Descriptor
		{
			get { return descriptor; }
			set { descriptor = value; }
		}

		/// <summary>
		/// The control that edits this property outside a property grid.
		/// </summary>
		public IPropertyControl PropertyControl
		{
			get { return propertyControl; }
			set { propertyControl = value; }
		}

		/// <summary>
		/// Shows the property in its control: label, the converter's values, the value (a password
		/// masked), whether it can be edited and whether it is shown.
		/// </summary>
		public void RefreshControlProperties()
		{
			if (propertyControl == null)
				return;
			propertyControl.LabelText = label;
			CustomStringConverter values = converter as CustomStringConverter;
			if (values != null)
			{
				propertyControl.ClearItems();
				foreach (string item in values.GetValuesArray())
					propertyControl.AddItem(item);
			}
			if (name.Equals("Password"))
			{
				propertyControl.PasswordChar = '*';
				propertyControl.Text = passwordValue;
			}
			else
				propertyControl.Text = value == null ? "" : value.ToString();
			propertyControl.Editable = !readOnly;
			propertyControl.Visible = visible;
		}
	}
}
