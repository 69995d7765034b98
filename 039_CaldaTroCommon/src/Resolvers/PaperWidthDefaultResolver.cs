using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A standard paper gives the layout its width (StandardPapers); PaperSizeAfterSetValueHandler resets
	/// the width to this default when a standard paper is chosen.
	/// </summary>
	public class PaperWidthDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "RPT_PAPER_SIZE" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = StandardPapers.GetSizeFromPaper((Properties.RPT_LAYOUT.PaperSize_Enum)properties.GetPropertyValue<int>("RPT_PAPER_SIZE")).Width;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
