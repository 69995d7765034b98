/*
 * Holds one IUdmConnectionManager in a static property shared by all callers. It stays null until
 * something assigns it.
 */
namespace Jalnora.Udm.Architecture.Common
{
	public class UdmConnectionManager
	{
		static IUdmConnectionManager m_Connection;

		public static IUdmConnectionManager Connection
		{
			get { return UdmConnectionManager.m_Connection; }
			set { UdmConnectionManager.m_Connection = value; }
		}
	}
}
