using Jalnora.Common.Properties;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Parts.WebForm
{
	/// <summary>
	/// A user control in a web form as its render sees it.
	/// </summary>
	public interface IWebUserControl : IUserControlInfo
	{
		string GetClickedElementId();
	}
}
