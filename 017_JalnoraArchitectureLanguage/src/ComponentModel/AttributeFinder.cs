using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.ComponentModel
{
	/// <summary>
	/// Finds the attribute that a name in a source refers to (ParserInfo.AttributeFinder).
	/// </summary>
	public abstract class AttributeFinder : BaseFinder
	{
		protected AttributeFinder(ParserInfo info)
			: base(info)
		{
		}

		/// <summary>
		/// The attribute named so, or null when there is none.
		/// </summary>
		public abstract KBObject GetByName(string name);
	}
}
