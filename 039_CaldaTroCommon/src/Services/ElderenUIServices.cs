namespace CaldaTro.Common.Services
{
	using Services = Jalnora.Architecture.Common.Services.Services;

	/// <summary>
	/// Access to the UI services of the business packages (the attribute/variable and image
	/// pickers, the build), as CalroRaServices gives the BL ones.
	/// </summary>
	public static class ElderenUIServices
	{
		public static ISelectAttributeVariableService SelectAttributeVariable
		{
			get { return Services.GetService<ISelectAttributeVariableService>(); }
		}

		public static ISelectImageService SelectImage
		{
			get { return Services.GetService<ISelectImageService>(); }
		}

		public static IBuildService Build
		{
			get { return Services.GetService<IBuildService>(); }
		}
	}
}
