using System;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// What the attribute and variable selection dialog offers.
	/// </summary>
	[Flags]
	public enum TypedObjectKind
	{
		None = 0,
		Attribute = 1,
		Variable = 2,
		Both = Attribute | Variable,
		AttributeOrVariable = Both,
		AllAttVar = Both,
		All = Both
	}
}
