using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Builds the new object the new object dialog asks for, for the object types it is attached
	/// to.
	/// </summary>
	public interface IUIObjectBuilder
	{
		KBObject Build(CreateObjectOptions options);
	}
}
