/*
 * Declares a queued COM+ interface exposing one parameterless operation.
 */
using System.EnterpriseServices;

namespace GeneXus.Security.API
{
	/// <summary>
	/// Queued calls run later, so methods return nothing.
	/// </summary>
	[InterfaceQueuing]
	public interface IdrarevexQC
	{
		void execute ();

	}

}
