using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Defines a fabric to create IEditor object on demand from the plug-in code based upon
	//a unique identifier without providing direct access to implementer.
	public interface IEditorBuilder
	{
		/// <summary>
		/// Returns a view. Id is the identifier this builder is selected by.
		/// </summary>
		IGxView Create();
		Guid Id { get; }
	}	
}
