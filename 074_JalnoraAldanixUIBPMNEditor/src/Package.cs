using System.Runtime.InteropServices;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// The business processes' UI package: its Guid is the one the editor's commands (AddLane, SaveAsImage,
	/// CopyBitmapToClipboard) and the diagram view's context menu (ActivityDiagramContextMenu) are keyed by; it
	/// registers the process diagram editor for the BusinessProcessDiagram part (066's process objects' diagram).
	/// </summary>
	[Guid("E60C2255-106D-48cc-9D64-441D7789E06D")]
	public class Package : AbstractPackageUI
	{
		public override string Name
		{
			get { return "Aldanix UI"; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			AddEditor<BpmnEditor>(typeof(BusinessProcessDiagramPart).GUID);
		}
	}
}
