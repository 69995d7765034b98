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
		// Names the callers also use (values of their own).
		Code = 1000,
		Source = 1001,
		SourceCode = 1002,
		Text = 1003,
	}
}
