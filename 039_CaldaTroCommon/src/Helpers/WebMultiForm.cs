/*
 * Produces the outer markup of a multi-form document through MultiFormSerializer: BeginMultiForm
 * with the root form id, then one form per Begin/End pair of the HTML or layout kind, then
 * EndMultiForm.
 */
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Helpers
{
	public static class WebMultiForm
	{
		#region MultiForm

		public static string BeginMultiForm (int rootFormId)
		{
			return MultiFormSerializer.BeginMultiFormXml(rootFormId);
		}

		public static string EndMultiForm ()
		{
			return MultiFormSerializer.EndMultiFormXml();
		}
		#endregion

		#region HtmlForm

		public static string BeginHtmlForm (int formId)
		{
			return MultiFormSerializer.BeginFormXml(formId, Parts.WebForm.MultiForm.Html);
		}

		public static string EndHtmlForm ()
		{
			return MultiFormSerializer.EndFormXml();
		}

		#endregion

		#region LayoutForm

		public static string BeginLayoutForm (int formId)
		{
			// A layout form also opens a detail element inside the form, which EndLayoutForm
			// closes before closing the form.
			return MultiFormSerializer.BeginFormXml(formId, Parts.WebForm.MultiForm.Layout) + General.BeginTag("detail");	
		}

		public static string EndLayoutForm ()
		{
			return General.EndTag("detail") + MultiFormSerializer.EndFormXml();
		}

		#endregion
	}
}
