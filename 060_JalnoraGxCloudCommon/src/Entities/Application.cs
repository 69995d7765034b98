/*
 * Keeps the local record of one deployed application and its installations in the order they were
 * added. Application and ApplicationData convert into each other one field at a time, and
 * installations go through Installation.FromData and ToData. The Last... properties all read the
 * end of that ordered list. The back-reference to the owning CloudDataEntity lets the application
 * look up its environments and mark the whole entity modified when an installation is added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Jalnora.GxCloud.Common.Entities
{
	public class Application : IEnumerable<Installation>
	{
		private readonly CloudDataEntity m_CloudData;
		private readonly List<Installation> m_Installations;

		/// <summary>
		/// Creates a new application with an empty console URL and no installations, as
		/// CloudDataEntity.GetOrCreate does.
		/// </summary>
		internal Application(CloudDataEntity cloudData, Guid guid, string name, Guid targetGuid, string targetName, string cloudName)
			: this(cloudData, guid, name, targetGuid, targetName, cloudName, "", Enumerable.Empty<InstallationData>())
		{}

		private Application(
			CloudDataEntity cloudData, 
			Guid guid,
			string name,
			Guid targetGuid,
			string targetName,
			string cloudName,
			string consoleURL,
			IEnumerable<InstallationData> installs)
		{
			m_CloudData = cloudData;
			Guid = guid;
			Name = name;
			Target = targetGuid;
			TargetName = targetName;
			CloudName = cloudName;
			ConsoleURL = consoleURL;
			// Each stored InstallationData becomes an Installation in the same order, because the
			// Last... properties depend on that order.
			m_Installations = installs.Select(Installation.FromData).ToList();
		}

		internal static Application FromData(CloudDataEntity cloudData, ApplicationData app)
		{
			return 
				new Application(
					cloudData,
					app.Guid, 
					app.Name, 
					app.Target, 
					app.TargetName,
					app.CloudName,
					app.ConsoleURL,
					app.Installations);
		}

		public ApplicationData ToData()
		{
			return 
				new ApplicationData
				{
					Guid = Guid,
					Name = Name,
					Target = Target,
					TargetName = TargetName,
					CloudName = CloudName,
					ConsoleURL = ConsoleURL,
					Installations = m_Installations.Select(inst => inst.ToData()).ToList()
				};
		}

		[Browsable(false)]
		public Guid Guid { get; private set; }

		public string Name { get; private set; }

		[Browsable(false)]
		public Guid Target { get; private set; }

		[DisplayName("Target")]
		[Description("Target")]
		[ReadOnly(true)]
		public string TargetName { get; set; }

		[DisplayName("Environment")]
		[Description("Environment")]
		public string EnvironmentName 
		{ 
			// Looks through the models mapped to this application and returns the name of the one
			// whose id equals the last successful installation's environment id. For example, with
			// successful installations in environments 5 then 7, it returns model 7's name. When
			// that id is 0, it returns the first mapped model. It returns an empty string when
			// nothing matches.
			get
			{
				var lastDeployedEnvironmentId = LastDeployedEnvironmentId;

				foreach (var env in m_CloudData.GetEnvironmentsOfApp(Guid))
				{
					if (env.Id == lastDeployedEnvironmentId || lastDeployedEnvironmentId == 0) // 0 => legacy case (installation before adding this info)
						return env.Name;
				}
				return "";
			}
		}

		[DisplayName("Cloud")]
		[Description("Cloud")]
		[ReadOnly(true)]
		public string CloudName { get; set; }

		[Browsable(false)]
		public string ConsoleURL { get; set; }

		public bool UsesGAM
		{
			get
			{
				// Failed installations do not count, even if they included the package.
				return m_Installations.Any(inst => inst.Succeeded && inst.GamPackageIncluded); // any installation was deployed with GAM
			}
		}

		public bool UsesFlow
		{
			get
			{
				return m_Installations.Any(inst => inst.Succeeded && inst.FlowPackageIncluded); // any installation was deployed with Flow
			}
		}

		/// <summary>
		/// Counts failed installations too, and gives Guid.Empty when there are none.
		/// </summary>
		[Browsable(false)]
		public Guid LastInstallationGuid { get { return m_Installations.Select(inst => inst.Guid).LastOrDefault(); } }

		/// <summary>
		/// Counts failed installations too, and gives 0 when there are none.
		/// </summary>
		[Browsable(false)]
		public int LastDeployId { get { return m_Installations.Select(inst => inst.DeployId).LastOrDefault(); } }

		[Browsable(false)]
		public int LastDeployedEnvironmentId 
		{
			// Only successful installations count. It gives 0 when there are none, which
			// EnvironmentName treats like the legacy case.
			get { return m_Installations.Where(inst => inst.Succeeded).Select(inst => inst.EnvironmentId).LastOrDefault(); }
		}

		public DateTime LastDeployedTimestamp 
		{
			get 
			{ 
				// Only successful installations count. It gives DateTime.MinValue when there are
				// none.
				return m_Installations.Where(inst => inst.Succeeded).Select(inst => inst.Timestamp).LastOrDefault(); 
			}
		}

		#region IEnumerable

		/// <summary>
		/// Enumerates installations in insertion order, oldest first.
		/// </summary>
		public IEnumerator<Installation> GetEnumerator()
		{
			return m_Installations.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

		/// <summary>
		/// Appends the installation, so it becomes the one every Last... property reads. It then
		/// marks the owning entity modified so the change gets serialized.
		/// </summary>
		public void AddInstallation(Guid guid, int deployId, DateTime timestamp, bool succeeded, bool gamPackageIncluded, bool flowPackageIncluded, int environmentId, string[] verFiles)
		{
			m_Installations.Add(new Installation(guid, deployId, timestamp, succeeded, gamPackageIncluded, flowPackageIncluded, environmentId, verFiles));
			m_CloudData.SetModified();
		}
	}

	/// <summary>
	/// XML shape of an application: scalar values are written as attributes and each installation
	/// as a repeated element.
	/// </summary>
	[Serializable]
	public class ApplicationData
	{
		[XmlAttribute]
		public Guid Guid { get; set; }

		[XmlAttribute]
		public string Name { get; set; }

		[XmlAttribute]
		public Guid Target { get; set; }

		[XmlAttribute]
		public string TargetName { get; set; }

		[XmlAttribute]
		public string GXEnvironmentName { get; set; }

		[XmlAttribute]
		public string CloudName { get; set; }

		[XmlAttribute]
		public string ConsoleURL { get; set; }

		[XmlElement]
		public List<InstallationData> Installations { get; set; }
	}
}
