/*
 * Holds a position, an iAgg string and an alias, set once by the constructor and read through
 * getters only.
 */
namespace Jalnora.GXplorer.Common.Parts
{
	public class FilterOtherWithAgg
	{
		private int m_Position; 
		private string m_iAgg;
		private string m_Alias;
		/// <summary>
		/// Arguments are stored as given, without checks.
		/// </summary>
		public FilterOtherWithAgg(int position,string iAgg, string alias)
		{
			m_Position = position;
			m_iAgg = iAgg;
			m_Alias = alias;
		}

		public int Position
		{
			get
			{
				return m_Position;
			}
		}
		public string IAgg
		{
			get
			{
				return m_iAgg;
			}
		}
		public string Alias
		{
			get
			{
				return m_Alias;
			}
		}
	}
}
