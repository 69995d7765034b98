namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The dialog that hosts the editor of a configuration category.
	/// </summary>
	public interface IParentDesigner
	{
	}
}
