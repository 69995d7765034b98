/*
 * Exposes one CustomProperty to a property grid, taking its label, description, category,
 * read-only state, converter and editor from that property. Values are read from and written to
 * the property itself, so the component argument the grid passes is ignored.
 */
using System;
using System.ComponentModel;

namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// Shows one CustomProperty in a property grid: its label, description and category, its
	/// converter and editor, and its value.
	/// </summary>
	public class CustomPropertyDescriptor : PropertyDescriptor
	{
		private CustomProperty property;

		public CustomPropertyDescriptor(ref CustomProperty property)
			: base(property.Name, new Attribute[0])
		{
			this.property = property;
		}

		public override string DisplayName { get { return property.Label; } }
		public override string Description { get { return property.Description; } }
		public override string Category { get { return property.Category; } }
		public override bool IsReadOnly { get { return property.ReadOnly; } }
		public override Type ComponentType { get { return typeof(CustomPropertyCollection); } }

		public override Type PropertyType
		{
			// Follows the value's current runtime type: a value of 5 gives Int32 and that type's
			// converter, while a null value is shown as a string.
			get { return property.Value == null ? typeof(string) : property.Value.GetType(); }
		}

		public override TypeConverter Converter
		{
			get { return property.Converter != null ? property.Converter : base.Converter; }
		}

		public override object GetEditor(Type editorBaseType)
		{
			return property.Editor != null ? property.Editor : base.GetEditor(editorBaseType);
		}

		public override bool CanResetValue(object component) { return false; }
		public override void ResetValue(object component) { }
		/// <summary>
		/// With both false, the grid offers no reset and shows no value as changed from its
		/// default.
		/// </summary>
		public override bool ShouldSerializeValue(object component) { return false; }

		public override object GetValue(object component)
		{
			return property.Value;
		}

		public override void SetValue(object component, object value)
		{
			property.Value = value;
		}
	}
}
