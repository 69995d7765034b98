using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Core.UI.Services;

namespace Jalnora.Core.UI.Help
{
	/// <summary>
	/// The help of the IDE's context: its provider is the IDE's help service (F1 and the dialogs'
	/// help buttons show the help of the keywords they added).
	/// </summary>
	public static class HelpManager
	{
		public static HelpService Provider
		{
			get { return UIServices.Help as HelpService; }
		}
	}
}
