namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// What the create knowledge base dialog starts with: the name and folder it proposes.
	/// </summary>
	public class CreateKBOptions
	{
		public string Name { get; set; }

		public string Location { get; set; }
	}
}
