/*
 * Builds a composite editor for a pattern element's order, break-by and filter settings: a tree of
 * those parts sits beside a conditions editor inside a split control. Load must run before the
 * other members, because it creates both inner editors and registers them with the container;
 * UpdateControl and the CurrentPosition setter use them directly. Reads of the selected element,
 * root element and position go to whichever registered inner editor is active. The nested tree
 * descriptor decides which nodes the tree shows, how they are labelled, and how new orders and
 * attributes are created through dialogs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Language.Collections;
using Jalnora.Common.Location;
using Jalnora.Common.Properties;
using Jalnora.Common.Storage;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class FilterConditionsEditor : EditorContainerDynamic, IEditorWithState, IPatternFragmentLoader, IPositionable
	{
		private BaseEditor m_Site;
		private PatternTreeEditor m_Filters;
		private ConditionsEditor m_Editor;

		#region Constructors and overrides

		public FilterConditionsEditor(BaseEditor site)
		{
			m_Site = site;
		}

		#endregion

		#region IPatternFragmentLoader Members

		/// <summary>
		/// Nothing to defer while the fragment loads.
		/// </summary>
		public void OnStartLoading()
		{
		}

		public void OnEndLoading()
		{
		}

		/// <summary>
		/// Each inner editor is loaded before it is registered, and both must exist before the
		/// split control is built. The tree goes in as the first pane and the conditions editor as
		/// the second.
		/// </summary>
		public void Load(Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem, Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory)
		{
			m_Editor = new ConditionsEditor(m_Site);
			m_Editor.Load(elem, factory);
			this.RegisterInnerEditor(m_Editor);

			m_Filters = new PatternTreeEditor();
			m_Filters.LoadTree(factory, new FilterTreeDescriptor(elem));
			this.RegisterInnerEditor(m_Filters);

			Control filterSplit = new SplitControl(m_Filters, m_Editor, "WorkWithDevicesFilterSplit", false, 50, false);
			this.Controls.Add(filterSplit);
		}

		/// <summary>
		/// Casts the container's active editor to T and applies call to it. If there is no active
		/// editor, or it does not implement T, it returns default(R), which is null for the
		/// reference types used here.
		/// </summary>
		private R CallActiveEditor<T, R>(Func<T, R> call) 
			where T : class
		{
			T ac = this.ActiveEditor as T;

			if (ac != null)
				return call(ac);

			return default(R);
		}

		#endregion

		public Jalnora.Packages.Patterns.Objects.PatternInstanceElement SelectedElement
		{
			get
			{
				return CallActiveEditor<IEditorWithState, Jalnora.Packages.Patterns.Objects.PatternInstanceElement>((ed) => ed.SelectedElement);
			}
			// The setter ignores the value, so the selection can only be read from the active
			// inner editor.
			set
			{
			}
		}

		public Jalnora.Packages.Patterns.Objects.PatternInstanceElement RootElement
		{
			get
			{
				return CallActiveEditor<IEditorWithState, Jalnora.Packages.Patterns.Objects.PatternInstanceElement>((ed) => ed.RootElement);
			}
		}

		#region IPatternFragmentControl Members

		public bool UpdateControl()
		{
			// The && short-circuits: if the conditions editor returns false, the filter tree is
			// not updated.
			return m_Editor.UpdateControl() && m_Filters.UpdateControl();
		}

		#endregion

		#region IPositionable Members

		public IPosition CurrentPosition
		{
			get
			{
				return CallActiveEditor<IPositionable, IPosition>((p) => p.CurrentPosition);
			}
			// Writes go only to the conditions editor, but reads come from whichever editor is
			// active, so a read can differ from the value just set.
			set 
			{
				m_Editor.CurrentPosition = value;
			}
		}

		#endregion

		/// <summary>
		/// Supplies the filter tree's structure and behaviour to PatternTreeEditor, rooted at the
		/// element passed to Load.
		/// </summary>
		class FilterTreeDescriptor : ITreeDescriptor
		{
			Jalnora.Packages.Patterns.Objects.PatternInstanceElement m_RootElement;

			public FilterTreeDescriptor(Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem)
			{
				m_RootElement = elem;
			}

			#region ITreeDescriptor Members

			public Jalnora.Packages.Patterns.Objects.PatternInstanceElement TreeRootElement
			{
				get { return m_RootElement; }
			}

			public string TreeRootChildName
			{
				get { return null; }
			}

			public bool ReadOnly
			{
				get { return false; }
			}

			public string GetCaption(Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem)
			{
				if (elem.Type == "FilterAttributes")
				{
					return "Advanced Search";
				}
				else
				{
					return elem.Caption;
				}
			}

			public IEnumerable<Jalnora.Packages.Patterns.Objects.PatternInstanceElement> GetChildren(Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory, Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem)
			{
				// The root's children are built here, not read from the element: orders, then
				// breakBy, then the search and advanced children of the filter element. The filter
				// element itself never appears as a node.
				if (elem == m_RootElement)
				{
					yield return factory.GetElementWeak(elem, "orders");
					yield return factory.GetElementWeak(elem, "breakBy");
					Jalnora.Packages.Patterns.Objects.PatternInstanceElement filter = factory.GetElementWeak(elem, "filter");
					yield return factory.GetElementWeak(filter, "search");
					yield return factory.GetElementWeak(filter, "advanced");
				}
				else if (IsValidType(elem.Type))
				{
					// Only the types accepted by IsValidType show their real children. Any other
					// type is shown as a leaf.
					foreach (Jalnora.Packages.Patterns.Objects.PatternInstanceElement item in elem.Children)
					{
						yield return item;
					}
				}
			}

			private bool IsValidType(string type)
			{
				return type == "Orders" || type == "Order" || type == "OrderAttribute"
					|| type == "BreakBy" || type == "BreakByAttribute"
					|| type == "FilterSearch" || type == "FilterSearchAttribute"
					|| type == "FilterAttributes" || type == "FilterAttribute";
			}

			public bool ValidLayoutType(string type)
			{
				return true;
			}

			public string GetExtraType(Jalnora.Packages.Patterns.Objects.PatternInstanceElement selectedElement)
			{
				// Only item-level types report themselves as an extra type. Containers such as
				// Orders or FilterSearch return null.
				if (selectedElement.Type == "Order"
						|| selectedElement.Type == "OrderAttribute"
						|| selectedElement.Type == "BreakByAttribute"
						|| selectedElement.Type == "FilterSearchAttribute"
						|| selectedElement.Type == "FilterAttribute")
				{
					return selectedElement.Type;
				}

				return null;
			}

			public string GetExtraTypeChildName(string elemType)
			{
				// Maps an extra type to the child name used to add it, for example
				// "BreakByAttribute" gives "attribute". Unknown types give null.
				switch (elemType)
				{
					case "Order":
						return "order";

					case "OrderAttribute":
						return "attribute";

					case "BreakByAttribute":
						return "attribute";

					case "FilterSearchAttribute":
						return "attribute";

					case "FilterAttribute":
						return "filterAttribute";
				}

				return null;
			}

			public Jalnora.Packages.Patterns.Objects.PatternInstanceElement GetExtraTypeParent(string elemType, Jalnora.Packages.Patterns.Objects.PatternInstanceElement parent)
			{
				// Returns the argument's own parent whatever the type, so new extra-type items
				// become siblings of that element.
				return parent.Parent;
			}

			public string GetContextMenuItemText(SpecificationType specType)
			{
				// The four attribute specification types share the menu label "Attribute". Every
				// other type uses its own name.
				if (specType.Name == "OrderAttribute"
					|| specType.Name == "BreakByAttribute"
					|| specType.Name == "FilterSearchAttribute"
					|| specType.Name == "FilterAttribute")
				{
					return "Attribute";
				}

				return specType.Name;
			}

			public Jalnora.Packages.Patterns.Objects.PatternInstanceElement AddNewElement(Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory, Jalnora.Packages.Patterns.Objects.PatternInstanceElement parent, string childName)
			{
				// Attribute child names open the attribute/variable picker, and "order" opens a
				// name prompt. Any other child name, or a cancelled dialog, returns null and adds
				// nothing.
				if (childName == "attribute"
					|| childName == "filterAttribute")
				{
					return AddNewAttribute(	factory, 
											parent, 
											childName,
											Strings.InsertAttVarTitle,
											TypedObjectKind.Attribute | TypedObjectKind.Variable,
											(p) => new AttributeReferenceOrVariable(p));
				}
				else if (childName == "order")
				{
					using (PickName dlg = new PickName(Strings.WriteOrderName))
					{
						dlg.StartPosition = FormStartPosition.CenterParent;

						if (dlg.ShowDialog() == DialogResult.OK)
						{
							Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem = factory.AddNewElement(parent, childName);
							// The name typed in the dialog becomes the new order's "name"
							// property.
							elem.Attributes.SetPropertyValue("name", dlg.ItemName);

							return elem;
						}
					}
				}

				return null;
			}

			/// <summary>
			/// Shows the picker limited to the given kinds and adds one child per picked object,
			/// storing createPropValue's result in its "attribute" property. Only the first new
			/// element is returned: picking three objects adds three elements but returns the
			/// first. It returns null if the dialog is cancelled or nothing is picked.
			/// </summary>
			private Jalnora.Packages.Patterns.Objects.PatternInstanceElement AddNewAttribute(Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory, 
				Jalnora.Packages.Patterns.Objects.PatternInstanceElement parent, 
				string childName, 
				string title,
				TypedObjectKind filter,
				Func<ITypedObject, object> createPropValue)
			{
				IEnumerable atts;

				if (AttributeVariableHelper.SelectAttVarDomDialog(
					m_RootElement, 
					title, 
					GetAttDialogAction(parent, childName),
					filter,
					out atts))
				{
					Jalnora.Packages.Patterns.Objects.PatternInstanceElement firstElem = null;

					foreach (ITypedObject item in atts)
					{
						Jalnora.Packages.Patterns.Objects.PatternInstanceElement elem = factory.AddNewElement(parent, childName);
						elem.Attributes.SetPropertyValue("attribute", createPropValue(item));

						if (firstElem == null)
						{
							firstElem = elem;
						}
					}

					return firstElem;
				}

				return null;
			}

			/// <summary>
			/// Picks the dialog's action text from the child name and, for "attribute", from the
			/// parent's type. Any combination not matched returns an empty string.
			/// </summary>
			string GetAttDialogAction(Jalnora.Packages.Patterns.Objects.PatternInstanceElement parent, string childName)
			{
				switch (childName)
				{
					case "attribute":
						switch (parent.Type)
						{
							case "Order": return Strings.InsertOrderAttribute;
							case "FilterSearch": return Strings.InsertSearchAttribute;
							case "BreakBy": return Strings.InsertBreakByAttribute;
						}
						return string.Empty;

					case "filterAttribute":
						return Strings.InsertFilterAttribute;
				}

				return string.Empty;
			}

			#endregion
		}
	}
}
