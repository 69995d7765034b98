/*
 * Declares a COM+ queued interface with one void, string-argument call.
 */
using System;

namespace GAM.API
{
   [System.EnterpriseServices.InterfaceQueuingAttribute]
	public interface IagetcurrentlanguageQC
	{
		void execute( String aP0_LanguageId );
	}
}
