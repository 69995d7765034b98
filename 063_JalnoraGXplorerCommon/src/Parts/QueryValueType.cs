using System;

namespace Jalnora.GXplorer.Common.Parts
{
	public enum QueryValueType
	{
		/// <summary>
		/// Values are explicit, so stored numbers keep their meaning if members are reordered; do
		/// not renumber them.
		/// </summary>
		Boolean = 0,
		String = 1,
		DateTime = 2,
		Numeric = 3,
		Parameter = 4,
		/// <summary>
		/// Kept for reading values saved by older versions that had no value type.
		/// </summary>
		None_OldVersion = 5,
		/// <summary>
		/// A process's relevant datum (the workflow deploy's queries, 071).
		/// </summary>
		RelevantData = 6,
	}
}
