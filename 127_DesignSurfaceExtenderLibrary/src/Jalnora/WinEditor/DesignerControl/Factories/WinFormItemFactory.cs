using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Types;
using Jalnora.WinEditor.Controls.Windows;
using Jalnora.WinEditor.Controls.Text;

namespace Jalnora.WinEditor.DesignerControl.Factories
{
	/// <summary>
	/// The controls of a Windows form: one design control per element kind. Each control is made by
	/// the designer host (so it is sited on the surface), handed the editor and filled from its
	/// element; a grid's columns are made as GridControlColumn.
	/// </summary>
	public class WinFormItemFactory : IItemFactory
	{
		private readonly BaseEditor m_Editor;
		private readonly Dictionary<RuntimeControlType, Type> m_ControlTypes = new Dictionary<RuntimeControlType, Type>();

		public WinFormItemFactory(BaseEditor editor)
		{
			m_Editor = editor;
			Register(RuntimeControlType.CTRL_FRAME, typeof(CanvasControl));
			Register(RuntimeControlType.CTRL_TEXT, typeof(LabelControl));
			Register(RuntimeControlType.CTRL_EDIT, typeof(AttributeVariableControl));
			Register(RuntimeControlType.CTRL_BUTTON, typeof(ButtonControl));
			Register(RuntimeControlType.CTRL_IMAGE, typeof(ImageControl));
			Register(RuntimeControlType.CTRL_GRID, typeof(GridControl));
			Register(RuntimeControlType.CTRL_TAB, typeof(Jalnora.WinEditor.Controls.Windows.TabControl));
			Register(RuntimeControlType.CTRL_TAB_PAGE, typeof(TabPageControl));
			Register(RuntimeControlType.CTRL_GROUP, typeof(GroupControl));
			Register(RuntimeControlType.CTRL_TABLE, typeof(TableControl));
			Register(RuntimeControlType.CTRL_RECT, typeof(RectControl));
			Register(RuntimeControlType.CTRL_LINE, typeof(LineControl));
		}

		public BaseEditor Editor
		{
			get { return m_Editor; }
		}

		/// <summary>
		/// Sets (or replaces) the control that shows an element kind.
		/// </summary>
		protected void Register(RuntimeControlType elementType, Type controlType)
		{
			m_ControlTypes[elementType] = controlType;
		}

		/// <summary>
		/// The element kind of a stored element: attribute controls of every kind (edit, combo,
		/// radio ...) are one AttributeElement.
		/// </summary>
		private static RuntimeControlType KindOf(FormElement element)
		{
			if (element is AttributeElement)
				return RuntimeControlType.CTRL_EDIT;
			if (element is GridColumnElement)
				return RuntimeControlType.CTRL_COLUMN;
			return element.Type;
		}

		public virtual IDesignControl CreateControl(IDesignerHost host, FormElement element)
		{
			RuntimeControlType kind = KindOf(element);
			if (kind == RuntimeControlType.CTRL_COLUMN)
			{
				GridControlColumn column = new GridControlColumn();
				column.SetEditor(m_Editor);
				column.DeserializeFromXml(element.SerializedProperties());
				return column;
			}

			Type controlType;
			if (!m_ControlTypes.TryGetValue(kind, out controlType))
				return null;

			// The control's name is the element's Name property (FormElement.Name reads ControlName,
			// which the Windows controls' definitions do not hold).
			string name = element.ContainsPropertyDefinition("Name") ? element.GetPropertyValue<string>("Name") : element.Name;
			bool named = !string.IsNullOrEmpty(name) && host.Container.Components[name] == null;
			IComponent component = named ? host.CreateComponent(controlType, name) : host.CreateComponent(controlType);
			dynamic control = component;
			control.SetEditor(m_Editor);
			control.UpdateFromElement(element);
			IDesignControl designControl = (IDesignControl)component;
			designControl.Name = component.Site != null ? component.Site.Name : name;
			return designControl;
		}

		public virtual FormElement CreateElement(IDesignControl control)
		{
			FormType formType = ((IFormPartEditor)m_Editor).SelectedFormClass.Type;
			GridControlColumn column = control as GridControlColumn;
			if (column != null)
			{
				FormElement columnElement = FormFactory.CreateFormElement(formType, RuntimeControlType.CTRL_COLUMN, m_Editor.Object);
				columnElement.DeserializeFromXml(column.SerializedProperties());
				return columnElement;
			}

			RuntimeControlType? kind = null;
			foreach (KeyValuePair<RuntimeControlType, Type> pair in m_ControlTypes)
			{
				if (pair.Value == control.GetType())
					kind = pair.Key;
			}
			if (kind == null)
				return null;

			FormElement element = FormFactory.CreateFormElement(formType, kind.Value, m_Editor.Object);
			((dynamic)control).UpdateElement(element);
			return element;
		}
	}

	/// <summary>
	/// The controls of a text form: the text kinds of the canvas, label, line, rectangle and grid.
	/// </summary>
	public class TextItemFactory : WinFormItemFactory
	{
		public TextItemFactory(BaseEditor editor)
			: base(editor)
		{
			Register(RuntimeControlType.CTRL_FRAME, typeof(CanvasTextControl));
			Register(RuntimeControlType.CTRL_TEXT, typeof(LabelTextControl));
			Register(RuntimeControlType.CTRL_LINE, typeof(LineTextControl));
			Register(RuntimeControlType.CTRL_RECT, typeof(RectTextControl));
			Register(RuntimeControlType.CTRL_GRID, typeof(GridTextControl));
		}
	}

	/// <summary>
	/// The controls of a mobile form: those of a Windows form.
	/// </summary>
	public class MobileItemFactory : WinFormItemFactory
	{
		public MobileItemFactory(BaseEditor editor)
			: base(editor)
		{
		}
	}
}
