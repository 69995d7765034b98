using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// A code document that belongs to a KB object.
	/// </summary>
	public interface ICurrentObjectProvider : ICodeDocumentInfoProvider
	{
		KBModel Model { get; }
		KBObject Object { get; }
	}
}
