using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Represents an authority that provides services custom to the controller(s)
	//such as command creation.

	public interface IControlled
	{
		/// <summary>
		/// Creates a named command, with any extra parameters passed along.
		/// </summary>
		IGxCommand CreateCommand(string name, params object[] parameters);
	}
}
