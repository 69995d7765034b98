/*
 * Declares a COM+ queued interface whose one method, execute, takes and returns nothing.
 */
using System.EnterpriseServices;

namespace Jalnora.Security.API.Db2ISeries
{
	[InterfaceQueuing]
	public interface IdrarevexQC
	{
		void execute ();

	}

}
