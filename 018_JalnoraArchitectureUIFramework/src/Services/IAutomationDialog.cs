/*
 * Declares one dialog call that takes options and a list of action strings and returns a
 * DialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IAutomationDialog
	{
		DialogResult Do(DialogOptions initializationInfo, List<string> actions);
	}
}
