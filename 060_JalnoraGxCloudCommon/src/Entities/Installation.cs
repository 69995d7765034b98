/*
 * An Installation records one deploy attempt of an application: its ids, time, outcome, included
 * packages, environment and file list. The public properties are read-only. InstallationData is
 * its mutable XML twin, and FromData and ToData copy all eight values across in constructor order.
 * VerFiles is assigned by reference in both directions, so both objects share the same array.
 */
using System;
using System.Xml.Serialization;

namespace Jalnora.GxCloud.Common.Entities
{
	public class Installation
	{
		public Guid Guid { get; private set; }
		public int DeployId { get; private set; }
		public DateTime Timestamp { get; private set; }
		public bool Succeeded { get; private set; }
		public bool GamPackageIncluded { get; private set; }
		public bool FlowPackageIncluded { get; private set; }
		public int EnvironmentId { get; private set; }
		public string[] VerFiles { get; private set; }

		/// <summary>
		/// Internal, so installations are created by Application.AddInstallation or when data is
		/// loaded.
		/// </summary>
		internal Installation(Guid guid, int deployId, DateTime timestamp, bool succeeded, bool gamPackageIncluded, bool flowPackageIncluded, int environmentId, string[] verFiles)
		{
			Guid = guid;
			DeployId = deployId;
			Timestamp = timestamp;
			Succeeded = succeeded;
			GamPackageIncluded = gamPackageIncluded;
			FlowPackageIncluded = flowPackageIncluded;
			EnvironmentId = environmentId;
			VerFiles = verFiles;
		}

		internal static Installation FromData(InstallationData inst)
		{
			return new Installation(inst.Guid, inst.DeployId, inst.Timestamp, inst.Succeeded, inst.GamPackageIncluded, inst.FlowPackageIncluded, inst.EnvironmentId, inst.VerFiles);
		}

		public InstallationData ToData()
		{
			return new InstallationData(Guid, DeployId, Timestamp, Succeeded, GamPackageIncluded, FlowPackageIncluded, EnvironmentId, VerFiles);
		}
	}

	[Serializable]
	public class InstallationData
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create the object before it
		/// sets the properties.
		/// </summary>
		public InstallationData() {}

		public InstallationData(Guid guid, int deployId, DateTime timestamp, bool succeeded, bool gamPackageIncluded, bool flowPackageIncluded, int environmentId, string[] verFiles)
		{
			Guid = guid;
			DeployId = deployId;
			Timestamp = timestamp;
			Succeeded = succeeded;
			GamPackageIncluded = gamPackageIncluded;
			FlowPackageIncluded = flowPackageIncluded;
			EnvironmentId = environmentId;
			VerFiles = verFiles;
		}

		[XmlAttribute]
		public Guid Guid { get; set; }

		[XmlAttribute]
		public int DeployId { get; set; }

		[XmlAttribute]
		public DateTime Timestamp { get; set; }

		[XmlAttribute]
		public bool Succeeded { get; set; }

		[XmlAttribute]
		public bool GamPackageIncluded { get; set; }

		[XmlAttribute]
		public bool FlowPackageIncluded { get; set; }

		[XmlAttribute]
		public int EnvironmentId { get; set; }

		/// <summary>
		/// Written as a VerFiles element that holds one File element per string.
		/// </summary>
		[XmlArray("VerFiles")]
		[XmlArrayItem(ElementName = "File", Type = typeof (string))]
		public string[] VerFiles { get; set; }
	}
}
