namespace Jalnora.Architecture.Common.Objects
{
	//Soporte para objetos con referencia de modelo usado en la inicialización
	public interface IModelable
	{
		/// <summary>
		/// Model reference used during initialization.
		/// </summary>
		KBModel Model { get; }
	}
}
