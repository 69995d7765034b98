namespace Jalnora.LibraryDeployer
{
	/// <summary>
	/// Settings for deploying one library (such as GAM) to a database: where the exported library
	/// and its metadata are, how to reach the database, and what the deploy may do. Every setting
	/// starts unset (null or false).
	/// </summary>
	public class DeployConfig
	{
		public DeployConfig()
		{
		}

		/// <summary>
		/// A copy of another configuration, every setting taken over.
		/// </summary>
		public DeployConfig(DeployConfig config)
		{
			foreach (System.Reflection.PropertyInfo property in typeof(DeployConfig).GetProperties())
				if (property.CanWrite && property.CanRead)
					property.SetValue(this, property.GetValue(config, null), null);
		}

		public DeployConfig(string name)
		{
			Name = name;
		}

		/// <summary>The library's name, as shown in the deploy messages.</summary>
		public string Name { get; set; }

		/// <summary>The folder (or zip file) the library was exported to.</summary>
		public string ExportPath { get; set; }

		/// <summary>The folder with the library's metadata; the deployer uses ExportPath when unset.</summary>
		public string MetadataDir { get; set; }

		public string WorkingDirectory { get; set; }

		/// <summary>The library version found in the database; null until it has been read.</summary>
		public string CurrentLibraryVersion { get; set; }

		public bool OverwriteConfigurationFile { get; set; }
		public bool NoAsk { get; set; }
		public bool NoNewVersion { get; set; }
		public bool OnlyReorg { get; set; }
		public bool NoReorg { get; set; }
		public bool ForceCreateDB { get; set; }
		public bool ContinueOnDBVersionError { get; set; }

		public string ServerHost { get; set; }
		public string ServerPort { get; set; }
		public string DbName { get; set; }
		public string UserId { get; set; }
		public string UserPassword { get; set; }
		public string AdditionalConnectionAttrs { get; set; }
		public string InformixServerInstance { get; set; }

		public bool UseCustomJdbcDriver { get; set; }
		public string JdbcDriver { get; set; }
		public string JdbcUrl { get; set; }
		public string Classpath { get; set; }
		public string InterpreterPath { get; set; }
	}
}
