using System.Collections.Generic;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.WinEditor.DesignerControl.Factories;

namespace Jalnora.WinEditor.DesignerControl
{
	/// <summary>
	/// Builds the stored form back from the design controls: it walks them as they accept a
	/// visitor (a container is entered, visited, its children walked, then left; other controls
	/// are visited only) and makes one element per control, placed in the element of the
	/// container it stands in.
	/// </summary>
	public class ElementBuilder : IElementVisitor
	{
		private readonly IItemFactory m_Factory;
		private readonly Stack<FormContainer> m_Containers = new Stack<FormContainer>();
		private bool m_Entering;
		private FormElement m_Root;

		public ElementBuilder(IItemFactory factory)
		{
			m_Factory = factory;
		}

		/// <summary>
		/// The canvas element of the walked form (null until its canvas is visited).
		/// </summary>
		public CanvasElement Canvas
		{
			get { return m_Root as CanvasElement; }
		}

		/// <summary>
		/// The element of the walked control, holding those of its children (null until it is visited).
		/// </summary>
		public FormElement Root
		{
			get { return m_Root; }
		}

		public void EnterVisitor(IElementVisitable element)
		{
			m_Entering = true;
		}

		public void Visit(IElementVisitable element)
		{
			bool entered = m_Entering;
			m_Entering = false;

			IDesignControl control = element as IDesignControl;
			FormElement formElement = control != null ? m_Factory.CreateElement(control) : null;
			if (formElement != null)
			{
				if (m_Containers.Count > 0 && m_Containers.Peek() != null)
					m_Containers.Peek().AddElement(formElement);
				else if (m_Root == null)
					m_Root = formElement;
			}

			if (entered)
				m_Containers.Push(formElement as FormContainer);
		}

		public void LeaveVisitor(IElementVisitable element)
		{
			if (m_Containers.Count > 0)
				m_Containers.Pop();
		}
	}
}
