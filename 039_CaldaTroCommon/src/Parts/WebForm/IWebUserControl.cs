namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A user control shown in the web form designer, rendered by WebUserRender.
	/// </summary>
	public interface IWebUserControl : IUserControlInfo
	{
		string GetClickedElementId();
	}
}
