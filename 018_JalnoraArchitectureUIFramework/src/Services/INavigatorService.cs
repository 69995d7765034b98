using Jalnora.Architecture.UI.Framework.Packages;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Servicio que permite recuperar el Navigator actual.
	/// </summary>
	public interface INavigatorService
	{
		/// <summary>
		/// Returns the current Navigator.
		/// </summary>
		INavigator GetNavigator();
	}
}
