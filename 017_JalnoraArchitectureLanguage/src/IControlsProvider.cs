using System.Collections.Generic;
using CaldaTro.Common.Controls;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// A code document that knows the form controls its source may name.
	/// </summary>
	public interface IControlsProvider : ICodeDocumentInfoProvider
	{
		IEnumerable<IGxControl> Controls { get; }
	}
}
