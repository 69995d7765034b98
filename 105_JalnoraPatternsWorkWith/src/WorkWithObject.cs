using Jalnora.Packages.Patterns.Definition;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The objects the WorkWith definition (Pattern/WorkWith.xml) lists, by their Id there. The
	/// build process compares an instance object's PatternObject with these and asks the
	/// instance objects for their groups.
	/// </summary>
	public static class WorkWithObject
	{
		public static PatternObject Selection { get { return Get("Selection"); } }
		public static PatternObject View { get { return Get("View"); } }
		public static PatternObject ExportSelection { get { return Get("ExportSelection"); } }
		public static PatternObject ExportTabGrid { get { return Get("ExportTabGrid"); } }
		public static PatternObject GridSDT { get { return Get("GridSDT"); } }
		public static PatternObject TabGridSDT { get { return Get("TabGridSDT"); } }
		public static PatternObject SelectionSD { get { return Get("SelectionSD"); } }
		public static PatternObject TabGridSD { get { return Get("TabGridSD"); } }
		public static PatternObject ViewSD { get { return Get("ViewSD"); } }

		private static PatternObject Get(string id)
		{
			return WorkWithPattern.Definition.GetPatternObject(id);
		}
	}
}
