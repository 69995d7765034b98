/*
 * Shows a data part's tree and buttons and passes every action to the DataPartController: building
 * the tree, adding elements, the optional extra action, selection and deletion. The constructor
 * lays out the controls and loads the tree once, and UpdateControl reloads it around the current
 * selection. As a command target it handles only Delete, enabling it from the controller and
 * deleting through it. All other commands return false, so they are handled elsewhere.
 */
using System;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Shows a data part (its controller's tree) with an Add button, and the controller's extra button
	/// when it has one; Delete removes the selected element.
	/// </summary>
	public class DataPartEditor : UserControl, ICommandTarget
	{
		private readonly DataPartController m_Controller;
		private readonly TreeView m_Tree;
		private readonly FlowLayoutPanel m_Buttons;

		public DataPartEditor(DataPartController controller)
		{
			m_Controller = controller;
			Dock = DockStyle.Fill;

			m_Tree = new TreeView();
			m_Tree.Dock = DockStyle.Fill;
			// With HideSelection off, the selected node stays highlighted when the tree loses
			// focus, for example while a button is clicked.
			m_Tree.HideSelection = false;

			m_Buttons = new FlowLayoutPanel();
			m_Buttons.Dock = DockStyle.Bottom;
			m_Buttons.AutoSize = true;
			m_Buttons.FlowDirection = FlowDirection.RightToLeft;

			Button add = new Button();
			add.Text = "&Add";
			add.AutoSize = true;
			add.Click += delegate { m_Controller.AddElements(); };
			m_Buttons.Controls.Add(add);

			// The extra button exists only when the controller supplies text for it; null means no
			// button.
			string extraText = m_Controller.ExtraButtonText;
			if (extraText != null)
			{
				Button extra = new Button();
				extra.Text = extraText;
				extra.AutoSize = true;
				extra.Click += delegate { m_Controller.AddExtra(); };
				m_Buttons.Controls.Add(extra);
			}

			Controls.Add(m_Tree);
			Controls.Add(m_Buttons);

			// Loads the tree after the controls are built, with no element to select.
			m_Controller.LoadTree(m_Tree, null);
		}

		public DataPartController Controller
		{
			get { return m_Controller; }
		}

		public bool HasFocus
		{
			get { return ContainsFocus; }
		}

		public PatternInstanceElement RootElement
		{
			get { return m_Controller.RootElement; }
		}

		public PatternInstanceElement SelectedElement
		{
			get { return m_Controller.SelectedElement; }
			set { m_Controller.SelectedElement = value; }
		}

		/// <summary>
		/// Reloads the tree from the part, keeping the selected element.
		/// </summary>
		public bool UpdateControl()
		{
			m_Controller.LoadTree(m_Controller.SelectedElement);
			return true;
		}

		/// <summary>
		/// Returns the controller's result for Delete, and false for any other command, meaning it
		/// is not handled here.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			if (cmdKey == CommandKeys.Core.Delete)
				return m_Controller.DeleteSelected();

			return false;
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			if (cmdKey == CommandKeys.Core.Delete)
			{
				status.Enable(m_Controller.CanDeleteSelected);
				return true;
			}
			return false;
		}
	}
}
