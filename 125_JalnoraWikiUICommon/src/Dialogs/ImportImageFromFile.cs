using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Dialogs;
using CaldaTro.Common.Objects;

namespace CaldaTro.UI.Common.TypeEditors
{
	/// <summary>
	/// Picks an image file and names the Image object to import it into (NewImageDialog); the
	/// image is theme or language dependent when a Theme or Language is set.
	/// </summary>
	public class ImportImageFromFile : NewImageDialog
	{
		public KBModel Model { get; set; }

		public string ImageSource
		{
			get { return FileName; }
		}

		public Theme Theme { get; set; }

		public CaldaTro.Common.Objects.Language Language { get; set; }

		public bool IsThemeDependent
		{
			get { return Theme != null; }
		}

		public bool IsLanguageDependent
		{
			get { return Language != null; }
		}
	}
}
