/*
 * Validates a property that turns integrated security on or off: only a boolean is accepted, and
 * turning it on also needs the user to confirm an activation dialog.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.GAM.Dialogs;

namespace Jalnora.Packages.GAM
{
	public class EnableIntegratedSecurityUIValidResolver : IUIValidator
	{
		#region IUIValidator Members

		public bool Validate(object instance, string propName, object value)
		{
			// A non-bool value is rejected. False passes with no dialog. True passes only if the
			// dialog returns OK.
			return (value is bool) && (!(bool)value || Validator());
		}
		#endregion
		private static bool Validator()
		{
			using (ActivationDialog d = new ActivationDialog())
			{
				return d.ShowDialog(Jalnora.Architecture.UI.Framework.Services.UIServices.Environment.MainWindow) == DialogResult.OK;
			}
		}
	}
}
