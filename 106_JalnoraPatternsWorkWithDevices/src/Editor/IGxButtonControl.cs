using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Interfaz implementada por los controles que son de tipo Barra de botones, y por el correspondiente a cada botón de esas barras de botones.
	/// </summary>
	public interface IGxButtonControl
	{
		/// <summary>
		/// Devuelve el nodo correspondiente al comando o barra de botones asociados al control.
		/// </summary>
		PatternInstanceElement ActionItem { get; }
	}
}
