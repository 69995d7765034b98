using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The dialog that lets the user pick objects of the model.
	/// </summary>
	public interface ISelectObjectDialogService : ICustomSelectObjectDialog
	{
		/// <summary>
		/// The object picked; null when the dialog is cancelled.
		/// </summary>
		KBObject SelectObject(SelectObjectOptions options);
	}
}
