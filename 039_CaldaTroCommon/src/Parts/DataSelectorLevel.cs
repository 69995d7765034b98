using System.Collections.Generic;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A level of a data selector's structure. The root level has no parent and takes its name
	/// and description from the data selector; its items are the conditions, the orders and the
	/// defined-by attributes.
	/// </summary>
	public class DataSelectorLevel : StructureItem<DataSelectorStructurePart>
	{
		private string m_Name;
		private string m_Description;

		public DataSelectorLevel(DataSelectorStructurePart structure)
			: base(structure)
		{
		}

		public DataSelectorStructurePart Structure
		{
			get { return m_Content; }
		}

		public override string Name
		{
			get
			{
				if (Parent == null && m_Name == null && Structure.KBObject != null)
					return Structure.KBObject.Name;
				return m_Name;
			}
			set { m_Name = value; }
		}

		public string Description
		{
			get
			{
				if (Parent == null && m_Description == null && Structure.KBObject != null)
					return Structure.KBObject.Description;
				return m_Description;
			}
			set { m_Description = value; }
		}

		public IEnumerable<DataSelectorCondition> Conditions
		{
			get { return GetItems<DataSelectorCondition>(); }
		}

		public IEnumerable<DataSelectorOrderItem> Orders
		{
			get { return GetItems<DataSelectorOrderItem>(); }
		}

		public IEnumerable<DataSelectorAttribute> DefinedByAttributes
		{
			get { return GetItems<DataSelectorAttribute>(); }
		}
	}
}
