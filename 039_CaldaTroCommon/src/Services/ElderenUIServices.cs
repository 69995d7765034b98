namespace CaldaTro.Common.Services
{
	/// <summary>
	/// The IDE's services as the editors and patterns reach them by name
	/// (ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(...)).
	/// </summary>
	public static class ElderenUIServices
	{
		public static ISelectAttributeVariableService SelectAttributeVariable
		{
			get { return Jalnora.Architecture.Common.Services.Services.GetService<ISelectAttributeVariableService>(); }
		}
	}
}
