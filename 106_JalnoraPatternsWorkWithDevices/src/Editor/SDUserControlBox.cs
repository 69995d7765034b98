/*
 * A designer box that shows a user control through a render object chosen from the control's type.
 * The render is resolved lazily from the element's "controlType" attribute and then cached. If the
 * render exposes containers, _InitWithHost creates one layout table per container, which lets
 * child elements be routed to tables by their Index. _LoadItem pushes the attributes to the render
 * and sizes the box to the render's control.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[System.ComponentModel.Designer(typeof(TableChildControlDesigner))]
	public class SDUserControlBox : UserControlBox, ILayoutMultipleTableContainer
	{
		/// <summary>
		/// Keyed by container index, the same value as the child element's Index used by the table
		/// lookups below.
		/// </summary>
		Dictionary<int, ILayoutTable> m_containers = new Dictionary<int, ILayoutTable>();

		protected override void _InitWithHost(System.ComponentModel.Design.IDesignerHost host, Jalnora.Packages.Patterns.Objects.PatternInstanceElement rootElem)
		{
			if (Render is IUserControlSDContainerEditorRender)
			{
				IUserControlSDContainerEditorRender render = (IUserControlSDContainerEditorRender)Render;
				for (int i = 0; i < render.ContainerCount; i++)
				{
					ILayoutTable child = host.CreateComponent(Table.GetDefaultType(rootElem)) as ILayoutTable;
					m_containers.Add(i, child);
					render.SetContainer(i, (Control)child);
				}
			}
		}

		protected override string ControlTypePropertyName
		{
			get { return "controlType"; }
		}

		private IUserControlSDEditorRender m_render;
		/// <summary>
		/// Resolved once and then cached, so later changes to controlType do not pick a new render.
		/// When the control definition has no editor render, a GenericRender named after the
		/// control is used.
		/// </summary>
		private IUserControlSDEditorRender Render
		{
			get
			{
				if (m_render == null)
				{
					if (Element != null)
						UserControlType = Element.Attributes.GetPropertyValue<int>("controlType");
					ControlDefinition ctrl = CalroRaServices.UserControlsManager.GetControlInfoById(UserControlType);
					m_render = ctrl.SDEditorRenderInstance;
					if (m_render == null)
						m_render = new GenericRender(ctrl.Name);
				}

				return m_render;
			}
		}

		private IUserControlSDContainerEditorRender ContainerRender
		{
			get
			{
				return Render as IUserControlSDContainerEditorRender;
			}
		}

		protected override void _LoadItem(Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem)
		{
			// Properties are applied before the containers are laid out and before the size is
			// copied, so the box takes the render control's final size.
			Render.SetProperties(elem.Attributes);
			if (ContainerRender != null)
			{
				ContainerRender.LayoutContainers();
			}

			this.Height = Render.Control.Height;
			this.Width = Render.Control.Width;
			Render.Control.Top = 0;
			Render.Control.Left = 0;
			// Repeated loads reuse the same render control, so it is only added once.
			if (!this.Controls.Contains(Render.Control))
			{
				this.Controls.Add(Render.Control);
			}
		}

		public override string CellChildName
		{
			get
			{
				return "uc";
			}
		}

		#region ILayoutMultipleTableContainer Member

		public IEnumerable<ILayoutTable> Tables
		{
			get { foreach (ILayoutTable t in m_containers.Values) yield return t; }
		}

		public ILayoutTable GetTableForChildrenElement(Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			// The dictionary indexer throws when no table is registered for the element's Index.
			return m_containers[element.Index];
		}

		public void SetTableForChildrenElement(ILayoutTable table, Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			// Replaces or adds the table, then re-attaches it to the render's container at that
			// index.
			m_containers[element.Index] = table;
			if (ContainerRender != null)
			{
				ContainerRender.SetContainer(element.Index, (Control)table);
			}
		}

		#endregion
	}
}
