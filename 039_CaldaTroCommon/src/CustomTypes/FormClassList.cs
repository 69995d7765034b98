/*
 * Declares FormClassList, an empty class with no members.
 */
namespace CaldaTro.Common.CustomTypes
{
	using Jalnora.Common;
	using Jalnora.Architecture.Common.Objects;

	public class FormClassList
	{
	}
}
