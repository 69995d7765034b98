using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.WinForm;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The controls of all the forms of an object, as its code refers to them: the web form's
	/// controls (every form it holds), the win form's and the print layout's.
	/// </summary>
	public static class FormHelper
	{
		public static IEnumerable<IGxControl> GetControls(KBObject kbObject)
		{
			if (kbObject == null)
				yield break;

			WebFormPart webForm = kbObject.Parts.Get<WebFormPart>();
			if (webForm != null && webForm.Document != null)
			{
				foreach (MultiFormSerializer.Form form in MultiFormSerializer.GetForms(webForm.Document))
				{
					foreach (IGxControl control in form.Handler.GetControls(webForm, form.Element, true))
						yield return control;
				}
			}

			WinFormPart winForm = kbObject.Parts.Get<WinFormPart>();
			if (winForm != null)
			{
				foreach (IGxControl control in WinFormHelper.GetPartControls(winForm))
					yield return control;
			}

			LayoutPart layout = kbObject.Parts.Get<LayoutPart>();
			if (layout != null)
			{
				foreach (IGxControl control in LayoutHelper.GetPartControls(layout))
					yield return control;
			}
		}
	}
}
