using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Defines a fabric to create IController objects on demand from the plug-in code based upon
	//a unique identifier without providing direct access to implementer.
	public interface IControllerBuilder
	{
		/// <summary>
		/// Returns a controller. Id is the identifier this builder is selected by.
		/// </summary>
		IGxPartController Create();
		Guid Id { get; }
	}
}
