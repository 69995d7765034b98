/*
 * Models a tab page in a form's element tree; it is written out as a TabPage element and is
 * allowed in every form type except text forms.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Parts.Form.DOM
{
	[KmwElement(Name = "TabPage")]
	public class TabPageElement : FormContainer
	{
		internal TabPageElement()
			: base("FORMTABPAGE")
		{
		}

		public override RuntimeControlType Type
		{
			get
			{
				return RuntimeControlType.CTRL_TAB_PAGE;
			}
		}

		public override bool IsValidFor(FormType type)
		{
			return (type != FormType.Text);
		}
	}
}
