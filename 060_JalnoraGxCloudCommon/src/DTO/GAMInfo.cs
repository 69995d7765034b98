/*
 * Holds two user and password pairs for a deploy. Each value starts as an empty string, and every
 * setter turns null into an empty string, so a reader never gets null back.
 */
namespace Jalnora.GxCloud.Common.DTO
{
	public class GAMInfo
	{
		private string m_AdminUser;
		private string m_AdminPass;
		private string m_ManagerUser;
		private string m_ManagerPass;

		public GAMInfo()
		{
			m_AdminUser = "";
			m_AdminPass = "";
			m_ManagerUser = "";
			m_ManagerPass = "";
		}

		public string AdminUser
		{
			get { return m_AdminUser; }
			set { m_AdminUser = value ?? ""; }
		}

		public string AdminPass
		{
			get { return m_AdminPass; }
			set { m_AdminPass = value ?? ""; }
		}

		public string ManagerUser
		{
			get { return m_ManagerUser; }
			set { m_ManagerUser = value ?? ""; }
		}

		public string ManagerPass
		{
			get { return m_ManagerPass; }
			set { m_ManagerPass = value ?? ""; }
		}
	}
}
