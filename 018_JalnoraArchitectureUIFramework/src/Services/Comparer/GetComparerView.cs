using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// Builds the named view of the comparer for the two sides of a part.
	/// </summary>
	public delegate IComparerView GetComparerView(string viewName, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc);
}
