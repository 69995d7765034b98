/*
 * Declares two reorganization flag enums and a per-line string callback; both enums are [Flags],
 * so their values combine by bitwise OR.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using System.Xml.Xsl;
using Jalnora.Common.Helpers.Streaming;

namespace CaldaTro.Common.Services
{
	[Flags]
	public enum ImpactType
	{
		ExecuteReorg = 1,
		ForceImpact = 2,
	}

	public delegate void LineEvent(string line);

	[Flags]
	public enum ReorganizeOptions
	{
		None = 0,
		CreateDB = 1,
		DontExecute = 2,
		/// <summary>
		/// Create is an alias with value 1, so it equals CreateDB and adds no bit of its own.
		/// </summary>
		Create = CreateDB
	}
}
