namespace CaldaTro.Common.Entities
{
	/// <summary>
	/// The user interface an environment is made for; the build tasks' CreateEnvironment copies the
	/// MsBuild ones from the working environment to a new one.
	/// </summary>
	public enum UIType
	{
		MsBuild
	}
}
