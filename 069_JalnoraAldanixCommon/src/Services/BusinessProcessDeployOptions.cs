/*
 * Holds editable deploy options for business processes, with defaults set by
 * AldanixInfoHelper.IsStandaloneRunning. The IDescriptive members are hidden from property grids.
 */
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Common.Properties;
using System.ComponentModel;


namespace Jalnora.Aldanix.Common.Services
{
	public class BusinessProcessDeployOptions : IDescriptive
	{
		private DBReorganizationType m_ReorgType;
		private BusinessProcessDeployCreateNewVersion m_DeployType;

		public BusinessProcessDeployOptions()
		{
			// When IsStandaloneRunning is true, the defaults are Yes for new versions and Generate
			// for reorganization. Otherwise both options default to Ask.
			CreateNewVersion = AldanixInfoHelper.IsStandaloneRunning ? BusinessProcessDeployCreateNewVersion.Yes : BusinessProcessDeployCreateNewVersion.Ask;
			ReorgType = AldanixInfoHelper.IsStandaloneRunning ? DBReorganizationType.Generate : DBReorganizationType.Ask;
		}

		/// <summary>
		/// DisplayName supplies the label that property grids show for this option.
		/// </summary>
		[DisplayName("Create new versions of business processes on deploy")]
		public BusinessProcessDeployCreateNewVersion CreateNewVersion
		{
			get { return m_DeployType; }
			set { m_DeployType = value; }
		}

		[DisplayName("Database reorganization type")]
		public DBReorganizationType ReorgType
		{
			get { return m_ReorgType; }
			set { m_ReorgType = value; }
		}

		#region IDescriptive Members

		[Browsable(false)]
		public string Type
		{
			get { return "Options"; }
		}

		[Browsable(false)]
		public string Description
		{
			get { return "Deploy Business Processes Options"; }
		}

		[Browsable(false)]
		public bool IsReadOnly
		{
			get { return false; }
		}

		#endregion
	}
}
