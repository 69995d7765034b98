namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	/// <summary>
	/// The data of a row of the activity metadata editor: one metadata name and its value.
	/// </summary>
	internal class ActivityMetadataItemData
	{
		public string Name { get; set; }

		public string Value { get; set; }
	}
}
