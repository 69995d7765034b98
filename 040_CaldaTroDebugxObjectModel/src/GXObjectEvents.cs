/*
 * Names seven object events; AfterTrn is zero, so it is the default value.
 */
namespace CaldaTro.Debugx.ObjectModel
{
	public enum GXObjectEvents
	{
		AfterTrn
		,Exit
		,Enter
		,Load
		,Refresh
		,Start
		,TransactionInitialize
	}
}
