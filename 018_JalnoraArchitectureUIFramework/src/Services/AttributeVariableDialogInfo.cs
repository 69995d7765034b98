using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The request to the attribute and variable selection dialog: the object (and document)
	/// whose variables are offered, what kinds to offer, whether several can be picked, and the
	/// texts of the dialog.
	/// </summary>
	public class AttributeVariableDialogInfo
	{
		public AttributeVariableDialogInfo()
		{
			Filter = TypedObjectKind.Both;
		}

		/// <summary>
		/// The object whose variables are offered (and where new variables go).
		/// </summary>
		public KBObject Object { get; set; }

		/// <summary>
		/// The open document of the object, when there is one.
		/// </summary>
		public IGxDocument Document { get; set; }

		/// <summary>
		/// The variables part to offer instead of the object's own.
		/// </summary>
		public KBObjectPart VariablesPart { get; set; }

		public TypedObjectKind Filter { get; set; }

		public bool MultiSelection { get; set; }

		public string DialogTitle { get; set; }

		/// <summary>
		/// The text of the button that accepts the selection.
		/// </summary>
		public string DialogAction { get; set; }
	}
}
