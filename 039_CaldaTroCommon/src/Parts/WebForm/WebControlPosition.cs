/*
 * Identifies a location inside a web form part by control name, formatted as a message naming the
 * control and the web form.
 */
using Jalnora.Architecture.Common.Location;
using Jalnora.Common.Location;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebControlPosition : KBObjectPosition
	{
		private readonly string m_ControlName;

		public WebControlPosition(WebFormPart part, string controlName)
			: base(part)
		{
			m_ControlName = controlName;
		}

		public string ControlName
		{
			get { return m_ControlName; }
		}

		public static IPosition Get(WebFormPart part, string controlName)
		{
			// A null name yields no position, so a tag without a control name also gives null.
			if (controlName == null)
			{
				return null;
			}
			return new WebControlPosition(part, controlName);
		}

		public static IPosition Get(WebFormPart part, IWebTag webTag)
		{
			return Get(part, WebFormHelper.GetControlName(webTag));
		}

		public override string ToString()
		{
			return Messages.FormatControlPosition(m_ControlName, Messages.WebForm);
		}
	}
}
