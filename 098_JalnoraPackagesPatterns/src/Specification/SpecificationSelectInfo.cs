namespace Jalnora.Packages.Patterns.Specification
{
	/// <summary>
	/// The XPath query whose selected elements give the values of a select attribute.
	/// </summary>
	public class SpecificationSelectInfo
	{
		private readonly string m_Query;

		public SpecificationSelectInfo(string query)
		{
			m_Query = query;
		}

		public string Query
		{
			get { return m_Query; }
		}
	}
}
