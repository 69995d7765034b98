/*
 * Strongly typed access to the shared resource strings. Each property looks its key up in the
 * Strings resources of this assembly on every read, using the Culture property when one is set.
 */
namespace CaldaTro.UI.Resources
{
	/// <summary>
	/// The texts the IDE's editors share (Strings.resx): command texts, the toolbox's category and
	/// item names.
	/// </summary>
	public static class Strings
	{
		private static System.Resources.ResourceManager resourceMan;

		public static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The manager is created on first use from the Strings resources embedded in this
				// assembly.
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("CaldaTro.UI.Resources.Strings", typeof(Strings).Assembly);
				return resourceMan;
			}
		}

		/// <summary>
		/// While this is null, ResourceManager uses the current UI culture.
		/// </summary>
		public static System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// GetString returns null for a key missing from every culture's resources.
		/// </summary>
		public static string Cancel { get { return ResourceManager.GetString("Cancel", Culture); } }
		public static string Save { get { return ResourceManager.GetString("Save", Culture); } }
		public static string wrdOpenObject { get { return ResourceManager.GetString("wrdOpenObject", Culture); } }
		public static string OpenSelectedObject { get { return ResourceManager.GetString("OpenSelectedObject", Culture); } }
		public static string Controls { get { return ResourceManager.GetString("Controls", Culture); } }
		public static string Row { get { return ResourceManager.GetString("Row", Culture); } }
		public static string Column { get { return ResourceManager.GetString("Column", Culture); } }
		public static string Height { get { return ResourceManager.GetString("Height", Culture); } }
		public static string Containers { get { return ResourceManager.GetString("Containers", Culture); } }
		public static string Data { get { return ResourceManager.GetString("Data", Culture); } }
		public static string Actions { get { return ResourceManager.GetString("Actions", Culture); } }
		public static string ActionGroups { get { return ResourceManager.GetString("ActionGroups", Culture); } }
		public static string Sections { get { return ResourceManager.GetString("Sections", Culture); } }
		public static string UserControls { get { return ResourceManager.GetString("UserControls", Culture); } }
		public static string HyperLink { get { return ResourceManager.GetString("HyperLink", Culture); } }
		public static string HorizontalRule { get { return ResourceManager.GetString("HorizontalRule", Culture); } }
		public static string Width { get { return ResourceManager.GetString("Width", Culture); } }
	}
}
