/*
 * Declares CssString and CssStringDesigner as empty classes with no members.
 */
namespace CaldaTro.Common.CustomTypes
{
	public class CssString
	{

	}

	public class CssStringDesigner
	{

	}
}
