using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//Determines the mechanism to obtain the service provider(usually the Main Application Form.
	public interface IHosted
	{
		/// <summary>
		/// Settable, so the provider can be assigned after the object is constructed.
		/// </summary>
		IServiceProvider Services { get; set; }
	}
}
