namespace GAM.API
{
	/// <summary>
	/// The queued interface of gamauthenticationopenid: queued calls may run later, so the response
	/// is passed by value.
	/// </summary>
	[System.EnterpriseServices.InterfaceQueuing()]
	public interface IagamauthenticationopenidQC
	{
		void execute(  string aP0_Response );
	}
}
