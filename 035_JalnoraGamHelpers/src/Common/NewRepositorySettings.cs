namespace Jalnora.Gam.Common
{
	/// <summary>
	/// The settings of a new GAM repository that a deploy creates (PackageParameters.NewRepoConf);
	/// no caller sets or reads any of them yet.
	/// </summary>
	public class NewRepositorySettings
	{
	}
}
