using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// A page of the options dialog: a name, the text shown for it and the settings object it
	/// edits. The default editor is a property grid over the settings.
	/// </summary>
	public class ConfigurationCategory
	{
		/// <summary>
		/// A category without options of its own (a group of categories, or one whose editor
		/// is built by a subclass).
		/// </summary>
		public ConfigurationCategory(string name, string displayName)
			: this(name, displayName, null)
		{
		}

		public ConfigurationCategory(string name, string displayName, object data)
		{
			Name = name;
			DisplayName = displayName;
			Data = data;
		}

		public string Name { get; private set; }

		public string DisplayName { get; private set; }

		public object Data { get; private set; }

		/// <summary>
		/// Loads the settings into the editor and writes them back; set by editors that are not
		/// bound to the settings object directly.
		/// </summary>
		public ICategoryLoader Loader { get; set; }

		/// <summary>
		/// The categories shown under this one.
		/// </summary>
		public IList<ConfigurationCategory> Categories
		{
			get { return m_Categories; }
		}

		private readonly List<ConfigurationCategory> m_Categories = new List<ConfigurationCategory>();

		public virtual Control CreateEditor()
		{
			return new PropertyGrid { SelectedObject = Data, Dock = DockStyle.Fill };
		}

		public override string ToString()
		{
			return DisplayName ?? Name;
		}
	}
}
