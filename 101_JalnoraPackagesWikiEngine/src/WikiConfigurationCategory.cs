/*
 * Supplies a configuration category whose editor is a new WikiSettings control, also stored as its
 * Loader.
 */
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;

namespace Jalnora.Packages.WikiEngine
{
	public class WikiConfigurationCategory : ConfigurationCategory
	{
		public WikiConfigurationCategory(string name, string displayName) : base(name, displayName)
		{
		}

		public override Control CreateEditor()
		{
			WikiSettings settings = new WikiSettings();
			// Each call replaces Loader with the newest editor instance.
			Loader = settings;
			return settings;
		}
	}
}
