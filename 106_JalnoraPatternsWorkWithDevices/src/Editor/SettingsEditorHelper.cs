/*
 * Picks the tree icon for pattern elements of type Platform from their OS attribute. It returns
 * true once one of the five known OS values has set the icon.
 */
using CaldaTro.UI.Resources;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using System.Drawing;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	internal class SettingsEditorHelper : PatternEditorHelper
	{
		public override bool CustomShowElement(PatternInstanceElement element, ref string caption, ref Icon icon)
		{
			if (element.Type == "Platform")
			{
				switch (element.Attributes.GetPropertyValue<string>("OS"))
				{
					case "Android":
						{
							icon = Images.Platform_Android;
							return true;
						}
					case "Blackberry":
						{
							icon = Images.Platform_BlackBerry;
							return true;
						}
					case "iOS":
						{
							icon = Images.Platform_iOS;
							return true;
						}
					case "Win8":
						{
							icon = Images.Platform_W8;
							return true;
						}
					case "WinPhone":
						{
							icon = Images.Platform_WinPhone;
							return true;
						}
				}

				// A Platform element with an unrecognised or missing OS value returns false with
				// caption and icon unchanged, and is never passed to the base helper.
				return false;
			}

			return base.CustomShowElement(element, ref caption, ref icon);
		}
	}
}
