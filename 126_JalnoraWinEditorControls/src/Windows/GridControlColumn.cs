/*
 * Design-time model of one grid column. Its properties live in the PropertiesObject base, built
 * from the "FORMSFC" control definition. It reports its parent, position and removal through the
 * IParentGrid given to SetGrid; until then it has no parent, Position is 0 and RemoveColumn does
 * nothing. SetEditor links the properties to the edited object, and for form editors it stores the
 * form type and object key through SilentSetPropertyValue.
 */
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Properties;
using Jalnora.FrameworkDE.Controls;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.WebForm;

namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// A column of a design grid: its properties on the grid column definition ("FORMSFC"), the
	/// grid it stands in (for its position and removal) and the editor that shows it.
	/// </summary>
	public class GridControlColumn : PropertiesObject, IGridColumn, IDesignControl, IElementVisitable, IDescriptive
	{
		private IParentGrid m_Grid;

		public GridControlColumn()
			: base(PropDefinitionFactory.GetWinControlPropDefinition("FORMSFC"))
		{
		}

		public void SetEditor(BaseEditor editor)
		{
			Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(this, editor.Object);
			if (editor is IFormPartEditor)
			{
				SilentSetPropertyValue("FormType", ((IFormPartEditor)editor).SelectedFormClass.Type.ToString());
				SilentSetPropertyValue("KBObjectKey", FormControlHelper.GetKBObjectKey(editor.Object));
			}
		}

		public void SetGrid(IParentGrid grid)
		{
			m_Grid = grid;
		}

		public object this[string propName]
		{
			// The indexer goes through GetPropertyValue and SetPropertyValue, unlike the silent
			// setters in SetEditor.
			get { return GetPropertyValue(propName); }
			set { SetPropertyValue(propName, value); }
		}

		#region IGridColumn Members

		public string ControlName
		{
			get { return GetPropertyValue<string>("Name"); }
		}

		public object PropertyObject
		{
			get { return this; }
		}

		public IControl Parent
		{
			// The grid's control is exposed only if it implements IControl, so Parent can be null
			// even after SetGrid.
			get { return m_Grid != null ? m_Grid.Control as IControl : null; }
		}

		public IEnumerable<IControl> Children
		{
			// A column has no child controls, so this always yields an empty sequence.
			get { yield break; }
		}

		public bool IsVisible
		{
			get { return GetPropertyValue<bool>("visible"); }
		}

		public string Title
		{
			get { return GetPropertyValue<string>("ColTitle"); }
		}

		public void RemoveColumn()
		{
			if (m_Grid != null)
				m_Grid.RemoveColumn(this);
		}

		public int Position
		{
			get { return m_Grid != null ? m_Grid.PositionOf(this) : 0; }
		}

		#endregion

		public void Accept(IElementVisitor visitor)
		{
			visitor.Visit(this);
		}

		#region IDesignControl Members

		string IDesignControl.Name
		{
			get { return ControlName; }
			set { SetPropertyValue("Name", value); }
		}

		PropertiesObject IDesignControl.Properties
		{
			get { return this; }
		}

		IDesignControl IDesignControl.ParentControl
		{
			// Unlike Parent, this returns the grid's control directly, without an IControl check.
			get { return m_Grid != null ? m_Grid.Control : null; }
		}

		public string PropertiesSerialization
		{
			get { return SerializeToXml(); }
		}

		public bool OnControlAdding()
		{
			return true;
		}

		public void OnControlAdded()
		{
		}

		public void OnControlLoaded()
		{
		}

		public void DoDefaultAction()
		{
		}

		#endregion

		#region IDescriptive Members

		public string Description
		{
			get { return ControlName; }
		}

		public string Type
		{
			get { return "GridColumn"; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return false; }
		}

		#endregion

		public override string ToString()
		{
			// Returns an empty string instead of null when no name is set, since the columns
			// dialog's ListBox shows items by ToString.
			return ControlName ?? string.Empty;
		}
	}

	public delegate void DesignControlEventHandler(object sender, DesignControlEventArgs e);
}
