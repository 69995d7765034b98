namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Writes an object as the text put on the clipboard or in a drag with it.
	/// </summary>
	public delegate string TextFormat<TData>(TData data);
}
