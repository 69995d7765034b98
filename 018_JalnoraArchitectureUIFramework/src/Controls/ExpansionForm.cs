/*
 * A modal dialog that lets the user fill in an expansion entry's variables in a property grid and
 * then asks the entry for the text to insert. The constructor builds property definitions from the
 * entry's variables, stores the passed object under "GeneXusObject", and binds the resulting bag
 * to the grid. ReplaceText later reads each variable back and passes the values to the entry's
 * GetReplaceText. The form intercepts Tab and Shift+Tab so that focus steps through the grid rows
 * and reaches the buttons only at either end. The grid's internal view is driven through
 * reflection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.UI.Framework.Resources;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public class ExpansionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private PropertyGridEx propertyGrid1;
		private readonly PropertiesObject m_ObjData;
		private readonly IExpansionEntry m_ExpansionEntry;
		

		public ExpansionForm(IExpansionEntry entry, object kbObj)
		{

			InitializeComponent();
			this.Text = Messages.FormatInsertItem(Messages.ResourceManager.GetString(entry.Description, Messages.Culture)); 
			m_ObjData = new PropertiesObject(CreateDefinition(entry.VariablesDefinition));
			// The object is kept in the bag so that ReplaceText can read it back; if it is not a
			// KBObject, the cast yields null and GetReplaceText receives null.
			m_ObjData.SilentSetPropertyValue("GeneXusObject", kbObj);
			propertyGrid1.SelectedObject = m_ObjData;

			// Focusing the value editor is deferred to the first idle, when the grid has been
			// created and laid out. The handler then unhooks itself.
			Application.Idle += new EventHandler(this.Application_Idle);
			m_ExpansionEntry = entry;
		}

		public ExpansionForm(Point ptScreen, IExpansionEntry entry, object kbObj) : this(entry, kbObj)
		{
			StartPosition = FormStartPosition.Manual;
			Location = ptScreen;
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			propertyGrid1.FocusOnValue();
			// A new delegate instance still unsubscribes, because delegate equality compares
			// target and method. Each subscription therefore runs once.
			Application.Idle -= new EventHandler(this.Application_Idle);
		}

		private static Jalnora.Common.Properties.PropDefinitionCollection CreateDefinition(IEnumerable variables)
		{
			Jalnora.Common.Properties.PropDefinitionCollection h = new Jalnora.Common.Properties.PropDefinitionCollection();
			Jalnora.Common.Properties.PropDefinition pDef;
			foreach (IExpansionVariable v in variables)
			{
				pDef = new Jalnora.Common.Properties.PropDefinition(v.Name, v.Type, null, v.Name, v.Default);
				pDef.DisplayName = Messages.ResourceManager.GetString(v.DisplayName, Messages.Culture);
				h.Add(pDef);
			}
			return h;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException if two variables share a name. The enumeration
		/// order need not match the variable order.
		/// </summary>
		private static IDictionaryEnumerator GetDataEnumerator(IEnumerable variables, Jalnora.Common.Properties.IPropertyBag objData)
		{
			Hashtable ht = new Hashtable();
			object data;
			foreach (IExpansionVariable v in variables)
			{
				data = objData.GetPropertyValue(v.Name);
				ht.Add(v.Name, data);
			}
			return ht.GetEnumerator();
		}

		public string ReplaceText
		{
			get
			{
				KBObject kbObj = m_ObjData["GeneXusObject"] as KBObject;
				return m_ExpansionEntry.GetReplaceText(kbObj, GetDataEnumerator(m_ExpansionEntry.VariablesDefinition, m_ObjData));
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpansionForm));
			this.propertyGrid1 = new ExpansionForm.PropertyGridEx();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// propertyGrid1
			// 
			resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.PropertySort = ((System.Windows.Forms.PropertySort)(System.Windows.Forms.PropertySort.NoSort));
			this.propertyGrid1.ToolbarVisible = false;
			this.propertyGrid1.GotFocus += new System.EventHandler(this.propertyGrid1_GotFocus);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.AutoEllipsis = true;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.GotFocus += new System.EventHandler(this.button1_GotFocus);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.GotFocus += new System.EventHandler(this.button2_GotFocus);
			// 
			// ExpansionForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.propertyGrid1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExpansionForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExpansionForm_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Focus arriving from OK (marker 1) selects the last row, and focus arriving from Cancel
		/// (marker 2) selects the first row. The marker is then cleared and the idle handler is
		/// armed again to focus the value editor.
		/// </summary>
		private void propertyGrid1_GotFocus(object sender, EventArgs e)
		{
			if (m_LastFocused == 1)
			{
				propertyGrid1.Move(MovePosition.Last);
			}
			else if (m_LastFocused == 2)
			{
				propertyGrid1.Move(MovePosition.First);
			}
			m_LastFocused = 0;
			Application.Idle += Application_Idle;
		}

		/// <summary>
		/// 0 means no button, 1 means OK and 2 means Cancel. The button GotFocus handlers set it.
		/// </summary>
		private int m_LastFocused;

		private enum MovePosition
		{
			Up,
			Down,
			First,
			Last
		}

		private class PropertyGridEx : PropertyGrid
		{
			public PropertyGridEx()
			{
				this.SelectedGridItemChanged += PropertyGridEx_SelectedGridItemChanged;
			}

			public bool Move(ExpansionForm.MovePosition pos)
			{
				// If reflection cannot find this non-public member, the result is null and Move
				// returns false, so the keyboard handler falls back to the buttons or default
				// tabbing.
				var allItems = GridViewInvoke("GetAllGridEntries", new object[0]) as GridItemCollection;
				if (allItems != null)
				{
					GridItem selectItem = GetItem(allItems, pos);
					if (selectItem != null)
					{
						selectItem.Select();
						FocusOnValue();
						return true;
					}
				}
				return false;
			}

			private GridItem GetItem(GridItemCollection allItems, MovePosition pos)
			{
				switch (pos)
				{
					// This returns the item before the selection; with items A, B, C and B
					// selected, it returns A. With A selected, it returns null.
					case MovePosition.Up:
						var selectedItem1 = SelectedGridItem;
						if (selectedItem1 != null)
						{
							GridItem lastItem = null;
							foreach (GridItem item in allItems)
							{
								if (selectedItem1 == item)
									return lastItem;

								lastItem = item;
							}
						}
						break;

					case MovePosition.Down:
						var selectedItem2 = SelectedGridItem;
						if (selectedItem2 != null)
						{
							// Seeing the selected item clears selectedItem2, and the next item is
							// returned. A selection that is last or not in the list gives null.
							foreach (GridItem item in allItems)
							{
								if (selectedItem2 == item)
									selectedItem2 = null;
								else if (selectedItem2 == null)
								{
									return item;
								}
							}
						}
						break;

					case MovePosition.First:
						if (allItems.Count > 0)
						{
							return allItems[0];
						}
						break;

					case MovePosition.Last:
						if (allItems.Count > 0)
						{
							return allItems[allItems.Count - 1];
						}
						break;
				}
				return null;
			}

			private void PropertyGridEx_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
			{
				FocusOnValue();
			}

			public void FocusOnValue()
			{
				// TabSelection on the internal view moves keyboard focus into the selected row's
				// value editor.
				GridViewInvoke("TabSelection", new object[0]);
			}

			private object GridViewInvoke(string methodName, params object[] parameters)
			{
				// The lookup runs again on every call. Parameter types come from the runtime
				// arguments, so a null argument would throw.
				MethodInfo getView = this.GetType().BaseType.GetMethod("GetPropertyGridView", BindingFlags.Instance | BindingFlags.NonPublic);
				if (getView != null)
				{
					object gridView = getView.Invoke(this, new object[0]);
					Type[] paramTypes = new Type[parameters.Length];
					for (int i = 0; i < parameters.Length; i++)
					{
						paramTypes[i] = parameters[i].GetType();
					}
					MethodInfo method = gridView.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic, null, paramTypes, null);
					if (method != null)
					{
						return method.Invoke(gridView, parameters);
					}
				}
				return null;
			}
		}

		private void button1_GotFocus(object sender, EventArgs e)
		{
			m_LastFocused = 1;
		}

		private void button2_GotFocus(object sender, EventArgs e)
		{
			m_LastFocused = 2;
		}

		private void ExpansionForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				if (e.Shift)
				{
					// Shift+Tab on the first row moves to Cancel, and the key is consumed either
					// way.
					if (!propertyGrid1.Move(MovePosition.Up))
					{
						btnCancel.Focus();
					}

					e.Handled = true;
				}
				else
				{
					// Tab is consumed only when a next row exists; on the last row, default
					// navigation moves focus out of the grid.
					if (propertyGrid1.Move(MovePosition.Down))
					{
						e.Handled = true;
					}
				}
			}
			else if(e.KeyCode == Keys.Return)
			{
				// With KeyPreview enabled, Return and Escape close the form even while a grid
				// editor holds focus.
				DialogResult = DialogResult.OK;
				this.Close();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}
	}
}
