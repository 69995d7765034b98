using System;

namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// A package found in the packages folder, as the catalog keeps it: the package class, the
	/// assembly file that holds it and whether it is loaded.
	/// </summary>
	[Serializable]
	public class InstalledPackage
	{
		public InstalledPackage()
		{
			Enabled = true;
			IsUIPackage = true;
		}

		/// <summary>
		/// Full name of the package class.
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// File name of the assembly in the packages folder.
		/// </summary>
		public string Assembly { get; set; }

		public bool IsUIPackage { get; set; }

		public bool Enabled { get; set; }

		/// <summary>
		/// Turned off by the user; such packages are not scanned again.
		/// </summary>
		public bool ManualDisabled { get; set; }

		public int CompatibilityVersion { get; set; }
	}
}
