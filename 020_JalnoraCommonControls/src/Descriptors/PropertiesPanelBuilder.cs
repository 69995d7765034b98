/*
 * Builds a two-column property panel inside an owner control, with one label and one
 * PropertyEditor for each property name. Labels are right-aligned against a shared edge that sits
 * past the widest label text. Construct must run before Update, RefreshControls or any event
 * handler, because it fills the two dictionaries keyed by property name that those methods read.
 * When any editor's value changes, the other editors refresh, visible rows are packed upward, and
 * the builder raises ValueChange. All pixel sizes come from PanelConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Framework;
using Jalnora.Common.Util.Pair;
using Jalnora.Common.Controls.Properties;
using Jalnora.Common.Descriptors;
using Jalnora.Common.Exceptions;
using System.Drawing;

namespace Jalnora.Common.Controls.Descriptors
{
	public class PropertiesPanelBuilder
	{
		#region Private Members
		public PanelConfiguration Configuration
		{
			get { return m_Configuration; }
		}

		/// <summary>
		/// Settings changed after Construct take effect only where they are read again, which is
		/// LayoutControls rereading EditorHeight and TopMargin.
		/// </summary>
		private PanelConfiguration m_Configuration = new PanelConfiguration();
		#endregion

		#region Variables Declaration

		private IPageDescriptor m_descriptor = null;
		public IPageDescriptor Descriptor
		{
			get { return m_descriptor; }
			set { m_descriptor = value; }
		}

		private object m_Data = null;

		Control m_OwnerControl = null;
		/// <summary>
		/// This sequence is enumerated on every pass and sets row order and tab order. Each name is
		/// a dictionary key, so a repeated name makes Dictionary.Add throw in LoadControls.
		/// </summary>
		IEnumerable<string> m_Properties;

		Dictionary<string, PropertyEditor> m_propertyControls = new Dictionary<string, PropertyEditor>();
		Dictionary<string, Label> m_labelControls = new Dictionary<string, Label>();

		Control m_customControl = null;

		#endregion

		#region Event Declaration

		public event EventHandler ValueChange;
		#endregion

		#region Constructors

		/// <summary>
		/// No controls are created here; they exist only after Construct.
		/// </summary>
		public PropertiesPanelBuilder(Control control, object data, IEnumerable<string> properties, Control customControl)
		{
			m_Data = data;
			m_OwnerControl = control;
			m_Properties = properties;
			m_customControl = customControl;
		}
		#endregion

		/// <summary>
		/// Refreshes every editor and its label's visibility but does not move rows, unlike the
		/// value-change handler.
		/// </summary>
		public void Update()
		{
			m_OwnerControl.SuspendLayout();
			foreach (PropertyEditor editor in m_propertyControls.Values)
			{
				editor.UpdateAppearance();

				UpdateLabels(editor);
			}
			m_OwnerControl.ResumeLayout(true);
		}

		public void Construct()
		{
			Construct(null);
		}

		/// <summary>
		/// A null font leaves the labels' fonts unchanged. Only labels get the font, not the
		/// editors.
		/// </summary>
		public void Construct(Font defaFont)
		{
			InitializeComponent(defaFont);
		}

		#region Private Members

		/// <summary>
		/// Carga los controles
		/// </summary>
		private void LoadControls(Font defaFont)
		{
			m_propertyControls.Clear();
			m_labelControls.Clear();

			// The label of row k gets tab index 2k and its editor gets 2k+1, so the third property
			// gets 4 and 5.
			int j = 0;
			foreach (string propertyName in m_Properties)
			{
				PropertyEditor editor = new PropertyEditor(m_Data, propertyName);
				Label label = new Label();

				if (defaFont != null)
				{
					label.Font = defaFont;
				}

				label.Text = editor.DisplayName;
				label.TabIndex = j;
				j++;

				editor.TabIndex = j;
				j++;

				string pName = propertyName;
				m_labelControls.Add(pName, label);

				m_propertyControls.Add(pName, editor);


				// Copies the editor's visibility to its label, so hidden properties start with
				// hidden labels.
				UpdateLabels(editor);
			}
		}

		/// <summary>
		/// Carga los controles visuales
		/// </summary>
		private void InitControls()
		{
			// The top value counts visible rows, so hidden properties take no vertical space.
			int top = 0;
			int left = Configuration.PreferredControlLeft;

			using (Graphics graphics = m_OwnerControl.CreateGraphics())
			{
				foreach (Label label in m_labelControls.Values)
				{
					float width;
					label.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

					// Each label is its text width plus 10 px wide. The label column's right edge
					// is the larger of PreferredControlLeft and the widest label, plus LeftMargin.
					// For example, labels of 80 and 120 px with defaults give 120.
					width = graphics.MeasureString(label.Text, label.Font).Width + 10;
					label.Width = (int)width;
					if (width > left)
					{
						left = (int)width;
					}
				}
			}
			left += Configuration.LeftMargin;

			foreach (string propertyName in m_Properties)
			{
				Label nameLabel = m_labelControls[propertyName];
				// Setting Left this way makes all label right edges line up at the same x.
				nameLabel.Left = left - nameLabel.Width;
				// Labels sit 4 px lower than their editor. With defaults, row 2 puts the editor at
				// 2*30+10=70 and the label at 74.
				nameLabel.Top = top * Configuration.EditorHeight + Configuration.TopMargin + 4;

				m_OwnerControl.Controls.Add(nameLabel);

				if (nameLabel.Visible)
					top++;
			}

			// The second pass restarts the row count and places editors LabelSpacing pixels right
			// of the labels' edge.
			top = 0;
			left += Configuration.LabelSpacing;

			foreach (string propertyName in m_Properties)
			{
				PropertyEditor editor = m_propertyControls[propertyName];
				// A failing property is logged and skipped without advancing the row, and the
				// remaining editors are still added.
				try
				{
					editor.Width = Configuration.EditorWidth;

					editor.Top = top * Configuration.EditorHeight + Configuration.TopMargin;
					editor.Left = left;

					editor.ValueChanged += new Jalnora.Common.Controls.Properties.PropertyValueChangedEventHandler(editor_ValueChanged);

					m_OwnerControl.Controls.Add(editor);

					if (editor.Visible)
						top++;
				}
				catch (Exception e)
				{
					ExceptionManager.LogException(new Exception("Fail to add " + propertyName + " control", e));
				}
			}

			if (m_customControl != null)
			{
				// Only an anchor of exactly Right|Bottom gets positioned and wired. With defaults,
				// a 75×23 control lands at (250-75-5, 30+10-23-5) = (170, 12). Any other anchor is
				// added as it is.
				if (m_customControl.Anchor == (AnchorStyles.Right | AnchorStyles.Bottom))
				{
					m_customControl.Location = new System.Drawing.Point(Configuration.EditorWidth - m_customControl.Width - 5,
					  Configuration.EditorHeight + Configuration.TopMargin - m_customControl.Height - 5);
					m_customControl.GotFocus += new EventHandler(m_customControl_GotFocus);
					m_customControl.Click += new EventHandler(m_customControl_Click);
				}
				m_OwnerControl.Controls.Add(m_customControl);
			}
		}

		private void m_customControl_GotFocus(object sender, EventArgs e)
		{
			// On focus, every editor validates its text, and each failure is logged separately.
			foreach (string propertyName in m_Properties)
			{
				PropertyEditor editor = m_propertyControls[propertyName];
				try
				{
					editor.ValidateText();
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(new Exception("Fail to validate " + propertyName + " control", ex));
				}
			}
		}

		private void m_customControl_Click(object sender, EventArgs e)
		{
			RefreshControls();
		}

		/// <summary>
		/// Este método se encarga de actualizar todos los valores de controles visuales de todas las propiedades menos la que la disparó el evento.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void editor_ValueChanged(object sender, PropertyValueChangedEventArgs e)
		{
			m_OwnerControl.SuspendLayout();
			PropertyEditor triggeredEditor = sender as PropertyEditor;

			if (triggeredEditor != null)
			{
				// The editor that raised the event is matched by PropertyName and skipped; every
				// other editor refreshes its appearance and label. Rows are then repacked so
				// hidden properties leave no gaps.
				foreach (PropertyEditor editor in m_propertyControls.Values)
				{
					if (editor.PropertyName != triggeredEditor.PropertyName)
					{
						editor.UpdateAppearance();

						UpdateLabels(editor);
					}
				}
				LayoutControls();
				m_OwnerControl.ResumeLayout(true);
			}
			// ValueChange is raised after the relayout, even when the sender is not a
			// PropertyEditor.
			OnValueChanged();
		}

		/// <summary>
		/// Refresca los controles
		/// </summary>
		public void RefreshControls()
		{
			// Only editor appearance is refreshed; labels and positions stay as they are.
			foreach (string propertyName in m_Properties)
			{
				PropertyEditor editor = m_propertyControls[propertyName];
				try
				{
					editor.UpdateAppearance();
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(new Exception("Fail to refresh " + propertyName + " control", ex));
				}
			}
		}

		/// <summary>
		/// Reubica los controles visibles y sus etiquetas.
		/// </summary>
		private void LayoutControls()
		{
			// Only visible editors and their labels are moved, using the same row formula as
			// InitControls. Hidden ones keep their old Top.
			int top = 0;
			foreach (string propertyName in m_Properties)
			{
				PropertyEditor editor = m_propertyControls[propertyName];
				if (editor.Visible)
				{
					editor.Top = top * Configuration.EditorHeight + Configuration.TopMargin;
					m_labelControls[propertyName].Top = top * Configuration.EditorHeight + Configuration.TopMargin + 4;
					top++;
				}
			}
		}

		/// <summary>
		/// Cuando la propiedad es visible, tambien es visible su etiqueta.
		/// </summary>
		/// <param name="editor"></param>
		private void UpdateLabels(PropertyEditor editor)
		{
			// The editor's PropertyName must equal the key used in LoadControls, or the lookup
			// throws KeyNotFoundException.
			m_labelControls[editor.PropertyName].Visible = editor.Visible;
		}

		/// <summary>
		/// This method loads the controls and initializes.
		/// </summary>
		private void InitializeComponent(Font defaFont)
		{
			m_OwnerControl.SuspendLayout();

			LoadControls(defaFont);
			InitControls();

			m_OwnerControl.ResumeLayout(false);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The sender is this builder and the args are empty. Nothing happens without subscribers.
		/// </summary>
		private void OnValueChanged()
		{
			if (this.ValueChange != null)
				this.ValueChange(this, new EventArgs());
		}
		#endregion

	}

	/// <summary>
	/// LeftMargin and PreferredControlLeft default to 0, so by default the label column width comes
	/// from the label text alone.
	/// </summary>
	public class PanelConfiguration
	{
		private int editorWidth = 250;
		private int editorHeight = 30;
		private int topMargin = 10;
		private int leftMargin;
		private int labelSpacing = 10;
		private int preferredControlLeft;


		public int EditorWidth
		{
			get { return editorWidth; }
			set { editorWidth = value; }
		}
		public int EditorHeight
		{
			get { return editorHeight; }
			set { editorHeight = value; }
		}
		public int TopMargin
		{
			get { return topMargin; }
			set { topMargin = value; }
		}
		public int LeftMargin
		{
			get { return leftMargin; }
			set { leftMargin = value; }
		}
		public int LabelSpacing
		{
			get { return labelSpacing; }
			set { labelSpacing = value; }
		}
		public int PreferredControlLeft
		{
			get { return preferredControlLeft; }
			set { preferredControlLeft = value; }
		}
	}
}
