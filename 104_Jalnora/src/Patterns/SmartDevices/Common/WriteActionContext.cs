using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Patterns.SmartDevices.Common
{
	/// <summary>
	/// What an action needs while writing its XML: the parser context its expressions are read in
	/// and the variables the screen uses.
	/// </summary>
	public class WriteActionContext
	{
		public WriteActionContext(bool checkVariables, ParserInfo parserInfo, HashSet<string> usedVariables)
		{
			CheckVariables = checkVariables;
			ParserInfo = parserInfo;
			UsedVariables = usedVariables;
		}

		/// <summary>
		/// Whether a parameter naming a variable is checked against UsedVariables.
		/// </summary>
		public bool CheckVariables { get; private set; }

		public ParserInfo ParserInfo { get; private set; }

		public HashSet<string> UsedVariables { get; private set; }
	}
}
