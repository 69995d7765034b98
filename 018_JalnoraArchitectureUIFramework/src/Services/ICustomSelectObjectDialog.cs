/*
 * Declares a dialog call that selects KBObjects according to SelectObjectOptions and returns them
 * as a list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface ICustomSelectObjectDialog
	{
		IList<KBObject> SelectObjects(SelectObjectOptions options);
	}
}
