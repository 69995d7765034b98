/*
 * Holds the two column keys, name and value, for the activity metadata editor.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ActivityMetadataEditor
{
	internal static class EditorColumns
	{
		public const string NAME = "name";
		public const string VALUE = "value";
	}
}
