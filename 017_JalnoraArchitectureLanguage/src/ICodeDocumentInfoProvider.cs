namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// A kind of knowledge a code document can offer to the parsers (ICodeDocument.GetInfoProvider).
	/// </summary>
	public interface ICodeDocumentInfoProvider
	{
	}
}
