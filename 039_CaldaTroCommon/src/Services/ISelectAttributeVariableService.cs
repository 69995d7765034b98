using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Services
{
	/// <summary>
	/// The dialogs that pick attributes and variables, and the members of a structured one.
	/// </summary>
	public interface ISelectAttributeVariableService : Jalnora.Architecture.Common.Services.IGxService
	{
		/// <summary>
		/// The attributes and variables picked; empty when the dialog is cancelled.
		/// </summary>
		IList<object> SelectAttributeVariable(AttributeVariableDialogInfo info);

		/// <summary>
		/// Picks members of the structure of a typed object; false when the dialog is cancelled.
		/// </summary>
		bool SelectMembers(ITypedObject typedObject, out ICollection<IStructureItem> selectedMembers);

		/// <summary>
		/// As above, with an extra control (a check box, say) shown in the dialog.
		/// </summary>
		bool SelectMembers(ITypedObject typedObject, Control additionalControl, out ICollection<IStructureItem> selectedMembers);
	}
}
