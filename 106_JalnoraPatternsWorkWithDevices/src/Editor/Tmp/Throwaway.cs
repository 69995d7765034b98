namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class AttributeControl : System.Windows.Forms.UserControl { }
	public class RootForm : System.Windows.Forms.UserControl { }
	public class LayoutEditorManager { }
	public class LayoutDesignerLoader { }
}
namespace CaldaTro.UI.Common { public class Menu { } }
