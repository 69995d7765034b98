/*
 * Specializes RuleUITypeEditor for math rules by supplying a new MathRuleDeclaration as the rule
 * to edit and an empty string as the title.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors
{
	using System.Windows.Forms;

	using Jalnora.Architecture.Common;
	using Jalnora.Architecture.Common.Converters;
	using Jalnora.Architecture.Common.Descriptors;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.FrameworkDE;
	using Jalnora.FrameworkDE.DeploymentUnits;
	using Jalnora.FrameworkDE.ServerText;	
	using Jalnora.Architecture.Common.Packages;
	using Jalnora.Common.Exceptions;
	using Jalnora.Aldanix.Common.Resources;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
	using Jalnora.Aldanix.UI.BPMNEditor.Rules;
	using Jalnora.Aldanix.UI.BPMNEditor.UIEditor.Rules;
	using Jalnora.Aldanix.Common.Genexus;
	using Jalnora.Aldanix.Common.Helpers;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using CaldaTro.Common.Objects;

	public class MathRuleUITypeEditor : RuleUITypeEditor
	{
		/// <summary>
		/// Returns a new instance on each call, so separate edits never share one declaration
		/// object.
		/// </summary>
		protected override RuleDeclaration CreateRuleDeclaration()
		{
			return new MathRuleDeclaration();
		}

		/// <summary>
		/// An empty string rather than null, so the title text stays blank.
		/// </summary>
		protected override string Title 
		{
			get
			{
				return "";
			}
		}
	}
}
