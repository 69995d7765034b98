using Jalnora.Architecture.Common.Collections;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// An object that holds parts, reached by part type.
	/// </summary>
	public interface IPartContainer
	{
		KBObjectPartCollection Parts { get; }
	}
}
