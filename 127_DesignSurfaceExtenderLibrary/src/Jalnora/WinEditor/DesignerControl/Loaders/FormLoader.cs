using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.WinEditor.DesignerControl.Factories;

namespace Jalnora.WinEditor.DesignerControl.Loaders
{
	/// <summary>
	/// Loads a stored form onto the design surface: a root user control holding the form's canvas
	/// control, and in it one design control per stored element (through the form type's item
	/// factory), each added to its container and told it is loaded.
	/// </summary>
	public class FormLoader : BasicDesignerLoader
	{
		private readonly CanvasElement m_Canvas;
		private readonly IItemFactory m_Factory;

		public FormLoader(CanvasElement canvas, IItemFactory factory)
		{
			m_Canvas = canvas;
			m_Factory = factory;
		}

		public IItemFactory Factory
		{
			get { return m_Factory; }
		}

		protected override void PerformLoad(IDesignerSerializationManager serializationManager)
		{
			IDesignerHost host = LoaderHost;
			// The root takes the host's name for it, so the form's canvas keeps its stored name ("Form").
			UserControl root = (UserControl)host.CreateComponent(typeof(UserControl));
			root.AutoScroll = true;

			IDesignControl canvas = m_Factory.CreateControl(host, m_Canvas);
			Control canvasControl = canvas as Control;
			if (canvasControl != null)
			{
				root.Controls.Add(canvasControl);
				root.Size = canvasControl.Size;
				LoadChildren(host, m_Canvas, canvas);
				canvas.OnControlLoaded();
			}
		}

		internal void LoadChildren(IDesignerHost host, FormContainer container, IDesignControl parent)
		{
			foreach (FormElement element in container.Elements)
			{
				IDesignControl control = m_Factory.CreateControl(host, element);
				if (control == null)
					continue;

				FormContainer childContainer = element as FormContainer;
				if (childContainer != null)
					LoadChildren(host, childContainer, control);

				((dynamic)parent).AddChild(control);
				control.OnControlLoaded();
			}
		}

		protected override void PerformFlush(IDesignerSerializationManager serializationManager)
		{
			// The editor writes the controls back into the form document (ElementBuilder) when the
			// part asks for it.
		}
	}
}
