/*
 * Two feature values with no assigned numbers, so Categories is 0 and QuickAccess is 1.
 */
namespace Jalnora.Architecture.UI.Framework
{
	public enum Features
	{
		Categories,
		QuickAccess
	}
}
