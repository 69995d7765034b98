/*
 * Declares the callback type used to hand a report layout back for reloading.
 */
using Jalnora.Common.Framework;
using Jalnora.Architecture.UI.Framework;
using CaldaTro.Common.Parts.Layout;


namespace Jalnora.Packages.ReportEditor.Commands
{
	public delegate void Reload(ReportLayout doc);
}
