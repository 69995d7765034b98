namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Format of indexed content.
	/// </summary>
	public enum ContentType
	{
		HTML,
		PlainText,
		Custom,
	}
}
