using System;

namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// An extension an extension manager has installed (a user control, a pattern ...).
	/// </summary>
	public class ExtensionDescriptor
	{
		public ExtensionDescriptor(Guid id, string name, string publisher, string description, Version version)
		{
			Id = id;
			Name = name;
			Publisher = publisher;
			Description = description;
			Version = version;
		}

		public Guid Id { get; private set; }

		public string Name { get; private set; }

		public string Publisher { get; private set; }

		public string Description { get; private set; }

		public Version Version { get; private set; }
	}
}
