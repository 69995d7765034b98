/*
 * Specializes the application declaration editor for subprocesses by supplying subprocess-specific
 * description and dialog title strings from the Messages resources.
 */
using Jalnora.Aldanix.Common.Resources;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
    public class SubprocessDeclarationUITypeEditor : ApplicationDeclarationUITypeEditor
    {
		protected override string GetApplicationDescription()
		{
			return Messages.Subprocess;
		}

		protected override string GetDialogTitle()
		{
			return Messages.SubprocessDeclaration;
		}
    }
}
