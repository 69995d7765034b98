namespace Jalnora.GXplorer.BL
{
	/// <summary>
	/// The renderer the query viewer prefers for its charts, pivots and tables (a design model's
	/// PreferredRendererForQueryViewer… properties; 065's resolvers read its name). Values in declaration
	/// order (README, chosen values).
	/// </summary>
	public enum PreferredRendererForQueryViewer
	{
		AdobeFlashPlayer,
		JavaScript
	}
}
