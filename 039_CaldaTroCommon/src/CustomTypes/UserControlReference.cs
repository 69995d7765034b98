/*
 * Holds an id string, set once by the constructor and only readable afterwards.
 */
namespace CaldaTro.Common.CustomTypes
{
	public class UserControlReference 
	{
		private string m_id;
		public UserControlReference (string id)
		{
			m_id = id;
		}
		public string Id 
		{
			get {return m_id;}
		}
	}
}
