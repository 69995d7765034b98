/*
 * Declares a disposable modal dialog that is shown with ShowDialog and then exposes the chosen
 * object or objects.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IAttributeVariableDialog : System.IDisposable
	{
		DialogResult ShowDialog();
		object TypedObject { get; }
		IEnumerable TypedObjects { get; }
	}
}
