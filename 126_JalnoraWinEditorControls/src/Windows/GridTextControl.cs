/*
 * Draws a text-mode grid at design time as columns of fixed character cells and keeps it in step
 * with a grid property set that owns the column list. Column add and remove events from that set
 * are raised again as this control's own events, and any property value change just repaints.
 * Columns round-trip as a list of XML strings. As in the canvas control, a properties adapter is
 * created on first use, its change event marks the editor's document as changed, and it moves
 * values between the control, its properties and form elements.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Properties;
using Jalnora.FrameworkDE.Controls;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Common.Framework.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Resolvers;

namespace Jalnora.WinEditor.Controls.Windows
{
	[Designer(typeof(GridTextControlDesigner))]
	public class GridTextControl : UserControl, IRenderedGrid, IDesignControl, IElementVisitable
	{
		public GridTextControl()
		{
			// Created in the constructor so that the event hookups below last for the control's
			// whole life.
			m_Properties = new GridControlProperties(this);
			m_Properties.ColumnAdded += Properties_ColumnAdded;
			m_Properties.ColumnRemoved += Properties_ColumnRemoved;
			m_Properties.PropertyValueChanged += Properties_PropertyValueChanged;
		}

		public BaseEditor Editor
		{
			get { return m_Editor; }
		}

		public event DesignControlEventHandler GridColumnAdded;

		public event DesignControlEventHandler GridColumnRemoved;

		private void Properties_ColumnAdded(object sender, DesignControlEventArgs e)
		{
			// Passes on the sender received from the property set unchanged.
			if (GridColumnAdded != null)
			{
				GridColumnAdded(sender, e);
			}
		}

		private void Properties_ColumnRemoved(object sender, DesignControlEventArgs e)
		{
			if (GridColumnRemoved != null)
			{
				GridColumnRemoved(sender, e);
			}
		}

		//if a property value changes we need to update the grid column
		private void Properties_PropertyValueChanged(object sender, Jalnora.Common.Properties.PropertyValueChangedArgs e)
		{
			Invalidate();
		}

		public void OnColumnsChanged()
		{
			// Drops cached resolver results for these properties first, so that the adapter update
			// and the repaint do not reuse values computed before the column change.
			ResolversCache.Instance.InvalidateCache(Properties);
			UpdateControl();
			//update the grid column when the columns changes
			Invalidate();
		}

		public ArrayList ColumnsSerialization
		{
			get
			{
				// One XML string per column, in column order.
				ArrayList seriColumns = new ArrayList();
				foreach (PropertiesObject propColumn in m_Properties.Columns)
				{
					seriColumns.Add(propColumn.SerializeToXml());
				}
				return seriColumns;
			}
			set
			{
				ArrayList seriColumns = value;

				// The foreach casts every entry to string, so a non-string entry throws; each
				// column goes through InitColumn and LoadColumn before its XML values are applied.
				foreach (string seriColumn in seriColumns)
				{
					GridControlColumn column = new GridControlColumn();
					m_Properties.InitColumn(column);
					m_Properties.LoadColumn(column);
					column.DeserializeFromXml(seriColumn);
				}
				UpdateControl();
			}
		}

		public bool InitializeControlIfNeeded()
		{
			return m_Properties.InitializeControlIfNeeded();
		}

		public void DoDefaultAction()
		{
			m_Properties.DoDefaultAction();
		}

		public void Accept(IElementVisitor visitor)
		{
			// The whole visit goes through the property set, which holds the columns.
			m_Properties.Accept(visitor);
		}

		public void AddChild(IDesignControl control)
		{
			// A child is treated as a grid column, and the as-cast gives null for anything else.
			m_Properties.LoadColumn(control as IGridColumn);
		}

		readonly GridControlProperties m_Properties;

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Font labelFont = TextControl.LABEL_FONT;
			Font fieldFont = TextControl.FIELD_FONT;
			// MeasureTrailingSpaces lets the space padding added below count in layout.
			StringFormat sf = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
			//draw the columns
			bool thereIsTitle = false;
			// The first pass only decides whether any visible column has a non-empty title; if one
			// does, every visible column gets a title row, blank titles included.
			foreach(IGridColumn gridColumn in m_Properties.Columns)
			{
				PropertiesObject colProps = gridColumn.PropertyObject as PropertiesObject;
				bool visible = colProps.GetPropertyValue<bool>("visible");
				if (visible)
				{
					if (!string.IsNullOrEmpty(gridColumn.Title))
					{
						thereIsTitle = true;
						break;
					}
				}
			}
			int thisX = 0;
			foreach (IGridColumn gridColumn in m_Properties.Columns)
			{
				// Stops once the next column would start past the right edge of the clip.
				if (thisX > e.ClipRectangle.Right)
					break;
				PropertiesObject colProps = gridColumn.PropertyObject as PropertiesObject;
				bool visible = colProps.GetPropertyValue<bool>("visible");
				if (visible)
				{					
					int charCount = colProps.GetPropertyValue<int>("ColCount");
					// Width counts grid cells: a Width of 10 with a hypothetical cell width of 8
					// gives 80 pixels.
					int thisWidth = colProps.GetPropertyValue<int>("Width") * FormClass.TextGridSize.Width;					
					int rowHeight = FormClass.TextGridSize.Height;
					int thisY;
					if (thereIsTitle)
					{
						Rectangle rectangle = new Rectangle(thisX, 0, thisWidth, rowHeight);
						TextColor colorValue = colProps.GetPropertyValue<TextColor>("TitleBackColorText");
						using (SolidBrush brush = new SolidBrush(colorValue.Color))
							g.FillRectangle(brush, rectangle);
						colorValue = colProps.GetPropertyValue<TextColor>("TitleForeColorText");
						using (SolidBrush brush = new SolidBrush(colorValue.Color))
							g.DrawString(gridColumn.Title, labelFont, brush, rectangle);
						thisY = rowHeight;
					}
					else
						thisY = 0;
					// The body is filled from below the title row, or from the top when there is
					// none, down to the bottom of the clip.
					Rectangle canvasRectangle = new Rectangle(thisX, thisY, thisWidth, e.ClipRectangle.Bottom - thisY);
					TextColor canvasColorValue = colProps.GetPropertyValue<TextColor>("LinesBackColorText");
					using (SolidBrush brush = new SolidBrush(canvasColorValue.Color))
						g.FillRectangle(brush, canvasRectangle);										
					string columnText = gridColumn.ControlName;
					// Names longer than ColCount are cut. Shorter ones are padded with spaces to
					// exactly ColCount characters, on the left when the default alignment resolves
					// to right and on the right otherwise: ColCount 6 and name Ab aligned right
					// gives four spaces then Ab.
					if (columnText.Length > charCount)
						columnText = columnText.Substring(0, charCount);
					else
					{
						string str = "";
						while (columnText.Length + str.Length < charCount)
							str += " ";
						string align = null;
						object value;
						AttAlignDefaultResolver resolver = new AttAlignDefaultResolver();
						bool res = resolver.GetDefaultValue(colProps, out value);
						// When the resolver finds no value, align stays null and the padding goes
						// on the right.
						if (res)
							align = value as string;
						if ("right".Equals(align))
							columnText = str + columnText;
						else
							columnText += str;
					}
					TextColor lineColorValue = colProps.GetPropertyValue<TextColor>("LinesForeColorText");
					// Repeats the padded text on every row, one row height apart, down to the
					// bottom of the clip.
					using (SolidBrush brush = new SolidBrush(lineColorValue.Color))
						while (thisY < e.ClipRectangle.Bottom)
						{
							g.DrawString(columnText, fieldFont, brush, thisX, thisY, sf);
							thisY += rowHeight;
						}
					// Hidden columns take no width, so the columns after them shift left.
					thisX += thisWidth;
				}
			}
		}

		protected IDesignerHost Host
		{
			// Throws unless the control is sited.
			get { return (IDesignerHost)this.Site.GetService(typeof(IDesignerHost)); }
		}

		private PropertiesAdapter m_Adapter;
		private BaseEditor m_Editor;

		public void SetEditor(BaseEditor editor)
		{
			m_Editor = editor;

			PropertyContextHelper.SetKBObjectProperty(Properties, editor.Object);
			if (editor is IFormPartEditor)
			{
				Properties.SilentSetPropertyValue("FormType", (editor as IFormPartEditor).SelectedFormClass.Type.ToString());
			}
		}

		/// <summary>
		/// As on the canvas, a rename also writes the Name property.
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

		public string PropertiesSerialization
		{
			get { return m_Properties.SerializeToXml(); }
			set
			{
				m_Properties.DeserializeFromXml(value);
				UpdateControl();
			}
		}
		
		public PropertiesObject Properties
		{
			get
			{
				// Makes sure the adapter exists before the properties are handed out.
				GetAdapter();
				return m_Properties;
			}
		}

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

		public void OnControlAdded()
		{
		}

		public bool OnControlAdding()
		{
			return true;
		}

		public void OnControlLoaded()
		{
			Properties.SilentSetPropertyValue("Name", this.Name);
			PropertiesAdapter adapter = GetAdapter();
			if (adapter != null)
				adapter.OnControlLoaded();
		}

		/// <summary>
		/// Override point; GetAdapter calls it once, on first use.
		/// </summary>
		protected virtual PropertiesAdapter CreateAdapter()
		{
			return new GridTextPropertiesAdapter(this, m_Properties);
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

		private void m_Adapter_PropertyChanged(object sender, System.EventArgs e)
		{
			// Requires SetEditor to have run before any adapter property changes.
			m_Editor.DocumentChanged(null);
		}

		public void UpdateFromElement(FormElement element)
		{
			GetAdapter().UpdateFromElement(element);
		}

		public void UpdateElement(FormElement element)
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
	}
}
