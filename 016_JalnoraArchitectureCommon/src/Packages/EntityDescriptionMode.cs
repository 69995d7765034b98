namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// Which end of an entity reference to describe.
	/// </summary>
	public enum EntityDescriptionMode
	{
		From,
		To,
		Both,
		// Names the callers also use (values of their own).
		With = 1000,
	}
}
