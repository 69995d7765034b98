/*
 * Hosts design-time child controls on a panel that paints by composing each child's rendering into
 * one off-screen bitmap. Its property object is wrapped by an adapter created lazily on first use,
 * and each change that adapter reports is forwarded to the editor set through SetEditor as a
 * document change. Children that implement IElementVisitable are visited in turn between the
 * visitor's enter and leave calls. Serialized property XML is loaded back into the property object
 * and then pushed onto the control through the adapter.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;

namespace Jalnora.WinEditor.Controls.Windows
{
[Docking]
public class CanvasTextControl : Panel, IDesignControl, IElementVisitable
{
	#region Variables

	private PropertiesAdapter m_Adapter;
	BaseEditor m_Editor;
	protected readonly PropertiesObject m_Properties = new ControlProperties("FORMWND", "Form", null);

	#endregion
	public CanvasTextControl()
	{
		// With user painting, all painting in WM_PAINT and double buffering, OnPaint alone draws
		// the panel, without flicker.
		SetStyle(
			ControlStyles.AllPaintingInWmPaint |
			ControlStyles.UserPaint |
			ControlStyles.OptimizedDoubleBuffer,
			true);
	}

	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	{
		// Create a bitmap to draw controls
		using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ClientSize.Width,ClientSize.Height))
		{
			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
			{
				foreach (System.Windows.Forms.Control ctl in Controls)
				{
					// Children with no area are skipped; a zero width or height would also make
					// the per-child Bitmap below throw.
					if (ctl.Bounds.Width > 0 && ctl.Bounds.Height > 0)
					{
						if (ctl.Bounds.X >= 0 && ctl.Bounds.Y >= 0)
						{
							// Draw the control in our bitmap
							ctl.DrawToBitmap(bmp, ctl.Bounds);
						}
						else {
							// A child that starts left of or above the panel is rendered at its
							// own origin and then copied to its offset, so only the part inside
							// the panel bitmap shows.
							using (System.Drawing.Bitmap ctlBmp = new System.Drawing.Bitmap(ctl.Width,ctl.Height))
							{
								ctl.DrawToBitmap(ctlBmp, new System.Drawing.Rectangle(System.Drawing.Point.Empty, ctl.Size));
								g.DrawImageUnscaled(ctlBmp, ctl.Left, ctl.Top);
							}
						}
					}
				}
			}

			// Draw our bitmap
			e.Graphics.DrawImageUnscaled(bmp, 0, 0);
		}
	}

	/// <summary>
	/// Left empty so the background is not painted separately; OnPaint covers the whole client area
	/// with its bitmap.
	/// </summary>
	protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
	{
	}

	protected IDesignerHost Host
	{
		get
		{
			return ((IDesignerHost)(Site.GetService(typeof(IDesignerHost))));
		}
	}

	/// <summary>
	/// Enter, visit, recurse into visitable children, then leave, so a visitor sees this panel
	/// wrapped around its whole subtree.
	/// </summary>
	public virtual void Accept(IElementVisitor visitor)
	{
		visitor.EnterVisitor(this);
		visitor.Visit(this);

		foreach (System.Windows.Forms.Control ctl in Controls)
		{
			IElementVisitable visitable = ctl as IElementVisitable;
			if (visitable != null)
			{
				visitable.Accept(visitor);
			}
		}

		visitor.LeaveVisitor(this);
	}

	/// <summary>
	/// The handler wired in GetAdapter calls m_Editor, so this must run before the adapter reports
	/// a change; reading Properties here also creates the adapter.
	/// </summary>
	public void SetEditor(BaseEditor editor)
	{
		m_Editor = editor;
		Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
		if (editor is CaldaTro.Common.Parts.Form.IFormPartEditor)
			Properties.SilentSetPropertyValue("FormType", ((editor as CaldaTro.Common.Parts.Form.IFormPartEditor).SelectedFormClass.Type).ToString());
	}

	#region IDesignControl Members

	public new string Name
	{
		get
		{
			return base.Name;
		}
		set
		{
			base.Name = value;
			// Keeps the property object's Name in step with the control's.
			m_Properties["Name"] = value;
		}
	}

	public string PropertiesSerialization
	{
		get
		{
			return m_Properties.SerializeToXml();
		}
		set
		{
			m_Properties.DeserializeFromXml(value);
			// Pushes the freshly loaded values onto the control through the adapter.
			UpdateControl();
		}
	}

	public PropertiesObject Properties
	{
		get
		{
			// Forces the adapter into existence so its change notifications are wired before
			// callers edit properties.
			GetAdapter();
			return m_Properties;
		}
	}

	public IDesignControl ParentControl
	{
		get
		{
			// Walks past non-design ancestors; returns null when none implements IDesignControl.
			System.Windows.Forms.Control parent = Parent;
			while (parent != null)
			{
				if (parent is IDesignControl)
					return parent as IDesignControl;

				parent = parent.Parent;
			}

			return null;
		}
	}

	public void OnControlAdded()
	{
	}

	public bool OnControlAdding()
	{
		return true;
	}

	public void OnControlLoaded()
	{
		// Copies the control's Name into the properties through the silent setter, unlike the Name
		// setter's indexer.
		Properties.SilentSetPropertyValue("Name", this.Name);

		PropertiesAdapter adapter = GetAdapter();
		if (adapter != null)
		{
			adapter.OnControlLoaded();
		}
	}

	public bool InitializeControlIfNeeded()
	{
		return true;
	}

	#endregion
	#region IVisitable Members
	public void DoDefaultAction()
	{
	}

	#endregion

	protected virtual PropertiesAdapter CreateAdapter()
	{
		return new CanvasTextPropertiesAdapter(this, m_Properties);
	}

	private PropertiesAdapter GetAdapter()
	{
		// Created once, and the subscription is added only here, so the handler is attached once
		// per control.
		if (m_Adapter == null)
		{
			m_Adapter = CreateAdapter();
			m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
		}
		return m_Adapter;
	}

	private void m_Adapter_PropertyChanged(object sender, EventArgs e)
	{
		m_Editor.DocumentChanged(null);
	}

	public void UpdateFromElement(CaldaTro.Common.Parts.Form.DOM.FormElement element)
	{
		GetAdapter().UpdateFromElement(element);
	}

	public void UpdateElement(CaldaTro.Common.Parts.Form.DOM.FormElement element)
	{
		if (m_Properties != null)
		{
			GetAdapter().UpdateElement(element);
		}
	}

	public void UpdateControl()
	{
		if (m_Properties != null)
		{
			GetAdapter().UpdateControl();
		}
	}

	public void AddChild(IDesignControl control)
	{
		// A child must be a Control to be added to the panel and painted by OnPaint.
		Controls.Add(control as System.Windows.Forms.Control);
	}
}
}
