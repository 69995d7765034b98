using System.ComponentModel;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The source text of a data selector condition.
	/// </summary>
	[TypeConverter(typeof(DataSelectorConditionSourceTypeConverter))]
	public class DataSelectorConditionSource
	{
		public DataSelectorConditionSource(string source)
		{
			Source = source;
		}

		public string Source { get; set; }

		public override string ToString()
		{
			return Source;
		}
	}
}
