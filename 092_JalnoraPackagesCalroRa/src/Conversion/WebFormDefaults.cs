namespace Jalnora.Packages.CalroRa.Conversion
{
	/// <summary>
	/// The value a converted user model's "WebFormDefaults" property gets (WebFormDefaults_Enum).
	/// </summary>
	internal static class WebViewerRenderingDefaults
	{
		public const int Default = 0;
	}

	/// <summary>
	/// The value a converted user model's "DefaultWebFormEditor" property gets (DefaultWebFormEditor_Enum).
	/// </summary>
	internal static class WebFormEditorDefaults
	{
		public const int Default = 0;
	}

	/// <summary>
	/// The entity type under which earlier KBs kept their theme colours; the conversion reads and
	/// deletes those entities by this type's guid.
	/// </summary>
	[System.Runtime.InteropServices.Guid("5A2E61F4-6C2B-4F0E-9C3D-7B1A8E4D2F60")]
	internal class ColorCategory
	{
	}
}
