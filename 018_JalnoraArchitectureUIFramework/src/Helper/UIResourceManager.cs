/*
 * Sets control texts from a string resource manager, walking down through every child control.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class UIResourceManager
	{
		public static void TranslateControlString(GxResourceManager stringResource, Control controlToTranslate)
		{
			TranslateControlString(stringResource, controlToTranslate, true);
		}

		public static void TranslateControlString(GxResourceManager stringResource, Control controlToTranslate, bool translateChildren)
		{
			if (controlToTranslate != null)
			{
				string str;

				// Text such as "#Title" is looked up by the key "Title". Any other text is looked
				// up by the control's Name.
				if ((controlToTranslate.Text.Length > 0) && (controlToTranslate.Text[0] == '#'))
				{
					// No support in translated strings to the control Name, use #Id-To-Find instead.
					str = stringResource.LoadString(controlToTranslate.Text.Substring(1));
				}
				else
				{
					str = stringResource.LoadString(controlToTranslate.Name);
				}
				
				// Null or empty results keep the current text.
				if ((str != null) && (str.Length > 0))
				{
					controlToTranslate.Text = str;
				}

				// Children are translated through the two-argument overload, so the whole subtree
				// is always visited.
				if (translateChildren)
				{
					TranslateControlCollection(stringResource, controlToTranslate.Controls);
				}
			}
		}

		public static void TranslateControlCollection(GxResourceManager stringResource, Control.ControlCollection controls)
		{
			if (controls != null)
			{
				for (int i = 0; i < controls.Count; i++)
				{
					TranslateControlString(stringResource, controls[i]);
				}
			}
		}
	}
}
