/*
 * Specializes RuleUITypeEditor for string rules by supplying a new StringRuleDeclaration as the
 * rule to edit and the subject editor message as the title.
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
	using Jalnora.Packages.Patterns;
	using Jalnora.Architecture.Common.Packages;
	using Jalnora.Common.Exceptions;
	using Jalnora.Aldanix.Common.Resources;
	using Jalnora.Aldanix.UI.BPMNEditor.Rules;
	using Jalnora.Aldanix.UI.BPMNEditor.UIEditor.Rules;
	using Jalnora.Aldanix.Common.Helpers;
	using Jalnora.Aldanix.Common.Genexus;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
	using CaldaTro.Common.Objects;
    using Jalnora.Aldanix.Diagram.UI.Dialogs.Patterns.BDCK.Support;

	public class StringRuleUITypeEditor : RuleUITypeEditor
	{
		/// <summary>
		/// A new declaration is created on every call, so separate edits never share one instance.
		/// </summary>
		protected override RuleDeclaration CreateRuleDeclaration()
		{
			return new StringRuleDeclaration();
		}
		
		/// <summary>
		/// The caption comes from the Messages resources, unlike the math rule editor, which
		/// returns an empty title.
		/// </summary>
		protected override string Title 
		{
			get
			{
				return Messages.SubjectEditor;
			}
		}		
	}	
}
