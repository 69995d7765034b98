namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Interfaz utilizada para asegurarnos de que todos los objetos que utilizan recursos, de ser necesario,
	/// se actualicen con el resourcemanager seleccionado
	/// </summary>
	internal interface IResourceRefHolder
	{
		/// <summary>
		/// Implementers reload their localized text and images from the selected resource manager.
		/// </summary>
		void SetResourceManager();
	}
}
