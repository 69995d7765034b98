using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Core;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Properties;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The properties window (ToolWindowsGuid.PropertiesView, IPropertyInspector): a property grid over the model selected
	/// in the KB explorer (on the KB's node its design model, the version). A value set there is first
	/// put to the property's UIValidResolver, when its definition names one (the GAM package's confirmation of Enable
	/// Integrated Security), and given back when that refuses it; a model's change is saved.
	/// </summary>
	public class PropertiesToolWindow : AbstractToolWindow, IPropertyInspector
	{
		private readonly PropertyGrid m_Grid = new PropertyGrid();
		/// <summary>The object shown (the grid answers the property owner it reads, a model's property manager).</summary>
		private object m_Selected;

		public PropertiesToolWindow()
		{
			ToolName = "Properties";
			m_Grid.Dock = DockStyle.Fill;
			m_Grid.PropertyValueChanged += Grid_PropertyValueChanged;
			Controls.Add(m_Grid);
			IModelTree tree = UIServices.ModelTree.GetModelTree();
			ISelectionContainer selection = tree as ISelectionContainer;
			if (selection != null)
				selection.SelectionChanged += (sender, e) => Selected = tree.SelectedNode == null ? null : tree.SelectedNode.Data as KBModel;
		}

		private object Selected
		{
			get { return m_Selected; }
			set { m_Grid.SelectedObject = m_Selected = value; }
		}

		public override Guid Id
		{
			get { return ToolWindowsGuid.PropertiesView; }
		}

		private void Grid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor descriptor = e.ChangedItem.PropertyDescriptor as Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor;
			object instance = Selected;
			string validatorType;
			if (descriptor != null && descriptor.HasFlag("UIValidResolver", out validatorType))
			{
				IUIValidator validator = (IUIValidator)Activator.CreateInstance(TypeLoader.GetType(validatorType), true);
				if (!validator.Validate(instance, descriptor.Name, e.ChangedItem.Value))
					descriptor.SetValue(instance, e.OldValue);
			}
			KBModel model = instance as KBModel;
			if (model != null)
				model.Save();
			m_Grid.Refresh();
			if (SelectedObjectsModified != null)
				SelectedObjectsModified(this, EventArgs.Empty);
		}

		#region IPropertyInspector Members

		object IPropertyInspector.SelectedObject
		{
			get { return Selected; }
			set { Selected = value; }
		}

		object[] IPropertyInspector.SelectedObjects
		{
			get { return m_Grid.SelectedObjects; }
			set { m_Grid.SelectedObjects = value; }
		}

		public event EventHandler SelectedObjectsModified;

		public void Clear()
		{
			Selected = null;
		}

		public void WriteError(string message)
		{
			CommonServices.Output.AddErrorLine(message);
		}

		public void WriteWarning(string message)
		{
			CommonServices.Output.AddWarningLine(message);
		}

		public void WriteMessage(string message)
		{
			CommonServices.Output.AddLine(message);
		}

		#endregion
	}
}
