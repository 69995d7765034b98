/*
 * Each option owns one bit from 0x0001 to 0x0400, so any mix stays distinct. Public, Default and
 * DefaultFlags are aliases that all equal PublicFilter (0x0001).
 */
using System;

namespace Jalnora.Architecture.Datatypes
{
	/// <summary>
	/// Options of a member lookup, combined with bitwise OR.
	/// </summary>
	[Flags]
	public enum PEMFlags
	{
		None = 0x0000,
		PublicFilter = 0x0001,
		ProtectedFilter = 0x0002,
		PrivateFilter = 0x0004,
		Public = PublicFilter,
		VALUE_CHECK_FORMAT = 0x0008,
		VALUE_CHECK_NORMALIZE = 0x0010,
		OnlyDeriving = 0x0020,
		CommandsOnly = 0x0040,
		HeaderMethodsOnly = 0x0080,
		LocalModule = 0x0100,
		NonStatic = 0x0200,
		HasConstraint = 0x0400,
		Default = PublicFilter,
		DefaultFlags = Default,
		/// <summary>
		/// Covers only the three filter bits, 0x0007.
		/// </summary>
		All = PublicFilter | ProtectedFilter | PrivateFilter,
	}
}
