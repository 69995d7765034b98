/*
 * Extends INewKBProvider with what a dialog needs: a name and description, the category, detail
 * and custom editor controls, and a default KB name for a chosen item.
 */
using System.Windows.Forms;
using Jalnora.Architecture.UI.Forms;
using Jalnora.Architecture.Language.Configuration;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Architecture.Common.Helpers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Jalnora.Udm.Layers.Common;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface INewKBDialogProvider : INewKBProvider
	{
		string Name { get; }
		string Description { get; }
		NewKBCategoryControl CategoryControl { get; }
		NewKBDetailControl DetailControl { get; }
		NewKBCustomEditorControl EditorControl { get; }
		string GetDefaultKBName(INewKBItem item);
	}
}
