/*
 * Holds the items of one level of a data selector and gives typed views of them: conditions hold
 * the user's source text, orders hold lists of ascending or descending items, and attributes wrap
 * an attribute. Conditions and orders keep their level so they can reach the owning structure part
 * through it. A type converter lets a condition's source be read from and written to plain text.
 * Names of orders and attributes are derived from their content, so setting them has no effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A level of a data selector; its items are conditions, orders and attributes.
	/// </summary>
	public class DataSelectorLevel : StructureItem<DataSelectorStructurePart>
	{
		/// <summary>
		/// Starts empty and the setter turns null into empty, so Name never returns null.
		/// </summary>
		string m_Name = string.Empty;

		public DataSelectorLevel(DataSelectorStructurePart structure, IStructureItem parent)
			: base(parent, structure)
		{
		}

		public DataSelectorStructurePart Structure
		{
			get { return m_Content; }
		}

		public override string Name
		{
			get { return m_Name; }
			set { m_Name = value ?? string.Empty; }
		}

		public string Description { get; set; }

		/// <summary>
		/// Each view filters Items by type at enumeration time, so it always reflects the current
		/// items; an item of any other type appears in none of the three.
		/// </summary>
		public IEnumerable<DataSelectorCondition> Conditions
		{
			get { return Items.OfType<DataSelectorCondition>(); }
		}

		public IEnumerable<DataSelectorOrderItem> Orders
		{
			get { return Items.OfType<DataSelectorOrderItem>(); }
		}

		public IEnumerable<DataSelectorAttribute> Attributes
		{
			get { return Items.OfType<DataSelectorAttribute>(); }
		}
	}

	/// <summary>
	/// The text of a data selector condition, as written by the user.
	/// </summary>
	[TypeConverter(typeof(DataSelectorConditionSourceTypeConverter))]
	public class DataSelectorConditionSource
	{
		public DataSelectorConditionSource(string source)
		{
			// Null becomes empty, so Source and ToString never return null.
			Source = source ?? string.Empty;
		}

		public string Source { get; private set; }

		public override string ToString()
		{
			return Source;
		}
	}

	/// <summary>
	/// Converts a condition source to and from its text.
	/// </summary>
	public class DataSelectorConditionSourceTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Only strings become a condition source; any other value is passed to the base converter,
		/// which throws NotSupportedException when it cannot convert it.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text != null)
				return new DataSelectorConditionSource(text);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				DataSelectorConditionSource source = value as DataSelectorConditionSource;
				// A condition source gives its text and a plain string passes through unchanged;
				// any other value, including null, becomes the empty string.
				return source != null ? source.Source : (value as string ?? string.Empty);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// A condition of a level; it is named by its source text.
	/// </summary>
	public class DataSelectorCondition : LeafItem<DataSelectorConditionSource>
	{
		readonly DataSelectorLevel m_Level;
		string m_Name;

		public DataSelectorCondition(DataSelectorLevel level, string source)
			: base(level, new DataSelectorConditionSource(source))
		{
			m_Level = level;
			// The name starts as the source text but is kept separately, so later setting Source
			// leaves Name unchanged and setting Name leaves Source unchanged.
			m_Name = source;
		}

		public DataSelectorStructurePart Structure
		{
			get { return m_Level.Structure; }
		}

		public DataSelectorConditionSource Source
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		public override string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public override string ToString()
		{
			return Source.Source;
		}
	}

	public enum eDataSelectorOrderType
	{
		Ascending = 0,
		Descending = 1
	}

	/// <summary>
	/// An attribute (or variable) a level is ordered by, ascending or descending.
	/// </summary>
	public class DataSelectorOrderedItem
	{
		public DataSelectorOrderedItem(object orderedItem, eDataSelectorOrderType type)
		{
			OrderedItem = orderedItem;
			Type = type;
		}

		public object OrderedItem { get; private set; }

		public eDataSelectorOrderType Type { get; private set; }

		/// <summary>
		/// The item's name, in parentheses when descending: "CustomerName" or "(CustomerName)".
		/// </summary>
		public override string ToString()
		{
			// Uses the item's Name property when it has one, otherwise the item's own text; e.g.
			// an item named "CustomerName" ordered Descending gives "(CustomerName)", and the same
			// item Ascending gives "CustomerName".
			PropertyDescriptor nameProperty = TypeDescriptor.GetProperties(OrderedItem)["Name"];
			string name = nameProperty != null ? Convert.ToString(nameProperty.GetValue(OrderedItem)) : Convert.ToString(OrderedItem);
			return Type == eDataSelectorOrderType.Descending ? "(" + name + ")" : name;
		}
	}

	/// <summary>
	/// An order: the ordered items and an optional condition under which it applies.
	/// </summary>
	public class DataSelectorOrder
	{
		readonly List<DataSelectorOrderedItem> m_OrderedItems;

		public DataSelectorOrder(IEnumerable<DataSelectorOrderedItem> orderedItems)
		{
			// Copies the given items, so later changes to the caller's sequence do not reach this
			// order; a null sequence gives an empty list.
			m_OrderedItems = new List<DataSelectorOrderedItem>(orderedItems ?? Enumerable.Empty<DataSelectorOrderedItem>());
		}

		public List<DataSelectorOrderedItem> OrderedItems
		{
			get { return m_OrderedItems; }
		}

		public string ConditionSource { get; set; }

		public override string ToString()
		{
			// Joins the items' texts with ", "; e.g. A ascending then B descending gives "A, (B)",
			// and an empty order gives "".
			return string.Join(", ", m_OrderedItems.Select(item => item.ToString()).ToArray());
		}
	}

	/// <summary>
	/// An order of a level.
	/// </summary>
	public class DataSelectorOrderItem : LeafItem<DataSelectorOrder>
	{
		readonly DataSelectorLevel m_Level;

		public DataSelectorOrderItem(DataSelectorLevel level, DataSelectorOrder order)
			: base(level, order)
		{
			m_Level = level;
		}

		public DataSelectorStructurePart Structure
		{
			get { return m_Level.Structure; }
		}

		public DataSelectorOrder Order
		{
			get { return m_Content; }
		}

		public override string Name
		{
			// The name is always the order's text, rebuilt on each read; the setter ignores the
			// value.
			get { return ToString(); }
			set { }
		}

		public override string ToString()
		{
			return Order.ToString();
		}
	}

	/// <summary>
	/// An attribute of a level.
	/// </summary>
	public class DataSelectorAttribute : LeafItem<CaldaTro.Common.Objects.Attribute>
	{
		public DataSelectorAttribute(DataSelectorLevel level, CaldaTro.Common.Objects.Attribute attribute)
			: base(level, attribute)
		{
		}

		public CaldaTro.Common.Objects.Attribute Attribute
		{
			get { return m_Content; }
		}

		public override string Name
		{
			// Empty when there is no attribute; the name always follows the attribute and cannot
			// be set.
			get { return m_Content != null ? m_Content.Name : string.Empty; }
			set { }
		}
	}
}
