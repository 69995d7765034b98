/*
 * Tells instance specifications from settings specifications; the default value 0 is Instance.
 */
namespace Jalnora.Packages.Patterns.Definition
{
	internal enum SpecificationKind
	{
		Instance,
		Settings
	}
}
