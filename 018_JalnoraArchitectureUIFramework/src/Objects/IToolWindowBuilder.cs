using System;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Defines a fabric to create IToolWindow object on demand from the plug-in code based upon
	//a unique identifier without providing direct access to implementer.
	public interface IToolWindowBuilder
	{
		/// <summary>
		/// Returns a tool window. Id is the identifier this builder is selected by.
		/// </summary>
		IToolWindow Create();
		Guid Id { get; }
	}
}
