using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Specifies the source code management for patterns that don't need to override the GetSource method.
	/// Use it as a base class for all the patterns that have only one single source.
	/// </summary>
	public abstract class PatternOneSource : IPatternOneSource
	{
		#region IPatternOneSource Members
		/// <summary>
		/// Returns the ParserInfo for the specified part of the pattern instance.
		/// </summary>
		/// <param name="instance">The pattern instance.</param>
		/// <param name="partGuid">The part of the pattern instance to get the ParserInfo for.</param>
		/// <returns>The ParserInfo object.</returns>
		public virtual ParserInfo GetParserInfo(PatternInstance instance, Guid partGuid)
		{
			// Null by default, meaning no parser information for any part of the instance unless a
			// derived class overrides this.
			return null;
		}

		#endregion
	}
}
