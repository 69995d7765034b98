using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// A source being edited: the model, object type and part it belongs to and the parser info it
	/// is parsed with. Parsers reach the document's extra knowledge (its variables, its controls)
	/// through GetInfoProvider.
	/// </summary>
	public interface ICodeDocument
	{
		KBModel Model { get; }
		Guid ObjectType { get; }
		Guid PartType { get; }
		ParserInfo ParserInfo { get; }

		/// <summary>
		/// The provider of that kind that the document offers, or null when it offers none.
		/// </summary>
		TProvider GetInfoProvider<TProvider>() where TProvider : class, ICodeDocumentInfoProvider;
	}
}
