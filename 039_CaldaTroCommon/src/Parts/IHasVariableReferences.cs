using System.Collections.Generic;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A part whose source refers to variables.
	/// </summary>
	public interface IHasVariableReferences
	{
		IEnumerable<VariableReference> GetReferencedVariables();
	}
}
