using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// What a user control's designer helper is given: the control's definition and its
	/// property values.
	/// </summary>
	public interface IUserControlInfo
	{
		ControlDefinition Definition { get; }
		PropertiesObject Properties { get; }
	}
}
