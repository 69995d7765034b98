namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Registered under its id in UIServices; no caller asks it for members yet.
	/// </summary>
	public interface IPropertyService
	{
	}
}
