using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An index listed in a table's indexes part. bUsed marks the indexes found while importing,
	/// so RemoveUnusedIndexes drops the user indexes that were not.
	/// </summary>
	public class TableIndex
	{
		public bool bUsed;

		public TableIndex(TableIndexesPart part, Index index, bool used)
		{
			TableIndexesPart = part;
			Index = index;
			bUsed = used;
		}

		public TableIndexesPart TableIndexesPart { get; private set; }

		public Index Index { get; private set; }

		public Table Table
		{
			get { return TableIndexesPart.Table; }
		}

		/// <summary>
		/// An index without members is reported as empty.
		/// </summary>
		public bool Validate(OutputMessages output)
		{
			if (Index.IndexStructure == null || Index.IndexStructure.Members.Count == 0)
			{
				output.Add(new OutputError(Messages.FormatIndexIsEmpty(Index.Name), new TableIndexesPart.TableIndexPosition(this)));
				return false;
			}
			return true;
		}
	}
}
