/*
 * A design-time form control is bound to one attribute or variable and shows it through whichever
 * inner WinForms control matches the control type chosen by SetView. All persistent state lives in
 * the m_Properties bag, which is serialized to XML. A lazily created adapter keeps that bag in
 * step with the inner controls and the form elements, and reports changes to the editor as
 * document changes. Painting renders the active inner control, and optionally a prompt button,
 * into an off-screen bitmap that is drawn once. SetEditor has to run before SelectAttribute,
 * InitializeControlIfNeeded or any adapter change event, because they all dereference m_Editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.WinEditor.Controls.Resources;

using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;

using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;

namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// A visual property whose sync target is the currently visible inner control when the control
	/// is an AttributeVariableControl, and the control itself otherwise.
	/// </summary>
	class AttributeVisualProperty : VisualProperty
	{
		public AttributeVisualProperty(string internalName)
			: base(internalName)
		{ }
		public AttributeVisualProperty(string internalName, string visualName)
			: base(internalName, visualName)
		{ }
		public override Control GetControlToSync(Control control)
		{
			AttributeVariableControl attributeVariableControl = control as AttributeVariableControl;

			if (attributeVariableControl != null)
				return attributeVariableControl.InnerControl;
			else
				return control;
		}
	}
	#region AttributeVariableControl
	public class AttributeVariableControl : UserControl, IDesignControl, IElementVisitable
	{
		private BaseEditor m_Editor;
		private readonly PropertiesObject m_Properties = new AttributeVariableControlProperties();
		/// <summary>
		/// Several types share one control: ComboBox and DynCombo use comboBox1, ListBox and
		/// DynListBox use listBox1, and Radio shows the group box. Types missing from the map fall
		/// back to textBox1 in SetView.
		/// </summary>
		private readonly Dictionary<ControlType, System.Windows.Forms.Control> m_Controls = new Dictionary<ControlType, Control>();
		private Control m_ActiveControl;
		private string m_LastControlName;
		private PropertiesAdapter m_Adapter;
		/// <summary>
		/// When true, OnPaint reserves the right edge for a 16 px prompt button. SetView sets this
		/// flag.
		/// </summary>
		private bool m_bDrawPrompt = true;
		private IContainer components;
		private TextBox textBox1;
		private MyCheckBox checkBox1;
		private MyComboBox comboBox1;
		private ListBox listBox1;
		private GroupBox groupBox1;
		private Button promptButton;
		public AttributeVariableControl()
		{
			Initialize();
		}
		private void Initialize()
		{
			InitializeComponent();
			// The text box stays the active control until SetView chooses another.
			m_ActiveControl = textBox1;
			m_Controls.Add(ControlType.Check, checkBox1);
			m_Controls.Add(ControlType.ComboBox, comboBox1);
			m_Controls.Add(ControlType.DynCombo, comboBox1);
			m_Controls.Add(ControlType.Edit, textBox1);
			m_Controls.Add(ControlType.ListBox, listBox1);
			m_Controls.Add(ControlType.DynListBox, listBox1);
			m_Controls.Add(ControlType.Radio, groupBox1);

			//Habilito el DoubleBuffering
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// Every property change, including a new "AttID", goes through UpdateControlName so
			// the designer name can follow it.
			m_Properties.PropertyValueChanged += new PropertyValueChangedHandler(Properties_PropertyValueChanged);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// The whole control is composed in a bitmap the size of the client area and drawn in
			// one call, which together with double buffering avoids flicker.
			using (Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height))
			{
				if (m_bDrawPrompt)
				{
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						using (Brush brush = new SolidBrush(Parent.BackColor))
						{
							graphics.FillRectangle(brush, new Rectangle(Point.Empty, ClientSize));
						}
					}
					// For a client width of 199, the button sits at x=183 and is 16 wide, while
					// the active control shrinks to 179. This leaves a 4 px gap between them.
					promptButton.Location = new Point(ClientSize.Width - 16, 0);
					promptButton.Width = 16;
					promptButton.Height = ClientSize.Height;
					promptButton.DrawToBitmap(bitmap, promptButton.Bounds);
					m_ActiveControl.Size = ClientSize;
					m_ActiveControl.Width -= 20;
				}
				else
				{
					m_ActiveControl.Size = ClientSize;
				}
				m_ActiveControl.DrawToBitmap(bitmap, m_ActiveControl.Bounds);
				//Hack para resolver el problema de que el combo no se esta dibujando la parte izquierda. Solo pasa en Windows XP
				if (m_ActiveControl is ComboBox && Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1)
				{
					Label lbl = new Label();
					lbl.BackColor = m_ActiveControl.BackColor;
					lbl.Font = m_ActiveControl.Font;
					// Ampersands are doubled so the label shows them literally instead of treating
					// them as mnemonic markers.
					lbl.Text = m_ActiveControl.Text.Replace("&", "&&");
					Rectangle rect = m_ActiveControl.Bounds;
					lbl.Width = rect.Width;
					lbl.Height = rect.Height;
					// With control bounds of (0,0,179,20), the label is drawn into (2,3,159,16).
					// That keeps it inside the combo's border and leaves its right 20 px as drawn.
					rect.X += 2;
					rect.Y += 3;
					rect.Height -= 4;
					rect.Width -= 20;
					lbl.DrawToBitmap(bitmap, rect);
					lbl.Dispose();
				}
				e.Graphics.DrawImageUnscaled(bitmap, 0, 0);
			}
		}
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			//No pinto el background para mejorar el performance del dibujado.
		}
		private void Properties_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			FormControlHelper.UpdateControlName(this, m_Editor, e.Name, e.Value, ref m_LastControlName);
		}
		private void OnAfterDeserialize()
		{
			// en el constructor se deserializan las propiedades, por lo tanto el cambio en el nombre de designer
			// nunca iba a hacer efecto. Se corrige con este pedido: 22842
			FormControlHelper.UpdateControlName(this, m_Editor, "AttID", AttributeReference, ref m_LastControlName);
		}
		#region Initialize
		/// <summary>
		/// TryGetValue sets m_ActiveControl to null for an unmapped type, which is why the text box
		/// fallback follows. The previous control is hidden first so only one inner control is ever
		/// visible.
		/// </summary>
		public void SetView(ControlType type)
		{
			m_ActiveControl.Visible = false;
			m_Controls.TryGetValue(type, out m_ActiveControl);
			if (m_ActiveControl == null)
				m_ActiveControl = textBox1;
			m_ActiveControl.Visible = true;
			//El prompt button solo se muestra si la propiedad esta en Yes
			if (type == ControlType.Edit)
			{
				m_bDrawPrompt = FormAttWidthDefaultResolver.ShowPromptButton(m_Properties);
			}
			else
			{
				m_bDrawPrompt = false;
			}
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Opens a single-selection dialog for attributes or variables. It returns true only when a
		/// plain typed object is bound to AttributeReference. A structured type or a collection
		/// variable instead inserts a structure or grid control at this control's location and
		/// returns false, leaving this control unbound. An empty selection or a non-ITypedObject
		/// result also returns false.
		/// </summary>
		private bool SelectAttribute()
		{
			AttributeVariableDialogInfo info = new AttributeVariableDialogInfo();
			info.Object = m_Editor.Object;
			info.Document = m_Editor.Document;
			info.DialogTitle = Messages.InsertAttOrVar;
			info.DialogAction = Messages.CreateAttOrVar;
			info.Filter = TypedObjectKind.Both;
			info.MultiSelection = false;
			IList<object> objects = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(info);
			if (objects.Count <= 0)
				return false;
			ITypedObject typedObject = objects[0] as ITypedObject;
			if (typedObject == null)
				return false;
			if (StructureHelper.IsStructuredType(typedObject.Type, null))
			{
				FormControlInserter.InsertStructureControl(m_Editor as IFormPartEditor, typedObject, Location);
				return false;
			}
			if (typedObject is Variable && (typedObject as Variable).IsCollection)
			{
				FormControlInserter.InsertGridControl(m_Editor as IFormPartEditor, typedObject, Location);
				return false;
			}

			AttributeReference = new AttributeVariableReference(typedObject);
			return true;
		}
		#endregion
		#region IFormControl Members
		/// <summary>
		/// A control without a reference asks the user to pick one, and false means the control
		/// should not be added. A control that already has a reference fails on an invalid form
		/// type, and if its variable is made local, the editor is re-applied and the control
		/// repainted.
		/// </summary>
		public bool InitializeControlIfNeeded()
		{
			if (AttributeReference == null)
			{
				if (!SelectAttribute())
					return false;
			}
			else
			{
				if (FormControlHelper.InvalidFormType(m_Properties, m_Editor))
					return false;
				//Se valida después de asignar las propiedades, dado que si no se vuelve a entrar al método DeserializeFromXml y pregunta si variable local
				if (FormControlHelper.MakeVariableAsLocal(m_Properties, "AttID", m_Editor.Document))
				{
					this.SetEditor(m_Editor);
					this.Invalidate();
				}
			}
			TextBox tb = InnerControl as TextBox;
			if (tb != null)
			{
				HorizontalAlignment halign = tb.TextAlign;
				// Assigning a different value first makes the following assignment a real change,
				// so the alignment is reapplied even when it already equalled halign.
				tb.TextAlign = HorizontalAlignment.Right;
				//Resetear a halign, dado que quedaba en Right y se debe realizar asi para que al seleccionar el control 
				//la propiedad en Properties window esta en Yes 21641
				tb.TextAlign = halign;
			}
			return true;
		}
		public void DoDefaultAction()
		{
			// The result is ignored, so a cancelled or redirected selection leaves the existing
			// reference in place.
			SelectAttribute();
		}
		/// <summary>
		/// Hidden from designer code serialization because the value is persisted under "AttID"
		/// inside PropertiesSerialization.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AttributeVariableReference AttributeReference
		{
			get { return m_Properties.GetPropertyValue<AttributeVariableReference>("AttID"); }
			set { m_Properties.SetPropertyValue("AttID", value); }
		}
		/// <summary>
		/// Changes whenever SetView switches controls; AttributeVisualProperty syncs against it.
		/// </summary>
		public Control InnerControl
		{
			get { return m_ActiveControl; }
		}
		public bool OnControlAdding()
		{
			return true;
		}

		public void OnControlAdded()
		{
		}
		#endregion
		#region Desing-Time support
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.checkBox1 = new Jalnora.WinEditor.Controls.Windows.MyCheckBox();
			this.comboBox1 = new Jalnora.WinEditor.Controls.Windows.MyComboBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.promptButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// textBox1
			//
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.TabIndex = 0;
			//
			// checkBox1
			//
			this.checkBox1.Location = new System.Drawing.Point(0, 0);
			this.checkBox1.AutoSize = true;
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 1;
			//
			// comboBox1
			//
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(0, 0);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.TabIndex = 2;
			//
			// listBox1
			//
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(0, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.ScrollAlwaysVisible = true;
			this.listBox1.TabIndex = 3;
			//
			// groupBox1
			//
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabIndex = 4;
			//
			// promptButton
			//
			this.promptButton.Location = new System.Drawing.Point(0, 0);
			this.promptButton.Name = "promptButton";
			this.promptButton.Image = Images.PromptButton;
			this.promptButton.TabIndex = 5;
			//
			// AttributeVariableControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Size = new System.Drawing.Size(199, 20);
			this.BorderStyle = BorderStyle.None;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// Usable only while the control is sited, because it reads the service from Site.
		/// </summary>
		protected IDesignerHost Host
		{
			get
			{
				return (IDesignerHost)Site.GetService(typeof(IDesignerHost));
			}
		}
		#endregion
		#region IElementVisitable Members
		public virtual void Accept(IElementVisitor visitor)
		{
			visitor.Visit(this);
		}
		#endregion
		#region ILayoutControl Members

		/// <summary>
		/// Besides storing the editor, records the KB object and, for form part editors, the form
		/// type and object key through SilentSetPropertyValue.
		/// </summary>
		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;
			Jalnora.Architecture.Common.Helpers.PropertyContextHelper.SetKBObjectProperty(this.Properties, editor.Object);
			if (editor is IFormPartEditor)
			{
				this.Properties.SilentSetPropertyValue("FormType", ((IFormPartEditor)editor).SelectedFormClass.Type.ToString());
				this.Properties.SilentSetPropertyValue("KBObjectKey", FormControlHelper.GetKBObjectKey(editor.Object));
			}
		}
		#endregion
		/// <summary>
		/// Hides Control.Name so that assignments through this type also write "Name" into the
		/// property bag. Assignments made through a Control reference skip this setter.
		/// </summary>
		public new string Name
		{
			get { return base.Name; }
			set
			{
				base.Name = value;
				m_Properties["Name"] = value;
			}
		}
		#region IDesignControl Members

		/// <summary>
		/// The order matters: deserialize, push the values into the inner controls through the
		/// adapter, then re-derive the designer name from AttID.
		/// </summary>
		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			set
			{
				m_Properties.DeserializeFromXml(value);
				UpdateControl();
				OnAfterDeserialize();
			}
		}
		/// <summary>
		/// Reading the bag first ensures that the adapter and its change subscription exist.
		/// </summary>
		public PropertiesObject Properties
		{
			get
			{
				GetAdapter();

				return m_Properties;
			}
		}
		/// <summary>
		/// Walks up the parent chain and returns the nearest ancestor implementing IDesignControl,
		/// or null when there is none.
		/// </summary>
		public IDesignControl ParentControl
		{
			get
			{
				Control parent = this.Parent;
				while (parent != null)
				{
					if (parent is IDesignControl)
						return parent as IDesignControl;

					parent = parent.Parent;
				}

				return null;
			}
		}
		/// <summary>
		/// The current Name is copied into the bag before the adapter is told the control has
		/// loaded.
		/// </summary>
		public void OnControlLoaded()
		{
			Properties.SilentSetPropertyValue("Name", Name);

			PropertiesAdapter adapter = GetAdapter();

			if (adapter != null)
				adapter.OnControlLoaded();
		}
		#endregion
		#region Adapter
		/// <summary>
		/// Virtual so a derived control can supply its own adapter. GetAdapter calls it only while
		/// m_Adapter is null.
		/// </summary>
		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new AttributeVariablePropertiesAdapter(this, m_Properties);
		}
		private PropertiesAdapter GetAdapter()
		{
			if (m_Adapter == null)
			{
				m_Adapter = CreateAdapter();
				m_Adapter.PropertyChanged += new EventHandler(m_Adapter_PropertyChanged);
			}

			return m_Adapter;
		}

		/// <summary>
		/// Any change the adapter reports marks the editor's document as changed, which requires
		/// SetEditor to have run.
		/// </summary>
		private void m_Adapter_PropertyChanged(object sender, EventArgs e)
		{
			m_Editor.DocumentChanged(null);
		}
		public void UpdateFromElement(FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}
		public void UpdateElement(FormElement element)
		{
			if (m_Properties != null)
				GetAdapter().UpdateElement(element);
		}
		public void UpdateControl()
		{
			if (m_Properties != null)
				GetAdapter().UpdateControl();
		}
		#endregion

		#region IDesignControl Members


		/// <summary>
		/// This control holds no design children, so the call does nothing.
		/// </summary>
		public void AddChild(IDesignControl control)
		{
		}

		#endregion
	}
	#endregion
}
