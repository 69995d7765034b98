using System;

namespace Jalnora.GXplorer.Common.Objects
{
	/// <summary>
	/// Undefined covers types that do not map to any of the other kinds.
	/// </summary>
	public enum GeneXusType
	{
		Integer,
		Real,
		Boolean,
		Date,
		DateTime,
		Character,
		Undefined,
		// The web IDE's names (057): Numeric is Real; BinaryBlob no query element gives yet.
		BinaryBlob,
		Numeric = Real,
	}
}
