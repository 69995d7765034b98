using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A user control placed in a form: its definition and the properties it was given.
	/// </summary>
	public interface IUserControlInfo
	{
		ControlDefinition Definition { get; }
		PropertiesObject Properties { get; }
	}
}
