using System.Collections.Generic;
using Jalnora.Architecture.Language;

namespace CaldaTro.Common.Parts.Providers
{
	/// <summary>
	/// Gives the parser the variables of the object whose source is being edited.
	/// </summary>
	public interface IVariablesProvider : ICodeDocumentInfoProvider
	{
		IEnumerable<Variable> Variables { get; }
		Variable GetVariable(string name);
		Variable GetVariable(int id);
	}
}
