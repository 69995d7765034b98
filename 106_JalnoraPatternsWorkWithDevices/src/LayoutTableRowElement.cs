/*
 * Models a table row layout element built on LayoutBaseTableItemElement. It adds a RowHeight style
 * and a collection of LayoutTableCellElement cells, using the same value-plus-default-flag scheme
 * in which only explicitly set values are saved. Initialize, LoadFrom and SaveTo each call the
 * base implementation before handling this class's own data. Cells added to the collection get
 * this row as their Parent, and GetElement descends into cells through "cell" path segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Udm.Framework;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class LayoutTableRowElement : LayoutBaseTableItemElement, ILayoutElement, IWorkWithDevicesInstanceElement
	{
		#region " Variables "

		/// <summary>
		/// While m_IsRowHeightDefault is true, SaveTo omits "rowHeight".
		/// </summary>
		private ElementStyle m_RowHeight = null;
		private bool m_IsRowHeightDefault = true;
		private BaseCollection<LayoutTableCellElement> m_Cells;

		#endregion
		#region " Constructors "

		public LayoutTableRowElement()
		{
			Initialize();
		}

		public LayoutTableRowElement(string id)
		{
			Initialize();

			Id = id;
		}

		#endregion

		/// <summary>
		/// Calls the base implementation first, then replaces the cells collection with a new empty
		/// one wired to Cells_ItemAdded.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();

			m_RowHeight = null;
			m_IsRowHeightDefault = true;
			m_Cells = new BaseCollection<LayoutTableCellElement>();
			m_Cells.ItemAdded += new EventHandler<CollectionItemEventArgs<LayoutTableCellElement>>(Cells_ItemAdded);
		}

		#region " Properties "


		#region " RowHeight "


		public ElementStyle RowHeight
		{
			get
			{
				return m_RowHeight;
			}
			set
			{
				m_RowHeight = value;
				m_IsRowHeightDefault = false;
			}
		}


		#endregion
		#region " Cells "


		public IBaseCollection<LayoutTableCellElement> Cells
		{
			get
			{
				return m_Cells;
			}
		}

		IEnumerable<ILayoutElement> ILayoutElement.Items
		{
			get
			{
				return Cells.ConvertEnumerable<ILayoutElement>();
			}
		}

		/// <summary>
		/// The add raises ItemAdded, so the returned cell already has this row as its Parent.
		/// </summary>
		public LayoutTableCellElement AddLayoutTableCell()
		{
			LayoutTableCellElement item = new LayoutTableCellElement();
			m_Cells.Add(item);
			return item;
		}

		public LayoutTableCellElement AddLayoutTableCell(string id)
		{
			LayoutTableCellElement item = new LayoutTableCellElement(id);
			m_Cells.Add(item);
			return item;
		}

		/// <summary>
		/// Compares Id with ordinal, case-sensitive string equality.
		/// </summary>
		public LayoutTableCellElement FindLayoutTableCell(string id)
		{
			return Cells.Find(
				new Predicate<LayoutTableCellElement>(
					delegate(LayoutTableCellElement layoutTableCellElement)
					{
						bool isSameItem = (layoutTableCellElement.Id == id);
						return isSameItem;
					}
			));
		}

		private void Cells_ItemAdded(object sender, CollectionItemEventArgs<LayoutTableCellElement> e)
		{
			// Runs for every addition, including those made by LoadFrom and Clone.
			e.Data.Parent = this;
		}

		#endregion


		#endregion
		#region " Load/Save "
		#region " LoadFrom "


		internal override void LoadFrom(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			// InternalPath is assigned before the type check, so it changes even when the element
			// is then rejected.
			InternalPath = element.InternalPath;
			if (element.Type != "LayoutTableRow")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", GetType().FullName, "LayoutTableRow"));

			// The row is reset before base.LoadFrom runs; the row-specific attributes and cells
			// are read afterwards.
			Initialize();

			base.LoadFrom(element);

			m_ElementName = element.Name;

			m_RowHeight = element.Attributes.GetPropertyValue<ElementStyle>("rowHeight");
			m_IsRowHeightDefault = element.Attributes.IsPropertyDefault("rowHeight");

			// Only children named "cell" are loaded, in document order; any other child is
			// ignored.
			foreach (PatternInstanceElement child in element.Children)
			{
				switch (child.Name)
				{
					case "cell":
						{
							LayoutTableCellElement layoutTableCell = new LayoutTableCellElement();
							layoutTableCell.LoadFrom(child);
							Cells.Add(layoutTableCell);
							break;
						}
				}
			}
		}


		#endregion
		#region " SaveTo "


		internal override void SaveTo(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (element.Type != "LayoutTableRow")
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", GetType().FullName, "LayoutTableRow"));

			element.Initialize();

			// Called after the target has been reinitialized and before the serializing attribute
			// is set here.
			base.SaveTo(element);

			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			SaveAttribute(element, "rowHeight", m_RowHeight, m_IsRowHeightDefault);
			if (m_Cells != null)
			{
				// Writes one "cell" child per cell, in the same order LoadFrom reads them.
				foreach (LayoutTableCellElement layoutTableCell in Cells)
				{
					PatternInstanceElement newDataElement = element.Children.AddNewElement("cell");
					layoutTableCell.SaveTo(newDataElement);
				}
			}

			InternalPath = element.InternalPath;
			element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}

		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			// Skips default values and null values alike.
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}
		#endregion
		#endregion
		#region " Child Object Model "

		#region " Clone "


		/// <summary>
		/// Copies only Id, RowHeight and clones of the cells, and both copied settings become
		/// non-default. Other base-class settings keep their defaults in the copy.
		/// </summary>
		public LayoutTableRowElement Clone()
		{
			LayoutTableRowElement layoutTableRow = new LayoutTableRowElement();

			layoutTableRow.Id = Id;
			layoutTableRow.RowHeight = RowHeight;
			foreach (LayoutTableCellElement cell in Cells)
			{
				layoutTableRow.Cells.Add(cell.Clone());
			}

			return layoutTableRow;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return Clone();
		}


		#endregion
		#region " GetElement "


		/// <summary>
		/// The first segment is parsed and removed from the shared list; type "cell" with an index
		/// in range recurses into that cell with the remaining path. An index out of range returns
		/// null, and any other type throws.
		/// </summary>
		internal override object GetElement(List<string> path)
		{
			if (path.Count == 0)
				return this;
			else
			{
				string childType;
				int childIndex;
				WorkWithDevicesInstance.ParseChildPath(path[0], out childType, out childIndex);
				path.RemoveAt(0);

				switch (childType)
				{
					case "cell":
					{
						if ((Cells != null) && (childIndex >= 0) && (childIndex < Cells.Count))
							return Cells[childIndex].GetElement(path);
						return null;
					}
				}
				throw new Jalnora.Packages.Patterns.PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childType, GetType()));
			}
		}


		#endregion

		#endregion

		#region " ToString "


		public override string ToString()
		{
			return "(row)";
		}


		#endregion
	}
}
