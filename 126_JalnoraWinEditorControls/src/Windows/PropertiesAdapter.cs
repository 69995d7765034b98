using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Resolvers;

namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// Keeps a design control and its stored properties in step: each visual property maps a stored
	/// property (InternalName) onto a property of the shown control (VisualName). A change of a
	/// stored property is shown on the control; a move or resize of the control on the design
	/// surface is written back to the stored properties that can be read from the control, and
	/// raises PropertyChanged (the control's owner marks the document changed).
	/// </summary>
	public class PropertiesAdapter
	{
		protected readonly Control m_Control;
		protected readonly PropertiesObject m_Properties;
		private bool m_Updating;

		public event EventHandler PropertyChanged;

		public PropertiesAdapter(Control control, PropertiesObject props)
		{
			m_Control = control;
			m_Properties = props;
			m_Properties.PropertyValueChanged += new PropertyValueChangedHandler(Properties_PropertyValueChanged);
			m_Control.LocationChanged += new EventHandler(Control_BoundsChanged);
			m_Control.SizeChanged += new EventHandler(Control_BoundsChanged);
		}

		/// <summary>
		/// The position and size every control has.
		/// </summary>
		public virtual IEnumerable<VisualProperty> GetControlProperties()
		{
			yield return new VisualProperty("Left");
			yield return new VisualProperty("Top");
			yield return new VisualProperty("Width");
			yield return new VisualProperty("Height");
		}

		/// <summary>
		/// Sets the visual property on the control it syncs with.
		/// </summary>
		public virtual void SetValue(VisualProperty visualProp, object value)
		{
			Control target = visualProp.GetControlToSync(m_Control);
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(target)[visualProp.VisualName];
			if (descriptor == null || descriptor.IsReadOnly)
				return;
			if (value != null && !descriptor.PropertyType.IsInstanceOfType(value))
			{
				if (descriptor.PropertyType.IsEnum && value is int)
					value = Enum.ToObject(descriptor.PropertyType, value);
				else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(descriptor.PropertyType))
					value = Convert.ChangeType(value, descriptor.PropertyType);
				else
					return;
			}
			descriptor.SetValue(target, value);
		}

		public virtual object GetValue(VisualProperty visualProp)
		{
			Control source = visualProp.GetControlToSync(m_Control);
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(source)[visualProp.VisualName];
			return descriptor != null ? descriptor.GetValue(source) : null;
		}

		/// <summary>
		/// Shows every stored property on the control, then the control's own adjustments.
		/// </summary>
		public void UpdateControl()
		{
			KBModel model = ResolverHelper.GetModel(m_Properties);
			m_Updating = true;
			try
			{
				foreach (VisualProperty visualProp in GetControlProperties())
				{
					if (!m_Properties.ContainsPropertyDefinition(visualProp.InternalName))
						continue;
					object value = m_Properties.GetPropertyValue(visualProp.InternalName);
					SetValue(visualProp, visualProp.ToVisibleValue(value, model));
				}
				CustomUpdateControl(m_Properties, m_Control);
			}
			finally
			{
				m_Updating = false;
			}
		}

		/// <summary>
		/// The control's own adjustments after its properties are shown (none by default).
		/// </summary>
		protected virtual void CustomUpdateControl(PropertiesObject properties, Control control)
		{
		}

		public virtual void OnControlLoaded()
		{
			UpdateControl();
		}

		/// <summary>
		/// Takes the stored element's properties and shows them.
		/// </summary>
		public void UpdateFromElement(FormElement element)
		{
			m_Properties.DeserializeFromXml(element.SerializedProperties());
			UpdateControl();
		}

		/// <summary>
		/// Writes the properties (with the control's current bounds) into the stored element.
		/// </summary>
		public void UpdateElement(FormElement element)
		{
			ReadFromControl(false);
			element.DeserializeFromXml(m_Properties.SerializedProperties());
		}

		private void ReadFromControl(bool notify)
		{
			bool changed = false;
			foreach (VisualProperty visualProp in GetControlProperties())
			{
				if (!visualProp.CanGetFromControl || !m_Properties.ContainsPropertyDefinition(visualProp.InternalName))
					continue;
				object value = visualProp.FromVisibleValue(GetValue(visualProp));
				if (!object.Equals(value, m_Properties.GetPropertyValue(visualProp.InternalName)))
				{
					m_Properties.SilentSetPropertyValue(visualProp.InternalName, value);
					changed = true;
				}
			}
			if (changed && notify)
				OnPropertyChanged();
		}

		private void Control_BoundsChanged(object sender, EventArgs e)
		{
			if (!m_Updating)
				ReadFromControl(true);
		}

		private void Properties_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			// A property set to the value it has (a control named as its element on loading) changes nothing.
			if (m_Updating || object.Equals(e.OldValue, e.Value))
				return;
			UpdateControl();
			OnPropertyChanged();
		}

		protected void OnPropertyChanged()
		{
			if (PropertyChanged != null)
				PropertyChanged(this, EventArgs.Empty);
		}
	}
}
