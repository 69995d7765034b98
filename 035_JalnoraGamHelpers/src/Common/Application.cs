namespace Jalnora.Gam.Common
{
	/// <summary>
	/// A GAM application as the package lists it: GUID, name, description and version.
	/// </summary>
	public class Application
	{
		public Application()
		{
		}

		public Application(string guid, string name, string description, string version)
		{
			Guid = guid;
			Name = name;
			Description = description;
			Version = version;
		}

		public string Guid { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string Version { get; set; }
	}
}
