namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Loader for one configuration category, called first to load data and later to flush it.
	/// </summary>
	public interface ICategoryLoader
	{
		/// <summary>
		/// Evento que se dispara al ver categoría.
		/// </summary>
		/// <param name="data">Objeto sobre el que el categoría aplica.</param>
		void LoadData(IParentDesigner parent, object data, ConfigurationCategory category);

		/// <summary>
		/// Evento que se dispara al guardar el objeto.
		/// </summary>
		bool Flush();

	}
}
