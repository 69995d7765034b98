/*
 * Sets up the editor for device pattern instances. It plugs in one advanced editor, supplies the
 * part's caption and icon, and fills new instance elements with default layout trees.
 * InitializeElement branches on the element type. List, Detail and Section elements get a child
 * "layout", which InitializeLayout fills with a root table, an optional row and cell holding a
 * grid or allContent view, and an id. Tables and grids created this way pass through
 * SetControlNameIfNeeded, which collects the names already used in the enclosing layout, asks the
 * multi-form editor about other names, and assigns a free name.
 */
using Messages = Jalnora.Patterns.WorkWithDevices.Resources.Messages;
using Strings = Jalnora.Patterns.WorkWithDevices.Resources.Strings;
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Common.Helpers.IO;
using Jalnora.Patterns.WorkWithDevices.NexTable;
using CaldaTro.Common.Parts;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Architecture.UI.Framework.UIPacking;
using CaldaTro.Common;
using System.Drawing;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Patterns.WorkWithDevices.Custom;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class InstanceEditorHelper : PatternEditorHelper
	{
		/// <summary>
		/// Used only by the control-name checks; when it is null, names are checked against the
		/// enclosing layout alone.
		/// </summary>
		private IMultiFormEditor m_MultiFormEditor;
		
		#region Handled patterns

		public InstanceEditorHelper(IMultiFormEditor multi)
			: base()
		{
			m_MultiFormEditor = multi;
		}
		#endregion

		public override IEnumerable<IPatternEditor> CreateEditors()
		{
			yield return new AdvancedEditor();
		}

		public override bool ReplaceBaseEditor
		{
#pragma warning disable 162
			// Returns true, so this helper replaces the base editor, unless the hidden feature
			// flag asks to show the tree in the layout editor.
			get { return !HiddenFeatureFlag.ShowTreeInLayoutEditor; }
#pragma warning restore 162
		}
		
		public override bool ReplaceBaseComparar
		{
			get {return true; }
		}
		public override string BaseEditorCaption
		{
			get
			{
				return WorkWithDevices.Resources.Strings.BaseEditorCaption;
			}
		}

		public override string GetPartDescription()
		{
			return Strings.TabPartDescription;
		}

		public override Icon GetPartIcon()
		{
			return Images.SmartDevices;
		}

		public override void InitializeElement(PatternInstanceElement element, KBObject sourceObject)
		{

			// Detail UI -> Layout
			if (element.Type == "List")
			{
				// The layout is typed "View" before it is filled; InitializeLayout then sees a
				// List parent and adds a grid.
				PatternInstanceElement layout = element.Children.AddNewElement("layout");
				(layout.Attributes).SetPropertyValue("Type", "View");
				InstanceEditorHelper.InitializeLayout(m_MultiFormEditor, layout);
			}
			else if (element.Type == "Detail")
			{
				PatternInstanceElement layout = element.Children.AddNewElement("layout");
				InitializeLayout(m_MultiFormEditor, layout);
				// A Detail gets a default "sections" element with a single "General" section, and
				// the recursive call runs the Section branch to give that section its own layout.
				PatternInstanceElement sections = element.Children.AddNewElement("sections");
				PatternInstanceElement section = sections.Children.AddNewElement("section");
				section.Attributes.SetPropertyValue("code", "General");
				InitializeElement(section, null);
			}
			else if (element.Type == "Section")
			{
				PatternInstanceElement layout = element.Children.AddNewElement("layout");
				InitializeLayout(m_MultiFormEditor, layout);
			}
			else if (element.Type == "Layout")
			{
				// The element is already a layout, so it is filled in place rather than given a
				// child.
				InitializeLayout(m_MultiFormEditor, element);
			}
			else
			{
				// Every other type is treated as a control and only gets a name, plus a table when
				// it is a grid.
				InitializeControlElement(m_MultiFormEditor, element);
			}
		}

		/// <summary>
		/// Returns null when the element is not inside a layout, which makes SetControlNameIfNeeded
		/// skip naming. It reads the three name attributes that GetControlNameProp can return and
		/// leaves the element itself out, so its current name never counts as a clash. "Form" is
		/// always reserved.
		/// </summary>
		private static HashSet<string> GetUsedNames(PatternInstanceElement element)
		{
			PatternInstanceElement layout = LayoutReferenceHelper.GetLayoutElement(element);

			if (layout == null)
				return null;

			HashSet<string> usedNames = new HashSet<string>();
			usedNames.Add("Form");
			foreach (PatternInstanceElement elem in layout.SelectElements(string.Format(".//*[@{0}]", "controlName")))
			{
				// An action group block does not clash with action group names, so those elements
				// are left out for it.
				if (elem != element && ! (element.Type == "LayoutActionGroupBlock" && elem.Type == "LayoutActionGroup"))
				{
					string val = elem.Attributes.GetPropertyValue<string>("controlName");
					if (!usedNames.Contains(val))
						usedNames.Add(val);
				}
			}
			foreach (PatternInstanceElement elem in layout.SelectElements(string.Format(".//{0}", "ucw")))
			{
				if (elem != element)
				{
					string val = elem.Attributes.GetPropertyValue<string>("ControlName");
					if (!usedNames.Contains(val))
						usedNames.Add(val);
				}
			}

			foreach (PatternInstanceElement elem in layout.SelectElements(string.Format(".//{0}/{1}", "tab", "item")))
			{
				if (elem != element)
				{
					string val = elem.Attributes.GetPropertyValue<string>("itemControlName");
					if (!usedNames.Contains(val))
						usedNames.Add(val);
				}
			}
			return usedNames;
		}

		private static bool NeedControlName(PatternInstanceElement element)
		{
			// Null-safe, so it can be called on a missing parent; tab items always need a name.
			return element != null && (LayoutDataItemControlNameResolver.NeedControlName(element) || element.Type == "LayoutTabItem");
		}

		private static string GetControlNameProp(PatternInstanceElement element)
		{
			switch (element.Type)
			{
				case "LayoutTabItem":
					return "itemControlName";
				case "LayoutUCWebItem":
					return "ControlName";
				default:
					return "controlName";
			}
		}

		/// <summary>
		/// A grid's new child table is named right after the grid, so the table's name is built
		/// from the grid's name.
		/// </summary>
		private static void InitializeControlElement(IMultiFormEditor multi, PatternInstanceElement element)
		{
			SetControlNameIfNeeded(multi, element);

			if (element.Type == "LayoutGrid")
			{
				PatternInstanceElement table = element.Children.AddNewElement("table");
				InitializeControlElement(multi, table);
			}
		}
		internal static void SetControlNameIfNeeded(IMultiFormEditor multi, PatternInstanceElement element)
		{
			SetControlNameIfNeeded(multi, element, false);
		}
		/// <summary>
		/// silentSet chooses SilentSetPropertyValue over SetPropertyValue for every write made
		/// here.
		/// </summary>
		internal static void SetControlNameIfNeeded(IMultiFormEditor multi, PatternInstanceElement element, bool silentSet)
		{
			if (!NeedControlName(element))
				return;

			HashSet<string> usedNames = GetUsedNames(element);
			if (usedNames == null)
				return;

			// A name is taken if it is in the layout's set or the multi-form editor reports it,
			// checked in lowercase.
			Func<string, bool> checkExists = delegate(string name)
			{
				if (usedNames.Contains(name))
					return true;
						
				if (multi != null && multi.ControlNameExists(name.ToLower(), true))
					return true;
				return false;
			};

			// Should be: when we insert a new element associated to a table, we should set the name of the table
			// not the element

			string controlName;
			PatternInstanceElement tableElement;
			// A table under a parent that needs a name keeps its own name untouched and takes its
			// name from the parent's current name.
			if (LayoutReferenceHelper.IsTableElement(element) && NeedControlName(element.Parent))
			{
				controlName = element.Parent.Attributes.GetPropertyValue<string>(GetControlNameProp(element.Parent));
				tableElement = element;
			}
			else
			{
				string elementName = element.Attributes.GetPropertyValue<string>(GetControlNameProp(element));
				// The existing name is kept unless it is empty or already taken, in which case the
				// resolver supplies a free default.
				if (string.IsNullOrEmpty(elementName) || checkExists(elementName))
				{
					controlName = LayoutDataItemControlNameResolver.GetDefaultControlName(element, checkExists);
					if (silentSet)
					{
						element.Attributes.SilentSetPropertyValue(GetControlNameProp(element), controlName);
					}
					else
					{
						element.Attributes.SetPropertyValue(GetControlNameProp(element), controlName);
					}
				}
				else
				{
					controlName = elementName;
				}
				tableElement = element.SelectSingleElement("table");

			}

			if (tableElement != null)
			{
				// The table name is the owner's name followed by the table's base name, made
				// unique against the same checks.
				controlName += LayoutDataItemControlNameResolver.GetBaseName(tableElement);

				controlName = LayoutDataItemControlNameResolver.GetUniqueControlName(controlName, checkExists, 0);
				if (silentSet)
				{
					tableElement.Attributes.SilentSetPropertyValue("controlName", controlName);
				}
				else
				{
					tableElement.Attributes.SetPropertyValue("controlName", controlName);
				}
			}
		}

		/// <summary>
		/// layout.Parent is dereferenced, so the layout must already be attached to a parent.
		/// </summary>
		internal static void InitializeLayout(IMultiFormEditor multi, PatternInstanceElement layout)
		{
			// Seteo tipo de layout
			string view = null;
			// A List gets a grid view; a Detail that is neither an SD panel nor a web layout gets
			// allContent; any other layout gets only the empty table.
			if (layout.Parent.Type == "List")
			{
				view = "grid";
			}
			else if (layout.Parent.Type == "Detail" && !WorkWithDevicesPatternPart.IsSDPanel(layout) && !WebLayoutHandler.IsWebLayout(layout))
			{
				view = "allContent";
			}

			PatternInstanceElement table = layout.SelectSingleElement("table");
			// An existing table is reused, so calling this on a filled layout adds no second root
			// table.
			if (table == null)
			{
				table = layout.Children.AddNewElement("table");
			}
			InitializeControlElement(multi, table);
			if (view != null)
			{
				PatternInstanceElement row = table.Children.AddNewElement("row");
				PatternInstanceElement cell = row.Children.AddNewElement("cell");
				PatternInstanceElement grid = cell.Children.AddNewElement(view);
				InitializeControlElement(multi, grid);

			}
			// The id is written last, after the content exists.
			layout.Attributes.SetPropertyValue("id", LayoutReferenceHelper.GetLayoutGuid(layout));

		}

		public override bool CustomShowElement(PatternInstanceElement element, ref string caption, ref Icon icon)
		{
			if (element.Name == "layout")
			{
				if (element.Parent != null)
				{
					if (element.Parent.Type == "Detail" ||
						element.Parent.Type == "List")
					{
						// A Detail or List with exactly one layout shows the plain detail caption;
						// with several layouts, the platform caption below tells them apart.
						if (element.Parent.SelectElements("layout").Count == 1)
						{
							caption = Messages.DetailLayout;
							return true;

						}
					}
				}
				//Hack agg platform to layout description
				string platform = element.Attributes.GetPropertyValue<string>("Platform");
				if (!string.IsNullOrEmpty(platform))
				{
					// The caption is built from the layout's Type and Platform attributes.
					caption = Messages.FormatPlatformLayout(element.Attributes.GetPropertyValue("Type"), platform);
					return true;
				}
			}


			// Other elements, and layouts not handled above, use the base caption and icon.
			return base.CustomShowElement(element, ref caption, ref icon);
		}
	}
}
