/*
 * Declares a COM+ queued interface with one void, three-argument call.
 */
using System;

namespace GAM.API
{
   [System.EnterpriseServices.InterfaceQueuingAttribute]
	public interface Iadp_exportgamdataQC
	{
		/// <summary>
		/// Queued calls cannot return results to the caller, so execute returns void.
		/// </summary>
		void execute( String aP0_TargetDir ,
			      int aP1_RepId ,
			      String aP2_AppNameToExport );
	}
}
