namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Base of the find and replace dialog.
	/// </summary>
	public class FindReplaceForm : FindForm
	{
	}
}
