namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Tool tips of the environment; providers give the data shown for the objects they know.
	/// </summary>
	public interface IToolTipService
	{
		void AddContentProvider(IToolTipContentProvider provider);
	}
}
