/*
 * Returns the visual information widgets an implementer supplies.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	public interface IProvideVisualInformation
	{
		IEnumerable<VisualInformationWidget> GetWidgets();
	}
}
