using System.Collections.Generic;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// A code document whose object has a structure, and so attributes its source may name.
	/// </summary>
	public interface IStructureAttributesProvider : ICodeDocumentInfoProvider
	{
		bool HasAttributes { get; }
		IEnumerable<Attribute> Attributes { get; }
	}
}
