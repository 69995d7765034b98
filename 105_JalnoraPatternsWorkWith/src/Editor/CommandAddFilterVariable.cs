/*
 * Editor command that lets the user pick one or more attributes and adds a filterAttribute child
 * to the command's element for each one. It copies the attribute's name and title, and sets
 * allValue when the attribute's ControlType property is 0. After a confirmation prompt it can also
 * add one condition per selected attribute under the conditions child of the element's parent,
 * with text from WorkWithInstanceGenerator.CreateDefaultCondition.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.WorkWith.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;
using CaldaTro.Common.CodeGenUtil;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWith.Editor
{
	internal class CommandAddFilterVariable : PatternEditorCommand
	{
		public CommandAddFilterVariable(PatternInstanceElement onElement) : base(onElement) { }

		public override string Text { get { return Messages.CmdAddFilterVariable; } }

        public override void Exec(CommandData cmdData)
		{

			AttributeVariableDialogInfo dialogInfo = new AttributeVariableDialogInfo();
			dialogInfo.Filter = TypedObjectKind.Attribute;

			dialogInfo.MultiSelection = true;

			IList<Object> selected = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(dialogInfo);

            // A cancelled or empty selection adds nothing. The filter elements are added before
            // the prompt, so declining it keeps them and only skips the conditions.
            if (selected != null && selected.Count > 0)
            {
                foreach (CaldaTro.Common.Objects.Attribute attr in selected)
                {
                    PatternInstanceElement addedElmt = BaseElement.Children.AddNewElement("filterAttribute");
                    addedElmt.Attributes["name"] = attr.Name;
                    addedElmt.Attributes["description"] = attr.Title;
                    if (attr.GetPropertyValue<int>("ControlType") == 0)
                    {
                        addedElmt.Attributes["allValue"] = true;
                    }
                }

                if (Common.Controls.Basic.StandardMessageBox.Confirm(Messages.ConfirmAddFilterCondition))
                {
                    // The conditions child is looked up on the parent, not on BaseElement, and
                    // conditions are added in the same order as the selected attributes.
                    PatternInstanceElement filterConditions = BaseElement.Parent.Children["conditions"];

                    foreach (CaldaTro.Common.Objects.Attribute attr in selected)
                    {
                        PatternInstanceElement addedCondition = filterConditions.Children.AddNewElement("condition");
                        String condition = CreateCondition(attr);

                        addedCondition.Attributes["value"] = condition;
                    }
                }
			}
		}

		private string CreateCondition(CaldaTro.Common.Objects.Attribute att)
		{
			return WorkWithInstanceGenerator.CreateDefaultCondition(att);
		}
	}
}
